/*
 * Gives the descriptor framework read and write access to the Leaf property of
 * BranchIndicationEthernetDataManagement under the field name Leaf.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM {
    internal class BranchIndicationEthernetDataManagement_LeafFieldDescriptor : FieldDescriptor<EthernetDataManagementIndicationLeafAttribute, BranchIndicationEthernetDataManagement> {
        public BranchIndicationEthernetDataManagement_LeafFieldDescriptor() : base("Leaf", "Leaf", "")
        {

        }

        public override EthernetDataManagementIndicationLeafAttribute GetValue(BranchIndicationEthernetDataManagement parent) {
            return parent.Leaf;
        }

        public override void SetValue(BranchIndicationEthernetDataManagement parent, EthernetDataManagementIndicationLeafAttribute value) {
            // Goes through the Leaf setter, so null throws ArgumentNullException and a different
            // reference raises PropertyChanged.
            parent.Leaf = value;
        }
    }
}
