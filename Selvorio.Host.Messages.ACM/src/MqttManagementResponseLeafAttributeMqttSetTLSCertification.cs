/*
 * Models the MQTT set-TLS-certification response leaf, whose classifier is fixed to
 * MqttSetTLSCertification and whose payload is two one-byte enum fields, certification type then
 * certification file type, written after the base-class fields. The constructor pins the leaf and
 * the overridden Leaf setter rejects any other value. Pack writes the two bytes in the same order
 * UnpackClassifiedFields reads them, and GetSpecificByteLength counts them as 2, so adding or
 * reordering a field means updating all three together. Equality, cloning, the description and the
 * descriptor classes all work through the same two properties.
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
    
    
    public class MqttManagementResponseLeafAttributeMqttSetTLSCertification : MqttManagementResponseLeafAttribute, IEquatable<MqttManagementResponseLeafAttributeMqttSetTLSCertification>, Utilities.IHasByteLength
    {
        /// <summary>
        /// Defaults to CACertification in the parameterless constructor; packed as the first of the
        /// two subtype bytes.
        /// </summary>
        private MqttCertificationType mqttCertificationType;
        
        /// <summary>
        /// Defaults to Crt; packed as the second subtype byte, directly after the certification
        /// type.
        /// </summary>
        private MqttCertificationFileType mqttCertificationFileType;
        
        public MqttManagementResponseLeafAttributeMqttSetTLSCertification()
        {
            this.mqttCertificationType = MqttCertificationType.CACertification;
            this.mqttCertificationFileType = MqttCertificationFileType.Crt;
            // Set on the base property because the override only validates the value and does not
            // store it.
            base.Leaf =  MqttManagementLeaf.MqttSetTLSCertification;
        }
        
        public MqttManagementResponseLeafAttributeMqttSetTLSCertification(MqttCertificationType mqttCertificationType, MqttCertificationFileType mqttCertificationFileType)
            : this()
        {
            // After this() has applied the defaults, each setter raises PropertyChanged only if
            // its argument differs from them; passing CACertification and Crt raises none.
            this.MqttCertificationType = mqttCertificationType;
            this.MqttCertificationFileType = mqttCertificationFileType;
        }
        
        public MqttCertificationType MqttCertificationType
        {
            get
            {
                return this.mqttCertificationType;
            }
            set
            {
                // Early return on an unchanged value keeps PropertyChanged to real changes;
                // unpacking bytes equal to the defaults raises nothing.
                if ((value == this.MqttCertificationType))
                {
                    return;
                }
                this.mqttCertificationType = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MqttCertificationType"));
            }
        }
        
        public MqttCertificationFileType MqttCertificationFileType
        {
            get
            {
                return this.mqttCertificationFileType;
            }
            set
            {
                if ((value == this.MqttCertificationFileType))
                {
                    return;
                }
                this.mqttCertificationFileType = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MqttCertificationFileType"));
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
                // Only MqttSetTLSCertification is tolerated, and even that is a no-op; any other
                // leaf throws so the subtype cannot be relabelled.
                if ((value != MqttManagementLeaf.MqttSetTLSCertification))
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from MqttSetTLSCertification");
                }
            }
        }
        
        public virtual bool Equals(MqttManagementResponseLeafAttributeMqttSetTLSCertification other)
        {
            if (object.ReferenceEquals(other, null))
            {
                return false;
            }
            // The && chain short-circuits: the certification fields are compared only after the
            // base comparison succeeds, and all three must match.
            return base.Equals(other) && this.MqttCertificationType.Equals(other.MqttCertificationType) && this.MqttCertificationFileType.Equals(other.MqttCertificationFileType);
        }
        
        public override bool Equals(MqttManagementResponseLeafAttribute other)
        {
            // Accepts this type or a derived one; anything else, including null, is unequal
            // without a cast.
            if (((other != null) 
                        && typeof(MqttManagementResponseLeafAttributeMqttSetTLSCertification).IsAssignableFrom(other.GetType())))
            {
                return this.Equals(((MqttManagementResponseLeafAttributeMqttSetTLSCertification)(other)));
            }
            else
            {
                return false;
            }
        }
        
        public override void Pack(Utilities.IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // After the base bytes come the type byte, then the file type byte;
            // UnpackClassifiedFields reads them in this same order, so swapping these lines would
            // cross the two fields on the wire.
            writer.Write(((byte)(this.MqttCertificationType)));
            writer.Write(((byte)(this.MqttCertificationFileType)));
        }
        
        public MqttManagementResponseLeafAttributeMqttSetTLSCertification CloneSpecific()
        {
            // The fresh instance carries the fixed leaf already, so only the two certification
            // properties are copied.
            MqttManagementResponseLeafAttributeMqttSetTLSCertification obj = new MqttManagementResponseLeafAttributeMqttSetTLSCertification();
            obj.MqttCertificationType = this.MqttCertificationType;
            obj.MqttCertificationFileType = this.MqttCertificationFileType;
            return obj;
        }
        
        protected override int GetSpecificByteLength()
        {
            // Two bytes: one for MqttCertificationType plus one for MqttCertificationFileType,
            // matching the two Writes in Pack.
            return 2;
        }
        
        int Utilities.IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
        
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("MQTT certification type", this.MqttCertificationType, builder, indent);
            PrintableBase.PrintField("MQTT certification file type", this.MqttCertificationFileType, builder, indent);
        }
        
        protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader)
        {
            // One unpacker collects errors for both fields, and its result is returned instead of
            // thrown; the leaf is not read here.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try
            {
                // Cast without a range check, so a byte with no named member is still stored.
                this.MqttCertificationType = ((MqttCertificationType)(reader.ReadByte()));
            }
            catch (Exception e)
            {
                unpacker.HandleException(e, "MqttCertificationType", reader.BaseStream);
            }
            // A separate try block means a failure on the first field does not skip this read;
            // each field's outcome is recorded under its own name.
            try
            {
                this.MqttCertificationFileType = ((MqttCertificationFileType)(reader.ReadByte()));
            }
            catch (Exception e)
            {
                unpacker.HandleException(e, "MqttCertificationFileType", reader.BaseStream);
            }
            return unpacker.Result;
        }
        
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
    
    internal class _MqttManagementResponseLeafAttributeMqttSetTLSCertification_Descriptor : StructureDescriptor<MqttManagementResponseLeafAttributeMqttSetTLSCertification>
    {
        
        public _MqttManagementResponseLeafAttributeMqttSetTLSCertification_Descriptor()
            : base("MqttManagementResponseLeafAttributeMqttSetTLSCertification", "MQTT Management Response Leaf Attribute MQTT Set TLS Certification", "", null)
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Field descriptors are listed in the same order as the bytes in Pack.
            return new IFieldDescriptor[] {
                    new MqttManagementResponseLeafAttributeMqttSetTLSCertification_MqttCertificationTypeFieldDescriptor(),
                    new MqttManagementResponseLeafAttributeMqttSetTLSCertification_MqttCertificationFileTypeFieldDescriptor()};
        }
    }
    
    internal class MqttManagementResponseLeafAttributeMqttSetTLSCertification_MqttCertificationTypeFieldDescriptor : FieldDescriptor<MqttCertificationType, MqttManagementResponseLeafAttributeMqttSetTLSCertification>
    {
        
        public MqttManagementResponseLeafAttributeMqttSetTLSCertification_MqttCertificationTypeFieldDescriptor()
            : base("MqttCertificationType", "MQTT certification type", "")
        {
        }
        
        public override MqttCertificationType GetValue(MqttManagementResponseLeafAttributeMqttSetTLSCertification parent)
        {
            return parent.MqttCertificationType;
        }
        
        public override void SetValue(MqttManagementResponseLeafAttributeMqttSetTLSCertification parent, MqttCertificationType value)
        {
            // Goes through the property, so a framework write raises PropertyChanged only on a
            // change.
            parent.MqttCertificationType = value;
        }
    }
    
    internal class MqttManagementResponseLeafAttributeMqttSetTLSCertification_MqttCertificationFileTypeFieldDescriptor : FieldDescriptor<MqttCertificationFileType, MqttManagementResponseLeafAttributeMqttSetTLSCertification>
    {
        
        public MqttManagementResponseLeafAttributeMqttSetTLSCertification_MqttCertificationFileTypeFieldDescriptor()
            : base("MqttCertificationFileType", "MQTT certification file type", "")
        {
        }
        
        public override MqttCertificationFileType GetValue(MqttManagementResponseLeafAttributeMqttSetTLSCertification parent)
        {
            return parent.MqttCertificationFileType;
        }
        
        public override void SetValue(MqttManagementResponseLeafAttributeMqttSetTLSCertification parent, MqttCertificationFileType value)
        {
            // Like the certification type descriptor, writes pass through the change-checking
            // setter.
            parent.MqttCertificationFileType = value;
        }
    }
}
#pragma warning restore 1591, 1572, 1573
