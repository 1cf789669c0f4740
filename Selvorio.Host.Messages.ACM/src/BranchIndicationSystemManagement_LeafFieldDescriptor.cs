/*
 * Gives the descriptor framework get and set access to the Leaf property of
 * BranchIndicationSystemManagement, named Leaf.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM {
    internal class BranchIndicationSystemManagement_LeafFieldDescriptor : FieldDescriptor<SystemManagementIndicationLeafAttribute, BranchIndicationSystemManagement> {
        public BranchIndicationSystemManagement_LeafFieldDescriptor() : base("Leaf", "Leaf", "")
        {

        }

        public override SystemManagementIndicationLeafAttribute GetValue(BranchIndicationSystemManagement parent) {
            return parent.Leaf;
        }

        public override void SetValue(BranchIndicationSystemManagement parent, SystemManagementIndicationLeafAttribute value) {
            // Routed through the Leaf setter, so null throws and a changed reference raises
            // PropertyChanged.
            parent.Leaf = value;
        }
    }
}
