using System;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Request body for the SetWifiBand leaf. After the inherited fields it carries only the band,
	/// as one byte.
	/// </summary>
	public class WifiManagementRequestLeafAttributeSetWifiBand : Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttribute, System.IEquatable<Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetWifiBand>, Utilities.IHasByteLength
	{
		#region Fields
		private Selvorio.Host.Messages.ACM.WifiBandType bandType;
		#endregion
		#region Constructors and Class Specific Methods
		/// <summary><see cref="WifiManagementRequestLeafAttributeSetWifiBand"/> constructor.
		/// Initializes instance properties to their default values.</summary>
		public WifiManagementRequestLeafAttributeSetWifiBand()
		{
			bandType = Selvorio.Host.Messages.ACM.WifiBandType.Default;
			// Stored through base.Leaf because the overriding setter below never stores a value.
			base.Leaf = Selvorio.Host.Messages.ACM.WifiManagementLeaf.SetWifiBand;
		}
		/// <summary><see cref="WifiManagementRequestLeafAttributeSetWifiBand"/> full constructor</summary>
		public WifiManagementRequestLeafAttributeSetWifiBand(Selvorio.Host.Messages.ACM.WifiBandType bandType)
			: this()
		{
			this.BandType = bandType;
		}
		#endregion
		#region Properties
		/// <summary>
		/// #attribute [fGlobal(false)]
		/// #attribute [fDisplayOptions(Const.DisplayOptions.Default)]
		/// #attribute [fBrowsable(true)]
		/// #attribute [fDefault(0 dec)]
		/// #attribute [fCategory()]
		/// #attribute [fDescriptionString()]
		/// </summary>
		public Selvorio.Host.Messages.ACM.WifiBandType BandType
		{
			get { return this.bandType; }
			set
			{
				if (value == this.BandType)
					return;
				this.bandType = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BandType"));
			}
		}
		#region Overriden Properties
		/// <summary>
		/// #attribute [fGlobal(false)]
		/// #attribute [fDisplayOptions(Const.DisplayOptions.Default)]
		/// #attribute [fBrowsable(true)]
		/// #attribute [fDefault(0 dec)]
		/// #attribute [fCategory()]
		/// #attribute [fDescriptionString()]
		/// </summary>
		public override WifiManagementLeaf Leaf
		{
			get { return base.Leaf; }
			set
			{
				// Writing the same value passes silently. Any other leaf throws, which keeps this
				// class bound to SetWifiBand.
				if (value != WifiManagementLeaf.SetWifiBand)
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetWifiBand");
			}
		}
		#endregion
		#endregion
		#region Equality
		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the other parameter; otherwise, false.
		/// </returns>
		public virtual bool Equals(WifiManagementRequestLeafAttributeSetWifiBand other)
		{
			if ((object)other == null)
				return false;
			return base.Equals(other) && 
			this.BandType.Equals(other.BandType);
		}
		#endregion
		#region IEquatable Members
		/// <summary>
		/// Indicates whether the current object is equal to another WifiManagementRequestLeafAttribute
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the other parameter; otherwise, false.
		/// </returns>
		public override bool Equals(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttribute other)
		{
			// Subclasses pass the type check. Null and other leaf types are unequal.
			if (other != null && typeof(WifiManagementRequestLeafAttributeSetWifiBand).IsAssignableFrom(other.GetType()))
				return Equals((WifiManagementRequestLeafAttributeSetWifiBand)other);
			return false;
		}
		#endregion
		#region Packing
		/// <summary>
		/// Serializes an object into an <see cref="IEndianBinaryWriter"/> so as to allow network transmission of messages
		/// </summary>
		/// <param name="writer">The <see cref="IEndianBinaryWriter"/> the serialized instance is stored into</param>
		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			
			// One byte, matching the single ReadByte in UnpackClassifiedFields and the length of 1
			// below.
			writer.Write((byte)this.BandType);
		}
		#endregion
		#region Copying
		/// <summary>
		/// Clones (generates a deep copy) this instace of <see cref="WifiManagementRequestLeafAttributeSetWifiBand"/>
		/// </summary>
		/// <returns>A deep copy of this instance</returns>
		public WifiManagementRequestLeafAttributeSetWifiBand CloneSpecific()
		{
			// The default constructor already sets Leaf, so only BandType needs copying.
			var result = new WifiManagementRequestLeafAttributeSetWifiBand();
			
			result.BandType = this.BandType;
			return result;
		}
		#endregion
		#region Length
		/// <summary>
		/// Get the number of octets required to pack this object
		/// </summary>
		/// <returns>Returns the number of octets required to pack this object</returns>
		protected override int GetSpecificByteLength()
		{
			// Counts only the BandType byte written after base.Pack.
			return 1;
		}
		/// <summary>
		/// Returns the length in octets when and if packed entirely.
		/// </summary>
		/// <returns>the length in octets when and if packed entirely.</returns>
		int Utilities.IHasByteLength.IGetByteLength()
		{
			return this.GetByteLength();
		}
		#endregion
		#region Unpacking
		/// <summary>
		/// Write the description of this instace of <see cref="WifiManagementRequestLeafAttributeSetWifiBand"/> with a builder
		/// </summary>
		/// <param name="builder">The <see cref="StringBuilder"/> where the description is written</param>
		/// <param name="indent">Indent to use for the lines of description</param>
		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
			
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Band Type", this.BandType, builder, indent, FieldDisplayMode.Default);
		}

		/// <summary>
		/// Decodes a message from an endian aware <see cref="BinaryReader"/>.
		/// Cannot be called directly. The sequence is Unpack() -> Validate() -> UnpackClassifiedFields().
		/// Only intended usage is inside Validate()  
		/// </summary>
		/// <param name="reader">The endian aware <see cref="BinaryReader"/> to initialize this instance from <see cref="BinaryReader"/></param>
		/// <returns>
		/// any exceptions that where encountered during unpacking of individual fields or list entries.
		/// </returns>
		/// <exception cref="ArgumentNullException"><paramref name="reader"/> is <see langword="null"/></exception>
		protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader)
		{
			var unpacker = new Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
			try
			{
			// The cast accepts any byte, so values with no named WifiBandType member come through
			// unchanged.
			this.BandType = (WifiBandType)reader.ReadByte();
			}
			catch (Exception exception)
			{
				// A failed read is recorded under BandType and returned in the result rather than
				// thrown.
				unpacker.HandleException(exception, "BandType", reader.BaseStream);
			}
			return unpacker.Result;
		}
		#endregion
		#region ICloneable Members
		/// <summary>
		/// Clones this instance of <see cref="WifiManagementRequestLeafAttributeSetWifiBand"/>
		/// </summary>
		/// <returns>a copy of this instance of <see cref="WifiManagementRequestLeafAttributeSetWifiBand"/></returns>
		public override object Clone()
		{
			return this.CloneSpecific();
		}
		#endregion
	}
}
