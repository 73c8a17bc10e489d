/*
 * Orientation choice passed to the builder together with each build.
 */
namespace OpenPianoSchematico.Model
{
    public enum VDirectionEnum { Up, Flat, Down, Vertical };
}
