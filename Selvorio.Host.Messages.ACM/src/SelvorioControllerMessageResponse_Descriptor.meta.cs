using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Schema descriptor for the response message. Its fields follow wire order.
    /// </summary>
    internal class _SelvorioControllerMessageResponse_Descriptor : StructureDescriptor<SelvorioControllerMessageResponse>
    {
        public _SelvorioControllerMessageResponse_Descriptor() : base("SelvorioControllerMessageResponse", "Selvorio Controller Message Response", "", null)
        {
            
        }

        /// <summary>
        /// Returns the Meta Structure XML fields for an SelvorioControllerMessageResponse
        /// </summary>
        /// <returns>Objects that represent the fields that can be serialized to XML.</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Value comes before Checksum, matching Pack.
            return new IFieldDescriptor[] 
            {
                new SelvorioControllerMessageResponse_ValueFieldDescriptor(),
                new SelvorioControllerMessageResponse_ChecksumFieldDescriptor()
            };
        }
    }
}
