/*
 * Gives the meta-structure framework read and write access to a response message's Checksum byte.
 */
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    internal class SelvorioControllerMessageResponse_ChecksumFieldDescriptor : FieldDescriptor<byte, SelvorioControllerMessageResponse>
    {
        public SelvorioControllerMessageResponse_ChecksumFieldDescriptor () : base ("Checksum", "Checksum", "")
        {
        }

        public override byte GetValue(SelvorioControllerMessageResponse parent)
        {
            return parent.Checksum;
        }

        /// <summary>
        /// Setting the current byte again changes nothing and raises no PropertyChanged event.
        /// </summary>
        public override void SetValue(SelvorioControllerMessageResponse parent, byte value)
        {
            parent.Checksum = value;
        }
    }
}
