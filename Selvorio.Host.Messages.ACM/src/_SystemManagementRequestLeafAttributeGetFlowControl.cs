/*
 * Defines a system-management request leaf with no payload, fixed to the GetFlowControl
 * classifier. The constructor sets the classifier through the base property, and the overriding
 * setter only validates it. Pack, WriteDescription and the byte length add nothing beyond the base
 * class, and the unpack step reads no bytes. Equality means "same type or subclass, and equal base
 * state", and a clone is just a new instance.
 */
using System;
using System.Text;
using Utilities;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Request for retrieving the flow control type, state GPIO and information GPIO.
    /// </summary>
    public class SystemManagementRequestLeafAttributeGetFlowControl 
	: SystemManagementRequestLeafAttribute, IEquatable<SystemManagementRequestLeafAttributeGetFlowControl>, IHasByteLength
    {
        public SystemManagementRequestLeafAttributeGetFlowControl()
        {
			// The base property is written directly because the override's setter below never
			// stores anything.
			base.Leaf = SystemManagementLeaf.GetFlowControl;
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
				   // Re-assigning GetFlowControl is a silent no-op; any other leaf throws
				   // MetaStructureFrameworkOperationException.
				   if (value != SystemManagementLeaf.GetFlowControl)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetFlowControl");
            }
        }

        #endregion

		#region IEquatable Members

        public virtual bool Equals(SystemManagementRequestLeafAttributeGetFlowControl other)
        {
           if (other == null)
               return false;

           return base.Equals(other);
        }

        public override bool Equals(SystemManagementRequestLeafAttribute other)
        {
           // If the argument is null or not assignable to this type, the result is false;
           // otherwise the argument is cast and passed to the typed Equals.
           return ((other != null) && (typeof(SystemManagementRequestLeafAttributeGetFlowControl).IsAssignableFrom(other.GetType())))
               ? Equals((SystemManagementRequestLeafAttributeGetFlowControl)other)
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

        public SystemManagementRequestLeafAttributeGetFlowControl CloneSpecific()
        {
            // The class has no fields, so the constructor's classifier assignment is all the state
            // a copy needs.
            SystemManagementRequestLeafAttributeGetFlowControl result = new SystemManagementRequestLeafAttributeGetFlowControl();
            return result;
        }

		#endregion

		#region IHasByteLength Members

        protected override int GetSpecificByteLength()
        {
            // No bytes follow the base portion; Pack and UnpackClassifiedFields agree on this.
            return (int)(0);
        }

        int IHasByteLength.IGetByteLength()
        {
            // Forwards to the base GetByteLength through the explicit interface member.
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
            // No field is read, so the reader is left untouched and the fresh unpacker's result
            // goes back to the caller.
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
