/*
 * Defines a system-management request leaf with no payload, fixed to GetUartBaudRate. The
 * constructor assigns the classifier through the base property, and the Leaf override allows only
 * that same value afterwards. Pack, byte length and printing defer entirely to the base class, and
 * the unpack step consumes no bytes. Equality checks the runtime type and then the base state, and
 * Clone returns a new instance through CloneSpecific.
 */
using System;
using System.Text;
using Utilities;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Request for retrieving the baud rate of the UART interface.
    /// </summary>
    public class SystemManagementRequestLeafAttributeGetUartBaudRate 
	: SystemManagementRequestLeafAttribute, IEquatable<SystemManagementRequestLeafAttributeGetUartBaudRate>, IHasByteLength
    {
        public SystemManagementRequestLeafAttributeGetUartBaudRate()
        {
			// The base is written directly because the overriding setter stores nothing; without
			// this line the classifier would never be set.
			base.Leaf = SystemManagementLeaf.GetUartBaudRate;
        }
		#region Properties

        public override SystemManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
				   // The same leaf is silently accepted, and a different one throws, so the
				   // classifier cannot be changed.
				   if (value != SystemManagementLeaf.GetUartBaudRate)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetUartBaudRate");
            }
        }

        #endregion

		#region IEquatable Members

        public virtual bool Equals(SystemManagementRequestLeafAttributeGetUartBaudRate other)
        {
           if (other == null)
               return false;

           return base.Equals(other);
        }

        public override bool Equals(SystemManagementRequestLeafAttribute other)
        {
           // A GetUartBaudRate instance or a subclass goes to the typed comparison; null or other
           // leaf types give false.
           return ((other != null) && (typeof(SystemManagementRequestLeafAttributeGetUartBaudRate).IsAssignableFrom(other.GetType())))
               ? Equals((SystemManagementRequestLeafAttributeGetUartBaudRate)other)
               : false;
        }

		#endregion


		#region Pack/Unpack methods

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

		#endregion

		#region Copy functions

        public SystemManagementRequestLeafAttributeGetUartBaudRate CloneSpecific()
        {
            // The class has no fields, so the classifier set by the constructor is the whole copy.
            SystemManagementRequestLeafAttributeGetUartBaudRate result = new SystemManagementRequestLeafAttributeGetUartBaudRate();
            return result;
        }

		#endregion

		#region IHasByteLength Members

        protected override int GetSpecificByteLength()
        {
            // No bytes are added after the base, in agreement with Pack and
            // UnpackClassifiedFields.
            return (int)(0);
        }

        int IHasByteLength.IGetByteLength()
        {
            // Delegates the explicit interface call to GetByteLength.
            return (int)GetByteLength();
        }
		#endregion

		#region Print functions

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        }

		#endregion

		#region IUnpackable Specific Members

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Nothing is read from the reader, and the new unpacker's result is returned
            // unchanged.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            return unpacker.Result;
        }

		#endregion

		#region IClonable Members

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }

}
