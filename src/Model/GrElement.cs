using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace OpenPianoSchematico.Model
{
    /// <summary>
    /// Serializable graphic element: describes mainly the control nodes of the element
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(GrSwitch))]
    public abstract class GrElement
    {
        public abstract GrNode GetProximity(Point p, out DirectionEnum dir);
        protected abstract void Draw(Graphics g, Pen pen, Brush brush, Font font, Brush bkg_brush, bool draw_background);
        public int Id { get; set; }
        public String Text { get; set; } // place for description

        public abstract bool IsSelected(Point p);

        /// <summary>
        /// A null background brush turns off the selection-zone fill.
        /// </summary>
        public void Draw(Graphics g, Color color, float thick, Font font, Brush bkgd)
        {
            using (Pen p = new Pen(color, thick))
            {
                using (Brush b = new SolidBrush(color))
                {
                    this.Draw(g, p, b, font, bkgd, bkgd != null);
                }
            }
        }

        public virtual int Layer
        {
            get
            {
                // The element's layer is the lowest layer among its nodes; setting it writes the
                // same value to every node.
                return this.GetNodes().Min(node => node.Layer);
            }
            set
            {
                foreach(GrNode nd in this.GetNodes())
                {
                    nd.Layer = value;
                }
            }
        }

        public abstract Point GetLeftmostPoint();

        public abstract int GetHighestId();

        public abstract List<GrNode> GetNodes();

        protected static Int32 triangle_area(Point p1, Point p2, Point p3)
        {
            // Twice the area, kept whole so that no half-unit is lost; the callers only compare sums.
            return Math.Abs((p1.X * (p2.Y - p3.Y)) + (p2.X * (p3.Y - p1.Y)) + (p3.X * (p1.Y - p2.Y)));
        }

        /// <summary>
        /// The point is inside when the four triangles it makes with the corners add up exactly to
        /// the rectangle's area.
        /// </summary>
        protected static bool check_if_point_is_within_rectangle(Point p1, Point p2, Point p3,
                                                                 Point p4, Point tc)
        {
            // Calculate twice the original rectangle area
            float original = triangle_area(p1, p2, p3) + triangle_area(p1, p4, p3);

            // Calculate the sum of areas of triangles
            // with different points
            float t1 = triangle_area(tc, p1, p2);
            float t2 = triangle_area(tc, p2, p3);
            float t3 = triangle_area(tc, p3, p4);
            float t4 = triangle_area(tc, p4, p1);
            return (original == t1 + t2 + t3 + t4);
        }
    }
}
