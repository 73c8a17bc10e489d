/*
 * Base for elements built from node pairs: it maps a pair of nodes to one of eight directions and
 * to a 20-pixel-wide hit rectangle, which subclasses apply to each of their branches.
 */
using System.Collections.Generic;
using System.Drawing;

namespace OpenPianoSchematico.Model
{
    public abstract class GrTrackElement : GrElement
    {
        public GrNode A { get; set; }
        public GrNode B { get; set; }

        /// <summary>
        /// Direction from A to B with Y growing downward, so A090 means B is above; A(0,10) to
        /// B(10,0) gives A045. Coincident nodes give A270.
        /// </summary>
        public static DirectionEnum EdgeDir(GrNode A, GrNode B)
        {
            if (A.X == B.X)
            {
                if (A.Y > B.Y)
                    return DirectionEnum.A090;
                else
                    return DirectionEnum.A270;
            }
            if (A.X < B.X)
            {
                if (A.Y == B.Y)
                    return DirectionEnum.A000;
                if (A.Y > B.Y)
                    return DirectionEnum.A045;
                else
                    return DirectionEnum.A315;
            }
            if (A.Y == B.Y)
                return DirectionEnum.A180;
            if (A.Y > B.Y)
                return DirectionEnum.A135;
            else
                return DirectionEnum.A225;
        }
        public static bool IsSelected(Point p, GrNode A, GrNode B)
        {
            List<Point> el = GetSelectionZone(A, B);
            return GrElement.check_if_point_is_within_rectangle(el[0], el[1], el[2], el[3], p);
        }
        /// <summary>
        /// The offset (dy, -dx) scaled to length 10 is perpendicular to the segment; A(0,0) and
        /// B(30,0) give corners (0,-10), (0,10), (30,10), (30,-10).
        /// </summary>
        public static List<Point> GetSelectionZone(GrNode nA, GrNode nB)
        {
            const int max_dist = 10;

            int dx = nB.X - nA.X;
            int dy = nB.Y - nA.Y;
            double dist = System.Math.Sqrt(dx * dx + dy * dy);
            double dist_div = (max_dist * (dy)) / dist;
            double diff_div = (max_dist * (dx)) / dist;
            var ret = new List<Point>()
            {
                new Point(nA.X+(int)dist_div, nA.Y-(int)diff_div),
                new Point(nA.X-(int)dist_div, nA.Y+(int)diff_div),
                new Point(nB.X-(int)dist_div, nB.Y+(int)diff_div),
                new Point(nB.X+(int)dist_div, nB.Y-(int)diff_div),
            };
            return ret;
        }
        /// <summary>
        /// Node B's coordinates serve as the anchor that GetSelectedElements tests.
        /// </summary>
        public override Point GetLeftmostPoint()
        {
            return B.Coordinates;
        }
    }
}
