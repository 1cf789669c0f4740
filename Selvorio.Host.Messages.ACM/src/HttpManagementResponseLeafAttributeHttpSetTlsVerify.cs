/*
 * Models the response attribute classified by the HttpSetTlsVerify leaf, which carries a single
 * one-byte return code defaulting to Success. The leaf is fixed in the constructor, and the
 * overridden Leaf setter rejects any other value. Pack appends the return code after the base
 * fields, GetSpecificByteLength counts that one byte, and UnpackClassifiedFields reads it back, so
 * the three must stay in step.
 */
using System;
namespace Selvorio.Host.Messages.ACM
{
	public class HttpManagementResponseLeafAttributeHttpSetTlsVerify : global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttribute, global::System.IEquatable<global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsVerify>, global::Utilities.IHasByteLength
	{
		private global::Selvorio.Host.Messages.ACM.AcmReturnCode returnCode;

		/// <summary>
		/// Stores Success directly and sets the leaf through base.Leaf, bypassing the validating
		/// override below.
		/// </summary>
		public HttpManagementResponseLeafAttributeHttpSetTlsVerify()
		{
			this.returnCode = global::Selvorio.Host.Messages.ACM.AcmReturnCode.Success;
			base.Leaf = global::Selvorio.Host.Messages.ACM.HttpManagementLeaf.HttpSetTlsVerify;
		}

		/// <summary>
		/// Chains to the default constructor, so passing Success raises no change notification.
		/// </summary>
		public HttpManagementResponseLeafAttributeHttpSetTlsVerify(global::Selvorio.Host.Messages.ACM.AcmReturnCode returnCode) : this()
		{
			this.ReturnCode = returnCode;
		}

		public global::Selvorio.Host.Messages.ACM.AcmReturnCode ReturnCode
		{
			get
			{
				return this.returnCode;
			}

			// Skips both assignment and notification when the code is unchanged.
			set
			{
				if (value == this.ReturnCode)
				{
					return;
				}

				this.returnCode = value;
				this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("ReturnCode"));
			}
		}

		public override global::Selvorio.Host.Messages.ACM.HttpManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}

			set
			{
				// Only HttpSetTlsVerify passes, and nothing is stored. Anything else throws.
				if (value != global::Selvorio.Host.Messages.ACM.HttpManagementLeaf.HttpSetTlsVerify)
				{
					throw new global::Selvorio.MetaStructure.Framework.MetaStructureFrameworkOperationException("Classifier value cannot be changed from HttpSetTlsVerify");
				}
			}
		}

		public virtual bool Equals(global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsVerify other)
		{
			if (object.ReferenceEquals(other, null))
			{
				return false;
			}

			// Requires the base comparison and an equal return code. Null returns false.
			return base.Equals(other) && object.Equals(this.ReturnCode, other.ReturnCode);
		}

		/// <summary>
		/// Subclass instances also pass the type check and are compared through the typed overload.
		/// </summary>
		public override bool Equals(global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttribute other)
		{
			if ((!object.ReferenceEquals(other, null)) && typeof(global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsVerify).IsAssignableFrom(other.GetType()))
			{
				return this.Equals((global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsVerify)other);
			}

			return false;
		}

		public override void Pack(global::Utilities.IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			// The enum is cast to one byte, matching the 1 returned by GetSpecificByteLength.
			writer.Write((byte)this.ReturnCode);
		}

		/// <summary>
		/// Copies the return code onto a new instance whose constructor has already set the leaf.
		/// </summary>
		public global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsVerify CloneSpecific()
		{
			global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsVerify other = new global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsVerify();
			other.ReturnCode = this.ReturnCode;
			return other;
		}

		protected override int GetSpecificByteLength()
		{
			return 1;
		}

		int global::Utilities.IHasByteLength.IGetByteLength()
		{
			return this.GetByteLength();
		}

		public override void WriteDescription(global::System.Text.StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
			global::Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, global::Selvorio.MetaStructure.Framework.FieldDisplayMode.Default);
		}

		/// <summary>
		/// A failed read is reported to the unpacker under the name ReturnCode, and the unpacker's
		/// collected result is returned.
		/// </summary>
		protected override global::Utilities.ValidatedUnpackResult UnpackClassifiedFields(global::Utilities.IEndianBinaryReader reader)
		{
			global::Selvorio.MetaStructure.Framework.PackableBase.Unpacker unpacker = new global::Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
			try
			{
				this.ReturnCode = (global::Selvorio.Host.Messages.ACM.AcmReturnCode)reader.ReadByte();
			}

			catch (System.Exception ex)
			{
				unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
			}

			return unpacker.Result;
		}

		public override object Clone()
		{
			return this.CloneSpecific();
		}
	}
}
