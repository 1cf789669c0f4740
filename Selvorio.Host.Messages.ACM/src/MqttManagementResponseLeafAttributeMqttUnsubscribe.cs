/*
 * Represents the MQTT unsubscribe response leaf, a subtype fixed to the MqttUnsubscribe classifier
 * whose single payload field is a return code kept as a plain byte rather than an AcmReturnCode.
 * Because the field is a raw byte, it is written and read without any enum cast and defaults to 0.
 * Otherwise the constructor fixes the leaf on the base, the overridden setter rejects other
 * values, and Pack, UnpackClassifiedFields and GetSpecificByteLength all agree on one byte.
 */
#pragma warning disable 1591, 1572, 1573

namespace Selvorio.Host.Messages.ACM
{
    using System;
    using Selvorio.MetaStructure.Framework;
    using System.ComponentModel;
    using System.Text;
    using System.Collections.Generic;
    using System.Linq;
    
    
    public class MqttManagementResponseLeafAttributeMqttUnsubscribe : MqttManagementResponseLeafAttribute, IEquatable<MqttManagementResponseLeafAttributeMqttUnsubscribe>, Utilities.IHasByteLength
    {
        /// <summary>
        /// Raw byte with no enum type, so every value from 0 to 255 is representable and none is
        /// treated specially here.
        /// </summary>
        private byte returnCode;
        
        public MqttManagementResponseLeafAttributeMqttUnsubscribe()
        {
            this.returnCode = 0;
            // Stored via base because the overridden setter only validates and never stores.
            base.Leaf =  MqttManagementLeaf.MqttUnsubscribe;
        }
        
        public MqttManagementResponseLeafAttributeMqttUnsubscribe(byte returnCode)
            : this()
        {
            // Applied after this() has set the leaf and 0; passing 0 therefore raises no
            // PropertyChanged.
            this.ReturnCode = returnCode;
        }
        
        public byte ReturnCode
        {
            get
            {
                return this.returnCode;
            }
            set
            {
                // Same-value writes are ignored, so the event fires only on change.
                if ((value == this.ReturnCode))
                {
                    return;
                }
                this.returnCode = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }
        
        public override MqttManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Any leaf other than MqttUnsubscribe throws; MqttUnsubscribe itself is accepted
                // and ignored.
                if ((value != MqttManagementLeaf.MqttUnsubscribe))
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from MqttUnsubscribe");
                }
            }
        }
        
        public virtual bool Equals(MqttManagementResponseLeafAttributeMqttUnsubscribe other)
        {
            if (object.ReferenceEquals(other, null))
            {
                return false;
            }
            return base.Equals(other) && this.ReturnCode.Equals(other.ReturnCode);
        }
        
        public override bool Equals(MqttManagementResponseLeafAttribute other)
        {
            // Derived types pass the IsAssignableFrom test; null or a different leaf subtype is
            // simply unequal.
            if (((other != null) 
                        && typeof(MqttManagementResponseLeafAttributeMqttUnsubscribe).IsAssignableFrom(other.GetType())))
            {
                return this.Equals(((MqttManagementResponseLeafAttributeMqttUnsubscribe)(other)));
            }
            else
            {
                return false;
            }
        }
        
        public override void Pack(Utilities.IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // Written as the raw byte directly after the base fields; the 1 from
            // GetSpecificByteLength and the single ReadByte in UnpackClassifiedFields depend on
            // this.
            writer.Write(this.ReturnCode);
        }
        
        public MqttManagementResponseLeafAttributeMqttUnsubscribe CloneSpecific()
        {
            // The leaf comes from the new instance's constructor, so only ReturnCode is copied.
            MqttManagementResponseLeafAttributeMqttUnsubscribe obj = new MqttManagementResponseLeafAttributeMqttUnsubscribe();
            obj.ReturnCode = this.ReturnCode;
            return obj;
        }
        
        protected override int GetSpecificByteLength()
        {
            return 1;
        }
        
        int Utilities.IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
        
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent);
        }
        
        protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader)
        {
            // Errors from the read are collected under ReturnCode and returned in the result
            // rather than thrown; the leaf is not read here.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try
            {
                // Assigned directly with no cast, so any byte read is kept unchanged.
                this.ReturnCode = reader.ReadByte();
            }
            catch (Exception e)
            {
                unpacker.HandleException(e, "ReturnCode", reader.BaseStream);
            }
            return unpacker.Result;
        }
        
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
    
    internal class _MqttManagementResponseLeafAttributeMqttUnsubscribe_Descriptor : StructureDescriptor<MqttManagementResponseLeafAttributeMqttUnsubscribe>
    {
        
        public _MqttManagementResponseLeafAttributeMqttUnsubscribe_Descriptor()
            : base("MqttManagementResponseLeafAttributeMqttUnsubscribe", "MQTT Management Response Leaf Attribute MQTT Unsubscribe", "", null)
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                    new MqttManagementResponseLeafAttributeMqttUnsubscribe_ReturnCodeFieldDescriptor()};
        }
    }
    
    internal class MqttManagementResponseLeafAttributeMqttUnsubscribe_ReturnCodeFieldDescriptor : FieldDescriptor<byte, MqttManagementResponseLeafAttributeMqttUnsubscribe>
    {
        
        public MqttManagementResponseLeafAttributeMqttUnsubscribe_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }
        
        public override byte GetValue(MqttManagementResponseLeafAttributeMqttUnsubscribe parent)
        {
            return parent.ReturnCode;
        }
        
        public override void SetValue(MqttManagementResponseLeafAttributeMqttUnsubscribe parent, byte value)
        {
            // Writes go through ReturnCode, keeping the change check and notification.
            parent.ReturnCode = value;
        }
    }
}
#pragma warning restore 1591, 1572, 1573
