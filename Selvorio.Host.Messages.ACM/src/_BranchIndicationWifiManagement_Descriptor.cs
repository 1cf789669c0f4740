/*
 * Describes BranchIndicationWifiManagement to the descriptor framework by name and display name,
 * and lists Leaf as its one field.
 */
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM {
    internal class _BranchIndicationWifiManagement_Descriptor : StructureDescriptor<BranchIndicationWifiManagement> {
        public _BranchIndicationWifiManagement_Descriptor() : base("BranchIndicationWifiManagement", "Branch Indication Wifi Management", "", null) { }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields() {
            // Builds a new array and field descriptor on every call.
            return new IFieldDescriptor[] {
                new BranchIndicationWifiManagement_LeafFieldDescriptor()
            };
        }
    }
}
