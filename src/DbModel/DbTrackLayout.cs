/*
 * Flattens a live TrackLayout into per-type lists of serializable records plus one shared node
 * list, and saves or loads that snapshot as XML through XmlIo. Elements refer to nodes by Id only,
 * so each node is written once however many elements share it.
 */
using OpenPianoSchematico.Model;
using OpenPianoSchematico.Utils;
using System.Collections.Generic;
using System.Linq;
namespace OpenPianoSchematico.DbModel
{
    public class DbTrackLayout
    {
        public int X_Snap { get; set; }
        public int Y_Snap { get; set; }
        public List<DbNode> Nodes { get; set; }
        public List<DbTrack> Tracks { get; set; }
        public List<DbSwitch> Switches { get; set; }
        public List<DbDeadEnd> DeadEnds { get; set; }
        public List<DbDoubleSwitch> DoubleSwitches { get; set; }
        public List<DbCross> Crosses { get; set; }
        public List<DbStation> Stations { get; set; }

        public string Name { get; set; }
        public string Description { get; set; }
        public string OpenPianoSchematicoVersion { get; set; }

        public DbTrackLayout()
        {
        }
        /// <summary>
        /// Creates every list, even ones that stay empty, before sorting the layout's elements into
        /// them.
        /// </summary>
        public DbTrackLayout(TrackLayout t, string ops_version)
        {
            OpenPianoSchematicoVersion = ops_version;
            Nodes = new List<DbNode>();
            Tracks = new List<DbTrack>();
            Switches = new List<DbSwitch>();
            DeadEnds = new List<DbDeadEnd>();
            Crosses = new List<DbCross>();
            Stations = new List<DbStation>();
            DoubleSwitches = new List<DbDoubleSwitch>();
            // Type tests run top to bottom and the first match wins. GrDeadEnd precedes GrEdge and
            // GrDoubleSwitch precedes GrCross, so if either is a subtype it is filed under its own
            // list rather than its base's.
            foreach(var element in t)
            {
                if(element is GrDeadEnd)
                {
                    DeadEnds.Add(new DbDeadEnd(element as GrDeadEnd));
                }
                else if (element is GrEdge)
                {
                    Tracks.Add(new DbTrack(element as GrEdge));
                }
                else if (element is GrSwitch)
                {
                    Switches.Add(new DbSwitch(element as GrSwitch));
                }
                else if (element is GrDoubleSwitch)
                {
                    DoubleSwitches.Add(new DbDoubleSwitch(element as GrDoubleSwitch));

                }
                else if (element is GrCross)
                {
                    Crosses.Add(new DbCross(element as GrCross));
                }
                else if (element is GrStation)
                {
                    Stations.Add(new DbStation(element as GrStation));
                }
                else
                {
                    // An element of any other type gets no record of its own, though its nodes are
                    // still collected below.
                    System.Console.WriteLine("oups");
                }
                // Nodes are deduplicated by Id, so a node shared by two tracks is stored once;
                // stations add nothing because their GetNodes list is empty.
                foreach (var n in element.GetNodes())
                {
                    if (!Nodes.Any(node => node.Id == n.Id))
                        Nodes.Add(new DbNode(n));
                }
                
            }
        }
        public void Save(string filename)
        {
            XmlIo.Write(this, filename);
        }
        public static DbTrackLayout Read(string filename)
        {
            return XmlIo.Read<DbTrackLayout>(filename);
        }
    }
}
