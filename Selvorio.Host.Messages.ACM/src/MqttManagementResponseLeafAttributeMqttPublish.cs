/*
 * Models the MQTT publish response leaf as a subtype whose classifier is fixed to MqttPublish and
 * whose only payload is a one-byte return code, written after whatever the base class packs. The
 * constructor pins the leaf, and the overridden Leaf setter refuses any other value, so the
 * object's type and its classifier cannot disagree. Pack, UnpackClassifiedFields and
 * GetSpecificByteLength all handle that same single byte and must change together. Two internal
 * descriptor classes expose ReturnCode to the metadata framework through the public property.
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
    
    
    public class MqttManagementResponseLeafAttributeMqttPublish : MqttManagementResponseLeafAttribute, IEquatable<MqttManagementResponseLeafAttributeMqttPublish>, Utilities.IHasByteLength
    {
        private AcmReturnCode returnCode;
        
        public MqttManagementResponseLeafAttributeMqttPublish()
        {
            this.returnCode = AcmReturnCode.Success;
            // Assigned through base because the override below only validates and never stores, so
            // the base setter is what actually records MqttPublish.
            base.Leaf = MqttManagementLeaf.MqttPublish;
        }
        
        public MqttManagementResponseLeafAttributeMqttPublish(AcmReturnCode returnCode)
            : this()
        {
            // Runs after this() has set the leaf and Success, so passing Success changes nothing
            // and raises no PropertyChanged.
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
                // Same-value assignments return early, so PropertyChanged fires only on a real
                // change.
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
                // MqttPublish is accepted but ignored, since the base already holds it; any other
                // value throws instead of relabelling the object.
                if ((value != MqttManagementLeaf.MqttPublish))
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from MqttPublish");
                }
            }
        }
        
        public virtual bool Equals(MqttManagementResponseLeafAttributeMqttPublish other)
        {
            if (object.ReferenceEquals(other, null))
            {
                return false;
            }
            return base.Equals(other) && this.ReturnCode.Equals(other.ReturnCode);
        }
        
        public override bool Equals(MqttManagementResponseLeafAttribute other)
        {
            // IsAssignableFrom admits this type and anything derived from it; null or another leaf
            // subtype gives false without a cast.
            if (((other != null) 
                        && typeof(MqttManagementResponseLeafAttributeMqttPublish).IsAssignableFrom(other.GetType())))
            {
                return this.Equals(((MqttManagementResponseLeafAttributeMqttPublish)(other)));
            }
            else
            {
                return false;
            }
        }
        
        public override void Pack(Utilities.IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // One byte after the base fields; UnpackClassifiedFields reads it back and
            // GetSpecificByteLength counts it as 1.
            writer.Write(((byte)(this.ReturnCode)));
        }
        
        public MqttManagementResponseLeafAttributeMqttPublish CloneSpecific()
        {
            // The new instance already has the MqttPublish leaf from its constructor, so only
            // ReturnCode is copied.
            MqttManagementResponseLeafAttributeMqttPublish obj = new MqttManagementResponseLeafAttributeMqttPublish();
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
            // Read failures are recorded by HandleException with the field name and stream rather
            // than thrown, and the collected result is returned to the caller; the leaf byte is
            // not read here.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try
            {
                // The byte is cast without a range check, so a value with no named AcmReturnCode
                // member is still stored.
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
    
    internal class _MqttManagementResponseLeafAttributeMqttPublish_Descriptor : StructureDescriptor<MqttManagementResponseLeafAttributeMqttPublish>
    {
        
        public _MqttManagementResponseLeafAttributeMqttPublish_Descriptor()
            : base("MqttManagementResponseLeafAttributeMqttPublish", "MQTT Management Response Leaf Attribute MQTT Publish", "", null)
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                    new MqttManagementResponseLeafAttributeMqttPublish_ReturnCodeFieldDescriptor()};
        }
    }
    
    internal class MqttManagementResponseLeafAttributeMqttPublish_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, MqttManagementResponseLeafAttributeMqttPublish>
    {
        
        public MqttManagementResponseLeafAttributeMqttPublish_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }
        
        public override AcmReturnCode GetValue(MqttManagementResponseLeafAttributeMqttPublish parent)
        {
            return parent.ReturnCode;
        }
        
        public override void SetValue(MqttManagementResponseLeafAttributeMqttPublish parent, AcmReturnCode value)
        {
            // Writing through the property means framework edits raise PropertyChanged only when
            // the value differs.
            parent.ReturnCode = value;
        }
    }
}
#pragma warning restore 1591, 1572, 1573
