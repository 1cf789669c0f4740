using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Describes the confirmation message for schema export. Its name and display name must stay in
    /// step with the class they describe.
    /// </summary>
    internal class _SelvorioControllerMessageConfirmation_Descriptor : StructureDescriptor<SelvorioControllerMessageConfirmation>
    {
        public _SelvorioControllerMessageConfirmation_Descriptor() : base("SelvorioControllerMessageConfirmation", "Selvorio Controller Message Confirmation", "", null)
        {
            
        }

        /// <summary>
        /// Returns the Meta Structure XML fields for an SelvorioControllerMessageConfirmation
        /// </summary>
        /// <returns>Objects that represent the fields that can be serialized to XML.</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Fields are listed in wire order: Value first, then Checksum. Reordering this array
            // changes the exported schema's field order.
            return new IFieldDescriptor[] 
            {
                new SelvorioControllerMessageConfirmation_ValueFieldDescriptor(),
                new SelvorioControllerMessageConfirmation_ChecksumFieldDescriptor()
            };
        }
    }
}
