/*
 * Gives the meta-structure framework read and write access to the BranchResponse in a response
 * message's Value.
 */
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    internal class SelvorioControllerMessageResponse_ValueFieldDescriptor : FieldDescriptor<BranchResponse, SelvorioControllerMessageResponse>
    {
        public SelvorioControllerMessageResponse_ValueFieldDescriptor () : base ("Value", "Value", "")
        {
        }

        public override BranchResponse GetValue(SelvorioControllerMessageResponse parent)
        {
            return parent.Value;
        }

        /// <summary>
        /// The Value property rejects null with ArgumentNullException; a differing value raises
        /// PropertyChanged.
        /// </summary>
        public override void SetValue(SelvorioControllerMessageResponse parent, BranchResponse value)
        {
            parent.Value = value;
        }
    }
}
