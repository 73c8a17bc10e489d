/*
 * Two-node track element drawn as a single segment from A to B, with GrDeadEnd adding its end bar
 * on top.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace OpenPianoSchematico.Model
{
    public class GrEdge : GrTrackElement
    {
        protected override void Draw(Graphics g, Pen pen, Brush brush, Font font, Brush bkg_brush, bool draw_background)
        {
            if (draw_background)
            {
                g.FillPolygon(bkg_brush, GrTrackElement.GetSelectionZone(this.A, this.B).ToArray());
            }
            // Unlike GrCross, the text goes on after the line.
            g.DrawLine(pen, this.A.Coordinates, this.B.Coordinates);
            Point tl = this.A.Coordinates;
            if (font != null) { g.DrawString(this.Text, font, brush, tl); }
        }

        public override int GetHighestId()
        {
            // On equal ids B's is returned, which is the same number.
            if (this.A.Id > this.B.Id) { return this.A.Id; }
            return this.B.Id;
        }

        /// <summary>
        /// B is tested after A, so when p is near both, B wins; dir points from the found node
        /// toward the other, and with no match the result is null with A180.
        /// </summary>
        public override GrNode GetProximity(Point p, out DirectionEnum dir)
        {
            GrNode ret = null;
            dir = DirectionEnum.A180;

            if (this.A.GetProximity(p)) { ret = this.A; dir = GrTrackElement.EdgeDir(this.A, this.B); }
            if (this.B.GetProximity(p)) { ret = this.B; dir = GrTrackElement.EdgeDir(this.B, this.A); }

            return ret;
        }

        public override List<GrNode> GetNodes()
        {
            return new List<GrNode>() { this.A, this.B };
        }

        public override bool IsSelected(Point p)
        {
            return GrTrackElement.IsSelected(p, this.A, this.B);
        }
    }
}
