/*
 * Gives the meta-structure framework read and write access to the BranchIndication in an
 * indication message's Value.
 */
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    internal class SelvorioControllerMessageIndication_ValueFieldDescriptor : FieldDescriptor<BranchIndication, SelvorioControllerMessageIndication>
    {
        public SelvorioControllerMessageIndication_ValueFieldDescriptor () : base ("Value", "Value", "")
        {
        }

        public override BranchIndication GetValue(SelvorioControllerMessageIndication parent)
        {
            return parent.Value;
        }

        /// <summary>
        /// Goes through the Value property, which throws ArgumentNullException on null and raises
        /// PropertyChanged only when the value differs.
        /// </summary>
        public override void SetValue(SelvorioControllerMessageIndication parent, BranchIndication value)
        {
            parent.Value = value;
        }
    }
}
