/*
 * Exposes the Leaf property of BranchIndicationWifiManagement as a named field descriptor for the
 * descriptor framework to get and set.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM {
    internal class BranchIndicationWifiManagement_LeafFieldDescriptor : FieldDescriptor<WifiManagementIndicationLeafAttribute, BranchIndicationWifiManagement> {
        public BranchIndicationWifiManagement_LeafFieldDescriptor() : base("Leaf", "Leaf", "")
        {

        }

        public override WifiManagementIndicationLeafAttribute GetValue(BranchIndicationWifiManagement parent) {
            return parent.Leaf;
        }

        public override void SetValue(BranchIndicationWifiManagement parent, WifiManagementIndicationLeafAttribute value) {
            // Uses the Leaf setter, so null throws and a new reference raises PropertyChanged.
            parent.Leaf = value;
        }
    }
}
