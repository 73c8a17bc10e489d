/*
 * A switch whose nodes form two branches, A-B and A-C, from the common node A. Drawing, selection
 * and proximity each treat the two branches separately, reusing GrTrackElement's helpers.
 */
using System.Collections.Generic;
using System.Drawing;
namespace OpenPianoSchematico.Model
{
    public class GrSwitch : GrTrackElement
    {
        public GrNode C { get; set; }
        public override List<GrNode> GetNodes()
        {
            return new List<GrNode>()
            {
                A,B,C
            };
        }
        /// <summary>
        /// With a background, each branch's selection zone is filled first so the lines draw over
        /// it; the label sits at A.
        /// </summary>
        protected override void Draw(Graphics g, Pen pen, Brush brush, Font font, Brush bkg_brush, bool draw_background)
        {
            if (draw_background)
            {
                g.FillPolygon(bkg_brush, GrTrackElement.GetSelectionZone(A, B).ToArray());
                g.FillPolygon(bkg_brush, GrTrackElement.GetSelectionZone(A, C).ToArray());
            }
            Point text_pos = A.Coordinates;
            if (font != null) g.DrawString(Text, font, brush, text_pos);
            g.DrawLine(pen, A.Coordinates, B.Coordinates);
            g.DrawLine(pen, A.Coordinates, C.Coordinates);
        }
        /// <summary>
        /// Draws both branches, then marks the node chosen by flip_index % 3: 0 marks A, 1 B, 2 C;
        /// a negative remainder falls to default and marks none.
        /// </summary>
        public void Draw(Graphics g, Pen pen, int flip_index)
        {
            g.DrawLine(pen, A.Coordinates, B.Coordinates);
            g.DrawLine(pen, A.Coordinates, C.Coordinates);
            flip_index %= 3;
            switch (flip_index)
            {
                default:
                    break;
                case 0:
                    A.Draw(g, pen);
                    break;
                case 1:
                    B.Draw(g, pen);
                    break;
                case 2:
                    C.Draw(g, pen);
                    break;
            }
        }
        /// <summary>
        /// Largest of the three Ids; e.g. A=3, B=7, C=5 takes the else branch and returns 7.
        /// </summary>
        public override int GetHighestId()
        {
            if (A.Id > B.Id)
            {
                if (C.Id > A.Id)
                    return C.Id;
                else
                    return A.Id;
            }
            else
            {
                if (C.Id > B.Id)
                    return C.Id;
                else
                    return B.Id;
            }
        }
        public override bool IsSelected(Point p)
        {
            return GrTrackElement.IsSelected(p, A, B)
                || GrTrackElement.IsSelected(p, A, C);
        }
        /// <summary>
        /// Tests A, then B, then C, and the first node within tolerance wins. The reported
        /// direction runs from that node along its branch, toward B for A and toward A for B and C;
        /// with no hit it returns null and A180.
        /// </summary>
        public override GrNode GetProximity(Point p, out DirectionEnum dir)
        {
            if (A.GetProximity(p))
            {
                dir = EdgeDir(A, B);
                return A;
            }
            if (B.GetProximity(p))
            {
                dir = EdgeDir(B, A);
                return B;
            }
            if (C.GetProximity(p))
            {
                dir = EdgeDir(C, A);
                return C;
            }
            dir = DirectionEnum.A180;
            return null;
        }
    }
}
