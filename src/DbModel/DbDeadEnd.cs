/*
 * Persisted dead-end record; every stored field comes from DbTrack.
 */
using OpenPianoSchematico.Model;
namespace OpenPianoSchematico.DbModel
{
    public class DbDeadEnd : DbTrack
    {
        public DbDeadEnd(GrEdge ed):base(ed){ }
        public DbDeadEnd() { }
    }
}
