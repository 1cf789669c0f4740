/*
 * Holds the MQTT connect leaf of an MQTT management request as a fixed-layout binary record, and
 * moves it to and from a byte stream. Pack, GetSpecificByteLength, UnpackClassifiedFields and the
 * descriptor's GetFields all walk the same field sequence in the same order, so a field added to
 * or moved in one of them must be changed in all four. Each text-like value is a length byte
 * followed by a fixed-size byte buffer whose size is checked by its setter. Only the last-will
 * payload varies in size and carries its own two-byte count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Base-class work (Leaf, PropertyChanged, the classifier packing) runs before this type's own
	/// fields in Pack, Equals and WriteDescription.
	/// </summary>
	public class MqttManagementRequestLeafAttributeMqttConnect : MqttManagementRequestLeafAttribute, IEquatable<MqttManagementRequestLeafAttributeMqttConnect>, IHasByteLength
	{
        #region Fields

		/// <summary>
		/// Kept apart from hostAddress; nothing here derives one from the other, so callers set
		/// both.
		/// </summary>
		private		byte	hostLength;

		/// <summary>
		/// Fixed 64-byte buffer; the property setter rejects any replacement list whose Count is
		/// not 64.
		/// </summary>
		private		System.Collections.Generic.IList<byte>   hostAddress;
		
		private		ushort	remotePort;

		private		byte	clientIdLength;

		private		System.Collections.Generic.IList<byte>   clientId;
		
		private		byte	userNameLength;

		private		System.Collections.Generic.IList<byte>   userName;
		
		private		byte	passwordLength;

		private		System.Collections.Generic.IList<byte>   password;
		
		/// <summary>
		/// Stored and packed as a single byte, and compared by value in Equals.
		/// </summary>
		private		AcmSoftApHidden	cleanSessionFlag;

		private		AcmSoftApHidden	enableTLSSSLFlag;

		private		ushort	keepAliveSecond;

		private		AcmSoftApHidden	enableLastWillorTestamentFlag;

		private		byte	lastWillQOS;

		private		LastWillRetainFlag	lastWillRetainFlag;

		private		byte	lastWillMessageTopicLength;

		private		System.Collections.Generic.IList<byte>   lastWillMessageTopic;
		
		

		/// <summary>
		/// The only variable-size field; its length on the wire is the list Count and is not stored
		/// separately.
		/// </summary>
		private		System.Collections.Generic.IList<byte>    lastWillMessagePayload;

        #endregion

		/// <summary>
		/// The default constructor builds every buffer, so the list properties are never null
		/// afterwards and the other constructors and CloneSpecific can write into them.
		/// </summary>
		public MqttManagementRequestLeafAttributeMqttConnect()
		{
			this.hostLength = 0;
			// Sizes given here must match the Count checks in the setters and the constants in
			// GetSpecificByteLength.
			this.hostAddress = new BoundedList<byte>(typeof(byte), 64, 64);
			this.remotePort = 0;
			this.clientIdLength = 0;
			this.clientId = new BoundedList<byte>(typeof(byte), 64, 64);
			this.userNameLength = 0;
			this.userName = new BoundedList<byte>(typeof(byte), 32, 32);
			this.passwordLength = 0;
			this.password = new BoundedList<byte>(typeof(byte), 32, 32);
			this.cleanSessionFlag = AcmSoftApHidden.Disable;
			this.enableTLSSSLFlag = AcmSoftApHidden.Disable;
			this.keepAliveSecond = 0;
			this.enableLastWillorTestamentFlag = AcmSoftApHidden.Disable;
			this.lastWillQOS = 0;
			this.lastWillRetainFlag = LastWillRetainFlag.LastMessageNotKeep;
			this.lastWillMessageTopicLength = 0;
			this.lastWillMessageTopic = new BoundedList<byte>(typeof(byte), 128, 128);

			// Built without bounds because the payload's size is read from the stream and changes
			// per message.
			this.lastWillMessagePayload = new BoundedList<byte>();
			// Assigned through base rather than this.Leaf, because the override's setter only
			// validates and never stores the value.
			base.Leaf = MqttManagementLeaf.MqttConnect;

		}

		/// <summary>
		/// Each scalar goes through its property, so a value equal to the default (for example a
		/// zero port) raises no PropertyChanged. The buffers built by this() are kept and filled in
		/// place rather than replaced.
		/// </summary>
		public MqttManagementRequestLeafAttributeMqttConnect(
			byte                                          hostLength,
			IEnumerable<byte>                             hostAddress,
			ushort                                        remotePort,
			byte                                          clientIdLength,
			IEnumerable<byte>                             clientId,
			byte                                          userNameLength,
			IEnumerable<byte>                             userName,
			byte                                          passwordLength,
			IEnumerable<byte>                             password,
			AcmSoftApHidden                               cleanSessionFlag,
			AcmSoftApHidden                               enableTLSSSLFlag,
			ushort                                        keepAliveSecond,
			AcmSoftApHidden                               enableLastWillorTestamentFlag,
			byte                                          lastWillQOS,
			LastWillRetainFlag                            lastWillRetainFlag,
			byte                                          lastWillMessageTopicLength,
			IEnumerable<byte>                             lastWillMessageTopic,
			IEnumerable<byte>                             lastWillMessagePayload
		)
			:this()
		{
			this.HostLength = hostLength;
			ListOps.SetEntries(this.HostAddress, hostAddress);
			this.RemotePort = remotePort;
			this.ClientIdLength = clientIdLength;
			ListOps.SetEntries(this.ClientId, clientId);
			this.UserNameLength = userNameLength;
			ListOps.SetEntries(this.UserName, userName);
			this.PasswordLength = passwordLength;
			ListOps.SetEntries(this.Password, password);
			this.CleanSessionFlag = cleanSessionFlag;
			this.EnableTLSSSLFlag = enableTLSSSLFlag;
			this.KeepAliveSecond = keepAliveSecond;
			this.EnableLastWillorTestamentFlag = enableLastWillorTestamentFlag;
			this.LastWillQOS = lastWillQOS;
			this.LastWillRetainFlag = lastWillRetainFlag;
			this.LastWillMessageTopicLength = lastWillMessageTopicLength;
			ListOps.SetEntries(this.LastWillMessageTopic, lastWillMessageTopic);
			// AddRange appends to the payload, which is still empty after this(), so the result
			// holds exactly the given bytes.
			ListOps.AddRange(this.LastWillMessagePayload, lastWillMessagePayload);
		}
		

		/// <summary>
		/// Same assignments as the IEnumerable overload; the params form lets callers list the
		/// payload bytes inline.
		/// </summary>
		public MqttManagementRequestLeafAttributeMqttConnect(
            byte                                          hostLength,
            IEnumerable<byte>                             hostAddress,
            ushort                                        remotePort,
            byte                                          clientIdLength,
            IEnumerable<byte>                             clientId,
            byte                                          userNameLength,
            IEnumerable<byte>                             userName,
            byte                                          passwordLength,
            IEnumerable<byte>                             password,
            AcmSoftApHidden                               cleanSessionFlag,
            AcmSoftApHidden                               enableTLSSSLFlag,
            ushort                                        keepAliveSecond,
            AcmSoftApHidden                               enableLastWillorTestamentFlag,
            byte                                          lastWillQOS,
            LastWillRetainFlag                            lastWillRetainFlag,
            byte                                          lastWillMessageTopicLength,
            IEnumerable<byte>                             lastWillMessageTopic,
            params byte[]                                 lastWillMessagePayload
        )
            :this()
        {
            this.HostLength = hostLength;
            ListOps.SetEntries(this.HostAddress, hostAddress);
            this.RemotePort = remotePort;
			this.ClientIdLength = clientIdLength;
            ListOps.SetEntries(this.ClientId, clientId);
			this.UserNameLength = userNameLength;
            ListOps.SetEntries(this.UserName, userName);
			this.PasswordLength = passwordLength;
            ListOps.SetEntries(this.Password, password);
            this.CleanSessionFlag = cleanSessionFlag;
            this.EnableTLSSSLFlag = enableTLSSSLFlag;
            this.KeepAliveSecond = keepAliveSecond;
            this.EnableLastWillorTestamentFlag = enableLastWillorTestamentFlag;
            this.LastWillQOS = lastWillQOS;
            this.LastWillRetainFlag = lastWillRetainFlag;
			this.LastWillMessageTopicLength = lastWillMessageTopicLength;
            ListOps.SetEntries(this.LastWillMessageTopic, lastWillMessageTopic);
            // With no payload arguments the params array is empty, so the payload stays empty and
            // LastWillMessagePayloadLength is 0.
            ListOps.AddRange(this.LastWillMessagePayload, lastWillMessagePayload);
        }

		public byte HostLength
		{
			get
			{
				return this.hostLength;
			}
			set
			{
				// Assigning the current value returns early, so listeners only see real changes.
				if (value == hostLength)
					return;

				this.hostLength = value;
				OnPropertyChanged(new PropertyChangedEventArgs("HostLength"));
			}
		}
		public IList<byte>  HostAddress
		{
			get
			{
                return this.hostAddress;
			}
			set
			{
                // The reference check runs first. Reassigning the same list is a no-op even if its
                // Count was changed through the getter.
                if (ReferenceEquals(value, this.HostAddress))
                    return;

                if (value == null) throw new ArgumentNullException();
                // Enforcing the count here keeps Pack and UnpackClassifiedFields, which loop over
                // Count, in step with the constant 64 used in GetSpecificByteLength.
                if (value.Count != 64) throw new ArgumentException("List count must be fixed size of 64");

				this.hostAddress = value;
				OnPropertyChanged(new PropertyChangedEventArgs("HostAddress"));
			}
		}
		public ushort RemotePort
		{
			get
			{
				return this.remotePort;
			}
			set
			{
				if (value == remotePort)
					return;

				this.remotePort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RemotePort"));
			}
		}
		public byte ClientIdLength
		{
			get
			{
				return this.clientIdLength;
			}
			set
			{
				if (value == clientIdLength)
					return;

				this.clientIdLength = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ClientIdLength"));
			}
		}
		public IList<byte>  ClientId
		{
			get
			{
                return this.clientId;
			}
			set
			{
                if (ReferenceEquals(value, this.ClientId))
                    return;

                if (value == null) throw new ArgumentNullException();
                if (value.Count != 64) throw new ArgumentException("List count must be fixed size of 64");

				this.clientId = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ClientId"));
			}
		}
		public byte UserNameLength
		{
			get
			{
				return this.userNameLength;
			}
			set
			{
				if (value == userNameLength)
					return;

				this.userNameLength = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UserNameLength"));
			}
		}
		public IList<byte>  UserName
		{
			get
			{
                return this.userName;
			}
			set
			{
                if (ReferenceEquals(value, this.UserName))
                    return;

                if (value == null) throw new ArgumentNullException();
                // User name and password buffers are 32 bytes, half the host and client-id size.
                if (value.Count != 32) throw new ArgumentException("List count must be fixed size of 32");

				this.userName = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UserName"));
			}
		}
		public byte PasswordLength
		{
			get
			{
				return this.passwordLength;
			}
			set
			{
				if (value == passwordLength)
					return;

				this.passwordLength = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PasswordLength"));
			}
		}
		public IList<byte>  Password
		{
			get
			{
                return this.password;
			}
			set
			{
                if (ReferenceEquals(value, this.Password))
                    return;

                if (value == null) throw new ArgumentNullException();
                if (value.Count != 32) throw new ArgumentException("List count must be fixed size of 32");

				this.password = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Password"));
			}
		}
		public AcmSoftApHidden CleanSessionFlag
		{
			get
			{
				return this.cleanSessionFlag;
			}
			set
			{
				if (value == cleanSessionFlag)
					return;

				this.cleanSessionFlag = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CleanSessionFlag"));
			}
		}
		public AcmSoftApHidden EnableTLSSSLFlag
		{
			get
			{
				return this.enableTLSSSLFlag;
			}
			set
			{
				if (value == enableTLSSSLFlag)
					return;

				this.enableTLSSSLFlag = value;
				OnPropertyChanged(new PropertyChangedEventArgs("EnableTLSSSLFlag"));
			}
		}
		public ushort KeepAliveSecond
		{
			get
			{
				return this.keepAliveSecond;
			}
			set
			{
				if (value == keepAliveSecond)
					return;

				this.keepAliveSecond = value;
				OnPropertyChanged(new PropertyChangedEventArgs("KeepAliveSecond"));
			}
		}
		public AcmSoftApHidden EnableLastWillorTestamentFlag
		{
			get
			{
				return this.enableLastWillorTestamentFlag;
			}
			set
			{
				if (value == enableLastWillorTestamentFlag)
					return;

				this.enableLastWillorTestamentFlag = value;
				OnPropertyChanged(new PropertyChangedEventArgs("EnableLastWillorTestamentFlag"));
			}
		}
		/// <summary>
		/// Any byte is accepted; no range is checked here.
		/// </summary>
		public byte LastWillQOS
		{
			get
			{
				return this.lastWillQOS;
			}
			set
			{
				if (value == lastWillQOS)
					return;

				this.lastWillQOS = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LastWillQOS"));
			}
		}
		public LastWillRetainFlag LastWillRetainFlag
		{
			get
			{
				return this.lastWillRetainFlag;
			}
			set
			{
				if (value == lastWillRetainFlag)
					return;

				this.lastWillRetainFlag = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LastWillRetainFlag"));
			}
		}
		public byte LastWillMessageTopicLength
		{
			get
			{
				return this.lastWillMessageTopicLength;
			}
			set
			{
				if (value == lastWillMessageTopicLength)
					return;

				this.lastWillMessageTopicLength = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LastWillMessageTopicLength"));
			}
		}
		public IList<byte>  LastWillMessageTopic
		{
			get
			{
                return this.lastWillMessageTopic;
			}
			set
			{
                if (ReferenceEquals(value, this.LastWillMessageTopic))
                    return;

                if (value == null) throw new ArgumentNullException();
                // The topic buffer is the largest fixed field, at 128 bytes.
                if (value.Count != 128) throw new ArgumentException("List count must be fixed size of 128");

				this.lastWillMessageTopic = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LastWillMessageTopic"));
			}
		}

		/// <summary>
		/// Derived from the list on each read. The ushort cast keeps only the low 16 bits, so a
		/// payload of 65,536 bytes would report 0.
		/// </summary>
		public ushort LastWillMessagePayloadLength
		{
			get { return (ushort)this.LastWillMessagePayload.Count; }
		}

		/// <summary>
		/// ARRAY: Last Will Message Payload
		/// </summary>
		public IList<byte>  LastWillMessagePayload
		{
			get
			{
                return this.lastWillMessagePayload;
			}
			set
			{
                if (ReferenceEquals(value, this.LastWillMessagePayload))
                    return;

                // Unlike the fixed buffers, no size is enforced. Any non-null list, including an
                // empty one, is accepted.
                if (value == null) throw new ArgumentNullException();

				this.lastWillMessagePayload = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LastWillMessagePayload"));
			}
		}
		
		#region MqttManagementRequestLeaf Members
		
		/// <summary>
		/// MQTT Connect
		/// Classifier value that is assigned to this Compositem member 
		/// </summary>
		public override MqttManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				// Any other value throws. MqttConnect itself is accepted but not written, because
				// base.Leaf already holds it from the constructor.
				if (value != MqttManagementLeaf.MqttConnect)
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from MqttConnect");
			}
		}

		/// <summary>
		/// Scalars are compared with Equals and lists with SequenceEqual, so two instances with
		/// distinct but equal-content buffers are equal. The &amp;&amp; chain stops at the first
		/// mismatch.
		/// </summary>
		public virtual bool Equals(MqttManagementRequestLeafAttributeMqttConnect other)
		{
			if (ReferenceEquals(other, null)) return false;

			return base.Equals(other) && 
			       HostLength.Equals(other.HostLength) &&
				   HostAddress.SequenceEqual(other.HostAddress) &&
				   RemotePort.Equals(other.RemotePort) &&
			       ClientIdLength.Equals(other.ClientIdLength) &&
				   ClientId.SequenceEqual(other.ClientId) &&
			       UserNameLength.Equals(other.UserNameLength) &&
				   UserName.SequenceEqual(other.UserName) &&
			       PasswordLength.Equals(other.PasswordLength) &&
				   Password.SequenceEqual(other.Password) &&
			       CleanSessionFlag.Equals(other.CleanSessionFlag) &&
			       EnableTLSSSLFlag.Equals(other.EnableTLSSSLFlag) &&
			       KeepAliveSecond.Equals(other.KeepAliveSecond) &&
			       EnableLastWillorTestamentFlag.Equals(other.EnableLastWillorTestamentFlag) &&
			       LastWillQOS.Equals(other.LastWillQOS) &&
			       LastWillRetainFlag.Equals(other.LastWillRetainFlag) &&
			       LastWillMessageTopicLength.Equals(other.LastWillMessageTopicLength) &&
				   LastWillMessageTopic.SequenceEqual(other.LastWillMessageTopic) &&
				   LastWillMessagePayload.SequenceEqual(other.LastWillMessagePayload);
		}

		public override bool Equals(MqttManagementRequestLeafAttribute other)
		{
            // IsAssignableFrom also lets subclasses of this type through to the typed comparison;
            // every other attribute type compares unequal.
            if (!ReferenceEquals(other, null) && typeof(MqttManagementRequestLeafAttributeMqttConnect).IsAssignableFrom(other.GetType()))
                return this.Equals((MqttManagementRequestLeafAttributeMqttConnect)other);

			return false;
		}

		/// <summary>
		/// Fields go out in the same order UnpackClassifiedFields reads them. Each length byte is
		/// written as stored and does not depend on the buffer's contents; byte order for the
		/// ushort fields is whatever the writer uses.
		/// </summary>
		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			writer.Write(HostLength);
			// Writes every buffer entry, not just HostLength of them, so the field always takes 64
			// bytes while the setter's count rule holds.
			for (int i = 0; i < this.HostAddress.Count; i++)
				writer.Write(HostAddress[i]);
			writer.Write(RemotePort);
			writer.Write(ClientIdLength);
			for (int i = 0; i < this.ClientId.Count; i++)
				writer.Write(ClientId[i]);
			writer.Write(UserNameLength);
			for (int i = 0; i < this.UserName.Count; i++)
				writer.Write(UserName[i]);
			writer.Write(PasswordLength);
			for (int i = 0; i < this.Password.Count; i++)
				writer.Write(Password[i]);
			// Enum flags are narrowed to one byte each, matching the single ReadByte and cast on
			// unpack.
			writer.Write((byte) CleanSessionFlag);
			writer.Write((byte) EnableTLSSSLFlag);
			writer.Write(KeepAliveSecond);
			writer.Write((byte) EnableLastWillorTestamentFlag);
			writer.Write(LastWillQOS);
			writer.Write((byte) LastWillRetainFlag);
			writer.Write(LastWillMessageTopicLength);
			for (int i = 0; i < this.LastWillMessageTopic.Count; i++)
				writer.Write(LastWillMessageTopic[i]);
			// The two-byte count comes from the list Count, so the prefix and the bytes that
			// follow it always agree.
			writer.Write(LastWillMessagePayloadLength);
			for (int i = 0; i < this.LastWillMessagePayload.Count; i++)
				writer.Write(LastWillMessagePayload[i]);
		}

		/// <summary>
		/// Clone method that allocates and creates a new object with the same property values.
		/// </summary>
		/// <returns>The new object that is property indentical to this object.</returns>
		public MqttManagementRequestLeafAttributeMqttConnect CloneSpecific()
		{
			// Starting from a fresh instance gives the copy its own Leaf value. Each list is then
			// replaced with a ListOps.Clone copy, so edits to the clone's buffers do not reach
			// this object's.
			var result = new MqttManagementRequestLeafAttributeMqttConnect();
			
			result.HostLength = HostLength;
			// The assignment passes through the HostAddress setter, so the cloned list must still
			// have 64 entries or this line throws.
			result.HostAddress = ListOps.Clone(HostAddress);
			result.RemotePort = RemotePort;
			result.ClientIdLength = ClientIdLength;
			result.ClientId = ListOps.Clone(ClientId);
			result.UserNameLength = UserNameLength;
			result.UserName = ListOps.Clone(UserName);
			result.PasswordLength = PasswordLength;
			result.Password = ListOps.Clone(Password);
			result.CleanSessionFlag = CleanSessionFlag;
			result.EnableTLSSSLFlag = EnableTLSSSLFlag;
			result.KeepAliveSecond = KeepAliveSecond;
			result.EnableLastWillorTestamentFlag = EnableLastWillorTestamentFlag;
			result.LastWillQOS = LastWillQOS;
			result.LastWillRetainFlag = LastWillRetainFlag;
			result.LastWillMessageTopicLength = LastWillMessageTopicLength;
			result.LastWillMessageTopic = ListOps.Clone(LastWillMessageTopic);
			// The payload setter only checks for null, so a cloned payload of any length is
			// accepted.
			result.LastWillMessagePayload = ListOps.Clone(LastWillMessagePayload);
			
			return result;
		}
		
		/// <summary>
		/// Constants mirror Pack one field at a time. The fixed part is
		/// 1+64+2+1+64+1+32+1+32+1+1+2+1+1+1+1+128+2 = 336 bytes, so a 5-byte payload gives 341.
		/// The constants hold only while each buffer keeps its required count.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			int length = 0;
			
			length+= 1;
			length+= 64;
			length+= 2;
			length+= 1;
			length+= 64;
			length+= 1;
			length+= 32;
			length+= 1;
			length+= 32;
			length+= 1;
			length+= 1;
			length+= 2;
			length+= 1;
			length+= 1;
			length+= 1;
			length+= 1;
			length+= 128;
			length+= 2;
			// Only this term changes between messages; an empty payload yields exactly 336.
			length+= LastWillMessagePayload.Count;
			
			return length;
		}
		
		#endregion

		/// <summary>
		/// The explicit interface member delegates to the base GetByteLength rather than to
		/// GetSpecificByteLength directly.
		/// </summary>
		int IHasByteLength.IGetByteLength()
		{
			return GetByteLength();
		}
		
		/// <summary>
		/// Labels appear in wire order after the base description. Buffers print in hex, while the
		/// payload list prints in decimal.
		/// </summary>
		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
			PrintField("HOST Length", HostLength, builder, indent, FieldDisplayMode.Decimal);
			PrintField("Host Address", HostAddress, builder, indent, FieldDisplayMode.Hex);
			PrintField("Remote Port", RemotePort, builder, indent, FieldDisplayMode.Decimal);
			PrintField("Client ID Length", ClientIdLength, builder, indent, FieldDisplayMode.Decimal);
			PrintField("Client ID", ClientId, builder, indent, FieldDisplayMode.Hex);
			PrintField("User name length", UserNameLength, builder, indent, FieldDisplayMode.Decimal);
			PrintField("User name", UserName, builder, indent, FieldDisplayMode.Hex);
			PrintField("Password length", PasswordLength, builder, indent, FieldDisplayMode.Decimal);
			PrintField("Password", Password, builder, indent, FieldDisplayMode.Hex);
			PrintField("Clean session flag", CleanSessionFlag, builder, indent, FieldDisplayMode.Decimal);
			PrintField("Enable TLS/SSL flag", EnableTLSSSLFlag, builder, indent, FieldDisplayMode.Decimal);
			PrintField("Keep alive second", KeepAliveSecond, builder, indent, FieldDisplayMode.Decimal);
			PrintField("Enable last will or testament flag", EnableLastWillorTestamentFlag, builder, indent, FieldDisplayMode.Decimal);
			PrintField("Last will QOS", LastWillQOS, builder, indent, FieldDisplayMode.Decimal);
			PrintField("Last will retain flag", LastWillRetainFlag, builder, indent, FieldDisplayMode.Decimal);
			PrintField("Last will message topic length", LastWillMessageTopicLength, builder, indent, FieldDisplayMode.Decimal);
			PrintField("Last will message topic", LastWillMessageTopic, builder, indent, FieldDisplayMode.Hex);
			PrintField("Last will message payload length(N)", LastWillMessagePayloadLength, builder, indent, FieldDisplayMode.Decimal);
			PrintField("Last will message payload", LastWillMessagePayload, builder, indent, FieldDisplayMode.Decimal);
		}
		
		/// <summary>
		/// Fields are read in Pack's order, each in its own try block. An exception is handed to
		/// the unpacker together with the field name and the underlying stream, and the combined
		/// outcome is returned as unpacker.Result.
		/// </summary>
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			var unpacker = new PackableBase.Unpacker();
			try
			{
				// Assigning through properties fires PropertyChanged for each value that differs
				// from the current one.
				this.HostLength = reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "HostLength", reader.BaseStream);
			}
			try
			{
				// Fills the existing 64 entries in place, so exactly Count bytes are read and the
				// list instance is kept. A failure partway leaves the earlier entries overwritten
				// and the rest unchanged.
				for (int i = 0; i < this.HostAddress.Count; i++)
					this.HostAddress[i] = reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "HostAddress", reader.BaseStream);
			}
			try
			{
				this.RemotePort = reader.ReadUInt16();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "RemotePort", reader.BaseStream);
			}
			try
			{
				this.ClientIdLength = reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "ClientIdLength", reader.BaseStream);
			}
			try
			{
				for (int i = 0; i < this.ClientId.Count; i++)
					this.ClientId[i] = reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "ClientId", reader.BaseStream);
			}
			try
			{
				this.UserNameLength = reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "UserNameLength", reader.BaseStream);
			}
			try
			{
				for (int i = 0; i < this.UserName.Count; i++)
					this.UserName[i] = reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "UserName", reader.BaseStream);
			}
			try
			{
				this.PasswordLength = reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "PasswordLength", reader.BaseStream);
			}
			try
			{
				for (int i = 0; i < this.Password.Count; i++)
					this.Password[i] = reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "Password", reader.BaseStream);
			}
			try
			{
				// A C# enum cast accepts any byte, including values with no named member, so no
				// range check happens here.
				this.CleanSessionFlag = (AcmSoftApHidden) reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "CleanSessionFlag", reader.BaseStream);
			}
			try
			{
				this.EnableTLSSSLFlag = (AcmSoftApHidden) reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "EnableTLSSSLFlag", reader.BaseStream);
			}
			try
			{
				this.KeepAliveSecond = reader.ReadUInt16();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "KeepAliveSecond", reader.BaseStream);
			}
			try
			{
				this.EnableLastWillorTestamentFlag = (AcmSoftApHidden) reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "EnableLastWillorTestamentFlag", reader.BaseStream);
			}
			try
			{
				this.LastWillQOS = reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "LastWillQOS", reader.BaseStream);
			}
			try
			{
				this.LastWillRetainFlag = (LastWillRetainFlag) reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "LastWillRetainFlag", reader.BaseStream);
			}
			try
			{
				this.LastWillMessageTopicLength = reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "LastWillMessageTopicLength", reader.BaseStream);
			}
			try
			{
				for (int i = 0; i < this.LastWillMessageTopic.Count; i++)
					this.LastWillMessageTopic[i] = reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "LastWillMessageTopic", reader.BaseStream);
			}
			
			// Kept local because the payload length has no backing field; it only decides how many
			// bytes the next loop reads.
			ushort lastWillMessagePayloadLength = 0; 
			// If this read fails the local stays 0, so the payload loop below adds nothing and the
			// payload ends up empty.
			try { lastWillMessagePayloadLength = reader.ReadUInt16(); }
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "LastWillMessagePayloadLength", reader.BaseStream);
			}
			try
			{
				// Clearing first keeps bytes from an earlier unpack out of the new payload.
				LastWillMessagePayload.Clear();
				// Example: a stored count of 3 reads three bytes and stops at Count == 3. If the
				// stream ends after two, the list keeps those two bytes and the exception goes to
				// the unpacker.
				while (LastWillMessagePayload.Count < lastWillMessagePayloadLength)
				{
					byte item = reader.ReadByte();
					LastWillMessagePayload.Add(item);
				}
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "LastWillMessagePayload", reader.BaseStream);
			}
			
			return unpacker.Result;
		}
		
		/// <summary>
		/// The untyped Clone forwards to CloneSpecific, so both produce the same deep copy of the
		/// buffers.
		/// </summary>
		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	/// <summary>
	/// Describes the attributes of the MqttManagementRequestLeafAttributeMqttConnect record.
	/// </summary>
	internal class _MqttManagementRequestLeafAttributeMqttConnect_Descriptor : StructureDescriptor<MqttManagementRequestLeafAttributeMqttConnect>
	{
		/// <summary>
		/// Registers the record's name and display text with the base descriptor; the remaining two
		/// arguments are passed as an empty string and null.
		/// </summary>
		public		_MqttManagementRequestLeafAttributeMqttConnect_Descriptor():base("MqttManagementRequestLeafAttributeMqttConnect", "MQTT Management Request Leaf Attfribute MQTT Connect", "", null)
		{
		}
	
		/// <summary>
		/// Returns the field descriptors of the record.
		/// </summary>
		/// <returns>
		/// A new field descriptor for every field of the record, in wire order.
		/// </returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// A new array of new descriptors is built on every call. Its order matches Pack and
			// UnpackClassifiedFields, with the payload length listed as its own field even though
			// it is derived from the payload.
			return new IFieldDescriptor[] 
			{
				new MqttManagementRequestLeafAttributeMqttConnect_HostLengthFieldDescriptor(),
				new MqttManagementRequestLeafAttributeMqttConnect_HostAddressFieldDescriptor(),
				new MqttManagementRequestLeafAttributeMqttConnect_RemotePortFieldDescriptor(),
				new MqttManagementRequestLeafAttributeMqttConnect_ClientIdLengthFieldDescriptor(),
				new MqttManagementRequestLeafAttributeMqttConnect_ClientIdFieldDescriptor(),
				new MqttManagementRequestLeafAttributeMqttConnect_UserNameLengthFieldDescriptor(),
				new MqttManagementRequestLeafAttributeMqttConnect_UserNameFieldDescriptor(),
				new MqttManagementRequestLeafAttributeMqttConnect_PasswordLengthFieldDescriptor(),
				new MqttManagementRequestLeafAttributeMqttConnect_PasswordFieldDescriptor(),
				new MqttManagementRequestLeafAttributeMqttConnect_CleanSessionFlagFieldDescriptor(),
				new MqttManagementRequestLeafAttributeMqttConnect_EnableTLSSSLFlagFieldDescriptor(),
				new MqttManagementRequestLeafAttributeMqttConnect_KeepAliveSecondFieldDescriptor(),
				new MqttManagementRequestLeafAttributeMqttConnect_EnableLastWillorTestamentFlagFieldDescriptor(),
				new MqttManagementRequestLeafAttributeMqttConnect_LastWillQOSFieldDescriptor(),
				new MqttManagementRequestLeafAttributeMqttConnect_LastWillRetainFlagFieldDescriptor(),
				new MqttManagementRequestLeafAttributeMqttConnect_LastWillMessageTopicLengthFieldDescriptor(),
				new MqttManagementRequestLeafAttributeMqttConnect_LastWillMessageTopicFieldDescriptor(),
				new MqttManagementRequestLeafAttributeMqttConnect_LastWillMessagePayloadLengthFieldDescriptor(),				
				new MqttManagementRequestLeafAttributeMqttConnect_LastWillMessagePayloadFieldDescriptor(),				
			};
		}
	}

	/// <summary>
	/// Gives typed access to HostLength by field name, for code that works through descriptors
	/// rather than properties.
	/// </summary>
	internal class MqttManagementRequestLeafAttributeMqttConnect_HostLengthFieldDescriptor:FieldDescriptor<byte, MqttManagementRequestLeafAttributeMqttConnect>
	{
		public MqttManagementRequestLeafAttributeMqttConnect_HostLengthFieldDescriptor(): base("HostLength", "HOST Length", "")
		{
		}
		public override byte GetValue(MqttManagementRequestLeafAttributeMqttConnect parent)
		{
			return parent.HostLength;
		}
		/// <summary>
		/// Writes through the property, so a changed value raises PropertyChanged just as direct
		/// assignment would.
		/// </summary>
		public override  void SetValue(MqttManagementRequestLeafAttributeMqttConnect parent, byte value)
		{
			parent.HostLength = value;
		}
	}
}
