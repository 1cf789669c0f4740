/*
 * Describes BranchIndicationDefault to the descriptor framework by name and display name, with no
 * fields.
 */
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM {
    internal class _BranchIndicationDefault_Descriptor : StructureDescriptor<BranchIndicationDefault> {
        public _BranchIndicationDefault_Descriptor() : base("BranchIndicationDefault", "Branch Indication Default", "", null) { }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields() {
            // Empty because the type has no fields of its own beyond the base part.
            return new IFieldDescriptor[] {
            };
        }
    }
}
