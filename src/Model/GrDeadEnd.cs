/*
 * An edge that ends in a short bar across its B end.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace OpenPianoSchematico.Model
{
    [Serializable]
    public class GrDeadEnd : GrEdge
    {
        protected override void Draw(Graphics g, Pen pen, Brush brush, Font font, Brush bkground, bool draw_background)
        {
            base.Draw(g, pen, brush, font, bkground, draw_background);

            // sin and cos are the edge's unit direction scaled by 5 and truncated, putting p1 and
            // p2 5 px either side of B, across the edge. With A (0, 0) and B (10, 0), cos = 5 and
            // sin = 0, giving a bar from (10, 5) to (10, -5).
            int deltax = this.B.X - this.A.X;
            int deltay = this.B.Y - this.A.Y;
            Double d = Math.Sqrt(deltax * deltax + deltay * deltay);
            Double sin = ((double)deltay) * 5 / d;
            Double cos = ((double)deltax) * 5 / d;
            Point p1 = new Point(this.B.X - (int)sin, this.B.Y + (int)cos);
            Point p2 = new Point(this.B.X + (int)sin, this.B.Y - (int)cos);
            g.DrawLine(pen, p1, p2);

        }

    }
}
