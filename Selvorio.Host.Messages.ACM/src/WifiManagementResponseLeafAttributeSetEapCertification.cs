using System;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Structure SetEapCertification
	/// </summary>
	public class WifiManagementResponseLeafAttributeSetEapCertification :
		WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeSetEapCertification>,
		IHasByteLength
	{
		/// <summary>
		/// Wire layout after the base bytes is CertificationType, FileType, then
		/// ReceivePacketIndex, one byte each and in this order.
		/// </summary>
		private AcmEapCertificationType certificationType;
		private AcmCertificationFileType fileType;
		private byte receivePacketIndex;

		public WifiManagementResponseLeafAttributeSetEapCertification()
		{
			certificationType = AcmEapCertificationType.CA;
			fileType = AcmCertificationFileType.Crt;
			receivePacketIndex = 0;
			// The classifier is set via base because this class's Leaf setter never stores a
			// value.
			base.Leaf = WifiManagementLeaf.SetEapCertification;
		}

		/// <summary>
		/// Initialization constructor, initializes all fields explicitly.
		/// </summary>
		/// <param name="certificationType">The Certification Type.</param>
		/// <param name="fileType">The File Type.</param>
		/// <param name="receivePacketIndex">The Receive Packet Index.</param>
		public WifiManagementResponseLeafAttributeSetEapCertification(
			AcmEapCertificationType certificationType, 
			AcmCertificationFileType fileType, 
			byte receivePacketIndex )
		: this()
		{
			// Defaults from this() are CA, Crt and 0. Only arguments that differ from those raise
			// change events.
			CertificationType = certificationType;
			FileType = fileType;
			ReceivePacketIndex = receivePacketIndex;
		}

		public AcmEapCertificationType CertificationType
		{
			get
			{
				return certificationType;
			}
			set
			{
				// Assigning the current value returns early without raising PropertyChanged. The
				// same holds for FileType and ReceivePacketIndex.
				if (value == CertificationType)
				{
					return;
				}

				certificationType = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CertificationType"));
			}
		}

		public AcmCertificationFileType FileType
		{
			get
			{
				return fileType;
			}
			set
			{
				if (value == FileType)
				{
					return;
				}

				fileType = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FileType"));
			}
		}

		public byte ReceivePacketIndex
		{
			get
			{
				return receivePacketIndex;
			}
			set
			{
				if (value == ReceivePacketIndex)
				{
					return;
				}

				receivePacketIndex = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ReceivePacketIndex"));
			}
		}

		/// <summary>
		/// Classifier for WifiManagementResponseLeafAttributeSetEapCertification objects.
		/// </summary>
		public override WifiManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				// Only SetEapCertification is accepted, and nothing is stored. Any other value
				// throws, so the classifier cannot change.
				if (value != WifiManagementLeaf.SetEapCertification)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from "
						+ "SetEapCertification");
				}
			}
		}

		/// <summary>
		/// IEquatable implementation
		/// </summary>
		/// <param name="other">Other WifiManagementResponseLeafAttributeSetEapCertification object</param>
		/// <returns>true if all fields are equal</returns>
		public virtual bool Equals(WifiManagementResponseLeafAttributeSetEapCertification other)
		{
			if (other == null)
				return false;
			
			// The base comparison and all three fields must match. The enums are compared by
			// value.
			return (base.Equals(other) &&
				CertificationType.Equals((object)other.CertificationType)  && 
				FileType.Equals((object)other.FileType)  && 
				ReceivePacketIndex.Equals(other.ReceivePacketIndex) 
				);
		}

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <param name="other">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
		/// <returns>
		/// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
		/// </returns>
		public override bool Equals(WifiManagementResponseLeafAttribute other)
		{
			// Null and other leaf types are unequal. This class or a subclass goes to the typed
			// Equals.
			if (other != null && typeof(WifiManagementResponseLeafAttributeSetEapCertification).
				IsAssignableFrom(other.GetType()))
			{
				return Equals((WifiManagementResponseLeafAttributeSetEapCertification)other);
			}
			else
			{
				return false;
			}
		}
	
		/// <summary>
		/// Packs the contents of this object to the specified writer.
		/// </summary>
		/// <param name="writer">Writer to pack to.</param>
		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			// Each enum is narrowed to one byte. The order must stay in step with
			// UnpackClassifiedFields and the field descriptors.
			writer.Write((byte)CertificationType);
			writer.Write((byte)FileType);
			writer.Write( ReceivePacketIndex );
		}

		/// <summary>
		/// Clones the WifiManagementResponseLeafAttributeSetEapCertification.
		/// </summary>
		public WifiManagementResponseLeafAttributeSetEapCertification CloneSpecific()
		{
			WifiManagementResponseLeafAttributeSetEapCertification newObject
				= new WifiManagementResponseLeafAttributeSetEapCertification();
			
			// The copy takes its leaf from the default constructor. Only the three declared fields
			// are copied.
			newObject.CertificationType = CertificationType;
			newObject.FileType = FileType;
			newObject.ReceivePacketIndex = ReceivePacketIndex;
			return newObject;
		}

		/// <summary>
		/// Gets the byte length.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			// 1 + 1 + 1 = 3 bytes, one for each single-byte field written by Pack.
			return 3;
		}

		/// <summary>
		/// IHasByteLength.GetByteLength implementation
		/// </summary>
		int IHasByteLength.IGetByteLength()
		{
			return GetByteLength();
		}

		/// <summary>
		/// Writes a description of the object to the supplied builder.
		/// </summary>
		/// <param name="builder">Builder to use</param>
		/// <param name="indent">Indentation string</param>
		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
			PrintField("Certification Type", CertificationType, builder, indent);
			PrintField("File Type", FileType, builder, indent);
			PrintField("Receive Packet Index", ReceivePacketIndex, builder, indent);
		}

		/// <summary>
		/// Unpacks fields. This will not clear fields before unpacking. Returns a
		/// differences list, assuming the object started with default field values.
		/// The differences list may not be accurate.
		/// </summary>
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
			try
			{
				// The enum casts accept any byte, named member or not. Each field has its own try,
				// so a failed read is recorded, that field keeps its prior value, and later fields
				// are still attempted.
				CertificationType = (AcmEapCertificationType)reader.ReadByte();
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "CertificationType", reader.BaseStream);
			}

			try
			{
				FileType = (AcmCertificationFileType)reader.ReadByte();
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "FileType", reader.BaseStream);
			}

			try
			{
				ReceivePacketIndex = reader.ReadByte();
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "ReceivePacketIndex", reader.BaseStream);
			}
			return unpacker.Result;
		}
	
		/// <summary>
		/// Clones this Utilities.IPackable.
		/// </summary>
		public override object Clone()
		{
			return CloneSpecific();
		}
	}
}
