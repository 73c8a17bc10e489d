/*
 * The live layout: a list of elements plus a registry of the nodes they share, together with the
 * grid snap values. Add keeps element Ids unique and registers each element's nodes by Id, and the
 * DbTrackLayout constructor rebuilds elements so that equal node Ids map to one shared GrNode. The
 * query methods find an open end near a point, hit-test elements and collect the elements of a
 * node.
 */
using OpenPianoSchematico.DbModel;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System;
namespace OpenPianoSchematico.Model
{
    public class TrackLayout : List<GrElement>
    {
        /// <summary>
        /// Elements hold these same node instances, so Translate and UpdateSnap move elements by
        /// changing only nodes.
        /// </summary>
        public readonly List<GrNode> Nodes=new List<GrNode>();
        public int XSnap;
        public int YSnap;
        /// <summary>
        /// Appends; existing elements are kept.
        /// </summary>
        public void SetElements(List<GrElement> elms)
        {
            AddRange(elms);
        }

        /// <summary>
        /// Hides List.Add rather than overriding it, so code holding the layout as a
        /// List&lt;GrElement&gt; reaches the base Add and skips these checks. A duplicate element
        /// Id is reported and the element dropped; a node is registered only if its Id is new.
        /// </summary>
        public void Add(GrElement elm)
        {
            if(!this.Any(el=>el.Id == elm.Id))
            {
                foreach (var n in elm.GetNodes())
                {
                    if(!Nodes.Any(node => node.Id == n.Id)) Nodes.Add(n);
                }
                base.Add(elm);
                return;
            }
            Console.WriteLine("oups! object with  ID {0} already exists!", elm.Id);
        }

        /// <summary>
        /// Rescales coordinates from XSnap/YSnap to the new grid, e.g. X 60 at snap 20 going to
        /// snap 30 becomes 90, which then becomes the grid XSnap/YSnap hold. Integer division
        /// truncates.
        /// </summary>
        internal void UpdateSnap(int x_Snap, int y_Snap)
        {
            // XSnap and YSnap must be non-zero here.
            foreach(var n in Nodes)
            {
                n.X = (n.X * x_Snap) / XSnap;
                n.Y = (n.Y * y_Snap) / YSnap;
            }
            XSnap = x_Snap;
            YSnap = y_Snap;
        }

        public void AddRange(List<GrElement> elms)
        {
            foreach (var elm in elms)
            {
                Add(elm);
            }
        }

        /// <summary>
        /// Also hides the base Clear, and empties the node registry too.
        /// </summary>
        public void Clear()
        {
            Nodes.Clear();
            base.Clear();
        }
        /// <summary>
        /// Matches nodes by Id, not by reference.
        /// </summary>
        public int NumberOfElementsOfNode(GrNode n)
        {
            return this.Count(el => el.GetNodes().FirstOrDefault(node => node.Id == n.Id) != null);
        }
        public TrackLayout(DbTrackLayout db)
        {
            // Element lists are read in a fixed order with stations last, because a station picks
            // up its members from track elements already added.
            Clear();

            foreach (var trac in db.Tracks)
            {
                // node_db_to_int reuses a registered node and Add registers new ones, so elements
                // sharing a node Id end up sharing one GrNode.
                var el = new GrEdge() { A = node_db_to_int(db.Nodes, trac.A), B = node_db_to_int(db.Nodes, trac.B), Text= trac.Text, Id = trac.Id };
                this.Add(el);
            }
            foreach (var sw in db.Switches)
            {
                var el = new GrSwitch { A = node_db_to_int(db.Nodes, sw.A), B = node_db_to_int(db.Nodes, sw.B), C = node_db_to_int(db.Nodes, sw.C), Text = sw.Text, Id = sw.Id };
                this.Add(el);
            }
            foreach (var sw in db.DeadEnds)
            {
                var el = new GrDeadEnd { A = node_db_to_int(db.Nodes, sw.A), B = node_db_to_int(db.Nodes, sw.B), Text = sw.Text, Id = sw.Id };
                this.Add(el);
            }
            foreach (var cr in db.Crosses)
            {
                var el = new GrCross(node_db_to_int(db.Nodes, cr.A), node_db_to_int(db.Nodes, cr.B), node_db_to_int(db.Nodes, cr.C), node_db_to_int(db.Nodes, cr.D)) { Text = cr.Text, Id = cr.Id };
                this.Add(el);
            }
            foreach (var dsw in db.DoubleSwitches)
            {
                var el = new GrDoubleSwitch(node_db_to_int(db.Nodes, dsw.A), node_db_to_int(db.Nodes, dsw.B), node_db_to_int(db.Nodes, dsw.C), node_db_to_int(db.Nodes, dsw.D)) { Text = dsw.Text, Id = dsw.Id };
                this.Add(el);
            }
            foreach(var sta in db.Stations)
            {
                var el = new GrStation() { Text = sta.Text, Id = sta.Id };
                // Only GrTrackElement instances whose Id is listed join, in layout order rather
                // than TracksIds order.
                var tracks = this.OfType<GrTrackElement>().Where(track => sta.TracksIds.Contains(track.Id)).ToList();
                el.ElementsIncluded = tracks;
                this.Add(el);
            }
        }
        /// <summary>
        /// Returns the registered node with this Id, or builds one from the saved record; an Id
        /// absent from both lists leaves sel_node null and the build throws.
        /// </summary>
        private GrNode node_db_to_int(List<DbNode> nodes, int node_id)
        {
            var sel_node = nodes.FirstOrDefault(node => node.Id == node_id);
            var n = Nodes.FirstOrDefault(node => node.Id == node_id);
            if (n== null)
            {
                n = new GrNode() { Id = sel_node.Id, Coordinates = new Point(sel_node.X, sel_node.Y), Layer = sel_node.Layer };
            }
            return n;
        }
        public TrackLayout()
        {
        }
        public void Translate(int x_offset, int y_offset)
        {
            // Stations follow too, as their box comes from member nodes.
            foreach (var n in Nodes)
            {
                n.Translate(x_offset, y_offset);
            }
        }

        public int NextNodeId
        {
            get
            {
                // Max Id plus one, or 1 when empty: Ids 1 and 4 give 5, so gaps are not reused.
                if (Nodes.Count == 0) return 1;
                return Nodes.Max(node => node.Id) + 1;
            }
        }

        /// <summary>
        /// Asks every element for a node near p and counts, per node Id, how many elements report
        /// it. A node reported once is an open end; of those, the last in element order is returned
        /// with its element's direction. For example, a node shared by a track and a switch counts
        /// 2 and is skipped; stations report nothing.
        /// </summary>
        public NodeProperties GetNearbyOpenEnd(Point p)
        {
            List<NodeProperties> n_res = new List<NodeProperties>();
            foreach (GrElement el_it in this)
            {
                DirectionEnum direction = DirectionEnum.A180;
                var n = el_it.GetProximity(p, out direction);
                if (n != null)
                {
                    var nn = n_res.FirstOrDefault(props => props.Node.Id == n.Id);
                    if (nn == null)
                    {
                        NodeProperties np = new NodeProperties(n, direction, 1);
                        n_res.Add(np);
                    }
                    else
                    {
                        nn.ElCount++;
                    }
                }
            }
            NodeProperties ret = null;
            if (n_res.Count > 0)
            {
                foreach (var nn in n_res)
                {
                    if (nn.ElCount == 1)
                    {
                        ret = nn;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// The first element in list order that claims p, or null.
        /// </summary>
        public GrElement GetSelectedElement(Point p)
        {
            foreach (GrElement el_it in this)
            {
                if (el_it.IsSelected(p))
                {
                    return el_it;
                }
            }
            return null;
        }
        /// <summary>
        /// Elements whose leftmost point lies in r; Rectangle.Contains excludes the right and
        /// bottom edges.
        /// </summary>
        public List<GrElement> GetSelectedElements(Rectangle r)
        {
            List<GrElement> ret = new List<GrElement>();
            foreach (GrElement el_it in this)
            {
                if(r.Contains(el_it.GetLeftmostPoint()))
                {
                    ret.Add(el_it);
                }
            }
            return ret;
        }
        public List<GrElement> GetElementsOfNode(GrNode n)
        {
            List<GrElement> ret = new List<GrElement>();
            foreach (GrElement el_it in this)
            {
                if(el_it.GetNodes().Any(node => node.Id == n.Id))
                {
                    ret.Add(el_it);
                }
            }
            return ret;
        }
        /// <summary>
        /// Returns a new node at p if the layout is empty; otherwise the nearby node
        /// that belongs to exactly one element, or null if there is none.
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public GrNode HitNode(Point p, out DirectionEnum dir)
        {
            GrNode node = null;
            dir = DirectionEnum.A180;
            // An empty layout yields a fresh node with Id 0 that is not registered in Nodes;
            // otherwise dir stays A180 unless an open end is found.
            if (this.Count == 0)
            {
                node = new GrNode(p, 0);
            }
            else
            {
                NodeProperties n_p = GetNearbyOpenEnd(p);
                if (n_p != null)
                {
                    dir = n_p.ElDir;
                    node = n_p.Node;
                }
            }
            return node;
        }
    }
}
