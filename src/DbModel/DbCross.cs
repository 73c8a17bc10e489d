/*
 * Persisted cross record: the base track record plus the Ids of its nodes C and D.
 */
using OpenPianoSchematico.Model;
using System.Xml.Serialization;
namespace OpenPianoSchematico.DbModel
{
    public class DbCross : DbTrack
    {
        [XmlElement]
        public int C { get; set; }
        [XmlElement]
        public int D { get; set; }
        public DbCross() { }
        /// <summary>
        /// Keeps only node Ids, so all four nodes must be set.
        /// </summary>
        public DbCross(GrCross c)
        {
            Id = c.Id;
            A = c.A.Id;
            B = c.B.Id;
            C = c.C.Id;
            D = c.D.Id;
            Text = c.Text;
        }
    }
}
