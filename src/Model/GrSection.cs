/*
 * An element type that adds no members to GrMultiElement.
 */
namespace OpenPianoSchematico.Model
{
    public class GrSection : GrMultiElement
    {
        public GrSection()
        {

        }
    }
}
