/*
 * Gives the meta-structure framework read and write access to the Checksum byte of a confirmation
 * message; the confirmation structure descriptor lists this field after the Value field.
 */
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    internal class SelvorioControllerMessageConfirmation_ChecksumFieldDescriptor : FieldDescriptor<byte, SelvorioControllerMessageConfirmation>
    {
        public SelvorioControllerMessageConfirmation_ChecksumFieldDescriptor () : base ("Checksum", "Checksum", "")
        {
        }

        public override byte GetValue(SelvorioControllerMessageConfirmation parent)
        {
            return parent.Checksum;
        }

        public override void SetValue(SelvorioControllerMessageConfirmation parent, byte value)
        {
            parent.Checksum = value;
        }
    }
}
