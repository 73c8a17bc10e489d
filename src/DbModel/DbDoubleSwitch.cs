/*
 * Persisted double switch; it stores the same four node Ids as DbCross.
 */
using OpenPianoSchematico.Model;
namespace OpenPianoSchematico.DbModel
{
    public class DbDoubleSwitch : DbCross
    {
        public DbDoubleSwitch() { }
        public DbDoubleSwitch(GrDoubleSwitch d):base(d)
        {

        }
    }
}
