/*
 * Draws and erases straight lines on a Graphics surface; erasing redraws the line in white, so it
 * only hides lines on a white background.
 */
namespace Bagchal {
    using System.Drawing;

    internal class LineDrawer {
        Graphics g;

        public LineDrawer(Graphics g) {
            this.g = g;
        }


        public void draw(int x1, int y1, int x2, int y2) {
            g.DrawLine(Pens.Black, x1, y1, x2, y2);
        }

        public void erase(int x1, int y1, int x2, int y2) {
            g.DrawLine(Pens.White, x1, y1, x2, y2);
        }
    }
}
