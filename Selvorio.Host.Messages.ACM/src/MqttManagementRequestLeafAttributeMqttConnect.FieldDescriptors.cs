/*
 * Field descriptors for the MQTT connect request attribute, one class per field, each pairing an
 * internal name and a display label with a getter and setter that go straight to the matching
 * property on the parent. Byte buffers report hex display and size information through
 * GetListInfo, while counts, the port, QOS and flags are plain values. No descriptor holds state
 * of its own, so one instance can be used against any parent object. The last will payload is the
 * one buffer without fixed sizes: its list info points at a read-only descriptor for its length.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    using System.Collections.Generic;
    using Utilities;
    
    
    /// <summary>
    /// Describes the host address buffer; the descriptor stores nothing and reads or writes
    /// HostAddress on whichever parent is passed to each call.
    /// </summary>
    internal class MqttManagementRequestLeafAttributeMqttConnect_HostAddressFieldDescriptor : FieldDescriptor<IList<byte>, MqttManagementRequestLeafAttributeMqttConnect> {
        
        public MqttManagementRequestLeafAttributeMqttConnect_HostAddressFieldDescriptor() : 
                base("HostAddress", "Host Address", "") {
        }
        
        public override FieldDisplayMode DisplayMode {
            // Hex display suits raw byte buffers that may hold non-printable values, so bytes are
            // shown as numbers rather than text.
            get {
                return FieldDisplayMode.Hex;
            }
        }
        
        /// <summary>
        /// Passes 64 for both size arguments, the same pairing the publish attribute uses (128 and
        /// 128) for a topic buffer whose setter demands exactly 128 entries.
        /// </summary>
        public override IListFieldInfo GetListInfo() {
            return new ListFieldInfo<byte>(64, 64);
        }
        
        public override IList<byte> GetValue(MqttManagementRequestLeafAttributeMqttConnect parent) {
            return parent.HostAddress;
        }
        
        /// <summary>
        /// Assignment goes through the parent's HostAddress setter, so any null or count checks
        /// that setter makes also apply to values set here.
        /// </summary>
        public override void SetValue(MqttManagementRequestLeafAttributeMqttConnect parent, IList<byte> value) {
            parent.HostAddress = value;
        }
    }
    
    /// <summary>
    /// The port is a 16-bit unsigned value, so it covers 0 to 65535 and cannot hold a negative
    /// number.
    /// </summary>
    internal class MqttManagementRequestLeafAttributeMqttConnect_RemotePortFieldDescriptor : FieldDescriptor<ushort, MqttManagementRequestLeafAttributeMqttConnect> {
        
        public MqttManagementRequestLeafAttributeMqttConnect_RemotePortFieldDescriptor() : 
                base("RemotePort", "Remote Port", "") {
        }
        
        public override ushort GetValue(MqttManagementRequestLeafAttributeMqttConnect parent) {
            return parent.RemotePort;
        }
        
        public override void SetValue(MqttManagementRequestLeafAttributeMqttConnect parent, ushort value) {
            parent.RemotePort = value;
        }
    }
    
    /// <summary>
    /// The client ID length is its own byte field, read and written independently of the ClientId
    /// buffer, so setting one here leaves the other unchanged.
    /// </summary>
    internal class MqttManagementRequestLeafAttributeMqttConnect_ClientIdLengthFieldDescriptor : FieldDescriptor<byte, MqttManagementRequestLeafAttributeMqttConnect> {
        
        public MqttManagementRequestLeafAttributeMqttConnect_ClientIdLengthFieldDescriptor() : 
                base("ClientIdLength", "Client ID Length", "") {
        }
        
        public override byte GetValue(MqttManagementRequestLeafAttributeMqttConnect parent) {
            return parent.ClientIdLength;
        }
        
        public override void SetValue(MqttManagementRequestLeafAttributeMqttConnect parent, byte value) {
            parent.ClientIdLength = value;
        }
    }
    
    /// <summary>
    /// Client ID buffer, shown in hex with 64 for both size arguments, like the host address.
    /// </summary>
    internal class MqttManagementRequestLeafAttributeMqttConnect_ClientIdFieldDescriptor : FieldDescriptor<IList<byte>, MqttManagementRequestLeafAttributeMqttConnect> {
        
        public MqttManagementRequestLeafAttributeMqttConnect_ClientIdFieldDescriptor() : 
                base("ClientId", "Client ID", "") {
        }
        
        public override FieldDisplayMode DisplayMode {
            get {
                return FieldDisplayMode.Hex;
            }
        }
        
        public override IListFieldInfo GetListInfo() {
            // Same 64 and 64 pairing as the host address buffer, so both buffers are described
            // with the same size.
            return new ListFieldInfo<byte>(64, 64);
        }
        
        public override IList<byte> GetValue(MqttManagementRequestLeafAttributeMqttConnect parent) {
            return parent.ClientId;
        }
        
        public override void SetValue(MqttManagementRequestLeafAttributeMqttConnect parent, IList<byte> value) {
            parent.ClientId = value;
        }
    }
    
    /// <summary>
    /// User name length is a separate byte that this descriptor passes through with no check
    /// against the user name buffer.
    /// </summary>
    internal class MqttManagementRequestLeafAttributeMqttConnect_UserNameLengthFieldDescriptor : FieldDescriptor<byte, MqttManagementRequestLeafAttributeMqttConnect> {
        
        public MqttManagementRequestLeafAttributeMqttConnect_UserNameLengthFieldDescriptor() : 
                base("UserNameLength", "User name length", "") {
        }
        
        public override byte GetValue(MqttManagementRequestLeafAttributeMqttConnect parent) {
            return parent.UserNameLength;
        }
        
        public override void SetValue(MqttManagementRequestLeafAttributeMqttConnect parent, byte value) {
            parent.UserNameLength = value;
        }
    }
    
    /// <summary>
    /// User name buffer, described with 32 for both size arguments, half the size of the client ID
    /// and host address buffers.
    /// </summary>
    internal class MqttManagementRequestLeafAttributeMqttConnect_UserNameFieldDescriptor : FieldDescriptor<IList<byte>, MqttManagementRequestLeafAttributeMqttConnect> {
        
        public MqttManagementRequestLeafAttributeMqttConnect_UserNameFieldDescriptor() : 
                base("UserName", "User name", "") {
        }
        
        public override FieldDisplayMode DisplayMode {
            get {
                return FieldDisplayMode.Hex;
            }
        }
        
        public override IListFieldInfo GetListInfo() {
            return new ListFieldInfo<byte>(32, 32);
        }
        
        public override IList<byte> GetValue(MqttManagementRequestLeafAttributeMqttConnect parent) {
            return parent.UserName;
        }
        
        public override void SetValue(MqttManagementRequestLeafAttributeMqttConnect parent, IList<byte> value) {
            parent.UserName = value;
        }
    }
    
    /// <summary>
    /// Password length is a separate byte, handled like the other length fields, with no link to
    /// the password buffer here.
    /// </summary>
    internal class MqttManagementRequestLeafAttributeMqttConnect_PasswordLengthFieldDescriptor : FieldDescriptor<byte, MqttManagementRequestLeafAttributeMqttConnect> {
        
        public MqttManagementRequestLeafAttributeMqttConnect_PasswordLengthFieldDescriptor() : 
                base("PasswordLength", "Password length", "") {
        }
        
        public override byte GetValue(MqttManagementRequestLeafAttributeMqttConnect parent) {
            return parent.PasswordLength;
        }
        
        public override void SetValue(MqttManagementRequestLeafAttributeMqttConnect parent, byte value) {
            parent.PasswordLength = value;
        }
    }
    
    /// <summary>
    /// Password bytes are shown in hex and described with 32 for both size arguments, like the user
    /// name.
    /// </summary>
    internal class MqttManagementRequestLeafAttributeMqttConnect_PasswordFieldDescriptor : FieldDescriptor<IList<byte>, MqttManagementRequestLeafAttributeMqttConnect> {
        
        public MqttManagementRequestLeafAttributeMqttConnect_PasswordFieldDescriptor() : 
                base("Password", "Password", "") {
        }
        
        public override FieldDisplayMode DisplayMode {
            get {
                return FieldDisplayMode.Hex;
            }
        }
        
        public override IListFieldInfo GetListInfo() {
            return new ListFieldInfo<byte>(32, 32);
        }
        
        public override IList<byte> GetValue(MqttManagementRequestLeafAttributeMqttConnect parent) {
            return parent.Password;
        }
        
        public override void SetValue(MqttManagementRequestLeafAttributeMqttConnect parent, IList<byte> value) {
            parent.Password = value;
        }
    }
    
    /// <summary>
    /// The flag is carried as an AcmSoftApHidden value, the same enum type the TLS and last will
    /// flags use, so all three take the same set of values.
    /// </summary>
    internal class MqttManagementRequestLeafAttributeMqttConnect_CleanSessionFlagFieldDescriptor : FieldDescriptor<AcmSoftApHidden, MqttManagementRequestLeafAttributeMqttConnect> {
        
        public MqttManagementRequestLeafAttributeMqttConnect_CleanSessionFlagFieldDescriptor() : 
                base("CleanSessionFlag", "Clean session flag", "") {
        }
        
        public override AcmSoftApHidden GetValue(MqttManagementRequestLeafAttributeMqttConnect parent) {
            return parent.CleanSessionFlag;
        }
        
        public override void SetValue(MqttManagementRequestLeafAttributeMqttConnect parent, AcmSoftApHidden value) {
            parent.CleanSessionFlag = value;
        }
    }
    
    /// <summary>
    /// Uses the same AcmSoftApHidden type as the clean session flag; the getter and setter pass the
    /// value through unchanged.
    /// </summary>
    internal class MqttManagementRequestLeafAttributeMqttConnect_EnableTLSSSLFlagFieldDescriptor : FieldDescriptor<AcmSoftApHidden, MqttManagementRequestLeafAttributeMqttConnect> {
        
        public MqttManagementRequestLeafAttributeMqttConnect_EnableTLSSSLFlagFieldDescriptor() : 
                base("EnableTLSSSLFlag", "Enable TLS/SSL flag", "") {
        }
        
        public override AcmSoftApHidden GetValue(MqttManagementRequestLeafAttributeMqttConnect parent) {
            return parent.EnableTLSSSLFlag;
        }
        
        public override void SetValue(MqttManagementRequestLeafAttributeMqttConnect parent, AcmSoftApHidden value) {
            parent.EnableTLSSSLFlag = value;
        }
    }
    
    /// <summary>
    /// Keep alive is a 16-bit unsigned value, so it ranges from 0 to 65535.
    /// </summary>
    internal class MqttManagementRequestLeafAttributeMqttConnect_KeepAliveSecondFieldDescriptor : FieldDescriptor<ushort, MqttManagementRequestLeafAttributeMqttConnect> {
        
        public MqttManagementRequestLeafAttributeMqttConnect_KeepAliveSecondFieldDescriptor() : 
                base("KeepAliveSecond", "Keep alive second", "") {
        }
        
        public override ushort GetValue(MqttManagementRequestLeafAttributeMqttConnect parent) {
            return parent.KeepAliveSecond;
        }
        
        public override void SetValue(MqttManagementRequestLeafAttributeMqttConnect parent, ushort value) {
            parent.KeepAliveSecond = value;
        }
    }
    
    /// <summary>
    /// A third flag of type AcmSoftApHidden, read and written directly on the parent like the other
    /// two.
    /// </summary>
    internal class MqttManagementRequestLeafAttributeMqttConnect_EnableLastWillorTestamentFlagFieldDescriptor : FieldDescriptor<AcmSoftApHidden, MqttManagementRequestLeafAttributeMqttConnect> {
        
        public MqttManagementRequestLeafAttributeMqttConnect_EnableLastWillorTestamentFlagFieldDescriptor() : 
                base("EnableLastWillorTestamentFlag", "Enable last will or testament flag", "") {
        }
        
        public override AcmSoftApHidden GetValue(MqttManagementRequestLeafAttributeMqttConnect parent) {
            return parent.EnableLastWillorTestamentFlag;
        }
        
        public override void SetValue(MqttManagementRequestLeafAttributeMqttConnect parent, AcmSoftApHidden value) {
            parent.EnableLastWillorTestamentFlag = value;
        }
    }
    
    /// <summary>
    /// QOS is a plain byte, and SetValue applies no range check of its own, so any value from 0 to
    /// 255 reaches the parent's setter.
    /// </summary>
    internal class MqttManagementRequestLeafAttributeMqttConnect_LastWillQOSFieldDescriptor : FieldDescriptor<byte, MqttManagementRequestLeafAttributeMqttConnect> {
        
        public MqttManagementRequestLeafAttributeMqttConnect_LastWillQOSFieldDescriptor() : 
                base("LastWillQOS", "Last will QOS", "") {
        }
        
        public override byte GetValue(MqttManagementRequestLeafAttributeMqttConnect parent) {
            return parent.LastWillQOS;
        }
        
        public override void SetValue(MqttManagementRequestLeafAttributeMqttConnect parent, byte value) {
            parent.LastWillQOS = value;
        }
    }
    
    /// <summary>
    /// Uses the LastWillRetainFlag enum, the same type the publish attribute uses for its
    /// RetainFlag.
    /// </summary>
    internal class MqttManagementRequestLeafAttributeMqttConnect_LastWillRetainFlagFieldDescriptor : FieldDescriptor<LastWillRetainFlag, MqttManagementRequestLeafAttributeMqttConnect> {
        
        public MqttManagementRequestLeafAttributeMqttConnect_LastWillRetainFlagFieldDescriptor() : 
                base("LastWillRetainFlag", "Last will retain flag", "") {
        }
        
        public override LastWillRetainFlag GetValue(MqttManagementRequestLeafAttributeMqttConnect parent) {
            return parent.LastWillRetainFlag;
        }
        
        public override void SetValue(MqttManagementRequestLeafAttributeMqttConnect parent, LastWillRetainFlag value) {
            parent.LastWillRetainFlag = value;
        }
    }
    
    /// <summary>
    /// The topic length is a separate byte, kept apart from the 128-byte topic buffer described
    /// next.
    /// </summary>
    internal class MqttManagementRequestLeafAttributeMqttConnect_LastWillMessageTopicLengthFieldDescriptor : FieldDescriptor<byte, MqttManagementRequestLeafAttributeMqttConnect> {
        
        public MqttManagementRequestLeafAttributeMqttConnect_LastWillMessageTopicLengthFieldDescriptor() : 
                base("LastWillMessageTopicLength", "Last will message topic length", "") {
        }
        
        public override byte GetValue(MqttManagementRequestLeafAttributeMqttConnect parent) {
            return parent.LastWillMessageTopicLength;
        }
        
        public override void SetValue(MqttManagementRequestLeafAttributeMqttConnect parent, byte value) {
            parent.LastWillMessageTopicLength = value;
        }
    }
    
    /// <summary>
    /// Last will topic buffer, shown in hex and described with 128 for both size arguments, the
    /// same size as the publish topic buffer.
    /// </summary>
    internal class MqttManagementRequestLeafAttributeMqttConnect_LastWillMessageTopicFieldDescriptor : FieldDescriptor<IList<byte>, MqttManagementRequestLeafAttributeMqttConnect> {
        
        public MqttManagementRequestLeafAttributeMqttConnect_LastWillMessageTopicFieldDescriptor() : 
                base("LastWillMessageTopic", "Last will message topic", "") {
        }
        
        public override FieldDisplayMode DisplayMode {
            get {
                return FieldDisplayMode.Hex;
            }
        }
        
        public override IListFieldInfo GetListInfo() {
            return new ListFieldInfo<byte>(128, 128);
        }
        
        public override IList<byte> GetValue(MqttManagementRequestLeafAttributeMqttConnect parent) {
            return parent.LastWillMessageTopic;
        }
        
        public override void SetValue(MqttManagementRequestLeafAttributeMqttConnect parent, IList<byte> value) {
            parent.LastWillMessageTopic = value;
        }
    }
    
    /// <summary>
    /// The payload length is exposed for reading only; the payload descriptor below refers to a new
    /// instance of this class to describe its own size.
    /// </summary>
    internal class MqttManagementRequestLeafAttributeMqttConnect_LastWillMessagePayloadLengthFieldDescriptor : FieldDescriptor<ushort, MqttManagementRequestLeafAttributeMqttConnect> {
        
        public MqttManagementRequestLeafAttributeMqttConnect_LastWillMessagePayloadLengthFieldDescriptor() : 
                base("LastWillMessagePayloadLength", "Last will message payload length(N)", "") {
        }
        
        /// <summary>
        /// Returning false marks the field as not settable, and the class overrides no SetValue, so
        /// the length can only be read from the parent.
        /// </summary>
        public override bool CanSetValue {
            get {
                return false;
            }
        }
        
        public override ushort GetValue(MqttManagementRequestLeafAttributeMqttConnect parent) {
            return parent.LastWillMessagePayloadLength;
        }
    }
    
    /// <summary>
    /// The last will payload is the only buffer here without fixed sizes, and it is not marked for
    /// hex display, unlike the other byte buffers.
    /// </summary>
    internal class MqttManagementRequestLeafAttributeMqttConnect_LastWillMessagePayloadFieldDescriptor : FieldDescriptor<IList<byte>, MqttManagementRequestLeafAttributeMqttConnect> {
        
        public MqttManagementRequestLeafAttributeMqttConnect_LastWillMessagePayloadFieldDescriptor() : 
                base("LastWillMessagePayload", "Last will message payload", "") {
        }
        
        /// <summary>
        /// Instead of fixed sizes it passes null for both bounds and a new length descriptor, which
        /// ties the list's size to the LastWillMessagePayloadLength field.
        /// </summary>
        public override IListFieldInfo GetListInfo() {
            return new ListFieldInfo<byte>(null, null, new MqttManagementRequestLeafAttributeMqttConnect_LastWillMessagePayloadLengthFieldDescriptor());
        }
        
        public override IList<byte> GetValue(MqttManagementRequestLeafAttributeMqttConnect parent) {
            return parent.LastWillMessagePayload;
        }
        
        /// <summary>
        /// The whole list is handed to the parent's LastWillMessagePayload setter; this descriptor
        /// does not update the length field itself.
        /// </summary>
        public override void SetValue(MqttManagementRequestLeafAttributeMqttConnect parent, IList<byte> value) {
            parent.LastWillMessagePayload = value;
        }
    }
}
