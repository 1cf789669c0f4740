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
    /// Connect result information
    /// </summary>
    public class MqttManagementResponseLeafAttributeMqttConnect: MqttManagementResponseLeafAttribute, IEquatable<MqttManagementResponseLeafAttributeMqttConnect>, IHasByteLength
    {
        private AcmReturnCode returnCode;
        
        /// <summary>
        /// default constructor
        /// </summary>
        public MqttManagementResponseLeafAttributeMqttConnect()
        {
            // A new instance reports Success until a code is assigned or unpacked.
            returnCode = AcmReturnCode.Success;
            // Uses base because the overriding Leaf setter never stores a value.
            base.Leaf = MqttManagementLeaf.MqttConnect;
        }
        
        /// <summary>
        /// Value constructor
        /// </summary>
        public MqttManagementResponseLeafAttributeMqttConnect(
               AcmReturnCode returnCode)
            : this()
        {
            ReturnCode = returnCode;
        }
        
        /// <summary>
        /// return code of connecting
        /// </summary>
        public AcmReturnCode ReturnCode
        {
            get { return returnCode; }
            set
            {
                // An unchanged code raises no PropertyChanged event.
                if (value == ReturnCode) return;
                returnCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }

        #region [Overrides]
        public override MqttManagementLeaf Leaf
        {
            get { return base.Leaf; }
            // Any value other than MqttConnect throws, and MqttConnect itself is ignored. This
            // lets StaticUnpack assign the leaf it read without changing anything.
            set { if (value != MqttManagementLeaf.MqttConnect) throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from MqttConnect"); }
        }

        #endregion

        #region [IEquatable<T> Methods]

        /// <summary>
        /// Returns whether this instance of MqttManagementResponseLeafAttributeMqttConnect is equal to another instance of MqttManagementResponseLeafAttributeMqttConnect.
        /// </summary>
        /// <param name="other">The instance to compare to this instance.</param>
        /// <returns>True if the specified instance is an instance of MqttManagementResponseLeafAttributeMqttConnect and has all same-named properties set to the corresponding value of this instance.</returns>
        public virtual bool Equals(MqttManagementResponseLeafAttributeMqttConnect other)
        {
            if (other == null) return false;
            // Leaf is always MqttConnect here, so in practice equality comes down to the return
            // code.
            return base.Equals(other) && ReturnCode.Equals(other.ReturnCode);
        }

        /// <summary>
        /// Overrides MqttManagementResponseLeafAttribute.Equals(object) to return whether this instance of subtype MqttManagementResponseLeafAttributeMqttConnect is equal to another object.
        /// </summary>
        /// <param name="other">The System.Object to compare to this instance.</param>
        /// <returns>True if the other object is an instance of subtype MqttManagementResponseLeafAttributeMqttConnect and has all equal-named properties set to the corresponding value of this instance.</returns>
        public override bool Equals(MqttManagementResponseLeafAttribute other)
        {
            // IsAssignableFrom also admits subclasses. Disconnect and the other subtypes are never
            // equal to this type, even with the same return code.
            if (other != null && typeof (MqttManagementResponseLeafAttributeMqttConnect).IsAssignableFrom( other.GetType()))
            {
                return Equals((MqttManagementResponseLeafAttributeMqttConnect)other);
            }
            return false;
        }
        #endregion

        #region [IPackableType Methods]
        
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Two bytes in total: the leaf from base, then the return code. This must match the
            // read order in UnpackClassifiedFields.
            base.Pack(writer);
            // Only the low 8 bits of the enum value are written.
            writer.Write((byte)ReturnCode);
        }

        /// <summary>
        /// A variant of Clone() that returns the more specific type MqttManagementResponseLeafAttributeMqttConnect.
        /// </summary>
        public MqttManagementResponseLeafAttributeMqttConnect CloneSpecific()
        {
            MqttManagementResponseLeafAttributeMqttConnect copy = new MqttManagementResponseLeafAttributeMqttConnect();
            copy.ReturnCode = this.ReturnCode;
            return copy;
        }

        protected override int GetSpecificByteLength()
        {
            // One return-code byte. With the leaf byte, GetByteLength returns 2.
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
            // Casting a byte to the enum never fails, so codes without a named value are kept as
            // plain numbers and pack back unchanged.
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
    /// Lists ReturnCode as the only field specific to this subtype.
    /// </summary>
    internal class _MqttManagementResponseLeafAttributeMqttConnect_Descriptor
        : StructureDescriptor<MqttManagementResponseLeafAttributeMqttConnect>
    {
        public _MqttManagementResponseLeafAttributeMqttConnect_Descriptor()
            : base("MqttManagementResponseLeafAttributeMqttConnect", "MQTT Management Response Leaf Attribute MQTT Connect", "")
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return 
                new IFieldDescriptor[] {
                    new MqttManagementResponseLeafAttributeMqttConnect_ReturnCodeFieldDescriptor()
                };
        }
    }
    internal class MqttManagementResponseLeafAttributeMqttConnect_ReturnCodeFieldDescriptor
        : FieldDescriptor<AcmReturnCode, MqttManagementResponseLeafAttributeMqttConnect>
    {
        public MqttManagementResponseLeafAttributeMqttConnect_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }
        
        public override AcmReturnCode GetValue(MqttManagementResponseLeafAttributeMqttConnect parent)
        {
            return parent.ReturnCode;
        }
        
        public override void SetValue(MqttManagementResponseLeafAttributeMqttConnect parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
}
