/*
 * Lets the descriptor framework get and set the Leaf property of BranchIndicationHttpManagement as
 * a field named Leaf.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM {
    internal class BranchIndicationHttpManagement_LeafFieldDescriptor : FieldDescriptor<HttpManagementIndicationLeafAttribute, BranchIndicationHttpManagement> {
        public BranchIndicationHttpManagement_LeafFieldDescriptor() : base("Leaf", "Leaf", "")
        {

        }

        public override HttpManagementIndicationLeafAttribute GetValue(BranchIndicationHttpManagement parent) {
            return parent.Leaf;
        }

        public override void SetValue(BranchIndicationHttpManagement parent, HttpManagementIndicationLeafAttribute value) {
            // Goes through the Leaf setter, so null throws and a new reference raises
            // PropertyChanged.
            parent.Leaf = value;
        }
    }
}
