using System;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;
using System.Collections.Generic;
using System.Linq;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Disconnect result information
    /// </summary>
    public class MqttManagementResponseLeafAttributeMqttDisconnect: MqttManagementResponseLeafAttribute, IEquatable<MqttManagementResponseLeafAttributeMqttDisconnect>, IHasByteLength
    {
        private AcmReturnCode returnCode;
        
        /// <summary>
        /// default constructor
        /// </summary>
        public MqttManagementResponseLeafAttributeMqttDisconnect()
        {
            // A new instance reports Success until a code is assigned or unpacked.
            returnCode = AcmReturnCode.Success;
            // Set through base because the override below ignores MqttDisconnect and throws on
            // anything else.
            base.Leaf = MqttManagementLeaf.MqttDisconnect;
        }
        
        /// <summary>
        /// Value constructor
        /// </summary>
        public MqttManagementResponseLeafAttributeMqttDisconnect(
               AcmReturnCode returnCode)
            : this()
        {
            ReturnCode = returnCode;
        }
        
        /// <summary>
        /// return code of disconnecting
        /// </summary>
        public AcmReturnCode ReturnCode
        {
            get { return returnCode; }
            set
            {
                // The early return keeps PropertyChanged limited to real changes.
                if (value == ReturnCode) return;
                returnCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }

        #region [Overrides]
        public override MqttManagementLeaf Leaf
        {
            get { return base.Leaf; }
            // Assigning MqttDisconnect is a no-op and any other leaf throws, so the classifier
            // stays fixed for this type.
            set { if (value != MqttManagementLeaf.MqttDisconnect) throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from MqttDisconnect"); }
        }

        #endregion

        #region [IEquatable<T> Methods]

        /// <summary>
        /// Returns whether this instance of MqttManagementResponseLeafAttributeMqttDisconnect is equal to another instance of MqttManagementResponseLeafAttributeMqttDisconnect.
        /// </summary>
        /// <param name="other">The instance to compare to this instance.</param>
        /// <returns>True if the specified instance is an instance of MqttManagementResponseLeafAttributeMqttDisconnect and has all same-named properties set to the corresponding value of this instance.</returns>
        public virtual bool Equals(MqttManagementResponseLeafAttributeMqttDisconnect other)
        {
            if (other == null) return false;
            // The base part compares Leaf, which is always MqttDisconnect here, so the return code
            // decides equality.
            return base.Equals(other) && ReturnCode.Equals(other.ReturnCode);
        }

        /// <summary>
        /// Overrides MqttManagementResponseLeafAttribute.Equals(object) to return whether this instance of subtype MqttManagementResponseLeafAttributeMqttDisconnect is equal to another object.
        /// </summary>
        /// <param name="other">The System.Object to compare to this instance.</param>
        /// <returns>True if the other object is an instance of subtype MqttManagementResponseLeafAttributeMqttDisconnect and has all equal-named properties set to the corresponding value of this instance.</returns>
        public override bool Equals(MqttManagementResponseLeafAttribute other)
        {
            // Only this type or its subclasses can compare equal. A Connect with the same code
            // returns false.
            if (other != null && typeof (MqttManagementResponseLeafAttributeMqttDisconnect).IsAssignableFrom( other.GetType()))
            {
                return Equals((MqttManagementResponseLeafAttributeMqttDisconnect)other);
            }
            return false;
        }
        #endregion

        #region [IPackableType Methods]
        
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Wire layout is the leaf byte, then the return code byte. Unpacking reads the code
            // after the base has consumed the leaf.
            base.Pack(writer);
            // Only the low 8 bits of the enum value reach the wire.
            writer.Write((byte)ReturnCode);
        }

        /// <summary>
        /// A variant of Clone() that returns the more specific type MqttManagementResponseLeafAttributeMqttDisconnect.
        /// </summary>
        public MqttManagementResponseLeafAttributeMqttDisconnect CloneSpecific()
        {
            MqttManagementResponseLeafAttributeMqttDisconnect copy = new MqttManagementResponseLeafAttributeMqttDisconnect();
            copy.ReturnCode = this.ReturnCode;
            return copy;
        }

        protected override int GetSpecificByteLength()
        {
            // One byte for the return code, so the full attribute is 1 + 1 = 2 bytes.
            return 1;
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        #endregion

        #region [IGetDescription Methods]

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Return Code", ReturnCode, builder, indent, FieldDisplayMode.Integer);
        }
        
        #endregion

        #region [IValidatedUnpackable Methods]

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            Unpacker unpacker = new Unpacker();
            // Any byte converts to AcmReturnCode without error. A short stream is recorded under
            // "ReturnCode" and the previous code is kept.
            try { ReturnCode = (AcmReturnCode)reader.ReadByte(); }
            catch (Exception ex) { unpacker.HandleException(ex, "ReturnCode", reader.BaseStream); }
            return unpacker.Result;
        }
        #endregion
        
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
    /// <summary>
    /// The descriptor exposes only ReturnCode. Leaf is described by the base descriptor.
    /// </summary>
    internal class _MqttManagementResponseLeafAttributeMqttDisconnect_Descriptor
        : StructureDescriptor<MqttManagementResponseLeafAttributeMqttDisconnect>
    {
        public _MqttManagementResponseLeafAttributeMqttDisconnect_Descriptor()
            : base("MqttManagementResponseLeafAttributeMqttDisconnect", "MQTT Management Response Leaf Attribute MQTT Disconnect", "")
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return 
                new IFieldDescriptor[] {
                    new MqttManagementResponseLeafAttributeMqttDisconnect_ReturnCodeFieldDescriptor()
                };
        }
    }
    internal class MqttManagementResponseLeafAttributeMqttDisconnect_ReturnCodeFieldDescriptor
        : FieldDescriptor<AcmReturnCode, MqttManagementResponseLeafAttributeMqttDisconnect>
    {
        public MqttManagementResponseLeafAttributeMqttDisconnect_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }
        
        public override AcmReturnCode GetValue(MqttManagementResponseLeafAttributeMqttDisconnect parent)
        {
            return parent.ReturnCode;
        }
        
        public override void SetValue(MqttManagementResponseLeafAttributeMqttDisconnect parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
}
