using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Request body for the SetupApMode leaf. After the inherited fields it packs a fixed 112
	/// bytes: two length bytes, the fixed-size Ssid and Password lists, the security mode, the
	/// channel and three IP addresses. Pack, UnpackClassifiedFields, GetSpecificByteLength and the
	/// descriptor's GetFields must all agree on field order and sizes.
	/// </summary>
	public class WifiManagementRequestLeafAttributeSetupApMode : Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttribute, System.IEquatable<Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode>, Utilities.IHasByteLength
	{
		#region Fields
		private System.Byte ssidLength;
		private IList<System.Byte> ssid;
		private System.Byte passwordLength;
		private IList<System.Byte> password;
		private Selvorio.Host.Messages.ACM.WifiSecurityCode securityMode;
		private System.Byte channel;
		private Utilities.IpAddress iPAddress;
		private Utilities.IpAddress subMask;
		private Utilities.IpAddress gateway;
		#endregion
		#region Constructors and Class Specific Methods
		/// <summary><see cref="WifiManagementRequestLeafAttributeSetupApMode"/> constructor.
		/// Initializes instance properties to their default values.</summary>
		public WifiManagementRequestLeafAttributeSetupApMode()
		{
			ssidLength = 0;
			// Ssid always holds exactly 32 entries and Password exactly 64. The setters reject
			// other counts and Pack writes every entry, so the wire layout never changes with
			// content.
			ssid = new BoundedList<System.Byte>(typeof(byte), 32, 32);
			passwordLength = 0;
			password = new BoundedList<System.Byte>(typeof(byte), 64, 64);
			securityMode = Selvorio.Host.Messages.ACM.WifiSecurityCode.Open;
			channel = 0;
			iPAddress = new Utilities.IpAddress();
			subMask = new Utilities.IpAddress();
			gateway = new Utilities.IpAddress();
			// Assigned through base.Leaf so the base setter stores the classifier. The overriding
			// Leaf setter below stores nothing; it only rejects other values.
			base.Leaf = Selvorio.Host.Messages.ACM.WifiManagementLeaf.SetupApMode;
		}
		/// <summary><see cref="WifiManagementRequestLeafAttributeSetupApMode"/> full constructor</summary>
		public WifiManagementRequestLeafAttributeSetupApMode(System.Byte ssidLength, System.Collections.Generic.IEnumerable<System.Byte> ssid, System.Byte passwordLength, System.Collections.Generic.IEnumerable<System.Byte> password, Selvorio.Host.Messages.ACM.WifiSecurityCode securityMode, System.Byte channel, Utilities.IpAddress iPAddress, Utilities.IpAddress subMask, Utilities.IpAddress gateway)
			: this()
		{
			this.SsidLength = ssidLength;
			// Fills the lists created by this() from the caller's sequence. That sequence is only
			// an IEnumerable, so it cannot go through the Ssid and Password setters, which need an
			// IList of the fixed count.
			Utilities.ListOps.SetEntries<System.Byte>(this.Ssid, ssid);
			this.PasswordLength = passwordLength;
			Utilities.ListOps.SetEntries<System.Byte>(this.Password, password);
			this.SecurityMode = securityMode;
			this.Channel = channel;
			this.IPAddress = iPAddress;
			this.SubMask = subMask;
			this.Gateway = gateway;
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
		public System.Byte SsidLength
		{
			get { return this.ssidLength; }
			set
			{
				// Assigning the current value returns early, so PropertyChanged is raised only on
				// a real change.
				if (value == this.SsidLength)
					return;
				this.ssidLength = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SsidLength"));
			}
		}
		/// <summary>
		/// #attribute [fGlobal(false)]
		/// #attribute [fDisplayOptions(Const.DisplayOptions.Default)]
		/// #attribute [fBrowsable(true)]
		/// #attribute [fDefault(0 dec)]
		/// #attribute [fCategory()]
		/// #attribute [fDescriptionString()]
		/// </summary>
		public IList<System.Byte> Ssid
		{
			get { return this.ssid; }
			set
			{
				// The same-reference check runs first, so reassigning the held list raises no
				// event. A null list or one of the wrong size throws before anything is replaced.
				if (Object.ReferenceEquals(value, this.Ssid))
					return;
				if (value == null)
					throw new System.ArgumentNullException();
				// The count must be exactly 32, not merely at most 32, because Pack and unpack
				// walk the full count and GetSpecificByteLength counts all 32.
				if (value.Count != 32)
					throw new System.ArgumentException("List count must be fixed size of 32");
				this.ssid = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ssid"));
			}
		}
		/// <summary>
		/// #attribute [fGlobal(false)]
		/// #attribute [fDisplayOptions(Const.DisplayOptions.Default)]
		/// #attribute [fBrowsable(true)]
		/// #attribute [fDefault(0 dec)]
		/// #attribute [fCategory()]
		/// #attribute [fDescriptionString()]
		/// </summary>
		public System.Byte PasswordLength
		{
			get { return this.passwordLength; }
			set
			{
				if (value == this.PasswordLength)
					return;
				this.passwordLength = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PasswordLength"));
			}
		}
		/// <summary>
		/// #attribute [fGlobal(false)]
		/// #attribute [fDisplayOptions(Const.DisplayOptions.Default)]
		/// #attribute [fBrowsable(true)]
		/// #attribute [fDefault(0 dec)]
		/// #attribute [fCategory()]
		/// #attribute [fDescriptionString()]
		/// </summary>
		public IList<System.Byte> Password
		{
			get { return this.password; }
			set
			{
				if (Object.ReferenceEquals(value, this.Password))
					return;
				if (value == null)
					throw new System.ArgumentNullException();
				if (value.Count != 64)
					throw new System.ArgumentException("List count must be fixed size of 64");
				this.password = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Password"));
			}
		}
		/// <summary>
		/// #attribute [fGlobal(false)]
		/// #attribute [fDisplayOptions(Const.DisplayOptions.Default)]
		/// #attribute [fBrowsable(true)]
		/// #attribute [fDefault(0 dec)]
		/// #attribute [fCategory()]
		/// #attribute [fDescriptionString()]
		/// </summary>
		public Selvorio.Host.Messages.ACM.WifiSecurityCode SecurityMode
		{
			get { return this.securityMode; }
			set
			{
				if (value == this.SecurityMode)
					return;
				this.securityMode = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SecurityMode"));
			}
		}
		/// <summary>
		/// #attribute [fGlobal(false)]
		/// #attribute [fDisplayOptions(Const.DisplayOptions.Default)]
		/// #attribute [fBrowsable(true)]
		/// #attribute [fDefault(0 dec)]
		/// #attribute [fCategory()]
		/// #attribute [fDescriptionString()]
		/// </summary>
		public System.Byte Channel
		{
			get { return this.channel; }
			set
			{
				if (value == this.Channel)
					return;
				this.channel = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Channel"));
			}
		}
		/// <summary>
		/// #attribute [fGlobal(false)]
		/// #attribute [fDisplayOptions(Const.DisplayOptions.Default)]
		/// #attribute [fBrowsable(true)]
		/// #attribute [fDefault(0 dec)]
		/// #attribute [fCategory()]
		/// #attribute [fDescriptionString()]
		/// </summary>
		public Utilities.IpAddress IPAddress
		{
			get { return this.iPAddress; }
			set
			{
				if (value == this.IPAddress)
					return;
				if (value == null)
					throw new System.ArgumentNullException();
				this.iPAddress = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IPAddress"));
			}
		}
		/// <summary>
		/// #attribute [fGlobal(false)]
		/// #attribute [fDisplayOptions(Const.DisplayOptions.Default)]
		/// #attribute [fBrowsable(true)]
		/// #attribute [fDefault(0 dec)]
		/// #attribute [fCategory()]
		/// #attribute [fDescriptionString()]
		/// </summary>
		public Utilities.IpAddress SubMask
		{
			get { return this.subMask; }
			set
			{
				if (value == this.SubMask)
					return;
				if (value == null)
					throw new System.ArgumentNullException();
				this.subMask = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SubMask"));
			}
		}
		/// <summary>
		/// #attribute [fGlobal(false)]
		/// #attribute [fDisplayOptions(Const.DisplayOptions.Default)]
		/// #attribute [fBrowsable(true)]
		/// #attribute [fDefault(0 dec)]
		/// #attribute [fCategory()]
		/// #attribute [fDescriptionString()]
		/// </summary>
		public Utilities.IpAddress Gateway
		{
			get { return this.gateway; }
			set
			{
				if (value == this.Gateway)
					return;
				if (value == null)
					throw new System.ArgumentNullException();
				this.gateway = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Gateway"));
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
				// Writing SetupApMode again is accepted and changes nothing, so tools that write
				// back every field do not fail. Any other leaf throws, because this class's layout
				// belongs to SetupApMode only.
				if (value != WifiManagementLeaf.SetupApMode)
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetupApMode");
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
		public virtual bool Equals(WifiManagementRequestLeafAttributeSetupApMode other)
		{
			if ((object)other == null)
				return false;
			// Inherited state is compared first. Lists are compared element by element, so two
			// messages holding separate but identical lists are equal.
			return base.Equals(other) && 
			this.SsidLength.Equals(other.SsidLength) && 
			this.Ssid.SequenceEqual(other.Ssid) && 
			this.PasswordLength.Equals(other.PasswordLength) && 
			this.Password.SequenceEqual(other.Password) && 
			this.SecurityMode.Equals(other.SecurityMode) && 
			this.Channel.Equals(other.Channel) && 
			this.IPAddress.Equals(other.IPAddress) && 
			this.SubMask.Equals(other.SubMask) && 
			this.Gateway.Equals(other.Gateway);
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
			// IsAssignableFrom also lets subclasses through. Anything else, including null, is
			// unequal.
			if (other != null && typeof(WifiManagementRequestLeafAttributeSetupApMode).IsAssignableFrom(other.GetType()))
				return Equals((WifiManagementRequestLeafAttributeSetupApMode)other);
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
			// Inherited fields are written first. UnpackClassifiedFields reads this class's fields
			// after them, in the same order as below.
			base.Pack(writer);
			
			writer.Write(this.SsidLength);
			
			// All 32 Ssid bytes are written whatever SsidLength holds, so unused entries are sent
			// too.
			for (int _tempIndex = 0; _tempIndex < this.Ssid.Count; _tempIndex++)
				writer.Write(this.Ssid[_tempIndex]);
			
			writer.Write(this.PasswordLength);
			
			for (int _tempIndex = 0; _tempIndex < this.Password.Count; _tempIndex++)
				writer.Write(this.Password[_tempIndex]);
			
			// SecurityMode travels as a single byte, matching the single ReadByte on unpack.
			writer.Write((byte)this.SecurityMode);
			
			writer.Write(this.Channel);
			
			// Each address packs itself. Together the three addresses make up 12 of the 112 bytes.
			this.IPAddress.Pack(writer);
			
			this.SubMask.Pack(writer);
			
			this.Gateway.Pack(writer);
		}
		#endregion
		#region Copying
		/// <summary>
		/// Clones (generates a deep copy) this instace of <see cref="WifiManagementRequestLeafAttributeSetupApMode"/>
		/// </summary>
		/// <returns>A deep copy of this instance</returns>
		public WifiManagementRequestLeafAttributeSetupApMode CloneSpecific()
		{
			// The default constructor already sets Leaf to SetupApMode. The setters below then
			// replace each default value.
			var result = new WifiManagementRequestLeafAttributeSetupApMode();
			
			result.SsidLength = this.SsidLength;
			// Ssid and Password are assigned through the setters, so the cloned lists must still
			// have 32 and 64 entries or the assignment throws.
			result.Ssid = Utilities.ListOps.Clone(this.Ssid);
			result.PasswordLength = this.PasswordLength;
			result.Password = Utilities.ListOps.Clone(this.Password);
			result.SecurityMode = this.SecurityMode;
			result.Channel = this.Channel;
			result.IPAddress = this.IPAddress.Clone();
			result.SubMask = this.SubMask.Clone();
			result.Gateway = this.Gateway.Clone();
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
			// Counts the bytes written after base.Pack: 1 + 32 + 1 + 64 + 1 + 1 = 100 for the
			// fixed fields, plus 12 for the three addresses. Update this together with Pack.
			return 112;
		}
		/// <summary>
		/// Returns the length in octets when and if packed entirely.
		/// </summary>
		/// <returns>the length in octets when and if packed entirely.</returns>
		int Utilities.IHasByteLength.IGetByteLength()
		{
			// Explicit interface member. Callers holding an IHasByteLength get the full length
			// from GetByteLength.
			return this.GetByteLength();
		}
		#endregion
		#region Unpacking
		/// <summary>
		/// Write the description of this instace of <see cref="WifiManagementRequestLeafAttributeSetupApMode"/> with a builder
		/// </summary>
		/// <param name="builder">The <see cref="StringBuilder"/> where the description is written</param>
		/// <param name="indent">Indent to use for the lines of description</param>
		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
			
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Ssid Length", this.SsidLength, builder, indent, FieldDisplayMode.Default);
			
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Ssid", this.Ssid, builder, indent, FieldDisplayMode.Default);
			
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Password Length", this.PasswordLength, builder, indent, FieldDisplayMode.Default);
			
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Password", this.Password, builder, indent, FieldDisplayMode.Default);
			
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Security Mode", this.SecurityMode, builder, indent, FieldDisplayMode.Default);
			
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Channel", this.Channel, builder, indent, FieldDisplayMode.Default);
			
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("IP Address", this.IPAddress, builder, indent, FieldDisplayMode.Default);
			
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Sub Mask", this.SubMask, builder, indent, FieldDisplayMode.Default);
			
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Gateway", this.Gateway, builder, indent, FieldDisplayMode.Default);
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
			// Each field is read in its own try block. A failure is recorded with the field name
			// and the stream, and reading moves on, so one bad field does not stop the rest.
			var unpacker = new Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
			try
			{
			this.SsidLength = reader.ReadByte();
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "SsidLength", reader.BaseStream);
			}
			
			try
			{
			// Bytes are stored into the existing 32 entries rather than into a new list. This
			// relies on the count fixed by the constructor.
			for (int _tempIndex = 0; _tempIndex < this.Ssid.Count; _tempIndex++)
				this.Ssid[_tempIndex] = reader.ReadByte();
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "Ssid", reader.BaseStream);
			}
			
			try
			{
			this.PasswordLength = reader.ReadByte();
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "PasswordLength", reader.BaseStream);
			}
			
			try
			{
			for (int _tempIndex = 0; _tempIndex < this.Password.Count; _tempIndex++)
				this.Password[_tempIndex] = reader.ReadByte();
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "Password", reader.BaseStream);
			}
			
			try
			{
			// The cast accepts any byte, including values with no named WifiSecurityCode member.
			this.SecurityMode = (WifiSecurityCode)reader.ReadByte();
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "SecurityMode", reader.BaseStream);
			}
			
			try
			{
			this.Channel = reader.ReadByte();
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "Channel", reader.BaseStream);
			}
			
			try
			{
			// Unpacks into the address object already held, so the reference itself does not
			// change.
			this.IPAddress.Unpack(reader);
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "IPAddress", reader.BaseStream);
			}
			
			try
			{
			this.SubMask.Unpack(reader);
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "SubMask", reader.BaseStream);
			}
			
			try
			{
			this.Gateway.Unpack(reader);
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "Gateway", reader.BaseStream);
			}
			// Exceptions collected above are returned to the caller instead of being thrown.
			return unpacker.Result;
		}
		#endregion
		#region ICloneable Members
		/// <summary>
		/// Clones this instance of <see cref="WifiManagementRequestLeafAttributeSetupApMode"/>
		/// </summary>
		/// <returns>a copy of this instance of <see cref="WifiManagementRequestLeafAttributeSetupApMode"/></returns>
		public override object Clone()
		{
			// The ICloneable entry point returns the same deep copy as CloneSpecific, typed as
			// object.
			return this.CloneSpecific();
		}
		#endregion
	}
}
