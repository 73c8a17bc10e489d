/*
 * Keeps the layout it was built with; Find needs at least one node, since it reads the elements
 * attached to nodes[0].
 */
using OpenPianoSchematico.Model;
namespace OpenPianoSchematico.Model
{
    public class RouteFinder
    {
        private TrackLayout m_tl;
        public RouteFinder(TrackLayout tl)
        {
            m_tl = tl;
        }
        public GrItinerary Find(params GrNode[] nodes)
        {
            var ret = new GrItinerary();
            var result_list = m_tl.GetElementsOfNode(nodes[0]);
            return ret;
        }
    }
}
