/*
 * Four-node track element drawn as two straight segments, A to C and B to D, that cross.
 * Proximity, selection and drawing all work on those two pairs. GrDoubleSwitch reuses both
 * constructors and this drawing, adding curves on top.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace OpenPianoSchematico.Model
{
    public class GrCross: GrTrackElement
    {
        public GrNode C { get; set; }
        public GrNode D { get; set; }


        /// <summary>
        /// Largest id among all four nodes.
        /// </summary>
        public override int GetHighestId()
        {
            return this.GetNodes().Max(node => node.Id);
        }

        /// <summary>
        /// Takes the first four entries in order as A, B, C, D, so the array needs at least four
        /// nodes.
        /// </summary>
        public GrCross(GrNode[] nodes) // Works with ds and x
        {
            this.A = nodes[0];
            this.B = nodes[1];
            this.C = nodes[2];
            this.D = nodes[3];
        }

        public GrCross(GrNode a, GrNode b, GrNode c, GrNode d)
        {
            this.A = a;
            this.B = b;
            this.C = c;
            this.D = d;
        }

        public override List<GrNode> GetNodes()
        {
            return new List<GrNode>() { this.A, this.B, this.C, this.D };
        }

        /// <summary>
        /// Tests A, B, C, D in that order and returns the first node near p, with dir from EdgeDir
        /// toward the far end of that node's segment; if none is near, returns null with dir A180.
        /// </summary>
        public override GrNode GetProximity(Point p, out DirectionEnum dir)
        {
            if (this.A.GetProximity(p)) { dir = GrTrackElement.EdgeDir(this.A, this.C); return this.A; }
            if (this.B.GetProximity(p)) { dir = GrTrackElement.EdgeDir(this.B, this.D); return this.B; }
            if (this.C.GetProximity(p)) { dir = GrTrackElement.EdgeDir(this.C, this.A); return this.C; }
            if (this.D.GetProximity(p)) { dir = GrTrackElement.EdgeDir(this.D, this.B); return this.D; }
            dir = DirectionEnum.A180;
            return null;
        }

        public override bool IsSelected(Point p)
        {
            return GrTrackElement.IsSelected(p, A, C) || GrTrackElement.IsSelected(p, B, D);
        }

        /// <summary>
        /// With a background brush, both selection zones are filled first, then the text at A, then
        /// both segments on top.
        /// </summary>
        protected override void Draw(Graphics g, Pen pen, Brush brush, Font font, Brush bkg_brush, bool draw_background)
        {
            if (draw_background)
            {
                g.FillPolygon(bkg_brush, GrTrackElement.GetSelectionZone(this.A, this.C).ToArray());
                g.FillPolygon(bkg_brush, GrTrackElement.GetSelectionZone(this.B, this.D).ToArray());
            }
            Point tl = this.A.Coordinates;
            if (font != null) { g.DrawString(this.Text, font, brush, tl); }
            g.DrawLine(pen, this.A.Coordinates, this.C.Coordinates);
            g.DrawLine(pen, this.B.Coordinates, this.D.Coordinates);
        }
    }
}
