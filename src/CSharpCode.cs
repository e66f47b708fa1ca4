/*
 * Runs a board game played on 25 numbered points, with lions starting on the four corners and
 * goats placed from a pool of 20. CirclePointMapper lays the points out on screen and turns mouse
 * coordinates into point numbers. AnimalMapperList records which animal, if any, stands on each
 * point, and needs a point-to-circle dictionary such as CirclePointMapper.DicMapper assigned
 * through DicList before initializeAnimal is called. PointListInitializer links each point to its
 * compass neighbours, and LionMover uses those links with AnimalMapperList to choose a lion's step
 * or capture. Score holds process-wide counters that LionMover updates when a goat is taken.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Bagchal.Properties;

namespace Bagchal
{
    /// <summary>
    /// Application entry point; it only configures WinForms and hands control to the main form.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles and the text-rendering default must be set before any window is
            // created, because SetCompatibleTextRenderingDefault throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Run starts the message loop on this thread and returns only when the form closes,
            // which ends the program.
            Application.Run(new Form1());
        }
    }
}

namespace Bagchal
{
    /// <summary>
    /// Holds a fixed adjacency table keyed by point number, filled once in the constructor and read
    /// by checkPath.
    /// </summary>
    class PathMapper
    {
        /// <summary>
        /// Maps a point number to the point numbers listed as reachable from it; only keys 1 to 15
        /// are added.
        /// </summary>
        private Dictionary<int, List<int>> pathMap = new Dictionary<int, List<int>>();

        public PathMapper()
        {
            initializePath();
        }

        /// <summary>
        /// Each block builds a fresh list and adds it under one key, so lists are never shared
        /// between keys.
        /// </summary>
        private void initializePath()
        {
            List<int> list1 = new List<int>();
            list1.Add(2);
            list1.Add(7);
            list1.Add(6);
            pathMap.Add(1, list1);

            list1 = new List<int>();
            list1.Add(1);
            list1.Add(3);
            list1.Add(7);
            pathMap.Add(2, list1); ;

            list1 = new List<int>();
            list1.Add(2);
            list1.Add(7);
            list1.Add(8);
            list1.Add(9);
            list1.Add(4);
            pathMap.Add(3, list1);

            list1 = new List<int>();
            list1.Add(3);
            list1.Add(9);
            list1.Add(5);
            pathMap.Add(4, list1);

            list1 = new List<int>();
            list1.Add(4);
            list1.Add(9);
            list1.Add(10);
            pathMap.Add(5, list1);

            list1 = new List<int>();
            list1.Add(1);
            list1.Add(7);
            list1.Add(11);
            pathMap.Add(6, list1);

            list1 = new List<int>();
            list1.Add(2);
            list1.Add(1);
            list1.Add(6);
            list1.Add(11);
            list1.Add(12);
            list1.Add(13);
            list1.Add(8);
            list1.Add(3);
            pathMap.Add(7, list1);

            list1 = new List<int>();
            list1.Add(3);
            list1.Add(7);
            list1.Add(13);
            list1.Add(9);
            pathMap.Add(8, list1);

            list1 = new List<int>();
            list1.Add(3);
            list1.Add(4);
            list1.Add(5);
            list1.Add(10);
            list1.Add(15);
            list1.Add(14);
            list1.Add(13);
            list1.Add(8);
            pathMap.Add(9, list1);

            list1 = new List<int>();
            list1.Add(5);
            list1.Add(9);
            list1.Add(15);
            pathMap.Add(10, list1);

            list1 = new List<int>();
            list1.Add(6);
            list1.Add(7);
            list1.Add(12);
            list1.Add(17);
            list1.Add(16);
            pathMap.Add(11, list1);

            list1 = new List<int>();
            list1.Add(7);
            list1.Add(13);
            list1.Add(17);
            list1.Add(11);
            pathMap.Add(12, list1);

            list1 = new List<int>();
            list1.Add(7);
            list1.Add(8);
            list1.Add(9);
            list1.Add(14);
            list1.Add(19);
            list1.Add(18);
            list1.Add(17);
            list1.Add(12);
            pathMap.Add(13, list1);

            list1 = new List<int>();
            list1.Add(13);
            list1.Add(9);
            list1.Add(15);
            list1.Add(19);
            pathMap.Add(14, list1);

            list1 = new List<int>();
            list1.Add(10);
            list1.Add(9);
            list1.Add(14);
            list1.Add(19);
            list1.Add(20);
            pathMap.Add(15, list1);
        }

        /// <summary>
        /// Returns true when value2 appears in the list stored for value1; for example checkPath(7,
        /// 13) is true because 13 is in the list added under key 7.
        /// </summary>
        public bool checkPath(int value1, int value2)
        {
            // value1 must be one of the keys 1 to 15; any other value makes the dictionary indexer
            // throw KeyNotFoundException.
            List<int> list1 = pathMap[value1];
            if (list1.Contains(value2))
            {
                return true;
            }
            return false;
        }
    }
}



namespace Bagchal
{
    /// <summary>
    /// Circular hit area centred on one board point, used to decide whether a mouse position falls
    /// on that point.
    /// </summary>
    class Circle
    {
        private Point center;

        public Point Center
        {
            get { return center; }
            set { center = value; }
        }
	    private static int scale = 2;
        /// <summary>
        /// Radius is 12 times the scale, so 24 pixels; with points 50 pixels apart, neighbouring
        /// circles do not overlap.
        /// </summary>
        private double radius = 12*scale;

        
        
        public Circle(int x, int y)
        {
            center = new Point(x, y);
        }
        /// <summary>
        /// Compares the Euclidean distance from the centre against the radius, so points on the
        /// edge count as inside.
        /// </summary>
        public Boolean isInside(int x, int y)
        {
            Point absPoint = new Point(x, y);
            // Example: centre (100,100) and click (110,120) give sqrt(100 + 400) ≈ 22.4, which is
            // within 24, so the result is true.
            double distance = Math.Sqrt(Math.Pow((center.X - absPoint.X), 2) + Math.Pow((center.Y - absPoint.Y), 2));
            if (distance <= radius)
            {
                return true;
            }
            return false;
        }
    }
}





namespace Bagchal
{
    /// <summary>
    /// Game counters kept as static fields, so every part of the program reads and writes the same
    /// values whether or not a Score instance exists.
    /// </summary>
    class Score
    {
        /// <summary>
        /// Goats still to be placed start at 20; goatsEaten is raised by LionMover on each capture.
        /// </summary>
        public static int goatsInHand = 20;
        public static int goatsEaten = 0;
        public Score()
        { }
    }
}




namespace Bagchal
{
    /// <summary>
    /// Builds the 25 board points as linked MyPoint objects and answers neighbour and lookup
    /// queries by searching them.
    /// </summary>
    class PointListInitializer
    {
        private List<MyPoint> pointList = new List<MyPoint>();

        public PointListInitializer()
        {
            initializePoints();
        }

        /// <summary>
        /// Points are numbered row by row, five per row, so E is +1, W is -1, N is -5, S is +5, NE
        /// is -4, NW is -6, SE is +6 and SW is +4.
        /// </summary>
        private void initializePoints()
        {
            MyPoint m1 = new MyPoint(1);
            MyPoint m2 = new MyPoint(2);
            MyPoint m3 = new MyPoint(3);
            MyPoint m4 = new MyPoint(4);
            MyPoint m5 = new MyPoint(5);

            MyPoint m6 = new MyPoint(6);
            MyPoint m7 = new MyPoint(7);
            MyPoint m8 = new MyPoint(8);
            MyPoint m9 = new MyPoint(9);
            MyPoint m10 = new MyPoint(10);

            MyPoint m11 = new MyPoint(11);
            MyPoint m12 = new MyPoint(12);
            MyPoint m13 = new MyPoint(13);
            MyPoint m14 = new MyPoint(14);
            MyPoint m15 = new MyPoint(15);

            MyPoint m16 = new MyPoint(16);
            MyPoint m17 = new MyPoint(17);
            MyPoint m18 = new MyPoint(18);
            MyPoint m19 = new MyPoint(19);
            MyPoint m20 = new MyPoint(20);

            MyPoint m21 = new MyPoint(21);
            MyPoint m22 = new MyPoint(22);
            MyPoint m23 = new MyPoint(23);
            MyPoint m24 = new MyPoint(24);
            MyPoint m25 = new MyPoint(25);


            // Links that would leave the board stay null, and only odd-numbered points receive
            // diagonal links; for example 7 gets all eight directions while 8 gets only E, W, N
            // and S.
            m1.E = m2;
            m1.S = m6;
            m1.SE = m7;

            m2.E = m3;
            m2.W = m1;
            m2.S = m7;

            m3.E = m4;
            m3.SE = m9;
            m3.S = m8;
            m3.SW = m7;
            m3.W = m2;

            m4.E = m5;
            m4.W = m3;
            m4.S = m9;

            m5.W = m4;
            m5.SW = m9;
            m5.S = m10;

            m6.E = m7;
            m6.N = m1;
            m6.S = m11;

            m7.E = m8;
            m7.W = m6;
            m7.N = m2;
            m7.S = m12;
            m7.NW = m1;
            m7.NE = m3;
            m7.SW = m11;
            m7.SE = m13;

            m8.E = m9;
            m8.W = m7;
            m8.N = m3;
            m8.S = m13;

            m9.E = m10;
            m9.W = m8;
            m9.N = m4;
            m9.S = m14;
            m9.NW = m3;
            m9.NE = m5;
            m9.SW = m13;
            m9.SE = m15;

            m10.W = m9;
            m10.N = m5;
            m10.S = m15;

            m11.E = m12;
            m11.N = m6;
            m11.S = m16;
            m11.NE = m7;
            m11.SE = m17;

            m12.E = m13;
            m12.N = m7;
            m12.S = m17;
            m12.W = m11;

            m13.E = m14;
            m13.W = m12;
            m13.N = m8;
            m13.S = m18;
            m13.NW = m7;
            m13.NE = m9;
            m13.SW = m17;
            m13.SE = m19;

            m14.E = m15;
            m14.N = m9;
            m14.S = m19;
            m14.W = m13;

            m15.N = m10;
            m15.S = m20;
            m15.W = m14;
            m15.NW = m9;
            m15.SW = m19;

            m16.E = m17;
            m16.N = m11;
            m16.S = m21;

            m17.E = m18;
            m17.W = m16;
            m17.N = m12;
            m17.S = m22;
            m17.NW = m11;
            m17.NE = m13;
            m17.SW = m21;
            m17.SE = m23;

            m18.E = m19;
            m18.N = m13;
            m18.S = m23;
            m18.W = m17;

            m19.E = m20;
            m19.W = m18;
            m19.N = m14;
            m19.S = m24;
            m19.NW = m13;
            m19.NE = m15;
            m19.SW = m23;
            m19.SE = m25;

            m20.W = m19;
            m20.N = m15;
            m20.S = m25;

            m21.E = m22;
            m21.N = m16;
            m21.NE = m17;

            m22.N = m17;
            m22.E = m23;
            m22.W = m21;

            m23.E = m24;
            m23.NE = m19;
            m23.N = m18;
            m23.NW = m17;
            m23.W = m22;

            m24.N = m19;
            m24.E = m25;
            m24.W = m23;

            m25.N = m20;
            m25.W = m24;
            m25.NW = m19;

            // The list is filled in number order, but lookups still scan it linearly rather than
            // indexing by number.
            pointList.Add(m1);
            pointList.Add(m2);
            pointList.Add(m3);
            pointList.Add(m4);
            pointList.Add(m5);
            pointList.Add(m6);
            pointList.Add(m7);
            pointList.Add(m8);
            pointList.Add(m9);
            pointList.Add(m10);
            pointList.Add(m11);
            pointList.Add(m12);
            pointList.Add(m13);
            pointList.Add(m14);
            pointList.Add(m15);
            pointList.Add(m16);
            pointList.Add(m17);
            pointList.Add(m18);
            pointList.Add(m19);
            pointList.Add(m20);
            pointList.Add(m21);
            pointList.Add(m22);
            pointList.Add(m23);
            pointList.Add(m24);
            pointList.Add(m25);
        }

        /// <summary>
        /// Finds the point numbered p1 and returns true if any of its eight non-null neighbours is
        /// numbered p2; an unknown p1 or a non-neighbour p2 gives false.
        /// </summary>
        public bool checkPath(int p1, int p2)
        {
            foreach (MyPoint p in pointList)
            {
                if (p.P == p1)
                {
                    if (p.E != null)
                        if (p.E.P == p2)
                            return true;
                    if (p.W != null)
                        if (p.W.P == p2)
                            return true;
                    if (p.N != null)
                        if (p.N.P == p2)
                            return true;
                    if (p.S != null)
                        if (p.S.P == p2)
                            return true;
                    if (p.NE != null)
                        if (p.NE.P == p2)
                            return true;
                    if (p.NW != null)
                        if (p.NW.P == p2)
                            return true;
                    if (p.SW != null)
                        if (p.SW.P == p2)
                            return true;
                    if (p.SE != null)
                        if (p.SE.P == p2)
                            return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Linear search by point number; returns null for any value outside 1 to 25, so callers
        /// that dereference the result must pass a valid number.
        /// </summary>
        public MyPoint getPointFromValue(int value)
        {
            foreach (MyPoint p in pointList)
            {
                if (p.P == value)
                {
                    return p;
                }
            }
            return null;
        }
    }
}




namespace Bagchal
{
    /// <summary>
    /// Tracks, for every board point, which animal is recorded there, whether it is present, and a
    /// separate rectangle flag, all kept in one list of BoardAnimalMapper entries.
    /// </summary>
    class AnimalMapperList
    {
        /// <summary>
        /// Must be assigned before initializeAnimal, since that method enumerates it and only its
        /// keys decide which entries are created.
        /// </summary>
        Dictionary<int, Circle> dicList;

        internal Dictionary<int, Circle> DicList
        {
            get { return dicList; }
            set { dicList = value; }
        }

        //listOfAnimals
        private List<BoardAnimalMapper> bamList = new List<BoardAnimalMapper>();

        public AnimalMapperList()
        {
        }

        /// <summary>
        /// Creates one entry per key of dicList: the corner points become present lions and every
        /// other point an absent goat entry.
        /// </summary>
        public void initializeAnimal()
        {
            foreach (KeyValuePair<int, Circle> dmc in dicList)
            {
                // Keys 1, 5, 21 and 25 are the corners in the row-by-row numbering, which is where
                // the lions start.
                if (dmc.Key != 1 && dmc.Key != 5 && dmc.Key != 25 && dmc.Key != 21 )
                {
                    BoardAnimalMapper bam = new BoardAnimalMapper();
                    bam.Value = dmc.Key;
                    bam.Animal = ANIMAL.GOAT;
                    bam.Present = false;
                    bamList.Add(bam);
                }
                else
                {
                    BoardAnimalMapper bam = new BoardAnimalMapper();
                    bam.Value = dmc.Key;
                    bam.Animal = ANIMAL.LION;
                    bam.Present = true;
                    bamList.Add(bam);
                }
            }
        }

        /// <summary>
        /// True only when an entry with this value exists and its Present flag is set; the animal
        /// type is not checked here.
        /// </summary>
        public Boolean checkAnimalPresence(int value)
        {
            foreach (BoardAnimalMapper bam in bamList)
            {
                if (bam.Value == value)
                {
                    if (bam.Present)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Updates every entry with this value, marking it present with the given animal; a value
        /// with no entry is silently ignored.
        /// </summary>
        public void setAnimalPresence(int value, ANIMAL a)
        {
            foreach (BoardAnimalMapper bam in bamList)
            {
                if (bam.Value == value)
                {
                    bam.Animal = a;
                    bam.Present = true;
                }
            }
        }

        /// <summary>
        /// Clears presence for matching entries but still stores the animal passed in, so an
        /// emptied point keeps an animal type.
        /// </summary>
        public void deleteAnimalPresence(int value, ANIMAL a)
        {
            foreach (BoardAnimalMapper bam in bamList)
            {
                if (bam.Value == value)
                {
                    bam.Animal = a;
                    bam.Present = false;
                }
            }
        }

        /// <summary>
        /// Returns the animal of the first matching entry even if it is not present, and GOAT when
        /// no entry matches, so callers pair it with checkAnimalPresence.
        /// </summary>
        public ANIMAL getAnimalPresent(int value)
        {
            foreach (BoardAnimalMapper bam in bamList)
            {
                if (bam.Value == value)
                {
                    return bam.Animal;
                }
            }
            return ANIMAL.GOAT;
        }

        /// <summary>
        /// Reads the rectangle flag of the first entry with this value; false when the value is
        /// unknown.
        /// </summary>
        public Boolean isRectanglePresent(int value)
        {
            foreach (BoardAnimalMapper bam in bamList)
            {
                if (bam.Value == value)
                {
                    return bam.RectanglePresent ;
                }
            }
            return false;
        }

        /// <summary>
        /// Sets the flag without clearing others; calling resetRectangle first keeps at most one
        /// flagged entry for getRectanglePresentValue.
        /// </summary>
        public void setRectanglePresence(int value)
        {
            foreach (BoardAnimalMapper bam in bamList)
            {
                if (bam.Value == value)
                {
                    bam.RectanglePresent = true;
                }
            }
        }

        /// <summary>
        /// Returns the value of the first flagged entry in list order, or -1 when no entry is
        /// flagged.
        /// </summary>
        public int getRectanglePresentValue()
        {
            foreach (BoardAnimalMapper bam in bamList)
            {
                if (bam.RectanglePresent)
                {
                    return bam.Value;
                }
            }
            return -1;
        }


        public void resetRectangle()
        {
            foreach (BoardAnimalMapper bam in bamList)
            {
                    bam.RectanglePresent = false;
            }
        }

        /// <summary>
        /// Collects values whose entry is both a goat and present; absent goat entries are skipped.
        /// </summary>
        public List<int> getGoatList()
        {
            List<int> lstInt = new List<int>();
            foreach (BoardAnimalMapper bam in bamList)
            {
                if (bam.Animal == ANIMAL.GOAT && bam.Present)
                {
                    lstInt.Add(bam.Value);
                }
            }
            return lstInt;
        }

        /// <summary>
        /// Same filter as getGoatList but for present lions; right after initializeAnimal this
        /// yields the four corners.
        /// </summary>
        public List<int> getLionList()
        {
            List<int> lstInt = new List<int>();
            foreach (BoardAnimalMapper bam in bamList)
            {
                if (bam.Animal == ANIMAL.LION && bam.Present)
                {
                    lstInt.Add(bam.Value);
                }
            }
            return lstInt;
        }
    }
}





namespace Bagchal
{
    /// <summary>
    /// One board point: P is its number and each direction field references the adjacent point in
    /// that direction, or stays null at the edge.
    /// </summary>
    class MyPoint
    {
        public int P;
        public MyPoint E;
        public MyPoint W;
        public MyPoint N;
        public MyPoint S;
        public MyPoint NE;
        public MyPoint NW;
        public MyPoint SW;
        public MyPoint SE;

        public MyPoint(int p)
        {
            P = p;
        }
    }
}




namespace Bagchal
{
    /// <summary>
    /// Draws or hides a square outline on the Graphics passed in, which must remain valid as long
    /// as this drawer is used.
    /// </summary>
    class RectangleDrawer
    {
	
	    private int scale = 2;
        private Graphics g;

        public RectangleDrawer(Graphics g)
        {
            this.g = g;
        }

        public void draw(int x, int y)
        {
            // The square has its top-left corner at (x, y) and sides of 25 times the scale, so 50
            // pixels.
            g.DrawRectangle(Pens.Black, x, y, 25*scale, 25*scale);
        }

        public void erase(int x, int y)
        {
            // Hides the outline by redrawing the same square in white, so it only disappears where
            // the background is white.
            g.DrawRectangle(Pens.White, x, y, 25*scale, 25*scale);
        }
    }
}





namespace Bagchal
{
    /// <summary>
    /// Lays out the 25 board points as screen coordinates and maps each to a numbered Circle for
    /// hit testing and drawing positions.
    /// </summary>
    class CirclePointMapper
    {
        Dictionary<int, Circle> dicMapper = new Dictionary<int, Circle>();
        List<Point> pList = new List<Point>();

	    private int scale = 2;


        public CirclePointMapper()
        {
            addPointList();
            mapCircle();
        }

        private void addPointList()
        {
            // Rows run in y and columns in x from 100 to 300 pixels in steps of 50, giving five by
            // five points added row by row.
            for (int y = 50*scale; y <= 150*scale; y += 25*scale)
            {
                for (int x = 50*scale; x <= 150*scale; x += 25*scale)
                {
                    pList.Add(new Point(x, y));
                }
            }
        }

        private void mapCircle()
        {
            // Keys start at 1 and follow the row-by-row order, so (x, y) gets ((y-100)/50)*5 +
            // (x-100)/50 + 1; for example (200, 250) gives 3*5 + 2 + 1 = 18.
            int i = 1;
            foreach (Point p in pList)
            {
                dicMapper.Add(i++, new Circle(p.X, p.Y));
            }
        }

        /// <summary>
        /// Returns the key of the first circle containing (x, y), or 0 when the position is on no
        /// point.
        /// </summary>
        public int getMappedValue(int x, int y)
        {
            foreach (KeyValuePair<int, Circle> kvp in dicMapper)
            {
                if (kvp.Value.isInside(x, y))
                {
                    return kvp.Key;
                }
            }
            return 0;
        }

        /// <summary>
        /// point must be a key from 1 to 25; other values make the dictionary indexer throw
        /// KeyNotFoundException.
        /// </summary>
        public Point getPointFromValue(int point)
        {
            return dicMapper[point].Center;
        }

        internal Dictionary<int, Circle> DicMapper
        {
            get { return dicMapper; }
            set { dicMapper = value; }
        }
    }
}





namespace Bagchal
{
    /// <summary>
    /// Picks a move for one lion. Call setPointListInitializer, setAnimalMapperList and
    /// setLionValue before any move query.
    /// </summary>
    class LionMover
    {
        /// <summary>
        /// Shared references, not copies: changes made here through aml are seen by every other
        /// holder of the same AnimalMapperList.
        /// </summary>
        AnimalMapperList aml;
        PointListInitializer pli;

        /// <summary>
        /// Point number of the lion being moved; getPointFromValue must find it, or the move
        /// queries dereference null.
        /// </summary>
        private int lionValue;

        public LionMover()
        {
        }

        public void setPointListInitializer(PointListInitializer pli)
        {
            this.pli = pli;
        }

        public void setAnimalMapperList(AnimalMapperList aml)
        {
            this.aml = aml;
        }

        public void setLionValue(int value)
        {
            lionValue = value;
        }



        /// <summary>
        /// Tries a capture in the order E, W, N, S, NW, NE, SW, SE and takes the first jump whose
        /// middle point holds a present goat and whose landing point is empty, returning that
        /// landing point or -1.
        /// </summary>
        internal int getEatingNextMoveValue()
        {
            MyPoint p = pli.getPointFromValue(lionValue);
            // Both the neighbour and the point beyond it must exist, so a jump is only possible
            // along a line of three linked points.
            if ((p.E != null && p.E.E != null))
            {
                // Both checks are needed because absent entries also report GOAT; the last
                // condition makes sure the landing point is free of any animal.
                if (aml.getAnimalPresent(p.E.P) == ANIMAL.GOAT && aml.checkAnimalPresence(p.E.P) && !aml.checkAnimalPresence(p.E.E.P))
                {
                    // The captured goat is removed and the score raised here, but the lion's own
                    // entry is not moved, so the caller must update the lion's old and new points.
                    // Example: lion at 13, goat at 14, 15 empty gives 15, with 14 cleared and
                    // goatsEaten raised by one.
                    aml.deleteAnimalPresence(p.E.P, ANIMAL.GOAT);
                    Score.goatsEaten++;
                    return p.E.E.P;
                }
            }

            if ((p.W != null && p.W.W != null))
            {
                if (aml.getAnimalPresent(p.W.P) == ANIMAL.GOAT && aml.checkAnimalPresence(p.W.P) && !aml.checkAnimalPresence(p.W.W.P))
                {
                    aml.deleteAnimalPresence(p.W.P, ANIMAL.GOAT);
                    Score.goatsEaten++;
                    return p.W.W.P;
                }
            }

            if ((p.N != null && p.N.N != null))
            {
                if (aml.getAnimalPresent(p.N.P) == ANIMAL.GOAT && aml.checkAnimalPresence(p.N.P) && !aml.checkAnimalPresence(p.N.N.P))
                {
                    aml.deleteAnimalPresence(p.N.P, ANIMAL.GOAT);
                    Score.goatsEaten++;
                    return p.N.N.P;
                }
            }

            if ((p.S != null && p.S.S != null))
            {
                if (aml.getAnimalPresent(p.S.P) == ANIMAL.GOAT && aml.checkAnimalPresence(p.S.P) && !aml.checkAnimalPresence(p.S.S.P))
                {
                    aml.deleteAnimalPresence(p.S.P, ANIMAL.GOAT);
                    Score.goatsEaten++;
                    return p.S.S.P;
                }
            }

            if ((p.NW != null && p.NW.NW != null))
            {
                if (aml.getAnimalPresent(p.NW.P) == ANIMAL.GOAT && aml.checkAnimalPresence(p.NW.P) && !aml.checkAnimalPresence(p.NW.NW.P))
                {
                    aml.deleteAnimalPresence(p.NW.P, ANIMAL.GOAT);
                    Score.goatsEaten++;
                    return p.NW.NW.P;
                }
            }


            if ((p.NE != null && p.NE.NE != null))
            {
                if (aml.getAnimalPresent(p.NE.P) == ANIMAL.GOAT && aml.checkAnimalPresence(p.NE.P) && !aml.checkAnimalPresence(p.NE.NE.P))
                {
                    aml.deleteAnimalPresence(p.NE.P, ANIMAL.GOAT);
                    Score.goatsEaten++;
                    return p.NE.NE.P;
                }
            }

            if ((p.SW != null && p.SW.SW != null))
            {
                if (aml.getAnimalPresent(p.SW.P) == ANIMAL.GOAT && aml.checkAnimalPresence(p.SW.P) && !aml.checkAnimalPresence(p.SW.SW.P))
                {
                    aml.deleteAnimalPresence(p.SW.P, ANIMAL.GOAT);
                    Score.goatsEaten++;
                    return p.SW.SW.P;
                }
            }

            if ((p.SE != null && p.SE.SE != null))
            {
                if (aml.getAnimalPresent(p.SE.P) == ANIMAL.GOAT && aml.checkAnimalPresence(p.SE.P) && !aml.checkAnimalPresence(p.SE.SE.P))
                {
                    aml.deleteAnimalPresence(p.SE.P, ANIMAL.GOAT);
                    Score.goatsEaten++;
                    return p.SE.SE.P;
                }
            }

            // No capture is available, and nothing in aml or Score has been changed.
            return -1;
        }

        /// <summary>
        /// Returns the first adjacent point with no animal present, checked in the order E, W, N,
        /// S, NW, NE, SW, SE, without changing any state; a lion on point 1 at the start returns 2.
        /// </summary>
        public int getNextMoveValue()
        {
            MyPoint p = pli.getPointFromValue(lionValue);
            if (p.E != null)
            {
                if (!aml.checkAnimalPresence(p.E.P))
                {
                    return p.E.P;
                }
            }
            if (p.W != null)
            {
                if (!aml.checkAnimalPresence(p.W.P))
                {
                    return p.W.P;
                }
            }
            if (p.N != null)
            {
                if (!aml.checkAnimalPresence(p.N.P))
                {
                    return p.N.P;
                }
            }
            if (p.S != null)
            {
                if (!aml.checkAnimalPresence(p.S.P))
                {
                    return p.S.P;
                }
            }
            if (p.NW != null)
            {
                if (!aml.checkAnimalPresence(p.NW.P))
                {
                    return p.NW.P;
                }
            }
            if (p.NE != null)
            {
                if (!aml.checkAnimalPresence(p.NE.P))
                {
                    return p.NE.P;
                }
            }
            if (p.SW != null)
            {
                if (!aml.checkAnimalPresence(p.SW.P))
                {
                    return p.SW.P;
                }
            }
            if (p.SE != null)
            {
                if (!aml.checkAnimalPresence(p.SE.P))
                {
                    return p.SE.P;
                }
            }
            // -1 means every linked neighbour is occupied, so this lion cannot step.
            return -1;
        }
    }
}
