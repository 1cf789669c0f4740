/*
 * Gives the meta-structure framework read and write access to a request message's Checksum byte.
 */
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    internal class SelvorioControllerMessageRequest_ChecksumFieldDescriptor : FieldDescriptor<byte, SelvorioControllerMessageRequest>
    {
        public SelvorioControllerMessageRequest_ChecksumFieldDescriptor () : base ("Checksum", "Checksum", "")
        {
        }

        public override byte GetValue(SelvorioControllerMessageRequest parent)
        {
            return parent.Checksum;
        }

        /// <summary>
        /// Writing the byte already held does nothing; any other byte raises PropertyChanged.
        /// </summary>
        public override void SetValue(SelvorioControllerMessageRequest parent, byte value)
        {
            parent.Checksum = value;
        }
    }
}
