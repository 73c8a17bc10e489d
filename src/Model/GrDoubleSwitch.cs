/*
 * Crossing that also draws two curved links through the centre of its A–C segment.
 */
using System.Drawing.Drawing2D;
using System.Drawing;

namespace OpenPianoSchematico.Model
{
    public class GrDoubleSwitch : GrCross
    {
        public GrDoubleSwitch(GrNode a, GrNode b, GrNode c, GrNode d) : base(a, b, c, d) { }
        public GrDoubleSwitch(GrNode[] nodes) : base(nodes) { }
        protected override void Draw(Graphics g, Pen pen, Brush brush, Font font, Brush bkg_brush, bool draw_background)
        {
            base.Draw(g, pen, brush, font, bkg_brush, draw_background);
            // Midpoint of A and C by integer division; A (0, 0) and C (100, 40) give (50, 20).
            int midx = this.A.X - (this.A.X - this.C.X) / 2;
            int midy = this.A.Y - (this.A.Y - this.C.Y) / 2;
            // When A and B share an X, the curves join A to D and C to B; otherwise A to B and C
            // to D. Both control points sit on the midpoint, so each curve bends toward it.
            if (this.A.X == this.B.X)
            {
                g.DrawBezier(pen, this.A.Coordinates, new Point(midx, midy), new Point(midx, midy), this.D.Coordinates);
                g.DrawBezier(pen, this.C.Coordinates, new Point(midx, midy), new Point(midx, midy), this.B.Coordinates);
            }
            else
            {
                g.DrawBezier(pen, this.A.Coordinates, new Point(midx, midy), new Point(midx, midy), this.B.Coordinates);
                g.DrawBezier(pen, this.C.Coordinates, new Point(midx, midy), new Point(midx, midy), this.D.Coordinates);
            }
        }
    }
}
