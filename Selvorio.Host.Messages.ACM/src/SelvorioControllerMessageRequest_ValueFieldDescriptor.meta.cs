/*
 * Gives the meta-structure framework read and write access to the BranchRequest in a request
 * message's Value.
 */
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    internal class SelvorioControllerMessageRequest_ValueFieldDescriptor : FieldDescriptor<BranchRequest, SelvorioControllerMessageRequest>
    {
        public SelvorioControllerMessageRequest_ValueFieldDescriptor () : base ("Value", "Value", "")
        {
        }

        public override BranchRequest GetValue(SelvorioControllerMessageRequest parent)
        {
            return parent.Value;
        }

        /// <summary>
        /// A null value makes the Value property throw ArgumentNullException; a value equal to the
        /// current one is ignored.
        /// </summary>
        public override void SetValue(SelvorioControllerMessageRequest parent, BranchRequest value)
        {
            parent.Value = value;
        }
    }
}
