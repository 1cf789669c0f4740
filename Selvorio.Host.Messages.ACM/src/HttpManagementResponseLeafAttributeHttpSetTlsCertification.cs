/*
 * Models a response attribute whose classifier leaf is fixed at HttpSetTlsCertification and which
 * carries three one-byte fields: a certification type, a certification file type and an
 * acknowledged packet index. The property setters raise change notifications only when a value
 * actually differs, and the parameterized constructor, cloning and unpacking all assign through
 * those setters. Pack writes the base fields first and then the three bytes in declaration order.
 * UnpackClassifiedFields reads them back in that same order, and GetSpecificByteLength counts
 * them, so these three methods must change together.
 */
using System;
namespace Selvorio.Host.Messages.ACM
{
	public class HttpManagementResponseLeafAttributeHttpSetTlsCertification : global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttribute, global::System.IEquatable<global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsCertification>, global::Utilities.IHasByteLength
	{
		private global::Selvorio.Host.Messages.ACM.AcmHttpsCertificationType httpsCertificationType;

		private global::Selvorio.Host.Messages.ACM.AcmCertificationFileType httpsCertificationFileType;

		private byte ackReceivedPacketIndex;

		/// <summary>
		/// Sets the defaults CaCertification, Crt and index 0. It fixes the leaf through base.Leaf
		/// because the overridden Leaf setter below only validates and never stores anything.
		/// </summary>
		public HttpManagementResponseLeafAttributeHttpSetTlsCertification()
		{
			this.httpsCertificationType = global::Selvorio.Host.Messages.ACM.AcmHttpsCertificationType.CaCertification;
			this.httpsCertificationFileType = global::Selvorio.Host.Messages.ACM.AcmCertificationFileType.Crt;
			this.ackReceivedPacketIndex = (byte)0;
			base.Leaf = global::Selvorio.Host.Messages.ACM.HttpManagementLeaf.HttpSetTlsCertification;
		}

		/// <summary>
		/// Chains to the default constructor so the leaf is set before the property setters run.
		/// Passing a value equal to its default raises no change notification for that field.
		/// </summary>
		public HttpManagementResponseLeafAttributeHttpSetTlsCertification(global::Selvorio.Host.Messages.ACM.AcmHttpsCertificationType httpsCertificationType, global::Selvorio.Host.Messages.ACM.AcmCertificationFileType httpsCertificationFileType, byte ackReceivedPacketIndex) : this()
		{
			this.HttpsCertificationType = httpsCertificationType;
			this.HttpsCertificationFileType = httpsCertificationFileType;
			this.AckReceivedPacketIndex = ackReceivedPacketIndex;
		}

		public global::Selvorio.Host.Messages.ACM.AcmHttpsCertificationType HttpsCertificationType
		{
			get
			{
				return this.httpsCertificationType;
			}

			// Compares with the current value first, so assigning the same value raises no
			// PropertyChanged event. This includes unpacking a byte equal to the current one.
			set
			{
				if (value == this.HttpsCertificationType)
				{
					return;
				}

				this.httpsCertificationType = value;
				this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("HttpsCertificationType"));
			}
		}

		public global::Selvorio.Host.Messages.ACM.AcmCertificationFileType HttpsCertificationFileType
		{
			get
			{
				return this.httpsCertificationFileType;
			}

			// Same early-return rule as HttpsCertificationType: the event fires only on a real
			// change.
			set
			{
				if (value == this.HttpsCertificationFileType)
				{
					return;
				}

				this.httpsCertificationFileType = value;
				this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("HttpsCertificationFileType"));
			}
		}

		/// <summary>
		/// Holds a raw byte with the full 0 to 255 range, which Pack writes unchanged.
		/// </summary>
		public byte AckReceivedPacketIndex
		{
			get
			{
				return this.ackReceivedPacketIndex;
			}

			set
			{
				if (value == this.AckReceivedPacketIndex)
				{
					return;
				}

				this.ackReceivedPacketIndex = value;
				this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("AckReceivedPacketIndex"));
			}
		}

		public override global::Selvorio.Host.Messages.ACM.HttpManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}

			// Only HttpSetTlsCertification is accepted, and even then nothing is stored because
			// the constructor already set it. Any other leaf throws, so the object cannot be
			// reclassified after construction.
			set
			{
				if (value != global::Selvorio.Host.Messages.ACM.HttpManagementLeaf.HttpSetTlsCertification)
				{
					throw new global::Selvorio.MetaStructure.Framework.MetaStructureFrameworkOperationException("Classifier value cannot be changed from HttpSetTlsCertification");
				}
			}
		}

		/// <summary>
		/// Returns false for null. Otherwise it requires the base comparison to succeed and all
		/// three fields to match, each compared boxed through object.Equals.
		/// </summary>
		public virtual bool Equals(global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsCertification other)
		{
			if (object.ReferenceEquals(other, null))
			{
				return false;
			}

			return base.Equals(other) && object.Equals(this.HttpsCertificationType, other.HttpsCertificationType) && object.Equals(this.HttpsCertificationFileType, other.HttpsCertificationFileType) && object.Equals(this.AckReceivedPacketIndex, other.AckReceivedPacketIndex);
		}

		/// <summary>
		/// Dispatches to the typed overload only when other is this type or a subclass of it. Null
		/// and any other attribute kind compare unequal.
		/// </summary>
		public override bool Equals(global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttribute other)
		{
			if ((!object.ReferenceEquals(other, null)) && typeof(global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsCertification).IsAssignableFrom(other.GetType()))
			{
				return this.Equals((global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsCertification)other);
			}

			return false;
		}

		/// <summary>
		/// Wire order is the base fields, then certification type, file type and packet index, one
		/// byte each. The two enums are narrowed with a byte cast.
		/// </summary>
		public override void Pack(global::Utilities.IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			writer.Write((byte)this.HttpsCertificationType);
			writer.Write((byte)this.HttpsCertificationFileType);
			writer.Write(this.AckReceivedPacketIndex);
		}

		/// <summary>
		/// Builds a fresh instance, whose constructor sets the leaf, and copies the three fields
		/// onto it through their setters.
		/// </summary>
		public global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsCertification CloneSpecific()
		{
			global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsCertification other = new global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsCertification();
			other.HttpsCertificationType = this.HttpsCertificationType;
			other.HttpsCertificationFileType = this.HttpsCertificationFileType;
			other.AckReceivedPacketIndex = this.AckReceivedPacketIndex;
			return other;
		}

		/// <summary>
		/// Three matches the three single bytes Pack writes after base.Pack. Widening any field
		/// means changing this count too.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			return 3;
		}

		/// <summary>
		/// Routes the interface call to the inherited GetByteLength.
		/// </summary>
		int global::Utilities.IHasByteLength.IGetByteLength()
		{
			return this.GetByteLength();
		}

		public override void WriteDescription(global::System.Text.StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
			global::Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Https Certification Type", this.HttpsCertificationType, builder, indent, global::Selvorio.MetaStructure.Framework.FieldDisplayMode.Default);
			global::Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Https Certification File Type", this.HttpsCertificationFileType, builder, indent, global::Selvorio.MetaStructure.Framework.FieldDisplayMode.Default);
			global::Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Ack Received Packet Index", this.AckReceivedPacketIndex, builder, indent, global::Selvorio.MetaStructure.Framework.FieldDisplayMode.Default);
		}

		/// <summary>
		/// Reads each field in its own try block, so a failed read is handed to the unpacker with
		/// the field name and stream instead of propagating from here. The order must mirror Pack,
		/// and the result the unpacker collects is returned.
		/// </summary>
		protected override global::Utilities.ValidatedUnpackResult UnpackClassifiedFields(global::Utilities.IEndianBinaryReader reader)
		{
			global::Selvorio.MetaStructure.Framework.PackableBase.Unpacker unpacker = new global::Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
			try
			{
				this.HttpsCertificationType = (global::Selvorio.Host.Messages.ACM.AcmHttpsCertificationType)reader.ReadByte();
			}

			catch (System.Exception ex)
			{
				unpacker.HandleException(ex, "HttpsCertificationType", reader.BaseStream);
			}

			try
			{
				this.HttpsCertificationFileType = (global::Selvorio.Host.Messages.ACM.AcmCertificationFileType)reader.ReadByte();
			}

			catch (System.Exception ex)
			{
				unpacker.HandleException(ex, "HttpsCertificationFileType", reader.BaseStream);
			}

			try
			{
				this.AckReceivedPacketIndex = reader.ReadByte();
			}

			catch (System.Exception ex)
			{
				unpacker.HandleException(ex, "AckReceivedPacketIndex", reader.BaseStream);
			}

			return unpacker.Result;
		}

		/// <summary>
		/// The object-typed clone delegates to CloneSpecific, so both produce the same copy.
		/// </summary>
		public override object Clone()
		{
			return this.CloneSpecific();
		}
	}
}
