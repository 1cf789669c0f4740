/*
 * Defines a payload-free system-management request leaf fixed to the GetSystemInformation
 * classifier. The constructor sets the classifier on the base, and the overriding Leaf setter only
 * validates later assignments. Serialization, byte length and description all pass straight
 * through to the base class, and no fields are unpacked. Equality is decided by a runtime type
 * check followed by the base comparison, and cloning builds a new instance.
 */
using System;
using System.Text;
using Utilities;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Request for retrieving system information and the version string.
    /// </summary>
    public class SystemManagementRequestLeafAttributeGetSystemInformation 
	: SystemManagementRequestLeafAttribute, IEquatable<SystemManagementRequestLeafAttributeGetSystemInformation>, IHasByteLength
    {
        public SystemManagementRequestLeafAttributeGetSystemInformation()
        {
			// The override's setter never writes to the base, so the classifier is stored only
			// through this direct assignment.
			base.Leaf = SystemManagementLeaf.GetSystemInformation;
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
				   // Setting GetSystemInformation again is ignored; any other leaf throws
				   // MetaStructureFrameworkOperationException.
				   if (value != SystemManagementLeaf.GetSystemInformation)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetSystemInformation");
            }
        }

        #endregion

		#region IEquatable Members

        public virtual bool Equals(SystemManagementRequestLeafAttributeGetSystemInformation other)
        {
           if (other == null)
               return false;

           return base.Equals(other);
        }

        public override bool Equals(SystemManagementRequestLeafAttribute other)
        {
           // Only this type or a subclass reaches the typed Equals; null and any other leaf type
           // return false.
           return ((other != null) && (typeof(SystemManagementRequestLeafAttributeGetSystemInformation).IsAssignableFrom(other.GetType())))
               ? Equals((SystemManagementRequestLeafAttributeGetSystemInformation)other)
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

        public SystemManagementRequestLeafAttributeGetSystemInformation CloneSpecific()
        {
            // The classifier is the only state this class has, and the constructor already sets
            // it, so nothing more needs to be copied.
            SystemManagementRequestLeafAttributeGetSystemInformation result = new SystemManagementRequestLeafAttributeGetSystemInformation();
            return result;
        }

		#endregion

		#region IHasByteLength Members

        protected override int GetSpecificByteLength()
        {
            // Zero specific bytes: Pack writes nothing after the base, and unpacking reads
            // nothing.
            return (int)(0);
        }

        int IHasByteLength.IGetByteLength()
        {
            // Explicit interface implementation that defers to GetByteLength.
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
            // The reader is not used, so the stream position stays put and an unpacker result with
            // nothing recorded is returned.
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
