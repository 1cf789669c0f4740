/*
 * Exposes the Leaf property of BranchIndicationNetworkManagement as a named field descriptor, so
 * the descriptor framework can read and write it.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM {
    internal class BranchIndicationNetworkManagement_LeafFieldDescriptor : FieldDescriptor<NetworkManagementIndicationLeafAttribute, BranchIndicationNetworkManagement> {
        public BranchIndicationNetworkManagement_LeafFieldDescriptor() : base("Leaf", "Leaf", "")
        {

        }

        public override NetworkManagementIndicationLeafAttribute GetValue(BranchIndicationNetworkManagement parent) {
            return parent.Leaf;
        }

        public override void SetValue(BranchIndicationNetworkManagement parent, NetworkManagementIndicationLeafAttribute value) {
            // Uses the Leaf setter, so null throws and a new reference raises PropertyChanged.
            parent.Leaf = value;
        }
    }
}
