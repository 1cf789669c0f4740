/*
 * Represents the MQTT subscribe response leaf: a subtype locked to the MqttSubscribe classifier
 * that adds a single AcmReturnCode byte after the base-class fields. The lock is applied twice,
 * once when the constructor stores the leaf on the base and again in the overridden setter, which
 * throws for any other value. The return code moves through Pack, UnpackClassifiedFields,
 * CloneSpecific and Equals via the ReturnCode property, and the two internal descriptor classes
 * give the metadata framework the same access.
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
    
    
    public class MqttManagementResponseLeafAttributeMqttSubscribe : MqttManagementResponseLeafAttribute, IEquatable<MqttManagementResponseLeafAttributeMqttSubscribe>, Utilities.IHasByteLength
    {
        private AcmReturnCode returnCode;
        
        public MqttManagementResponseLeafAttributeMqttSubscribe()
        {
            this.returnCode = AcmReturnCode.Success;
            // base.Leaf is used because this class's Leaf setter never stores anything; only the
            // base setter records the MqttSubscribe classifier.
            base.Leaf = MqttManagementLeaf.MqttSubscribe;
        }
        
        public MqttManagementResponseLeafAttributeMqttSubscribe(AcmReturnCode returnCode)
            : this()
        {
            // this() runs first, so the leaf is already set and a Success argument leaves the
            // field unchanged without raising PropertyChanged.
            this.ReturnCode = returnCode;
        }
        
        public AcmReturnCode ReturnCode
        {
            get
            {
                return this.returnCode;
            }
            set
            {
                // Unchanged values return before the event, so listeners see only actual changes.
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
                // Re-assigning MqttSubscribe is a silent no-op; every other value throws, keeping
                // the classifier consistent with the object's type.
                if ((value != MqttManagementLeaf.MqttSubscribe))
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from MqttSubscribe");
                }
            }
        }
        
        public virtual bool Equals(MqttManagementResponseLeafAttributeMqttSubscribe other)
        {
            if (object.ReferenceEquals(other, null))
            {
                return false;
            }
            // Null was rejected above, so base.Equals only sees a real instance; ReturnCode must
            // then also match.
            return base.Equals(other) && this.ReturnCode.Equals(other.ReturnCode);
        }
        
        public override bool Equals(MqttManagementResponseLeafAttribute other)
        {
            // The IsAssignableFrom test lets derived instances through and turns null or any other
            // leaf subtype into false.
            if (((other != null) 
                        && typeof(MqttManagementResponseLeafAttributeMqttSubscribe).IsAssignableFrom(other.GetType())))
            {
                return this.Equals(((MqttManagementResponseLeafAttributeMqttSubscribe)(other)));
            }
            else
            {
                return false;
            }
        }
        
        public override void Pack(Utilities.IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // Base fields go first, then this one byte, mirroring the single read in
            // UnpackClassifiedFields and the length of 1 reported below.
            writer.Write(((byte)(this.ReturnCode)));
        }
        
        public MqttManagementResponseLeafAttributeMqttSubscribe CloneSpecific()
        {
            // A new instance gets the MqttSubscribe leaf from its constructor; only ReturnCode
            // needs copying.
            MqttManagementResponseLeafAttributeMqttSubscribe obj = new MqttManagementResponseLeafAttributeMqttSubscribe();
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
            // Exceptions from the read are recorded under ReturnCode by HandleException and
            // returned in the result, not rethrown; this method does not read the leaf.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try
            {
                // No range check on the cast: a byte outside the named AcmReturnCode members is
                // stored as it is.
                this.ReturnCode = ((AcmReturnCode)(reader.ReadByte()));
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
    
    internal class _MqttManagementResponseLeafAttributeMqttSubscribe_Descriptor : StructureDescriptor<MqttManagementResponseLeafAttributeMqttSubscribe>
    {
        
        public _MqttManagementResponseLeafAttributeMqttSubscribe_Descriptor()
            : base("MqttManagementResponseLeafAttributeMqttSubscribe", "MQTT Management Response Leaf Attribute MQTT Subscribe", "", null)
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                    new MqttManagementResponseLeafAttributeMqttSubscribe_ReturnCodeFieldDescriptor()};
        }
    }

    internal class MqttManagementResponseLeafAttributeMqttSubscribe_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, MqttManagementResponseLeafAttributeMqttSubscribe>
    {
        
        public MqttManagementResponseLeafAttributeMqttSubscribe_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }
        
        public override AcmReturnCode GetValue(MqttManagementResponseLeafAttributeMqttSubscribe parent)
        {
            return parent.ReturnCode;
        }
        
        public override void SetValue(MqttManagementResponseLeafAttributeMqttSubscribe parent, AcmReturnCode value)
        {
            // Framework writes use the property, so they are subject to its change check and
            // notification.
            parent.ReturnCode = value;
        }
    }
}
#pragma warning restore 1591, 1572, 1573
