/*
 * Creates new track elements attached to an existing node n: a plain track, dead end, switch,
 * cross or double switch, laid out one snap step per segment. The direction d given for n is
 * turned around so new geometry grows away from it, and flip_index chooses among the possible
 * shapes. With bind_to_schema, each new end reuses a nearby node on the same layer or is
 * registered in the layout's node list; otherwise nodes stay detached. Build then gives the
 * element the next free element Id.
 */
using OpenPianoSchematico.DbModel;
using System.Drawing;
using System.Linq;
namespace OpenPianoSchematico.Model
{
    public class SwBuilder
    {
        private readonly TrackLayout m_tl;
        public SwBuilder(TrackLayout tl)
        {
            m_tl = tl;
        }

        /// <summary>
        /// Takes the grid step from Settings.Instance.
        /// </summary>
        public GrElement Build(ElementTypeEnum e, DirectionEnum d, VDirectionEnum v, GrNode n, int flip_index, int layer, bool bind_to_schema)
        {
            var s = Settings.Instance;
            return Build(e, d, v, n, flip_index, layer, s.X_Snap, s.Y_Snap, bind_to_schema);
        }
        public GrElement Build(ElementTypeEnum e, DirectionEnum d, VDirectionEnum v, GrNode n, int flip_index, int layer, int x_snap, int y_snap, bool bind_to_schema)
        {
            GrElement ret = null;
            // b_dir is where the new piece heads: the reverse of d, turned one step by
            // NextCounterClockWise for Up or NextClockWise for Down, while Flat and Vertical keep
            // it.
            var b_dir = DirectionUtils.Rotate180(d);
            switch (v)
            {
                case VDirectionEnum.Flat:
                    break;
                case VDirectionEnum.Up:
                    b_dir = DirectionUtils.NextCounterClockWise(b_dir);
                    break;
                case VDirectionEnum.Down:
                    b_dir = DirectionUtils.NextClockWise(b_dir);
                    break;
                case VDirectionEnum.Vertical:
                    break;
            }
            // Any other element type leaves ret null, and null is returned without an Id.
            switch (e)
            {
                case ElementTypeEnum.Track:
                    ret = new GrEdge
                    {
                        A = n,
                        B = get_new_node(n, b_dir, x_snap, y_snap, layer, bind_to_schema),
                    };
                    break;
                case ElementTypeEnum.Switch:
                    ret = build_switch(n, d, v, x_snap, y_snap, flip_index, layer, bind_to_schema);
                    break;
                case ElementTypeEnum.DeadEnd:
                    ret = new GrDeadEnd
                    {
                        A = n,
                        B = get_new_node(n, b_dir, x_snap, y_snap, layer, bind_to_schema)
                    };
                    break;
                case ElementTypeEnum.Cross:
                    ret = new GrCross(build_cross(d, v, n, flip_index, layer, x_snap, y_snap, bind_to_schema));
                    break;
                case ElementTypeEnum.DoubleSwitch:
                    ret = new GrDoubleSwitch(build_cross(d, v, n, flip_index, layer, x_snap, y_snap, bind_to_schema));
                    break;
            }
            // Element Ids are max plus one over the layout's elements, or 0 for an empty layout:
            // existing Ids 0, 3 and 5 give 6. They are separate from node Ids, which NextNodeId
            // numbers.
            if (ret != null)
            {
                if(m_tl.Count > 0)
                    ret.Id = m_tl.Max(el => el.Id) + 1;
                else
                    ret.Id = 0;
            }
            return ret;
        }
        /// <summary>
        /// Returns the node one grid step from sn in direction d; upward directions subtract y_snap
        /// because Y grows downward. With sn at (100,100) and both snaps 20, A045 asks for
        /// (120,80).
        /// </summary>
        private GrNode get_new_node(GrNode sn, DirectionEnum d, int x_snap, int y_snap, int layer, bool bind_to_schema)
        {
            switch (d)
            {
                case DirectionEnum.A000:
                    return get_nearby_or_create_new(sn.X + x_snap, sn.Y, layer, bind_to_schema);
                case DirectionEnum.A045:
                    return get_nearby_or_create_new(sn.X + x_snap, sn.Y - y_snap, layer, bind_to_schema);
                case DirectionEnum.A090:
                    return get_nearby_or_create_new(sn.X, sn.Y - y_snap, layer, bind_to_schema);
                case DirectionEnum.A135:
                    return get_nearby_or_create_new(sn.X - x_snap, sn.Y - y_snap, layer, bind_to_schema);
                case DirectionEnum.A180:
                    return get_nearby_or_create_new(sn.X - x_snap, sn.Y, layer, bind_to_schema);
                case DirectionEnum.A225:
                    return get_nearby_or_create_new(sn.X - x_snap, sn.Y + y_snap, layer, bind_to_schema);
                case DirectionEnum.A270:
                    return get_nearby_or_create_new(sn.X, sn.Y + y_snap, layer, bind_to_schema);
                case DirectionEnum.A315:
                    return get_nearby_or_create_new(sn.X + x_snap, sn.Y + y_snap, layer, bind_to_schema);
            }
            return null; // It can't reach this...
        }
        private GrNode create_b_point_edge(GrNode startnode, DirectionEnum d, VDirectionEnum v, int x_snap, int y_snap, int layer, bool bind_to_schema)
        {
            int off_x = x_snap;
            int off_y = 0;
            switch (v)
            {
                case VDirectionEnum.Flat:
                    off_y = 0;
                    break;
                case VDirectionEnum.Up:
                    off_y = -y_snap;
                    break;
                case VDirectionEnum.Down:
                    off_y = y_snap;
                    break;
                case VDirectionEnum.Vertical:
                    off_y = y_snap;
                    off_x = 0;
                    break;
            }
            switch (d)
            {
                case DirectionEnum.A000:
                    off_x = -off_x;
                    break;
                case DirectionEnum.A045:
                    off_x = -off_x;
                    break;
                case DirectionEnum.A225:
                    off_y = -off_y;
                    break;
                case DirectionEnum.A270:
                    off_y = -off_y;
                    break;
                case DirectionEnum.A315:
                    off_y = -off_y;
                    off_x = -off_x;
                    break;
            }
            return get_nearby_or_create_new(new Point(startnode.X + off_x, startnode.Y - off_y), layer, bind_to_schema);
        }
        private GrNode get_nearby_or_create_new(int x, int y, int layer, bool bind_to_schema)
        {
            return get_nearby_or_create_new(new Point(x, y), layer, bind_to_schema);
        }
        /// <summary>
        /// With binding, the first existing node on the same layer within GetProximity's tolerance
        /// of p is reused, which is how a new end joins an old one: a node at (120,80) catches p
        /// (125,83) since 5+3 &lt; 10. Without binding the node is created detached, with Id 0, and
        /// not registered.
        /// </summary>
        private GrNode get_nearby_or_create_new(Point p, int layer, bool bind_to_schema)
        {
            if(bind_to_schema)
            {
                foreach(var nn in m_tl.Nodes)
                {
                    if (nn.GetProximity(p) && nn.Layer == layer)
                    {
                        return nn;
                    }
                }
                // The node is registered at once so the next call in the same Build can find it
                // and NextNodeId moves on; otherwise a switch's B and C would get the same Id.
                GrNode n = new GrNode(p, m_tl.NextNodeId) { Layer = layer };
                m_tl.Nodes.Add(n);
                return n;
            }
            return new GrNode() { Coordinates = p, Layer = layer };
        }
        private GrSwitch build_switch(GrNode start_n, DirectionEnum prev_el_dir, VDirectionEnum v, int x_offset, int y_offset, int flip_index, int layer, bool bind_to_schema)
        {
            // The straight branch runs along _prev_el_dir, the reverse of d, and any diagonal
            // reverse forces flip_index 2. dir_op, chosen by whether v is Down, turns a direction
            // into the diverging one.
            var _prev_el_dir = DirectionUtils.Rotate180(prev_el_dir);
            switch (_prev_el_dir)
            {
                case DirectionEnum.A045:
                case DirectionEnum.A135:
                case DirectionEnum.A225:
                case DirectionEnum.A315:
                    flip_index = 2;
                    break;
                case DirectionEnum.A000:
                case DirectionEnum.A090:
                case DirectionEnum.A180:
                case DirectionEnum.A270:
                    break;
            }
            DirOp dir_op = DirectionUtils.GetRotation(false);
            if (v== VDirectionEnum.Down)
            {
                dir_op = DirectionUtils.GetRotation(true);
            }
            DirectionEnum other_dir = dir_op(_prev_el_dir);
            GrSwitch ret = new GrSwitch();
            // The % keeps the sign, so a negative remainder matches no case and leaves A, B and C
            // unset.
            flip_index %= 3;
            switch (flip_index)
            {
                // Case 0: n is the common node A, B is one step straight on, and C is one step
                // along other_dir.
                case 0:
                    ret.A = start_n;
                    ret.B = get_new_node(start_n, _prev_el_dir, x_offset, y_offset, layer, bind_to_schema);
                    ret.C = get_new_node(start_n, other_dir, x_offset, y_offset, layer, bind_to_schema);
                    break;
                // Case 1: n becomes B, A is placed one step away, and C branches off A at dir_op
                // of the A-to-B direction.
                case 1:
                    ret.B = start_n;
                    ret.A = get_new_node(start_n, _prev_el_dir, x_offset, y_offset, layer, bind_to_schema);
                    other_dir = dir_op(GrSwitch.EdgeDir(ret.A, ret.B));
                    ret.C = get_new_node(ret.A, other_dir, x_offset, y_offset, layer, bind_to_schema);
                    break;
                // Case 2 mirrors case 1, with n as C and B on the diverging branch from A.
                case 2:
                    ret.C = start_n;
                    ret.A = get_new_node(ret.C, _prev_el_dir, x_offset, y_offset, layer, bind_to_schema);
                    other_dir = dir_op(GrSwitch.EdgeDir(ret.A, ret.C));
                    ret.B = get_new_node(ret.A, other_dir, x_offset, y_offset, layer, bind_to_schema);
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Lays out a cross through a centre one step from n along g_dir, the reverse of d: C lies
        /// two steps out, and B and D sit one step either side of the centre along other_dir and
        /// its reverse. With g_dir A000, n at (100,100) and snap 20, the centre is (120,100) and C
        /// is (140,100). The centre is created unbound, so it is not registered or merged, and it
        /// is not in the returned array.
        /// </summary>
        private GrNode[] build_cross(DirectionEnum d, VDirectionEnum v, GrNode n, int flip_index, int layer, int x_snap, int y_snap, bool bind_to_schema )
        {
            GrNode resulting_B;
            GrNode resulting_C;
            GrNode resulting_D;
            DirectionEnum g_dir= DirectionUtils.Rotate180(d);
            GrNode resulting_A = get_new_node(n, g_dir, x_snap, y_snap, layer, false);
            resulting_C = get_new_node(resulting_A, g_dir, x_snap, y_snap, layer, bind_to_schema);
            DirectionEnum other_dir = DirectionUtils.NextCounterClockWise(g_dir);
            // Each pass moves other_dir one step on, plus one more when it lands on g_dir or d;
            // flip_index 0 keeps the starting value.
            while (flip_index-- != 0)
            {
                other_dir = DirectionUtils.NextCounterClockWise(other_dir);
                if (other_dir == g_dir || other_dir == d) other_dir = DirectionUtils.NextCounterClockWise(other_dir);
            }
            resulting_B = get_new_node(resulting_A, other_dir, x_snap, y_snap, layer, bind_to_schema);
            resulting_D = get_new_node(resulting_A, DirectionUtils.Rotate180(other_dir), x_snap, y_snap, layer, bind_to_schema);
            return new GrNode[] { n, resulting_B, resulting_C, resulting_D }; //NB: the node placed in index = 0 is the one initially present!
        }
    }
}
