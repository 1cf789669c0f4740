/*
 * Describes BranchIndicationHttpManagement to the descriptor framework by name and display name,
 * and lists Leaf as its one field.
 */
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM {
    internal class _BranchIndicationHttpManagement_Descriptor : StructureDescriptor<BranchIndicationHttpManagement> {
        public _BranchIndicationHttpManagement_Descriptor() : base("BranchIndicationHttpManagement", "Branch Indication HTTP Management", "", null) { }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields() {
            // Builds a new array and field descriptor on every call.
            return new IFieldDescriptor[] {
                new BranchIndicationHttpManagement_LeafFieldDescriptor()
            };
        }
    }
}
