/*
 * XML record of a graph node, holding its id, coordinates and layer copied from a GrNode; the
 * empty constructor lets XmlSerializer create instances when reading.
 */
using OpenPianoSchematico.Model;
using System;
using System.Xml.Serialization;

namespace OpenPianoSchematico.DbModel
{
    [Serializable]
    public class DbNode
    {
        [XmlElement]
        public int Id { get; set; }
        [XmlElement]
        public int X { get; set; }
        [XmlElement]
        public int Y { get; set; }
        [XmlElement]
        public int Layer { get; set; }
        public DbNode() { }
        public DbNode(GrNode n)
        {
            this.Id = n.Id;
            this.X = n.Coordinates.X;
            this.Y = n.Coordinates.Y;
            this.Layer = n.Layer;
        }
    }
}
