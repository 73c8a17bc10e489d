/*
 * A layout point with an Id and a layer; elements share node objects, so moving a node moves every
 * element holding it.
 */
using System.Drawing;
namespace OpenPianoSchematico.Model
{
    public class GrNode
    {
        public GrNode()
        {
            Layer = 0;
        }
        public GrNode(Point start_p, int node_id) :this()
        {
            Coordinates = start_p;
            Id = node_id;
        }
        public void Translate(int dx, int dy)
        {
            Coordinates = new Point(X+dx, Y+dy);
        }
        public int Id { get; set; }
        public int Layer { get; set; }
        public Point Coordinates { get; set; }
        /// <summary>
        /// Point is a struct, so each setter replaces Coordinates with a new Point.
        /// </summary>
        public int X
        {
            get { return Coordinates.X; }
            set { Coordinates = new Point(value, Coordinates.Y); }
        }
        public int Y
        {
            get { return Coordinates.Y; }
            set { Coordinates = new Point(Coordinates.X, value); }
        }
        /// <summary>
        /// Uses Manhattan distance, strictly under 10: an offset of (4,5) hits, (5,5) does not.
        /// </summary>
        public bool GetProximity(Point p)
        {
            const int tolerance = 10;
            int d_x = System.Math.Abs(p.X - Coordinates.X);
            int d_y = System.Math.Abs(p.Y - Coordinates.Y);
            return (d_x + d_y) < tolerance;
        }
        public void Draw(Graphics g, Pen pen)
        {
            // A 6-pixel circle centred on the node.
            g.DrawEllipse(pen,Coordinates.X-3,Coordinates.Y-3,6,6);
        }
    }
}
