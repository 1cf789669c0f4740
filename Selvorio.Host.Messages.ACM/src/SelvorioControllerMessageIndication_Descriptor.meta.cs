using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Schema descriptor for the indication message. Its field list mirrors the packing order.
    /// </summary>
    internal class _SelvorioControllerMessageIndication_Descriptor : StructureDescriptor<SelvorioControllerMessageIndication>
    {
        public _SelvorioControllerMessageIndication_Descriptor() : base("SelvorioControllerMessageIndication", "Selvorio Controller Message Indication", "", null)
        {
            
        }

        /// <summary>
        /// Returns the Meta Structure XML fields for an SelvorioControllerMessageIndication
        /// </summary>
        /// <returns>Objects that represent the fields that can be serialized to XML.</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Value comes before Checksum, the same order used by Pack and by unpacking.
            return new IFieldDescriptor[] 
            {
                new SelvorioControllerMessageIndication_ValueFieldDescriptor(),
                new SelvorioControllerMessageIndication_ChecksumFieldDescriptor()
            };
        }
    }
}
