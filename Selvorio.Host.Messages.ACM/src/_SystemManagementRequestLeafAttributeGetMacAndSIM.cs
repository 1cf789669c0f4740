/*
 * Defines a system-management request leaf with no fields, pinned to the GetMacAndSIM classifier.
 * The constructor writes the classifier through the base property, while the Leaf override only
 * accepts that same value afterwards. Pack, length, printing and unpacking add nothing to the base
 * behaviour. Equality depends on the runtime type and the base comparison, and cloning returns a
 * fresh instance.
 */
using System;
using System.Text;
using Utilities;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Request for retrieving MAC address and SIM card configuration.
    /// </summary>
    public class SystemManagementRequestLeafAttributeGetMacAndSIM 
	: SystemManagementRequestLeafAttribute, IEquatable<SystemManagementRequestLeafAttributeGetMacAndSIM>, IHasByteLength
    {
        public SystemManagementRequestLeafAttributeGetMacAndSIM()
        {
			// Required because the overriding setter never writes to the base, so the classifier
			// would otherwise stay unset.
			base.Leaf = SystemManagementLeaf.GetMacAndSIM;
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
				   // The same value is ignored; a different leaf throws
				   // MetaStructureFrameworkOperationException.
				   if (value != SystemManagementLeaf.GetMacAndSIM)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetMacAndSIM");
            }
        }

        #endregion

		#region IEquatable Members

        public virtual bool Equals(SystemManagementRequestLeafAttributeGetMacAndSIM other)
        {
           if (other == null)
               return false;

           return base.Equals(other);
        }

        public override bool Equals(SystemManagementRequestLeafAttribute other)
        {
           // The type test lets subclasses through to the typed Equals; everything else, including
           // null, compares unequal.
           return ((other != null) && (typeof(SystemManagementRequestLeafAttributeGetMacAndSIM).IsAssignableFrom(other.GetType())))
               ? Equals((SystemManagementRequestLeafAttributeGetMacAndSIM)other)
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

        public SystemManagementRequestLeafAttributeGetMacAndSIM CloneSpecific()
        {
            // A new object already holds every piece of state this class has, namely the
            // classifier.
            SystemManagementRequestLeafAttributeGetMacAndSIM result = new SystemManagementRequestLeafAttributeGetMacAndSIM();
            return result;
        }

		#endregion

		#region IHasByteLength Members

        protected override int GetSpecificByteLength()
        {
            // Zero specific bytes, so the encoded size is whatever the base reports.
            return (int)(0);
        }

        int IHasByteLength.IGetByteLength()
        {
            // Forwards the explicit interface call to GetByteLength.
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
            // Reads nothing from the reader; the result of the new unpacker is returned unchanged.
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
