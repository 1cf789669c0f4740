using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Schema descriptor for the fallback message. It has no fields of its own beyond the base
    /// header.
    /// </summary>
    internal class _SelvorioControllerMessageDefault_Descriptor : StructureDescriptor<SelvorioControllerMessageDefault>
    {
        public _SelvorioControllerMessageDefault_Descriptor() : base("SelvorioControllerMessageDefault", "Selvorio Controller Message Default", "", null)
        {
            
        }

        /// <summary>
        /// Returns the Meta Structure XML fields for an SelvorioControllerMessageDefault
        /// </summary>
        /// <returns>Objects that represent the fields that can be serialized to XML.</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Left empty on purpose: the raw bytes this message holds are not exposed as a schema
            // field.
            return new IFieldDescriptor[] 
            {
            };
        }
    }
}
