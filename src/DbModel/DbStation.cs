/*
 * Persisted station: its Id, its label and the Ids of the track elements it encloses, not the
 * elements themselves.
 */
using OpenPianoSchematico.Model;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
namespace OpenPianoSchematico.DbModel
{
    public class DbStation
    {
        public DbStation() { }
        public DbStation(GrStation grStation)
        {
            // Only element Ids are kept; loading matches them against track elements already in
            // the layout.
            TracksIds = grStation.ElementsIncluded.Select(el => el.Id).ToList();
            Id = grStation.Id;
            Text = grStation.Text;
        }
        [XmlElement]
        public List<int> TracksIds { get; set; }
        [XmlElement]
        public int Id { get; set; }
        [XmlElement]
        public string Text { get; set; }
    }
}
