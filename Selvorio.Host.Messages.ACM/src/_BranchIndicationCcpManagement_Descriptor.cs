/*
 * Describes BranchIndicationCcpManagement to the descriptor framework by name and display name,
 * and lists Leaf as its one field.
 */
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM {
    internal class _BranchIndicationCcpManagement_Descriptor : StructureDescriptor<BranchIndicationCcpManagement> {
        public _BranchIndicationCcpManagement_Descriptor() : base("BranchIndicationCcpManagement", "Branch Indication CCP Management", "", null) { }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields() {
            // Builds a new array and field descriptor on every call.
            return new IFieldDescriptor[] {
                new BranchIndicationCcpManagement_LeafFieldDescriptor()
            };
        }
    }
}
