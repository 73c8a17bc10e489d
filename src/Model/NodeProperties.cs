/*
 * Pairs a node found near a point with its reported direction and ElCount, the number of elements
 * reporting it, which GetNearbyOpenEnd increments.
 */
namespace OpenPianoSchematico.Model
{
    public class NodeProperties
    {
        public GrNode Node { get; private set; }
        public int ElCount { get; set; }
        public DirectionEnum ElDir { get; private set; }
        public NodeProperties(GrNode n, DirectionEnum eldir, int elcount)
        {
            ElCount = elcount;
            ElDir = eldir;
            Node = n;
        }
    }
}
