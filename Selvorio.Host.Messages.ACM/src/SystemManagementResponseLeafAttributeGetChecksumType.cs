/*
 * Represents the get-checksum-type variant of a system management response leaf attribute, whose
 * body is a single byte holding an AcmChecksumType. The constructor sets ChecksumType to None and
 * fixes the Leaf classifier through the base property. Pack, UnpackClassifiedFields and the
 * one-byte length all cover that one field, and the descriptor class exposes it by name.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using Utilities;
using System.Text;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// class to allow mutation of SystemManagementResponseLeafAttributeGetChecksumType
	/// </summary>
	public class SystemManagementResponseLeafAttributeGetChecksumType : SystemManagementResponseLeafAttribute, IEquatable<SystemManagementResponseLeafAttributeGetChecksumType>, IHasByteLength
	{
		private AcmChecksumType checksumType;
		/// <summary>
		/// Only a change of value raises PropertyChanged, so unpacking the value already held fires
		/// no event.
		/// </summary>
		public AcmChecksumType ChecksumType {
			get { 
				return checksumType; 
			}
			set {
				if (value == this.ChecksumType) { 
					return;
				}
				checksumType = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ChecksumType"));
			}
		}

		/// <summary>
		/// Leaf can only stay GetChecksumType. The setter throws for any other leaf and stores
		/// nothing for GetChecksumType itself, so the value written through base.Leaf in the
		/// constructor remains.
		/// </summary>
		public override SystemManagementLeaf Leaf {
			get {
				return base.Leaf;
			}
			set {
				if (value!=SystemManagementLeaf.GetChecksumType) {
					throw new Selvorio.MetaStructure.Framework.MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetChecksumType");
				}
			}
		}
		public SystemManagementResponseLeafAttributeGetChecksumType ()
		{
			checksumType = AcmChecksumType.None;
			base.Leaf = SystemManagementLeaf.GetChecksumType;
		}
		/// <summary>
		/// Calls the default constructor first, so Leaf is set before ChecksumType is assigned.
		/// Passing None raises no change event, since it equals the default.
		/// </summary>
		public SystemManagementResponseLeafAttributeGetChecksumType (AcmChecksumType checksumType) : this()
		{
			this.ChecksumType = checksumType;
		}

		public virtual bool Equals(SystemManagementResponseLeafAttributeGetChecksumType other) {
			if (other == null) { return false; }
			// Equal only if the base part matches and both hold the same ChecksumType.
			return base.Equals(other) && this.ChecksumType.Equals(other.ChecksumType);
		}
		public override bool Equals(SystemManagementResponseLeafAttribute other) {
			if ((other != null) && typeof(SystemManagementResponseLeafAttributeGetChecksumType).IsAssignableFrom(other.GetType())) {
				return Equals((SystemManagementResponseLeafAttributeGetChecksumType) other);
			} else {
				return false;
			}
		}
		public override void Pack(IEndianBinaryWriter writer) {
			base.Pack(writer);
			// The enum is written as one byte, matching the 1 returned by GetSpecificByteLength.
			writer.Write((byte)this.ChecksumType);
		}
		public SystemManagementResponseLeafAttributeGetChecksumType CloneSpecific() {
			var result = new SystemManagementResponseLeafAttributeGetChecksumType();
			result.ChecksumType = this.ChecksumType;
			return result;
		}
		protected override int GetSpecificByteLength() {
			return 1;
		}
		int IHasByteLength.IGetByteLength() {
			return this.GetByteLength();
		}
		public override void WriteDescription(StringBuilder builder, string indent) {
			base.WriteDescription(builder, indent);
			PrintField("Checksum Type", ChecksumType, builder, indent, FieldDisplayMode.None);
		}
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) { 
			var unpacker = new Unpacker();
			try {
				// Any byte is cast straight to AcmChecksumType. A byte with no named member still
				// becomes a value rather than an error.
				this.ChecksumType = (AcmChecksumType) reader.ReadByte();
			} catch (Exception e) {
				unpacker.HandleException(e, "ChecksumType", reader.BaseStream);
			}
			return unpacker.Result;
		}

		public override object Clone() {
			return this.CloneSpecific();
		}
	}
	/// <summary>
	/// Exposes ChecksumType to the descriptor framework under the label Checksum Type.
	/// </summary>
	class SystemManagementResponseLeafAttributeGetChecksumType_ChecksumTypeFieldDescriptor : FieldDescriptor<AcmChecksumType, SystemManagementResponseLeafAttributeGetChecksumType> {

		public SystemManagementResponseLeafAttributeGetChecksumType_ChecksumTypeFieldDescriptor() : base("ChecksumType", "Checksum Type", "") {
		}

		public override AcmChecksumType GetValue(SystemManagementResponseLeafAttributeGetChecksumType parent) {
			return parent.ChecksumType;
		}
		public override void SetValue(SystemManagementResponseLeafAttributeGetChecksumType parent, AcmChecksumType value) {
			parent.ChecksumType = value;
		}
	}
	class _SystemManagementResponseLeafAttributeGetChecksumType_Descriptor : StructureDescriptor<SystemManagementResponseLeafAttributeGetChecksumType> {
		public _SystemManagementResponseLeafAttributeGetChecksumType_Descriptor() 
			: base( "SystemManagementResponseLeafAttributeGetChecksumType", "System Management Response Leaf Attribute Get Checksum Type", "", null) {
		}
		public override IEnumerable<IFieldDescriptor> GetFields() {
			return new IFieldDescriptor[] { new SystemManagementResponseLeafAttributeGetChecksumType_ChecksumTypeFieldDescriptor() };
		}
	}
}
