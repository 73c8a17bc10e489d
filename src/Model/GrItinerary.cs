/*
 * Adds nothing to GrMultiElement; its elements and node list come entirely from the base class.
 */
namespace OpenPianoSchematico.Model
{
    public class GrItinerary: GrMultiElement
    {
    }
}
