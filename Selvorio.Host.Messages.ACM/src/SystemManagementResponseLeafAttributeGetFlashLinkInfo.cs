/*
 * Represents the get-flash-link-info variant of a system management response leaf attribute. Its
 * fields are a return code, an SSID and a password held as fixed 32- and 64-byte arrays (each
 * preceded by a length byte), a security mode, a socket type, a server IP address and a server
 * port. Pack writes these in declaration order after the base part, and UnpackClassifiedFields
 * reads them back in the same order, filling the arrays and ServerIP in place. The constructor
 * creates the fixed-size lists and a default IpAddress and fixes the Leaf classifier. Nine field
 * descriptors expose the fields by name, in wire order.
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
	/// class to allow mutation of SystemManagementResponseLeafAttributeGetFlashLinkInfo
	/// </summary>
	/// <remarks>
	/// Ssid is a fixed size (32) array
	/// Password is a fixed size (64) array
	/// </remarks>
	public class SystemManagementResponseLeafAttributeGetFlashLinkInfo : SystemManagementResponseLeafAttribute, IEquatable<SystemManagementResponseLeafAttributeGetFlashLinkInfo>, IHasByteLength
	{
		/// <summary>
		/// Starts as Success in the constructor and travels as one byte.
		/// </summary>
		private AcmReturnCode returnCode;
		public AcmReturnCode ReturnCode {
			get { 
				return returnCode; 
			}
			set {
				if (value == this.ReturnCode) { 
					return;
				}
				returnCode = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReturnCode"));
			}
		}
		private byte ssidLength;
		/// <summary>
		/// Stored and packed on its own. Nothing in this class ties it to the Ssid contents, which
		/// always travel as all 32 bytes.
		/// </summary>
		public byte SsidLength {
			get { 
				return ssidLength; 
			}
			set {
				if (value == this.SsidLength) { 
					return;
				}
				ssidLength = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SsidLength"));
			}
		}
		private IList<byte> ssid;
		public IList<byte> Ssid {
			get { 
				return ssid; 
			}
			set {
				// Reference comparison: reassigning the current list returns before the null and
				// count checks and raises no event.
				if (value == this.Ssid) { 
					return;
				}
				if (value == null) {
					throw new ArgumentNullException();
				}
				// Only a 32-entry list is accepted, which keeps the wire size of Ssid fixed. The
				// list is kept by reference.
				if (value.Count!=32) { 
					throw new ArgumentException( "List count must be fixed size of 32" );
				}
				ssid = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ssid"));
			}
		}
		private byte passwordLength;
		/// <summary>
		/// Like SsidLength, this is independent of the Password contents, which always travel as
		/// all 64 bytes.
		/// </summary>
		public byte PasswordLength {
			get { 
				return passwordLength; 
			}
			set {
				if (value == this.PasswordLength) { 
					return;
				}
				passwordLength = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PasswordLength"));
			}
		}
		private IList<byte> password;
		public IList<byte> Password {
			get { 
				return password; 
			}
			set {
				if (value == this.Password) { 
					return;
				}
				if (value == null) {
					throw new ArgumentNullException();
				}
				// 64 matches the BoundedList from the constructor, the 64 bytes Pack writes and
				// the descriptor's list info.
				if (value.Count!=64) { 
					throw new ArgumentException( "List count must be fixed size of 64" );
				}
				password = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Password"));
			}
		}
		private WifiSecurityCode securityMode;
		/// <summary>
		/// Defaults to Open and is written and read as one byte.
		/// </summary>
		public WifiSecurityCode SecurityMode {
			get { 
				return securityMode; 
			}
			set {
				if (value == this.SecurityMode) { 
					return;
				}
				securityMode = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SecurityMode"));
			}
		}
		private NetworkSocketType serverType;
		/// <summary>
		/// Defaults to Udp and is written and read as one byte.
		/// </summary>
		public NetworkSocketType ServerType {
			get { 
				return serverType; 
			}
			set {
				if (value == this.ServerType) { 
					return;
				}
				serverType = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ServerType"));
			}
		}
		private IpAddress serverIP;
		/// <summary>
		/// Rejects null, since Pack, UnpackClassifiedFields and CloneSpecific all call members on
		/// ServerIP. As with the lists, assigning the same reference returns early.
		/// </summary>
		public IpAddress ServerIP {
			get { 
				return serverIP; 
			}
			set {
				if (value == this.ServerIP) { 
					return;
				}
				if (value == null) {
					throw new ArgumentNullException();
				}
				serverIP = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ServerIP"));
			}
		}
		private ushort serverPort;
		/// <summary>
		/// Written and read as a two-byte unsigned value through the endian-aware writer and
		/// reader.
		/// </summary>
		public ushort ServerPort {
			get { 
				return serverPort; 
			}
			set {
				if (value == this.ServerPort) { 
					return;
				}
				serverPort = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ServerPort"));
			}
		}

		/// <summary>
		/// Leaf can only stay GetFlashLinkInfo. Any other value throws, and GetFlashLinkInfo itself
		/// is not stored, because the base value is already set by the constructor.
		/// </summary>
		public override SystemManagementLeaf Leaf {
			get {
				return base.Leaf;
			}
			set {
				if (value!=SystemManagementLeaf.GetFlashLinkInfo) {
					throw new Selvorio.MetaStructure.Framework.MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetFlashLinkInfo");
				}
			}
		}
		/// <summary>
		/// Gives every field a starting value, including a default-constructed IpAddress, so
		/// ServerIP is never null and UnpackClassifiedFields can fill it in place.
		/// </summary>
		public SystemManagementResponseLeafAttributeGetFlashLinkInfo ()
		{
			returnCode = AcmReturnCode.Success;
			ssidLength = (byte) 0;
			ssid = new BoundedList<byte>(typeof(byte), 32, 32);
			passwordLength = (byte) 0;
			password = new BoundedList<byte>(typeof(byte), 64, 64);
			securityMode = WifiSecurityCode.Open;
			serverType = NetworkSocketType.Udp;
			serverIP = new IpAddress();
			serverPort = (ushort) 0;
			// Goes through base.Leaf because the override's setter stores nothing.
			base.Leaf = SystemManagementLeaf.GetFlashLinkInfo;
		}
		/// <summary>
		/// Runs the default constructor first. The SSID and password bytes are passed into the
		/// existing fixed-size lists through ListOps.SetEntries. serverIP replaces the default
		/// IpAddress by reference, and a null serverIP throws ArgumentNullException.
		/// </summary>
		public SystemManagementResponseLeafAttributeGetFlashLinkInfo (AcmReturnCode returnCode, byte ssidLength, IEnumerable<byte> ssid, byte passwordLength, IEnumerable<byte> password, WifiSecurityCode securityMode, NetworkSocketType serverType, IpAddress serverIP, ushort serverPort) : this()
		{
			this.ReturnCode = returnCode;
			this.SsidLength = ssidLength;
			Utilities.ListOps.SetEntries(this.Ssid, ssid);
			this.PasswordLength = passwordLength;
			Utilities.ListOps.SetEntries(this.Password, password);
			this.SecurityMode = securityMode;
			this.ServerType = serverType;
			this.ServerIP = serverIP;
			this.ServerPort = serverPort;
		}

		public virtual bool Equals(SystemManagementResponseLeafAttributeGetFlashLinkInfo other) {
			if (other == null) { return false; }
			// Compares the base part and then every field in wire order. The arrays use
			// SequenceEqual and ServerIP uses its own Equals.
			return base.Equals(other) && this.ReturnCode.Equals(other.ReturnCode) && this.SsidLength.Equals(other.SsidLength) && this.Ssid.SequenceEqual(other.Ssid) && this.PasswordLength.Equals(other.PasswordLength) && this.Password.SequenceEqual(other.Password) && this.SecurityMode.Equals(other.SecurityMode) && this.ServerType.Equals(other.ServerType) && this.ServerIP.Equals(other.ServerIP) && this.ServerPort.Equals(other.ServerPort);
		}
		public override bool Equals(SystemManagementResponseLeafAttribute other) {
			if ((other != null) && typeof(SystemManagementResponseLeafAttributeGetFlashLinkInfo).IsAssignableFrom(other.GetType())) {
				return Equals((SystemManagementResponseLeafAttributeGetFlashLinkInfo) other);
			} else {
				return false;
			}
		}
		/// <summary>
		/// Wire layout after the base part: 1 return code, 1 SSID length, 32 SSID, 1 password
		/// length, 64 password, 1 security mode, 1 server type, then ServerIP as it packs itself,
		/// then 2 port bytes. Any reordering here needs the same change in UnpackClassifiedFields.
		/// </summary>
		public override void Pack(IEndianBinaryWriter writer) {
			base.Pack(writer);
			writer.Write((byte)this.ReturnCode);
			writer.Write(this.SsidLength);
			for (int ISsid=0;ISsid<this.Ssid.Count;ISsid++) {
				writer.Write(this.Ssid[ISsid]);
			}
			writer.Write(this.PasswordLength);
			for (int IPassword=0;IPassword<this.Password.Count;IPassword++) {
				writer.Write(this.Password[IPassword]);
			}
			writer.Write((byte)this.SecurityMode);
			writer.Write((byte)this.ServerType);
			this.ServerIP.Pack(writer);
			writer.Write(this.ServerPort);
		}
		/// <summary>
		/// Starts from a fresh default instance and assigns each field. ServerIP goes through
		/// IpAddress.Clone rather than being assigned directly, and the list clones must keep 32
		/// and 64 entries to pass the setters.
		/// </summary>
		public SystemManagementResponseLeafAttributeGetFlashLinkInfo CloneSpecific() {
			var result = new SystemManagementResponseLeafAttributeGetFlashLinkInfo();
			result.ReturnCode = this.ReturnCode;
			result.SsidLength = this.SsidLength;
			result.Ssid = Utilities.ListOps.Clone(this.Ssid);
			result.PasswordLength = this.PasswordLength;
			result.Password = Utilities.ListOps.Clone(this.Password);
			result.SecurityMode = this.SecurityMode;
			result.ServerType = this.ServerType;
			result.ServerIP = this.ServerIP.Clone();
			result.ServerPort = this.ServerPort;
			return result;
		}
		protected override int GetSpecificByteLength() {
			// The fields Pack writes directly come to 1 + 1 + 32 + 1 + 64 + 1 + 1 + 2 = 103 bytes.
			// This count adds 4 for ServerIP, giving 107.
			return 107;
		}
		int IHasByteLength.IGetByteLength() {
			return this.GetByteLength();
		}
		/// <summary>
		/// Prints the base description first, then each field in wire order with its display label.
		/// </summary>
		public override void WriteDescription(StringBuilder builder, string indent) {
			base.WriteDescription(builder, indent);
			PrintField("Return Code", ReturnCode, builder, indent, FieldDisplayMode.None);
			PrintField("SSID Length", SsidLength, builder, indent, FieldDisplayMode.None);
			PrintField("SSID", Ssid, builder, indent, FieldDisplayMode.String);
			PrintField("Password Length", PasswordLength, builder, indent, FieldDisplayMode.None);
			PrintField("Password", Password, builder, indent, FieldDisplayMode.String);
			PrintField("Security Mode", SecurityMode, builder, indent, FieldDisplayMode.None);
			PrintField("Server Type", ServerType, builder, indent, FieldDisplayMode.None);
			PrintField("Server IP", ServerIP, builder, indent, FieldDisplayMode.None);
			PrintField("Server Port", ServerPort, builder, indent, FieldDisplayMode.None);
		}
		/// <summary>
		/// Each field is read in its own try block, so a failure is passed to the Unpacker with the
		/// field name and stream. Reading continues with the next field only if HandleException
		/// returns.
		/// </summary>
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) { 
			var unpacker = new Unpacker();
			try {
				// Any byte is cast directly to AcmReturnCode; values with no named member are kept
				// as they are.
				this.ReturnCode = (AcmReturnCode) reader.ReadByte();
			} catch (Exception e) {
				unpacker.HandleException(e, "ReturnCode", reader.BaseStream);
			}
			try {
				this.SsidLength = reader.ReadByte();
			} catch (Exception e) {
				unpacker.HandleException(e, "SsidLength", reader.BaseStream);
			}
			try {
				// Fills the existing 32-entry list in place. A stream that ends partway leaves the
				// earlier entries updated and the rest unchanged.
				for (int ISsid=0;ISsid<this.Ssid.Count;ISsid++) {
					this.Ssid[ISsid] = reader.ReadByte();
				}
			} catch (Exception e) {
				unpacker.HandleException(e, "Ssid", reader.BaseStream);
			}
			try {
				this.PasswordLength = reader.ReadByte();
			} catch (Exception e) {
				unpacker.HandleException(e, "PasswordLength", reader.BaseStream);
			}
			try {
				// Same in-place fill as Ssid, over all 64 password slots.
				for (int IPassword=0;IPassword<this.Password.Count;IPassword++) {
					this.Password[IPassword] = reader.ReadByte();
				}
			} catch (Exception e) {
				unpacker.HandleException(e, "Password", reader.BaseStream);
			}
			try {
				this.SecurityMode = (WifiSecurityCode) reader.ReadByte();
			} catch (Exception e) {
				unpacker.HandleException(e, "SecurityMode", reader.BaseStream);
			}
			try {
				this.ServerType = (NetworkSocketType) reader.ReadByte();
			} catch (Exception e) {
				unpacker.HandleException(e, "ServerType", reader.BaseStream);
			}
			try {
				// Unpacks into the IpAddress already held, so that instance is modified rather
				// than replaced, and no PropertyChanged fires for ServerIP.
				this.ServerIP.Unpack(reader);
			} catch (Exception e) {
				unpacker.HandleException(e, "ServerIP", reader.BaseStream);
			}
			try {
				// Two bytes, read in the reader's byte order to match writer.Write(ushort) in
				// Pack.
				this.ServerPort = reader.ReadUInt16();
			} catch (Exception e) {
				unpacker.HandleException(e, "ServerPort", reader.BaseStream);
			}
			return unpacker.Result;
		}

		public override object Clone() {
			return this.CloneSpecific();
		}
	}
	/// <summary>
	/// Exposes ReturnCode by name, with the label Return Code.
	/// </summary>
	class SystemManagementResponseLeafAttributeGetFlashLinkInfo_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, SystemManagementResponseLeafAttributeGetFlashLinkInfo> {

		public SystemManagementResponseLeafAttributeGetFlashLinkInfo_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") {
		}

		public override AcmReturnCode GetValue(SystemManagementResponseLeafAttributeGetFlashLinkInfo parent) {
			return parent.ReturnCode;
		}
		public override void SetValue(SystemManagementResponseLeafAttributeGetFlashLinkInfo parent, AcmReturnCode value) {
			parent.ReturnCode = value;
		}
	}

	class SystemManagementResponseLeafAttributeGetFlashLinkInfo_SsidLengthFieldDescriptor : FieldDescriptor<byte, SystemManagementResponseLeafAttributeGetFlashLinkInfo> {

		public SystemManagementResponseLeafAttributeGetFlashLinkInfo_SsidLengthFieldDescriptor() : base("SsidLength", "SSID Length", "") {
		}

		public override byte GetValue(SystemManagementResponseLeafAttributeGetFlashLinkInfo parent) {
			return parent.SsidLength;
		}
		public override void SetValue(SystemManagementResponseLeafAttributeGetFlashLinkInfo parent, byte value) {
			parent.SsidLength = value;
		}
	}
	class _SystemManagementResponseLeafAttributeGetFlashLinkInfo_Descriptor : StructureDescriptor<SystemManagementResponseLeafAttributeGetFlashLinkInfo> {
		public _SystemManagementResponseLeafAttributeGetFlashLinkInfo_Descriptor() 
			: base( "SystemManagementResponseLeafAttributeGetFlashLinkInfo", "System Management Response Leaf Attribute Get Flash Link Info", "", null) {
		}
		public override IEnumerable<IFieldDescriptor> GetFields() {
			// Builds nine new descriptors on each call, listed in the order Pack writes the
			// fields.
			return new IFieldDescriptor[] { new SystemManagementResponseLeafAttributeGetFlashLinkInfo_ReturnCodeFieldDescriptor() ,new SystemManagementResponseLeafAttributeGetFlashLinkInfo_SsidLengthFieldDescriptor() ,new SystemManagementResponseLeafAttributeGetFlashLinkInfo_SsidFieldDescriptor() ,new SystemManagementResponseLeafAttributeGetFlashLinkInfo_PasswordLengthFieldDescriptor() ,new SystemManagementResponseLeafAttributeGetFlashLinkInfo_PasswordFieldDescriptor() ,new SystemManagementResponseLeafAttributeGetFlashLinkInfo_SecurityModeFieldDescriptor() ,new SystemManagementResponseLeafAttributeGetFlashLinkInfo_ServerTypeFieldDescriptor() ,new SystemManagementResponseLeafAttributeGetFlashLinkInfo_ServerIPFieldDescriptor() ,new SystemManagementResponseLeafAttributeGetFlashLinkInfo_ServerPortFieldDescriptor() };
		}
	}

    #region Descriptor Types

    /// <summary>
    /// Descriptor for the 32-byte Ssid array, giving the framework its bounds and display mode.
    /// </summary>
    internal class SystemManagementResponseLeafAttributeGetFlashLinkInfo_SsidFieldDescriptor : FieldDescriptor<IList<byte>, SystemManagementResponseLeafAttributeGetFlashLinkInfo>
    {
        public SystemManagementResponseLeafAttributeGetFlashLinkInfo_SsidFieldDescriptor()
            : base("Ssid", 
                "SSID", 
                "")
        {
        }

        /// <summary>
        /// Reports Hexadecimal as this field's display mode to the descriptor framework.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        { 
            get { return FieldDisplayMode.Hexadecimal; } 
        }

        public override IListFieldInfo GetListInfo()
        {
            // Bounds of 32 and 32 match the Ssid setter and the constructor's BoundedList; the two
            // trailing arguments are passed as null.
            return new ListFieldInfo<byte>(32, 32, null, null);
        }

        public override IList<byte> GetValue(SystemManagementResponseLeafAttributeGetFlashLinkInfo parent)
        {
            return parent.Ssid;
        }

        public override void SetValue(SystemManagementResponseLeafAttributeGetFlashLinkInfo parent, IList<byte> value)
        {
            parent.Ssid = value;
        }
    }

    internal class SystemManagementResponseLeafAttributeGetFlashLinkInfo_PasswordLengthFieldDescriptor : FieldDescriptor<byte, SystemManagementResponseLeafAttributeGetFlashLinkInfo>
    {
        public SystemManagementResponseLeafAttributeGetFlashLinkInfo_PasswordLengthFieldDescriptor()
            : base("PasswordLength", 
                "Password Length", 
                "")
        {
        }

        public override byte GetValue(SystemManagementResponseLeafAttributeGetFlashLinkInfo parent)
        {
            return parent.PasswordLength;
        }

        public override void SetValue(SystemManagementResponseLeafAttributeGetFlashLinkInfo parent, byte value)
        {
            parent.PasswordLength = value;
        }
    }

    /// <summary>
    /// Descriptor for the 64-byte Password array, built the same way as the Ssid descriptor.
    /// </summary>
    internal class SystemManagementResponseLeafAttributeGetFlashLinkInfo_PasswordFieldDescriptor : FieldDescriptor<IList<byte>, SystemManagementResponseLeafAttributeGetFlashLinkInfo>
    {
        public SystemManagementResponseLeafAttributeGetFlashLinkInfo_PasswordFieldDescriptor()
            : base("Password", 
                "Password", 
                "")
        {
        }

        public override FieldDisplayMode DisplayMode
        { 
            get { return FieldDisplayMode.Hexadecimal; } 
        }

        public override IListFieldInfo GetListInfo()
        {
            // Bounds of 64 and 64 match the Password setter and the constructor's BoundedList.
            return new ListFieldInfo<byte>(64, 64, null, null);
        }

        public override IList<byte> GetValue(SystemManagementResponseLeafAttributeGetFlashLinkInfo parent)
        {
            return parent.Password;
        }

        public override void SetValue(SystemManagementResponseLeafAttributeGetFlashLinkInfo parent, IList<byte> value)
        {
            parent.Password = value;
        }
    }

    internal class SystemManagementResponseLeafAttributeGetFlashLinkInfo_SecurityModeFieldDescriptor : FieldDescriptor<WifiSecurityCode, SystemManagementResponseLeafAttributeGetFlashLinkInfo>
    {
        public SystemManagementResponseLeafAttributeGetFlashLinkInfo_SecurityModeFieldDescriptor()
            : base("SecurityMode", 
                "Security Mode", 
                "")
        {
        }

        public override WifiSecurityCode GetValue(SystemManagementResponseLeafAttributeGetFlashLinkInfo parent)
        {
            return parent.SecurityMode;
        }

        public override void SetValue(SystemManagementResponseLeafAttributeGetFlashLinkInfo parent, WifiSecurityCode value)
        {
            parent.SecurityMode = value;
        }
    }

    internal class SystemManagementResponseLeafAttributeGetFlashLinkInfo_ServerTypeFieldDescriptor : FieldDescriptor<NetworkSocketType, SystemManagementResponseLeafAttributeGetFlashLinkInfo>
    {
        public SystemManagementResponseLeafAttributeGetFlashLinkInfo_ServerTypeFieldDescriptor()
            : base("ServerType", 
                "Server Type", 
                "")
        {
        }

        public override NetworkSocketType GetValue(SystemManagementResponseLeafAttributeGetFlashLinkInfo parent)
        {
            return parent.ServerType;
        }

        public override void SetValue(SystemManagementResponseLeafAttributeGetFlashLinkInfo parent, NetworkSocketType value)
        {
            parent.ServerType = value;
        }
    }

    /// <summary>
    /// SetValue goes through the ServerIP setter, so a null value throws ArgumentNullException.
    /// </summary>
    internal class SystemManagementResponseLeafAttributeGetFlashLinkInfo_ServerIPFieldDescriptor : FieldDescriptor<IpAddress, SystemManagementResponseLeafAttributeGetFlashLinkInfo>
    {
        public SystemManagementResponseLeafAttributeGetFlashLinkInfo_ServerIPFieldDescriptor()
            : base("ServerIP", 
                "Server IP", 
                "")
        {
        }

        public override IpAddress GetValue(SystemManagementResponseLeafAttributeGetFlashLinkInfo parent)
        {
            return parent.ServerIP;
        }

        public override void SetValue(SystemManagementResponseLeafAttributeGetFlashLinkInfo parent, IpAddress value)
        {
            parent.ServerIP = value;
        }
    }

    /// <summary>
    /// Typed as UInt16, the same type as the ushort ServerPort property.
    /// </summary>
    internal class SystemManagementResponseLeafAttributeGetFlashLinkInfo_ServerPortFieldDescriptor : FieldDescriptor<UInt16, SystemManagementResponseLeafAttributeGetFlashLinkInfo>
    {
        public SystemManagementResponseLeafAttributeGetFlashLinkInfo_ServerPortFieldDescriptor()
            : base("ServerPort", 
                "Server Port", 
                "")
        {
        }

        public override UInt16 GetValue(SystemManagementResponseLeafAttributeGetFlashLinkInfo parent)
        {
            return parent.ServerPort;
        }

        public override void SetValue(SystemManagementResponseLeafAttributeGetFlashLinkInfo parent, UInt16 value)
        {
            parent.ServerPort = value;
        }
    }

    #endregion
}
