/*
 * Drives the Bagchal window through its own private handlers and reads its private fields by
 * reflection, so each test acts as a player without a real mouse. Board points 1 to 25 map row by
 * row onto a five-by-five grid of pixels, and two clicks on one empty point place a goat. Every
 * test resets the static Score before building its form. A test can check the screen by comparing
 * a pixel on the panel with a pixel of the image list. Moves that end a game are run under a timer
 * that closes message boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bagchal.Tests {
    /// <summary>
    /// Plays the game through a real, shown Form1; a click is panel1_Click at the board point's pixel.
    /// Score is static, so each test sets it first and the tests run one at a time.
    /// </summary>
    public class GameTests : IDisposable {
        /// <summary>
        /// Lions start on these four points, so they also name the expected starting lion list.
        /// </summary>
        static readonly int[] Corners = { 1, 5, 21, 25 };
        Form1 form;

        public GameTests() {
            Score.goatsInHand = 20;
            Score.goatsEaten = 0;
            form = new Form1();
            form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Disposes every open form, including any new-game window or leftover box. The list is
        /// copied first because disposing changes Application.OpenForms.
        /// </summary>
        public void Dispose() {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
        }

        /// <summary>
        /// Reads a non-public instance field. If the name is wrong, GetField returns null and the
        /// call throws.
        /// </summary>
        static T Field<T>(Form1 f, string name) {
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
        }

        static void Handle(Form1 f, string handler) {
            typeof(Form1).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { f, EventArgs.Empty });
        }

        /// <summary>
        /// Calls the click handler directly with a left-button event at panel pixel (x, y).
        /// DoEvents then lets pending repaints and messages run before the test reads state.
        /// </summary>
        static void ClickAt(Form1 f, int x, int y) {
            typeof(Form1).GetMethod("panel1_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(f, new object[] { f, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
            Application.DoEvents();
        }

        /// <summary>
        /// Board point n's pixel in panel1, as ../shared/JOBS.md gives it.
        /// </summary>
        static Point PointAt(int n) {
            // For example, n = 13 gives (13-1)%5 = 2 and (13-1)/5 = 2, which is pixel (200, 200).
            // Points are 50 pixels apart from (100, 100).
            return new Point(100 + 50 * ((n - 1) % 5), 100 + 50 * ((n - 1) / 5));
        }

        static void Click(Form1 f, params int[] points) {
            foreach (int n in points)
                ClickAt(f, PointAt(n).X, PointAt(n).Y);
        }

        static Color ScreenColor(Form1 f, int n) {
            // Offsets the sample by (10, 10) so it lands inside the drawn piece rather than on its
            // top-left edge.
            Point p = Field<Panel>(f, "panel1").PointToScreen(PointAt(n) + new Size(10, 10));
            using (Bitmap b = new Bitmap(1, 1)) {
                using (Graphics g = Graphics.FromImage(b))
                    g.CopyFromScreen(p, Point.Empty, new Size(1, 1));
                return b.GetPixel(0, 0);
            }
        }

        static Color ImageColor(Form1 f, int index) {
            // Samples pixel (8, 8) of the image at this index. ImageColor(form, 0) is compared
            // with a goat point and ImageColor(form, 1) with the lion corners.
            return ((Bitmap)Field<ImageList>(f, "imageList1").Images[index]).GetPixel(8, 8);
        }

        static AnimalMapperList Board(Form1 f) {
            return Field<AnimalMapperList>(f, "aml");
        }

        /// <summary>
        /// Runs the move that ends a game, closing each message box as it opens; returns how many opened.
        /// </summary>
        static int EndingMove(Action move) {
            int boxes = 0;
            // A WinForms timer ticks on the UI thread only while messages are pumped, so it fires
            // inside a modal box's loop and closes the box. That lets the blocking move return.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate {
                // Every non-Form1 form counts as a box, so opening a new game window adds nothing
                // to the count.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(o => !(o is Form1)).ToList()) {
                    boxes++;
                    open.Close();
                }
            };
            timer.Start();
            move();
            timer.Stop();
            return boxes;
        }

        /// <summary>
        /// After a new game the old window must no longer be visible, so callers expect exactly one
        /// here.
        /// </summary>
        static List<Form1> FormsOnScreen() {
            return Application.OpenForms.OfType<Form1>().Where(o => o.Visible).ToList();
        }

        void AssertFreshGame(Form1 f) {
            Assert.Equal(Corners, Board(f).getLionList());
            Assert.Empty(Board(f).getGoatList());
            Assert.Equal("20", Field<Label>(f, "lblGoatsInHand").Text);
            Assert.Equal("0", Field<Label>(f, "lblGoatsEaten").Text);
        }

        [Fact]
        public void StartShowsLionsOnCornersAndFullHand() {
            Assert.Equal("Norvovia's Bagchal", form.Text);
            AssertFreshGame(form);
            foreach (int corner in Corners)
                Assert.Equal(ImageColor(form, 1), ScreenColor(form, corner));
            // Checks that the two sampled colours differ; otherwise the goat and lion screen
            // checks would prove nothing.
            Assert.NotEqual(ImageColor(form, 0), ImageColor(form, 1));
        }

        [Fact]
        public void SelectingMarksEmptyPointsOnly() {
            Click(form, 7);
            Assert.Equal(7, Board(form).getRectanglePresentValue());
            Click(form, 1);
            Assert.Equal(7, Board(form).getRectanglePresentValue());
            // (125, 125) lies halfway between points 1 and 7, so it hits no point and is expected
            // to clear the selection to -1.
            ClickAt(form, 125, 125);
            Assert.Equal(-1, Board(form).getRectanglePresentValue());
        }

        [Fact]
        public void PlacingAGoatTakesItFromHandAndLionsReply() {
            Click(form, 13, 13);
            Assert.Equal(new[] { 13 }, Board(form).getGoatList());
            Assert.Equal(19, Score.goatsInHand);
            Assert.Equal("19", Field<Label>(form, "lblGoatsInHand").Text);
            Assert.Equal(ImageColor(form, 0), ScreenColor(form, 13));
            // Three corners still held means exactly one lion left its corner in reply.
            Assert.Equal(3, Board(form).getLionList().Intersect(Corners).Count());
        }

        [Fact]
        public void LionJumpsAnAdjacentGoat() {
            Click(form, 7, 7);
            Assert.Empty(Board(form).getGoatList());
            // The goat on 7 is expected to be taken by the lion at 1 jumping over it to 13.
            Assert.Equal(new[] { 5, 13, 21, 25 }, Board(form).getLionList());
            Assert.Equal("1", Field<Label>(form, "lblGoatsEaten").Text);
        }

        [Fact]
        public void OneLionStepsToAJoinedPoint() {
            Click(form, 13, 13);
            List<int> lions = Board(form).getLionList();
            int from = Corners.Except(lions).Single();
            int to = lions.Except(Corners).Single();
            Assert.True(Field<PointListInitializer>(form, "pli").checkPath(from, to));
        }

        [Fact]
        public void GoatMovesAlongALineOnly() {
            Click(form, 13, 13);
            // 15 is not joined to 13, so the goat stays and the click only selects 15.
            Click(form, 13, 15);
            Assert.Equal(new[] { 13 }, Board(form).getGoatList());
            Assert.Equal(15, Board(form).getRectanglePresentValue());
            List<int> lions = Board(form).getLionList();
            Click(form, 13, 12);
            Assert.Equal(new[] { 12 }, Board(form).getGoatList());
            Assert.NotEqual(lions, Board(form).getLionList());
            // A move on the board leaves the hand unchanged at 19.
            Assert.Equal(19, Score.goatsInHand);
        }

        [Fact]
        public void BlockedLionsGiveGoatsTheWinAndANewGame() {
            // Fills points 2 to 24 with goats except 5, 21 and 13; the lions keep all four
            // corners. Point 13 stays empty until the goat on 8 moves into it.
            for (int n = 2; n < 25; n++)
                if (n != 5 && n != 21 && n != 13)
                    Board(form).setAnimalPresence(n, ANIMAL.GOAT);
            // With nothing in hand, the two clicks are a goat move rather than a placement.
            Score.goatsInHand = 0;
            int boxes = EndingMove(() => Click(form, 8, 13));
            Assert.Equal(1, boxes);
            AssertFreshGame(FormsOnScreen().Single());
            Assert.Equal(20, Score.goatsInHand);
        }

        [Fact]
        public void PlayOpensAFreshGame() {
            Click(form, 13, 13);
            Handle(form, "button1_Click");
            Application.DoEvents();
            Form1 fresh = FormsOnScreen().Single();
            Assert.NotSame(form, fresh);
            AssertFreshGame(fresh);
        }

        [Fact]
        public void EmptyHandPlacesNothingAndLionsWait() {
            Score.goatsInHand = 0;
            Click(form, 13, 13);
            Assert.Empty(Board(form).getGoatList());
            Assert.Equal(Corners, Board(form).getLionList());
        }

        [Fact]
        public void EveryLionIsSometimesTriedFirst() {
            HashSet<int> stepped = new HashSet<int>();
            for (int game = 0; game < 40; game++) {
                Score.goatsInHand = 20;
                // Each form is built but never shown, and is disposed after its first reply.
                using (Form1 f = new Form1()) {
                    Click(f, 13, 13);
                    stepped.UnionWith(Corners.Except(Board(f).getLionList()));
                }
                // Random() is seeded from the clock, so each game waits for a new tick.
                Thread.Sleep(20);
            }
            Assert.Equal(Corners, stepped.OrderBy(n => n));
        }

        [Fact]
        public void FifthGoatEatenShowsLionWinsOnceAndOneNewGame() {
            // One more eaten goat reaches five. The test expects a single win box, a single fresh
            // game and the eaten count reset to 0.
            Score.goatsEaten = 4;
            int boxes = EndingMove(() => Click(form, 7, 7));
            Application.DoEvents();
            Assert.Equal(1, boxes);
            AssertFreshGame(FormsOnScreen().Single());
            Assert.Equal(0, Score.goatsEaten);
        }

        [Fact]
        public void ClosingTheNewGameWindowEndsTheProgram() {
            int ticks = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            // Over 100 ms ticks, tick 2 opens a new game and tick 4 closes it. Tick 40, about four
            // seconds in, closes the first form only as a fallback so Run cannot hang.
            timer.Interval = 100;
            timer.Tick += delegate {
                ticks++;
                if (ticks == 2)
                    Handle(form, "button1_Click");
                else if (ticks == 4)
                    FormsOnScreen().Single().Close();
                else if (ticks == 40)
                    form.Close();
            };
            timer.Start();
            // Run returns when its message loop ends. So ticks below 40 show that closing the new
            // window ended the loop.
            Application.Run(form);
            timer.Stop();
            Assert.True(ticks < 40);
        }
    }
}
