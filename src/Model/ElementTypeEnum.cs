/*
 * Element kinds passed to the builder to choose what it builds.
 */
namespace OpenPianoSchematico.Model
{
    public enum ElementTypeEnum
    {
        Track,
        Switch,
        DeadEnd,
        Cross,
        DoubleSwitch
    }
}
