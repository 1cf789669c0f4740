/*
 * Exposes the Leaf property of BranchIndicationCcpManagement as a named field descriptor, for get
 * and set access through the descriptor framework.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM {
    internal class BranchIndicationCcpManagement_LeafFieldDescriptor : FieldDescriptor<CcpManagementIndicationLeafAttribute, BranchIndicationCcpManagement> {
        public BranchIndicationCcpManagement_LeafFieldDescriptor() : base("Leaf", "Leaf", "")
        {

        }

        public override CcpManagementIndicationLeafAttribute GetValue(BranchIndicationCcpManagement parent) {
            return parent.Leaf;
        }

        public override void SetValue(BranchIndicationCcpManagement parent, CcpManagementIndicationLeafAttribute value) {
            // Uses the Leaf setter, so null throws and a new reference raises PropertyChanged.
            parent.Leaf = value;
        }
    }
}
