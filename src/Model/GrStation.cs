/*
 * A station is a shaded rectangle drawn around a group of track elements. Its outline, hit test
 * and anchor point all come from one bounding box of the members' nodes, padded by 15 and
 * recomputed on every call. It holds no nodes of its own, so it never offers an end to connect to
 * and adds nothing to the layout's node list.
 */
using System.Collections.Generic;
using System.Drawing;
namespace OpenPianoSchematico.Model
{
    public class GrStation : GrElement
    {
        /// <summary>
        /// Member elements; the list must hold at least one element whenever the box is computed,
        /// or indexing [0] throws.
        /// </summary>
        public List<GrTrackElement> ElementsIncluded;
        public GrStation()
        {
            ElementsIncluded = new List<GrTrackElement>();
        }
        /// <summary>
        /// Corners run top-left, top-right, bottom-right, bottom-left in screen coordinates: nodes
        /// at (40,20) and (100,60) give (25,5), (115,5), (115,75), (25,75). The seed is the first
        /// member's leftmost point, which for track elements using the base implementation is node
        /// B, so it lies inside the box.
        /// </summary>
        private List<Point> get_outer_edge()
        {
            Point lp_0 = ElementsIncluded[0].GetLeftmostPoint();
            int outer_x_left = lp_0.X;
            int outer_x_right = lp_0.X;
            int outer_y_up = lp_0.Y;
            int outer_y_down = lp_0.Y;
            foreach (var trackEl in ElementsIncluded)
            {
                foreach (var node in trackEl.GetNodes())
                {
                    if(node.Coordinates.X <= outer_x_left)
                    {
                        outer_x_left = node.Coordinates.X;
                    }
                    if (node.Coordinates.X >= outer_x_right)
                    {
                        outer_x_right = node.Coordinates.X;
                    }
                    if (node.Coordinates.Y <= outer_y_up)
                    {
                        outer_y_up = node.Coordinates.Y;
                    }
                    if (node.Coordinates.Y >= outer_y_down)
                    {
                        outer_y_down = node.Coordinates.Y;
                    }
                }
            }
            return new List<Point>()
            {
                new Point(outer_x_left-15, outer_y_up-15),
                new Point(outer_x_right+15, outer_y_up-15),
                new Point(outer_x_right+15, outer_y_down+15),
                new Point(outer_x_left-15, outer_y_down+15),
            };
        }
        public override int Layer
        {
            // Always reads -2 whatever is assigned.
            get { return -2; }
            set { ; } //to avoid Layer setting...
        }
        protected override void Draw(Graphics g, Pen pen, Brush brush, Font font, Brush bkg_brush, bool draw_background)
        {
            var outer = get_outer_edge().ToArray();
            using (Brush br = new SolidBrush(Color.LightGray))
            {
                g.FillPolygon(br, outer);
            }
            g.DrawPolygon(pen, outer);
            // The label starts at the box centre; for the example corners, ((115-25)/2+25,
            // (75-5)/2+5) = (70,40).
            var text_pos = new Point(((outer[1].X - outer[0].X) / 2) + outer[0].X, ((outer[3].Y - outer[0].Y) / 2) + outer[0].Y);
            if (font != null) g.DrawString(Text, font, brush, text_pos);
        }

        public override GrNode GetProximity(Point p, out DirectionEnum dir)
        {
            dir = DirectionEnum.A000;
            return null;
        }

        public override bool IsSelected(Point p)
        {
            var outer = get_outer_edge();
            return GrElement.check_if_point_is_within_rectangle(outer[0], outer[1], outer[2], outer[3], p);
        }

        public override Point GetLeftmostPoint()
        {
            return get_outer_edge()[0];
        }

        public override int GetHighestId()
        {
            return 0;
        }

        public override List<GrNode> GetNodes()
        {
            return new List<GrNode>();
        }
    }
}
