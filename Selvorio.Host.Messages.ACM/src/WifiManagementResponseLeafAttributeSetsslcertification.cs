/*
 * Represents the response to a Setsslcertification request. It echoes three single-byte values:
 * the SSL certification type, the certificate file type and a received packet index. The default
 * constructor fixes the classifier to Setsslcertification, and the Leaf override forbids changing
 * it afterwards. Pack, UnpackClassifiedFields, WriteDescription, Equals and CloneSpecific all
 * handle the three fields in the same order: type, file type, index. GetSpecificByteLength reports
 * the resulting three bytes. Each property raises PropertyChanged only on a real change. Three
 * internal field descriptors let the meta-structure framework get and set the values through those
 * properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;



namespace Selvorio.Host.Messages.ACM
{
	public class WifiManagementResponseLeafAttributeSetsslcertification : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeSetsslcertification> , IHasByteLength
	{
		/// <summary>
		/// Defaults to CA and is serialised as one byte cast from the enum.
		/// </summary>
		private AcmSslCertificationType sslCertificationType;
		
		/// <summary>
		/// Defaults to Crt and is written as the second byte, after SslCertificationType.
		/// </summary>
		private AcmCertificationFileType sslCertificationFileType;
		
		/// <summary>
		/// Plain byte, 0 to 255, written as the third byte. It starts at 0.
		/// </summary>
		private byte receivedPacketIndex;

		/// <summary>
		/// Sets the three defaults straight into the fields, so construction raises no
		/// PropertyChanged.
		/// </summary>
		public WifiManagementResponseLeafAttributeSetsslcertification()
        {
            this.sslCertificationType = AcmSslCertificationType.CA;
            this.sslCertificationFileType = AcmCertificationFileType.Crt;
            this.receivedPacketIndex = (byte)0;
            // Stores the classifier through the base setter; the override here accepts no new
            // value and keeps nothing.
            base.Leaf = WifiManagementLeaf.Setsslcertification;
        }

        /// <summary>
        /// Chains to the default constructor, then assigns each value through its property. Only
        /// values that differ from the defaults raise events. For example, (CA, Crt, 5) raises
        /// PropertyChanged for ReceivedPacketIndex alone.
        /// </summary>
        public WifiManagementResponseLeafAttributeSetsslcertification(AcmSslCertificationType sslCertificationType, AcmCertificationFileType sslCertificationFileType, byte receivedPacketIndex) : this()
        {
            this.SslCertificationType = sslCertificationType;
            this.SslCertificationFileType = sslCertificationFileType;
            this.ReceivedPacketIndex = receivedPacketIndex;
        }

        public AcmSslCertificationType SslCertificationType
        {
            get 
            {
                return this.sslCertificationType;
            }
            set
            {
                // An unchanged value returns before the field is written, so no event fires.
                if (value == this.SslCertificationType)
                {
                    return;
                }
                
                this.sslCertificationType = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("SslCertificationType"));
            }
        }

        public AcmCertificationFileType SslCertificationFileType
        {
            get 
            {
                return this.sslCertificationFileType;
            }
            set
            {
                if (value == this.SslCertificationFileType)
                {
                    return;
                }
                
                this.sslCertificationFileType = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("SslCertificationFileType"));
            }
        }

        /// <summary>
        /// Packet index echoed in the response. Being a byte, it wraps or is rejected by the caller
        /// before reaching 256; nothing here checks it.
        /// </summary>
        public byte ReceivedPacketIndex
        {
            get 
            {
                return this.receivedPacketIndex;
            }
            set
            {
                // Returns early on an equal index, so repeated assignment of the same number
                // raises nothing.
                if (value == this.ReceivedPacketIndex)
                {
                    return;
                }
                
                this.receivedPacketIndex = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ReceivedPacketIndex"));
            }
        }

        /// <summary>
        /// Keeps the classifier fixed: reads come from the base, and a write is only permitted with
        /// the same value.
        /// </summary>
        public override WifiManagementLeaf Leaf
        {
            get { return base.Leaf; }
            set
            {
                // Throws for any other leaf value. The stored classifier is never replaced after
                // construction.
                if (value != WifiManagementLeaf.Setsslcertification)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from Setsslcertification");
                }
                // no need to set value - classifier is always Setsslcertification
            }
        }

        #region Equality
        /// <summary>
        /// Null is unequal. Otherwise the base comparison and all three fields must match, and the
        /// first mismatch short-circuits the rest.
        /// </summary>
        public virtual bool Equals(WifiManagementResponseLeafAttributeSetsslcertification other)
        {
            if (other == null)
            {
                return false;
            }

            return base.Equals(other) &&
                   this.SslCertificationType.Equals(other.SslCertificationType) &&
                   this.SslCertificationFileType.Equals(other.SslCertificationFileType) &&
                   this.ReceivedPacketIndex.Equals(other.ReceivedPacketIndex);
        }

        public override bool Equals(WifiManagementResponseLeafAttribute other)
        {
            // Accepts this type or any subclass for the typed comparison. Other attribute types or
            // null give false.
            if (other != null && typeof(WifiManagementResponseLeafAttributeSetsslcertification).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((WifiManagementResponseLeafAttributeSetsslcertification)other);
            }
            else
            {
                return false;
            }
        }
        #endregion // Equality

        public override void Pack(IEndianBinaryWriter writer)
        {
            // Writes the base fields first. The three bytes below follow in the order
            // UnpackClassifiedFields reads them.
            base.Pack(writer);

            // Both enums are cast to byte, so each takes exactly one byte on the wire. For
            // example, values CA, Crt and index 7 append the two enum bytes followed by 7.
            writer.Write( (byte)this.SslCertificationType );
            writer.Write( (byte)this.SslCertificationFileType );
            writer.Write( this.ReceivedPacketIndex );
        }

        public WifiManagementResponseLeafAttributeSetsslcertification CloneSpecific()
        {
            // A fresh instance already carries the fixed classifier. The three fields are copied
            // through their setters, which raise events only on the copy.
            WifiManagementResponseLeafAttributeSetsslcertification clonedObject = new WifiManagementResponseLeafAttributeSetsslcertification();
            clonedObject.SslCertificationType = this.SslCertificationType;
            clonedObject.SslCertificationFileType = this.SslCertificationFileType;
            clonedObject.ReceivedPacketIndex = this.ReceivedPacketIndex;
            
            return clonedObject;
        }

        /// <summary>
        /// One byte per field, in the same order as Pack: type, file type and index, 3 in total.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            return
            1 + 
            1 + 
            1;
        }

        /// <summary>
        /// Forwards the interface call to GetByteLength.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }


        public override void WriteDescription(StringBuilder builder, string indent)
        {
            // Base fields are printed before the three values below.
            base.WriteDescription(builder, indent);

            PrintableBase.PrintField( "SSL certification type", this.SslCertificationType, builder, indent, FieldDisplayMode.Printable );
            PrintableBase.PrintField( "SSL certification file type", this.SslCertificationFileType, builder, indent, FieldDisplayMode.Printable );
            PrintableBase.PrintField( "Received packet index", this.ReceivedPacketIndex, builder, indent, FieldDisplayMode.Printable );
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker fieldUnpacker = new PackableBase.Unpacker();

            try
            {
                // Casts the byte to AcmSslCertificationType with no range check.
                this.SslCertificationType = (AcmSslCertificationType)reader.ReadByte();
            }
            catch (Exception ex)
            {
                // Records a failed read under the field name instead of throwing. The next field
                // is still attempted.
                fieldUnpacker.HandleException( ex, "SslCertificationType", reader.BaseStream );
            }
            // Each field has its own try block, so a failure does not skip the later reads. For
            // example, if only one byte remains, the type is read and the two later reads each
            // pass their exception to the unpacker.
            try
            {
                this.SslCertificationFileType = (AcmCertificationFileType)reader.ReadByte();
            }
            catch (Exception ex)
            {
                fieldUnpacker.HandleException( ex, "SslCertificationFileType", reader.BaseStream );
            }
            // The index needs no cast; the raw byte is taken as read.
            try
            {
                this.ReceivedPacketIndex = reader.ReadByte();
            }
            catch (Exception ex)
            {
                fieldUnpacker.HandleException( ex, "ReceivedPacketIndex", reader.BaseStream );
            }

            // Returns the unpacker's result after all three reads have been attempted.
            return fieldUnpacker.Result;
        }

        /// <summary>
        /// Returns the CloneSpecific copy typed as object for callers of the base class.
        /// </summary>
        public override object Clone()
        {
            return this.CloneSpecific();
        }


    }

	
    #region StructureDescriptor Implementation

    /// <summary>
    /// Registers the structure with an internal name, a display name and an empty description.
    /// </summary>
    internal class _WifiManagementResponseLeafAttributeSetsslcertification_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeSetsslcertification>
    {
        public _WifiManagementResponseLeafAttributeSetsslcertification_Descriptor()
            : base("WifiManagementResponseLeafAttributeSetsslcertification", "Wifi Management Response Leaf Attribute SetSslCertification", "", null)
        {
        }

        /// <summary>
        /// Lists the three fields in the same order used for packing, creating new descriptors on
        /// each enumeration.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            yield return new WifiManagementResponseLeafAttributeSetsslcertification_SslCertificationTypeFieldDescriptor();
            yield return new WifiManagementResponseLeafAttributeSetsslcertification_SslCertificationFileTypeFieldDescriptor();
            yield return new WifiManagementResponseLeafAttributeSetsslcertification_ReceivedPacketIndexFieldDescriptor();
        }
    }


	/// <summary>
	/// Reads and writes SslCertificationType through the property, so framework writes raise change
	/// events.
	/// </summary>
	internal class WifiManagementResponseLeafAttributeSetsslcertification_SslCertificationTypeFieldDescriptor : FieldDescriptor<AcmSslCertificationType, WifiManagementResponseLeafAttributeSetsslcertification>
    {
        public WifiManagementResponseLeafAttributeSetsslcertification_SslCertificationTypeFieldDescriptor()
            : base("SslCertificationType", "SSL certification type", "")
        {
        }

        public override AcmSslCertificationType GetValue(WifiManagementResponseLeafAttributeSetsslcertification parent)
        {
            return parent.SslCertificationType;
        }

        public override void SetValue(WifiManagementResponseLeafAttributeSetsslcertification parent, AcmSslCertificationType value)
        {
            parent.SslCertificationType = value;
        }
    }


	/// <summary>
	/// Field accessor for SslCertificationFileType. It also goes through the property and its
	/// change check.
	/// </summary>
	internal class WifiManagementResponseLeafAttributeSetsslcertification_SslCertificationFileTypeFieldDescriptor : FieldDescriptor<AcmCertificationFileType, WifiManagementResponseLeafAttributeSetsslcertification>
    {
        public WifiManagementResponseLeafAttributeSetsslcertification_SslCertificationFileTypeFieldDescriptor()
            : base("SslCertificationFileType", "SSL certification file type", "")
        {
        }

        public override AcmCertificationFileType GetValue(WifiManagementResponseLeafAttributeSetsslcertification parent)
        {
            return parent.SslCertificationFileType;
        }

        public override void SetValue(WifiManagementResponseLeafAttributeSetsslcertification parent, AcmCertificationFileType value)
        {
            parent.SslCertificationFileType = value;
        }
    }


	/// <summary>
	/// Descriptor for the byte-valued ReceivedPacketIndex, which the framework reads and writes
	/// through the property.
	/// </summary>
	internal class WifiManagementResponseLeafAttributeSetsslcertification_ReceivedPacketIndexFieldDescriptor : FieldDescriptor<byte, WifiManagementResponseLeafAttributeSetsslcertification>
    {
        public WifiManagementResponseLeafAttributeSetsslcertification_ReceivedPacketIndexFieldDescriptor()
            : base("ReceivedPacketIndex", "Received packet index", "")
        {
        }

        public override byte GetValue(WifiManagementResponseLeafAttributeSetsslcertification parent)
        {
            return parent.ReceivedPacketIndex;
        }

        public override void SetValue(WifiManagementResponseLeafAttributeSetsslcertification parent, byte value)
        {
            parent.ReceivedPacketIndex = value;
        }
    }



 #endregion // StructureDescriptor Implementation    

}
