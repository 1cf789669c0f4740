/*
 * Gives the meta-structure framework read and write access to an indication message's Checksum
 * byte.
 */
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    internal class SelvorioControllerMessageIndication_ChecksumFieldDescriptor : FieldDescriptor<byte, SelvorioControllerMessageIndication>
    {
        public SelvorioControllerMessageIndication_ChecksumFieldDescriptor () : base ("Checksum", "Checksum", "")
        {
        }

        public override byte GetValue(SelvorioControllerMessageIndication parent)
        {
            return parent.Checksum;
        }

        /// <summary>
        /// Goes through the Checksum property, so writing an unchanged byte raises no
        /// PropertyChanged event.
        /// </summary>
        public override void SetValue(SelvorioControllerMessageIndication parent, byte value)
        {
            parent.Checksum = value;
        }
    }
}
