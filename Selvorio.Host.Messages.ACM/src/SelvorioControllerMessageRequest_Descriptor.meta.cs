using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Schema descriptor for the request message. Its fields follow wire order.
    /// </summary>
    internal class _SelvorioControllerMessageRequest_Descriptor : StructureDescriptor<SelvorioControllerMessageRequest>
    {
        public _SelvorioControllerMessageRequest_Descriptor() : base("SelvorioControllerMessageRequest", "Selvorio Controller Message Request", "", null)
        {
            
        }

        /// <summary>
        /// Returns the Meta Structure XML fields for an SelvorioControllerMessageRequest
        /// </summary>
        /// <returns>Objects that represent the fields that can be serialized to XML.</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Value comes before Checksum, matching Pack.
            return new IFieldDescriptor[] 
            {
                new SelvorioControllerMessageRequest_ValueFieldDescriptor(),
                new SelvorioControllerMessageRequest_ChecksumFieldDescriptor()
            };
        }
    }
}
