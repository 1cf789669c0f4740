/*
 * Describes BranchIndicationNetworkManagement to the descriptor framework by name and display
 * name, and lists Leaf as its only field.
 */
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM {
    internal class _BranchIndicationNetworkManagement_Descriptor : StructureDescriptor<BranchIndicationNetworkManagement> {
        public _BranchIndicationNetworkManagement_Descriptor() : base("BranchIndicationNetworkManagement", "Branch Indication Network Management", "", null) { }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields() {
            // Each call returns a fresh array holding a new Leaf field descriptor.
            return new IFieldDescriptor[] {
                new BranchIndicationNetworkManagement_LeafFieldDescriptor()
            };
        }
    }
}
