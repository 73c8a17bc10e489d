/*
 * Base XML record for track elements, holding the id, the ids of end nodes A and B, and the label.
 * The XmlInclude attributes let the serializer write and read the dead-end, switch and
 * double-switch records wherever DbTrack is the declared type.
 */
using OpenPianoSchematico.Model;
using System;
using System.Xml.Serialization;

namespace OpenPianoSchematico.DbModel
{
    [Serializable]
    [XmlInclude(typeof(DbDeadEnd))]
    [XmlInclude(typeof(DbSwitch))]
    [XmlInclude(typeof(DbDoubleSwitch))]
    public class DbTrack
    {
        #region properties

        [XmlElement]
        public int Id { get; set; }

        [XmlElement]
        public int A { get; set; }

        [XmlElement]
        public int B { get; set; }

        [XmlElement]
        public string Text { get; set; }
        
        #endregion

        #region Construction
        public DbTrack() { }

        public DbTrack(GrEdge ed)
        {
            this.Id = ed.Id;
            this.A = ed.A.Id;
            this.B = ed.B.Id;
            this.Text = ed.Text;
        }
        #endregion
    }
}
