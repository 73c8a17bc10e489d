/*
 * A group of elements with a flattened view of their nodes.
 */
using System.Collections.Generic;
using System.Linq;

namespace OpenPianoSchematico.Model
{
    public class GrMultiElement
    {
        public List<GrNode> Nodes
        {
            get
            {
                // Builds a new list on every read; a node returned by two elements appears once
                // per element.
                return this.Elements.SelectMany(el => el.GetNodes()).ToList();
            }
        }

        public List<GrElement> Elements = new List<GrElement>();
    }
}
