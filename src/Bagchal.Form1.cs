/*
 * Runs a Bagchal board in a Windows Forms window where the player places and moves goats and the
 * program moves the lions. Each click on panel1 is turned into a board value by the point mapper.
 * It is then checked against the shared animal list and applied as a highlight, a goat placement
 * or a goat move, and each goat action is followed by runLion. After every click the panel is
 * repainted from the animal list, and the static Score counters decide whether the game has ended.
 * Ending or restarting opens a new form and hides this one.
 */
namespace Bagchal {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Form1 : Form {
        /// <summary>
        /// All drawing goes through this Graphics, taken from panel1 once in the constructor, not
        /// through the Paint event's own Graphics.
        /// </summary>
        Graphics g;
        CirclePointMapper cpm;
        AnimalMapperList aml;
        PointListInitializer pli;
        /// <summary>
        /// Multiplier for the board's layout coordinates; with 2, a layout coordinate of 50 lands
        /// at 100 pixels.
        /// </summary>
        int scale = 2;
        /// <summary>
        /// Board value of the previous click; -1 means none yet, and the click handler only treats
        /// values above 0 as a previous click.
        /// </summary>
        int prevValue = -1;

        public Form1() {
            this.InitializeComponent();
            this.g = panel1.CreateGraphics();
            cpm = new CirclePointMapper();
            aml = new AnimalMapperList();
            // The animal list is given the point mapper's dictionary before initializeAnimal runs,
            // so that call already has it in place.
            aml.DicList = cpm.DicMapper;
            aml.initializeAnimal();
            pli = new PointListInitializer();
            // The white background matches the colour the erase helpers draw with.
            panel1.BackColor = Color.White;
            initializePoint();
        }

        private void setLabel() {
            // The labels read the static Score counters, so they show whatever the last goat
            // placement or game reset left there.
            lblGoatsInHand.Text = Score.goatsInHand.ToString();
            lblGoatsEaten.Text = Score.goatsEaten.ToString();
        }

        private void initializePoint() {
        }


        private void drawRectangle() {
            // Draws a 4 by 4 set at layout coordinates 50, 75, 100 and 125 in each direction; with
            // scale 2 these are pixels 100, 150, 200 and 250.
            RectangleDrawer rd = new RectangleDrawer(g);
            rd.draw(50 * scale, 50 * scale);
            rd.draw(75 * scale, 50 * scale);
            rd.draw(100 * scale, 50 * scale);
            rd.draw(125 * scale, 50 * scale);

            rd.draw(50 * scale, 75 * scale);
            rd.draw(75 * scale, 75 * scale);
            rd.draw(100 * scale, 75 * scale);
            rd.draw(125 * scale, 75 * scale);

            rd.draw(50 * scale, 100 * scale);
            rd.draw(75 * scale, 100 * scale);
            rd.draw(100 * scale, 100 * scale);
            rd.draw(125 * scale, 100 * scale);

            rd.draw(50 * scale, 125 * scale);
            rd.draw(75 * scale, 125 * scale);
            rd.draw(100 * scale, 125 * scale);
            rd.draw(125 * scale, 125 * scale);
        }

        private void eraseRectangle() {
            // Erases at the same 16 positions that drawRectangle draws.
            RectangleDrawer rd = new RectangleDrawer(g);

            rd.erase(50 * scale, 50 * scale);
            rd.erase(75 * scale, 50 * scale);
            rd.erase(100 * scale, 50 * scale);
            rd.erase(125 * scale, 50 * scale);

            rd.erase(50 * scale, 75 * scale);
            rd.erase(75 * scale, 75 * scale);
            rd.erase(100 * scale, 75 * scale);
            rd.erase(125 * scale, 75 * scale);

            rd.erase(50 * scale, 100 * scale);
            rd.erase(75 * scale, 100 * scale);
            rd.erase(100 * scale, 100 * scale);
            rd.erase(125 * scale, 100 * scale);

            rd.erase(50 * scale, 125 * scale);
            rd.erase(75 * scale, 125 * scale);
            rd.erase(100 * scale, 125 * scale);
            rd.erase(125 * scale, 125 * scale);
        }


        /// <summary>
        /// Paint order matters: grid, lines and highlight first, then goats and lions drawn on top,
        /// then labels.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e) {
            drawRectangle();
            drawLine();
            drawHighlightedRectangle();
            drawGoats();
            drawLions();
            setLabel();
        }

        private void drawLions() {
            // Lions use image 1 of imageList1, scaled to 40 by 40 and drawn 20 pixels up and left
            // of their point so each is centred on it.
            List<int> valueList = aml.getLionList();

            foreach (var animalValue in valueList) {
                Image image = imageList1.Images[1];
                Bitmap b = new Bitmap(image, new Size(40, 40));
                g.DrawImage(b, cpm.getPointFromValue(animalValue).X - 20, cpm.getPointFromValue(animalValue).Y - 20);
                // The scaled bitmap is disposed after each draw, so a new one is made for each
                // lion on every paint.
                b.Dispose();
                image.Dispose();
            }
        }

        private void drawGoats() {
            // Goats use image 0 and are drawn and centred the same way as lions.
            List<int> valueList = aml.getGoatList();

            foreach (var animalValue in valueList) {
                Image image = imageList1.Images[0];
                Bitmap b = new Bitmap(image, new Size(40, 40));
                g.DrawImage(b, cpm.getPointFromValue(animalValue).X - 20, cpm.getPointFromValue(animalValue).Y - 20);
                b.Dispose();
                image.Dispose();
            }
        }

        private void drawHighlightedRectangle() {
            // A value of 0 or below means nothing is highlighted; otherwise a 40 by 40 red square
            // is centred on the point, matching the animal images.
            int val = aml.getRectanglePresentValue();

            if (val > 0)
                g.DrawRectangle(Pens.Red, cpm.getPointFromValue(val).X - 20, cpm.getPointFromValue(val).Y - 20, 40, 40);
        }

        private void drawLine() {
            LineDrawer ld = new LineDrawer(g);
            // The first two lines are the board's diagonals; with scale 2 the first runs from
            // (100, 100) to (300, 300).
            ld.draw(50 * scale, 50 * scale, 150 * scale, 150 * scale);
            ld.draw(150 * scale, 50 * scale, 50 * scale, 150 * scale);
            // The remaining four join the edge midpoints into a diamond through (100, 200), (200,
            // 100), (300, 200) and (200, 300).
            ld.draw(50 * scale, 100 * scale, 100 * scale, 50 * scale);
            ld.draw(100 * scale, 50 * scale, 150 * scale, 100 * scale);
            ld.draw(150 * scale, 100 * scale, 100 * scale, 150 * scale);
            ld.draw(100 * scale, 150 * scale, 50 * scale, 100 * scale);
        }

        private void eraseLine() {
            // Erases the same six lines that drawLine draws.
            LineDrawer ld = new LineDrawer(g);
            ld.erase(50 * scale, 50 * scale, 150 * scale, 150 * scale);
            ld.erase(150 * scale, 50 * scale, 50 * scale, 150 * scale);
            ld.erase(50 * scale, 100 * scale, 100 * scale, 50 * scale);
            ld.erase(100 * scale, 50 * scale, 150 * scale, 100 * scale);
            ld.erase(150 * scale, 100 * scale, 100 * scale, 150 * scale);
            ld.erase(100 * scale, 150 * scale, 50 * scale, 100 * scale);
        }

        private void panel1_Click(object sender, EventArgs e) {
            // The click arguments are cast to MouseEventArgs to get the position in panel
            // coordinates, which getMappedValue turns into a board value.
            MouseEventArgs me = (MouseEventArgs)e;

            int val = cpm.getMappedValue(me.X, me.Y);
            // Clicks on a lion are ignored, because the player moves only goats; prevValue stays
            // as it was.
            if (aml.getAnimalPresent(val) == ANIMAL.LION && aml.checkAnimalPresence(val))
                return;

            // An unhighlighted point either completes a goat move from the previous click or
            // becomes the new highlight.
            if (!aml.isRectanglePresent(val)) {
                if (prevValue > 0) {
                    bool checkPrevPresence = aml.checkAnimalPresence(prevValue);
                    bool checkNextPresence = aml.checkAnimalPresence(val);
                    bool checkRectPrevPresence = aml.isRectanglePresent(prevValue);
                    // A move needs an animal on the previous point, an empty target, the previous
                    // point still highlighted and checkPath accepting the pair; e.g. clicking a
                    // goat at A highlights it, then clicking an empty B with checkPath(A, B) true
                    // moves it.
                    if (checkPrevPresence && !checkNextPresence && checkRectPrevPresence != false && pli.checkPath(prevValue, val)) {
                        ANIMAL prevAnimal = aml.getAnimalPresent(prevValue);
                        // If the previous point holds a lion, nothing changes here and the
                        // highlight stays.
                        if (prevAnimal == ANIMAL.GOAT) {
                            aml.deleteAnimalPresence(prevValue, prevAnimal);
                            aml.setAnimalPresence(val, ANIMAL.GOAT);
                            // The highlight is cleared before the lions move, so the next click
                            // starts without one.
                            aml.resetRectangle();
                            runLion();
                        }
                    }
                    else {
                        // When any move condition fails, the highlight simply moves to the clicked
                        // point.
                        aml.resetRectangle();
                        aml.setRectanglePresence(val);
                    }
                }
                else {
                    aml.resetRectangle();
                    aml.setRectanglePresence(val);
                }

            }
            else {
                // Placing a goat on an empty highlighted square gives the lions a turn, as long as a
                // goat was left in hand.
                if (!aml.checkAnimalPresence(val)) {
                    // Placing takes two clicks on the same empty point: the first highlights it,
                    // the second lands here, e.g. taking goatsInHand from 20 to 19; with none left
                    // in hand it only clears the highlight.
                    aml.resetRectangle();
                    if (Score.goatsInHand != 0) {
                        aml.setAnimalPresence(val, ANIMAL.GOAT);
                        Score.goatsInHand--;
                        runLion();
                    }
                }
            }


            // Recorded even when nothing changed, so the next click is compared with this one.
            prevValue = val;
            panel1.Refresh();
            // The end check runs after the repaint, so the last move is on screen before any
            // message box appears.
            checkEndCondition();
        }

        private void runLion() {
            // The mover is given the animal list and path data, then pointed at one lion at a time
            // through setLionValue.
            LionMover lm = new LionMover();
            lm.setAnimalMapperList(aml);
            lm.setPointListInitializer(pli);

            List<int> randomLionList = new List<int>();
            getRandomLionList(randomLionList);
            int lionPrevPosition = -1;
            int location = -1;
            // First pass: the first lion in shuffled order for which getEatingNextMoveValue finds
            // a move is chosen, so eating takes priority over plain moves.
            foreach (var lionValue in randomLionList) {
                lm.setLionValue(lionValue);
                // Set with each lion tried, and the loop breaks right after a hit, so it names the
                // lion that will move.
                lionPrevPosition = lionValue;
                location = lm.getEatingNextMoveValue();
                if (location != -1)
                    break;
            }

            if (location == -1) {
                // Only when no lion can eat does a second pass look for an ordinary move.
                foreach (var lionValue in randomLionList) {
                    lm.setLionValue(lionValue);
                    lionPrevPosition = lionValue;
                    location = lm.getNextMoveValue();
                    if (location != -1)
                        break;
                }
            }

            // If no lion can move at all, the goats win.
            if (location == -1) {
                panel1.Refresh();
                endGame(ANIMAL.GOAT);
            }

            // The lion is set on its new point before its old point is cleared.
            aml.setAnimalPresence(location, ANIMAL.LION);
            aml.deleteAnimalPresence(lionPrevPosition, ANIMAL.LION);
        }

        private void checkEndCondition() {
            // Lions win once more than four goats are eaten, that is, on the fifth.
            if (Score.goatsEaten > 4) {
                endGame(ANIMAL.LION);
            }
        }

        private void endGame(ANIMAL an) {
            if (an == ANIMAL.GOAT)
                MessageBox.Show("Goat Wins");
            else
                MessageBox.Show("Lion Wins");

            startNewGame();
        }

        /// <summary>
        /// Shuffles the four lions into random order. Next's upper bound is exclusive, so each draw
        /// takes the size of the remaining list; this assumes exactly four lions.
        /// </summary>
        private void getRandomLionList(List<int> randomLionList) {
            Random rnd = new Random();
            List<int> lionList = aml.getLionList();
            // Next(0, 4) returns an index from 0 to 3.
            int temp = rnd.Next(0, 4);
            randomLionList.Add(lionList[temp]);
            // Removing the drawn lion shrinks the pool so it cannot be drawn again; e.g. a first
            // draw of 2 takes the third lion and leaves three for Next(0, 3).
            lionList.Remove(lionList[temp]);

            temp = rnd.Next(0, 3);
            randomLionList.Add(lionList[temp]);
            lionList.Remove(lionList[temp]);

            temp = rnd.Next(0, 2);
            randomLionList.Add(lionList[temp]);
            lionList.Remove(lionList[temp]);

            // The last remaining lion needs no draw.
            randomLionList.Add(lionList[0]);
        }

        private void button1_Click(object sender, EventArgs e) {
            // The PLAY button always starts a new game, even in the middle of one.
            startNewGame();
        }

        /// <summary>
        /// Resets the static score and opens a fresh form, hiding this one rather than closing it;
        /// closing the fresh form closes this one too, so the program ends with the window on screen.
        /// </summary>
        private void startNewGame() {
            // Score is static and shared, so it is reset before the new form is built and first
            // painted.
            Score.goatsEaten = 0;
            Score.goatsInHand = 20;

            Form1 f = new Form1();
            f.FormClosed += (sender, e) => this.Close();
            f.Show();
            f.StartPosition = FormStartPosition.CenterScreen;
            this.Hide();
        }
    }



}
