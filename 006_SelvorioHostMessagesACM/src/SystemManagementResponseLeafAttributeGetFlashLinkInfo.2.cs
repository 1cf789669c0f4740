using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Utilities;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Response to the GetFlashLinkInfo leaf. After the base fields, Pack writes Ssid (32 bytes),
    /// PasswordLength, Password (64 bytes), SecurityMode and ServerType as one byte each, ServerIP,
    /// then ServerPort. UnpackClassifiedFields reads them back in that same order, so a change to
    /// the layout has to be made in both methods.
    /// </summary>
    [EqualityCheckEligible]
    [ValueEqualityCheckEligible]
    [Valued]
    [CloneEligible]
    public class SystemManagementResponseLeafAttributeGetFlashLinkInfo : SystemManagementResponseLeafAttribute, IEquatable<SystemManagementResponseLeafAttributeGetFlashLinkInfo>, IHasByteLength
    {
        #region Fields

        
        private IList<byte> ssid;
        
        
        /// <summary>
        /// PasswordLength is kept apart from Password and is never checked against it. Password is
        /// always packed as its whole list, whatever this byte says.
        /// </summary>
        private byte passwordLength;
        
        
        private IList<byte> password;
        
        
        private WifiSecurityCode securityMode;

        
        private NetworkSocketType serverType;
        
        
        private IpAddress serverIP;

        
        private ushort serverPort;

        #endregion

        #region Construction

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SystemManagementResponseLeafAttributeGetFlashLinkInfo()
            : base()
        {
            
            // Fixed-size list. The Ssid setter and the Ssid field descriptor both demand exactly
            // 32 entries.
            ssid = new MetaStructure.Framework.BoundedList<byte>(typeof(byte), 32, 32);

            

            passwordLength = 0;

            
            // Fixed-size list. The Password setter and the Password field descriptor both demand
            // exactly 64 entries.
            password = new MetaStructure.Framework.BoundedList<byte>(typeof(byte), 64, 64);

            
            securityMode = WifiSecurityCode.Open;

            
            serverType = NetworkSocketType.UDP;
            
            
            serverIP = null;

            
            serverPort = 0;
            
            
            // Assigns through base.Leaf, because this class's own Leaf setter stores nothing and
            // only accepts GetFlashLinkInfo.
            base.Leaf = SystemManagementLeaf.GetFlashLinkInfo;
        }

        /// <summary>
        /// The list arguments go to ListOps.SetEntries with the bounded lists made by the default
        /// constructor, not through the setters that require exact counts. ServerIP is stored by
        /// reference, not copied.
        /// </summary>
        public SystemManagementResponseLeafAttributeGetFlashLinkInfo(IEnumerable<byte> ssid, byte passwordLength, IEnumerable<byte> password, WifiSecurityCode securityMode, NetworkSocketType serverType, IpAddress serverIP, ushort serverPort)
            : this()
        {
            // The argument may be any enumerable. The Ssid property must still end up holding 32
            // entries for Pack to write its fixed block.
            ListOps.SetEntries(Ssid, ssid);
            PasswordLength = passwordLength;
            ListOps.SetEntries(Password, password);
            SecurityMode = securityMode;
            ServerType = serverType;
            ServerIP = serverIP;
            ServerPort = serverPort;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets and sets the backing field for property 'Ssid'.
        /// </summary>
        public IList<byte> Ssid
        {
            get
            {
                return ssid;
            }
            set
            {
                // Assigning the list already held does nothing and raises no PropertyChanged. This
                // check runs before the null and count checks.
                if(object.ReferenceEquals(value, Ssid))
                {
                    return;
                }

                if(value == null)
                {
                    throw new ArgumentNullException();
                }

                // Only exactly 32 entries are accepted, which keeps the Ssid block in Pack at a
                // fixed 32 bytes.
                if(value.Count != 32)
                {
                    throw new ArgumentException("List count must be fixed size of 32");
                }

                ssid = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Ssid"));
            }
        }
        
        /// <summary>
        /// Gets and sets the backing field for property 'PasswordLength'.
        /// </summary>
        public byte PasswordLength
        {
            get
            {
                return passwordLength;
            }
            set
            {
                // An unchanged value returns early, so PropertyChanged is raised only on a real
                // change. The other setters follow the same rule.
                if(value == PasswordLength)
                {
                    return;
                }

                passwordLength = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("PasswordLength"));
            }
        }
        
        /// <summary>
        /// Gets and sets the backing field for property 'Password'.
        /// </summary>
        public IList<byte> Password
        {
            get
            {
                return password;
            }
            set
            {
                if(object.ReferenceEquals(value, Password))
                {
                    return;
                }

                if(value == null)
                {
                    throw new ArgumentNullException();
                }

                // Only exactly 64 entries are accepted, which keeps the Password block in Pack at
                // a fixed 64 bytes.
                if(value.Count != 64)
                {
                    throw new ArgumentException("List count must be fixed size of 64");
                }

                password = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Password"));
            }
        }
        
        /// <summary>
        /// Gets and sets the backing field for property 'SecurityMode'.
        /// </summary>
        public WifiSecurityCode SecurityMode
        {
            get
            {
                return securityMode;
            }
            set
            {
                if(value == SecurityMode)
                {
                    return;
                }

                securityMode = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("SecurityMode"));
            }
        }

        /// <summary>
        /// Gets and sets the backing field for property 'ServerType'.
        /// </summary>
        public NetworkSocketType ServerType
        {
            get
            {
                return serverType;
            }
            set
            {
                if(value == ServerType)
                {
                    return;
                }

                serverType = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ServerType"));
            }
        }
        
        /// <summary>
        /// Gets and sets the backing field for property 'ServerIP'.
        /// </summary>
        public IpAddress ServerIP
        {
            get
            {
                return serverIP;
            }
            set
            {
                if(value == ServerIP)
                {
                    return;
                }

                if(value == null)
                {
                    throw new ArgumentNullException();
                }

                serverIP = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ServerIP"));
            }
        }
        
        /// <summary>
        /// Gets and sets the backing field for property 'ServerPort'.
        /// </summary>
        public ushort ServerPort
        {
            get
            {
                return serverPort;
            }
            set
            {
                if(value == ServerPort)
                {
                    return;
                }

                serverPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ServerPort"));
            }
        }
        
        /// <summary>
        /// Gets and sets the backing field for property 'Leaf'.
        /// </summary>
        public override SystemManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // The setter stores nothing. Setting GetFlashLinkInfo is accepted and ignored, and
                // any other leaf throws, so the classifier always matches this type.
                if (value != SystemManagementLeaf.GetFlashLinkInfo)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetFlashLinkInfo");
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns true if the two specified objects are equal.
        /// </summary>
        public virtual bool Equals(SystemManagementResponseLeafAttributeGetFlashLinkInfo other)
        {
            if (other == null)
            {
                return false;
            }
            // Lists compare by content with SequenceEqual, not by reference. The static
            // object.Equals copes with a null ServerIP on either side.
            return (base.Equals(other) &&
                Ssid.SequenceEqual(other.Ssid) && 
                PasswordLength.Equals(other.PasswordLength) && 
                Password.SequenceEqual(other.Password) && 
                SecurityMode.Equals(other.SecurityMode) && 
                ServerType.Equals(other.ServerType) && 
                object.Equals(ServerIP, other.ServerIP) && 
                ServerPort.Equals(other.ServerPort));
        }

        public override bool Equals(SystemManagementResponseLeafAttribute other)
        {
            // IsAssignableFrom also lets subclasses through. The comparison then goes to the
            // virtual typed Equals, which a subclass may override.
            if(other != null && typeof(SystemManagementResponseLeafAttributeGetFlashLinkInfo).IsAssignableFrom(other.GetType()))
            {
                return Equals((SystemManagementResponseLeafAttributeGetFlashLinkInfo)other);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Base fields go first, then each field in the order UnpackClassifiedFields reads them.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            for (var i1 = 0; i1 < Ssid.Count; i1++)
            {
                writer.Write(Ssid[i1]);
            }
            writer.Write(PasswordLength);
            for (var i1 = 0; i1 < Password.Count; i1++)
            {
                writer.Write(Password[i1]);
            }
            // Both enums are narrowed to a single byte, and UnpackClassifiedFields casts each back
            // from one byte.
            writer.Write((byte)SecurityMode);
            writer.Write((byte)ServerType);
            ServerIP.Pack(writer);
            // ServerPort is written as two bytes and read back with ReadUInt16.
            writer.Write(ServerPort);
        }

        /// <summary>
        /// Starts from a default instance and copies each field through the setters, so the 32- and
        /// 64-entry checks apply to the cloned lists. Lists and ServerIP are assigned from Clone
        /// results rather than shared.
        /// </summary>
        public SystemManagementResponseLeafAttributeGetFlashLinkInfo CloneSpecific()
        {
            var cloned = new SystemManagementResponseLeafAttributeGetFlashLinkInfo();
            cloned.Ssid = ListOps.Clone(Ssid);
            cloned.PasswordLength = PasswordLength;
            cloned.Password = ListOps.Clone(Password);
            cloned.SecurityMode = SecurityMode;
            cloned.ServerType = ServerType;
            cloned.ServerIP = ServerIP.Clone();
            cloned.ServerPort = ServerPort;
            return cloned;
        }

        protected override Int32 GetSpecificByteLength()
        {
            return (44 * 1);
        }

        /// <summary>
        /// Explicit interface member that forwards to GetByteLength from the base class.
        /// </summary>
        Int32 IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        /// <summary>
        /// Writes the description of this object on new line at the specified indent level.
        /// </summary>
        /// <param name="builder"></param>
        /// <param name="indent"></param>
        public override void WriteDescription(System.Text.StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            // Prints every field in Normal mode, whereas the field descriptors ask for Hexadecimal
            // on Ssid and Password.
            PrintableBase.PrintField("Ssid", Ssid, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("Password Length", PasswordLength, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("Password", Password, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("Security Mode", SecurityMode, builder,indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("Server Type", ServerType, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("Server IP", ServerIP, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("Server Port", ServerPort, builder, indent, FieldDisplayMode.Normal);
        }

        /// <summary>
        /// Each field has its own try block, so a read failure is passed to HandleException under
        /// that field's name. The remaining blocks still run unless HandleException throws.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader)
        {
            var unpacker = new MetaStructure.Framework.PackableBase.Unpacker();
            try
            {
                {
                    // The list held now is filled in place, and the number of bytes read is its
                    // current count. Lists that pass the setter always hold 32.
                    var count = Ssid.Count;
                    for (var i1 = 0; i1 < count; i1++)
                    {
                        Ssid[i1] = reader.ReadByte();
                    }
                }
            }
            catch (Exception exception)
            {
                unpacker.HandleException(exception, "Ssid", reader.BaseStream);
            }
            try
            {
                // Taken as read, with no comparison against the contents of Password.
                PasswordLength = reader.ReadByte();
            }
            catch (Exception exception)
            {
                unpacker.HandleException(exception, "PasswordLength", reader.BaseStream);
            }
            try
            {
                // The list is filled in place. Lists that pass the setter always hold 64, so 64
                // bytes are read here.
                var count = Password.Count;
                for (var i1 = 0; i1 < count; i1++)
                {
                    Password[i1] = reader.ReadByte();
                }
            }
            catch (Exception exception)
            {
                unpacker.HandleException(exception, "Password", reader.BaseStream);
            }
            try
            {
                // Any byte is accepted and cast. A value with no named member stays in the enum as
                // a plain number.
                SecurityMode = (WifiSecurityCode)reader.ReadByte();
            }
            catch (Exception exception)
            {
                unpacker.HandleException(exception, "SecurityMode", reader.BaseStream);
            }
            try
            {
                ServerType = (NetworkSocketType)reader.ReadByte();
            }
            catch (Exception exception)
            {
                unpacker.HandleException(exception, "ServerType", reader.BaseStream);
            }
            try
            {
                // ServerIP unpacks itself in place and is not replaced, so the ServerIP setter and
                // its PropertyChanged are not involved.
                ServerIP.Unpack(reader);
            }
            catch (Exception exception)
            {
                unpacker.HandleException(exception, "ServerIP", reader.BaseStream);
            }
            try
            {
                ServerPort = reader.ReadUInt16();
            }
            catch (Exception exception)
            {
                unpacker.HandleException(exception, "ServerPort", reader.BaseStream);
            }
            return unpacker.Result;
        }

        public override Object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }

    #region Descriptor Types

    /// <summary>
    /// Field descriptors give each property a name and display label. SetValue goes through the
    /// property setter, so the same null and count checks apply.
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
        /// Ssid is shown as hexadecimal bytes when displayed through this descriptor.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        { 
            get { return FieldDisplayMode.Hexadecimal; } 
        }

        public override IListFieldInfo GetListInfo()
        {
            // 32 for both bounds, matching the fixed count in the Ssid setter.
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
            // 64 for both bounds, matching the fixed count in the Password setter.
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
