/*
 * Stored switch record, extending the track record with the id of the third node C; all endpoints
 * are kept as node ids.
 */
using OpenPianoSchematico.Model;
using System;
using System.Xml.Serialization;

namespace OpenPianoSchematico.DbModel
{
    [Serializable]
    public class DbSwitch : DbTrack
    {
        [XmlElement]
        public int C { get; set; }

        public DbSwitch() { }
        
        public DbSwitch(GrSwitch s)
        {
            this.Id = s.Id;
            this.A = s.A.Id;
            this.B = s.B.Id;
            this.C = s.C.Id;
            this.Text = s.Text;
        }
    }
}
