/*
 * Defines a system-management request leaf for GetPowerSaveConfiguration that carries no data
 * beyond its classifier. The constructor assigns the classifier through the base property, and the
 * Leaf override refuses every other value afterwards. Byte length, Pack, WriteDescription and the
 * unpack step add nothing to the base class, so the wire form is only the base portion. Equality
 * requires a compatible runtime type and equal base state, and a clone is simply a newly
 * constructed instance.
 */
using System;
using System.Text;
using Utilities;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Request for retrieving the veriblock and cortex settings of the modem data sheet.
    /// </summary>
    public class SystemManagementRequestLeafAttributeGetPowerSaveConfiguration 
	: SystemManagementRequestLeafAttribute, IEquatable<SystemManagementRequestLeafAttributeGetPowerSaveConfiguration>, IHasByteLength
    {
        public SystemManagementRequestLeafAttributeGetPowerSaveConfiguration()
        {
			// This direct base assignment is the only place the classifier is stored, because the
			// override's setter below never writes to the base.
			base.Leaf = SystemManagementLeaf.GetPowerSaveConfiguration;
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
				   // Re-assigning GetPowerSaveConfiguration is a no-op; any other leaf throws,
				   // which keeps the classifier tied to this type.
				   if (value != SystemManagementLeaf.GetPowerSaveConfiguration)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetPowerSaveConfiguration");
            }
        }

        #endregion

		#region IEquatable Members

        public virtual bool Equals(SystemManagementRequestLeafAttributeGetPowerSaveConfiguration other)
        {
           if (other == null)
               return false;

           return base.Equals(other);
        }

        public override bool Equals(SystemManagementRequestLeafAttribute other)
        {
           // Null or an unrelated leaf type returns false immediately; this type or a subclass is
           // cast and compared through the typed overload.
           return ((other != null) && (typeof(SystemManagementRequestLeafAttributeGetPowerSaveConfiguration).IsAssignableFrom(other.GetType())))
               ? Equals((SystemManagementRequestLeafAttributeGetPowerSaveConfiguration)other)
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

        public SystemManagementRequestLeafAttributeGetPowerSaveConfiguration CloneSpecific()
        {
            // No fields beyond the classifier exist, so a new instance is an exact copy.
            SystemManagementRequestLeafAttributeGetPowerSaveConfiguration result = new SystemManagementRequestLeafAttributeGetPowerSaveConfiguration();
            return result;
        }

		#endregion

		#region IHasByteLength Members

        protected override int GetSpecificByteLength()
        {
            // No bytes are added after the base portion, matching both Pack and
            // UnpackClassifiedFields.
            return (int)(0);
        }

        int IHasByteLength.IGetByteLength()
        {
            // The explicit interface member returns GetByteLength from the base class.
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
            // No read is made, so the stream position is unchanged; the new unpacker's result is
            // returned as it is.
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
