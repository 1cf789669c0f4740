/*
 * Gives the meta-structure framework read and write access to the BranchConfirmation held in a
 * confirmation message's Value, which is the first field its structure descriptor lists.
 */
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    internal class SelvorioControllerMessageConfirmation_ValueFieldDescriptor : FieldDescriptor<BranchConfirmation, SelvorioControllerMessageConfirmation>
    {
        public SelvorioControllerMessageConfirmation_ValueFieldDescriptor () : base ("Value", "Value", "")
        {
        }

        public override BranchConfirmation GetValue(SelvorioControllerMessageConfirmation parent)
        {
            return parent.Value;
        }

        public override void SetValue(SelvorioControllerMessageConfirmation parent, BranchConfirmation value)
        {
            parent.Value = value;
        }
    }
}
