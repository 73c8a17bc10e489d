/*
 * Eight directions, A000 to A315, and a delegate that maps one direction to another.
 */
namespace OpenPianoSchematico.Model
{
    public delegate DirectionEnum DirOp(DirectionEnum de);
    public enum DirectionEnum
    {
        A000, A045, A090, A135,
        A180, A225, A270, A315
    };
}
