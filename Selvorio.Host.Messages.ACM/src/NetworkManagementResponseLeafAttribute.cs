#pragma warning disable 1591, 1572, 1573

namespace Selvorio.Host.Messages.ACM
{
    using System;
    using Selvorio.MetaStructure.Framework;
    using System.ComponentModel;
    using System.Text;
    using System.Collections.Generic;
    using System.Linq;
    
    
    /// <summary>
    /// Abstract base for network-management responses. On the wire it is one leaf byte, followed
    /// by whatever the subclass selected by that byte writes.
    /// </summary>
    public abstract class NetworkManagementResponseLeafAttribute : PackableNotifyBase, IPackableType, ICustomType, ICloneable, IGetDescription, IBytePackable, Utilities.IEndianPackable, Utilities.IEndianWritable, Utilities.IEndianReadable, Utilities.IValidatedUnpackable, Utilities.IHasByteLength, IEquatable<NetworkManagementResponseLeafAttribute>
    {
        private NetworkManagementLeaf leaf;
        
        /// <summary>
        /// Assigning the field directly means construction raises no PropertyChanged.
        /// </summary>
        public NetworkManagementResponseLeafAttribute()
        {
            // IPConfigure is the default leaf until a subclass sets its own.
            this.leaf = NetworkManagementLeaf.IPConfigure;
        }
        
        public virtual NetworkManagementLeaf Leaf
        {
            get
            {
                return this.leaf;
            }
            set
            {
                // Compares with the Leaf getter, not the field, so a subclass that overrides the
                // getter also changes what counts as unchanged.
                if ((value == this.Leaf))
                {
                    return;
                }
                this.leaf = value;
                // The event name must stay equal to the property name, since listeners match on
                // that text.
                this.OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }
        
        /// <summary>
        /// Little-endian applies to any multi-byte fields that subclasses read or write.
        /// </summary>
        protected override Utilities.Endianness GetEndianness()
        {
            return Utilities.Endianness.LittleEndian;
        }
        
        /// <summary>
        /// Two responses with the same leaf compare equal here even if they are different
        /// subclasses, unless an override adds more checks.
        /// </summary>
        public virtual bool Equals(NetworkManagementResponseLeafAttribute other)
        {
            if (object.ReferenceEquals(other, null))
            {
                return false;
            }
            // At this level only the leaf is compared; subclasses add their own fields.
            return this.Leaf.Equals(other.Leaf);
        }
        
        /// <summary>
        /// The cast writes the leaf as a single byte, which is what GetCommonByteLength counts and
        /// what both unpack paths read back with ReadByte.
        /// </summary>
        public override void Pack(Utilities.IEndianBinaryWriter writer)
        {
            // Subclasses call this first and then append their own fields, so the leaf byte always
            // leads.
            writer.Write(((byte)(this.Leaf)));
        }
        
        /// <summary>
        /// Unlike StaticUnpack, this fills the current instance and never changes its type, so a
        /// leaf byte meant for another subclass is still stored and this instance's own field
        /// reader runs next.
        /// </summary>
        public override Utilities.ValidatedUnpackResult ValidatedUnpack(Utilities.IEndianBinaryReader reader)
        {
            // Errors from both steps are merged into one result and returned, not thrown.
            Utilities.ValidatedUnpackResult result = this.UnpackCommonFields(ref reader);
            // Runs even when the leaf read failed, so later errors join the same result.
            result.Append(this.UnpackClassifiedFields(reader));
            return result;
        }
        
        /// <summary>
        /// Unpack the fields that are defined in the base class and are therefor unpacked by all derived classes.
        /// </summary>
        protected Utilities.ValidatedUnpackResult UnpackCommonFields(ref Utilities.IEndianBinaryReader reader)
        {
            // Read errors are caught and recorded rather than allowed to escape; the caller gets
            // them back in the returned result.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try
            {
                // Any byte value is stored, listed or not, and going through the setter raises
                // PropertyChanged when it differs from the current leaf.
                this.Leaf = ((NetworkManagementLeaf)(reader.ReadByte()));
            }
            catch (Exception e)
            {
                // On failure Leaf keeps its previous value, and the error is recorded under the
                // name "Leaf" together with the base stream.
                unpacker.HandleException(e, "Leaf", reader.BaseStream);
            }
            return unpacker.Result;
        }
        
        /// <summary>
        /// Reads the leaf byte and builds the matching subclass, which then reads its own fields.
        /// Unlisted leaf values fall through to the Default subclass.
        /// </summary>
        public static NetworkManagementResponseLeafAttribute StaticUnpack(Utilities.IEndianBinaryReader reader)
        {
            // One result gathers the leaf read error and every error returned by the chosen
            // subclass's field reader; the finally block turns them into one exception.
            PackableBase.Unpacker masterUnpacker = new PackableBase.Unpacker();
            // If the leaf byte cannot be read, this default stays in place, so the Default branch
            // still runs before the error surfaces.
            NetworkManagementLeaf pyVarleaf = NetworkManagementLeaf.IPConfigure;
            try
            {
                // The enum cast accepts any byte, so a value with no branch below reaches the
                // Default subclass instead of failing here.
                pyVarleaf = ((NetworkManagementLeaf)(reader.ReadByte()));
            }
            catch (Exception e)
            {
                masterUnpacker.HandleException(e, "Leaf", reader.BaseStream);
            }
            try
            {
                // These branches must match the classifier list in GetSubStructures of the
                // descriptor below.
                if ((pyVarleaf == NetworkManagementLeaf.IPConfigure))
                {
                    // When ReadByte fails, pyVarleaf keeps its IPConfigure value, so this branch
                    // reads the remaining fields and the finally block then throws.
                    NetworkManagementResponseLeafAttributeIPConfigure packable = new NetworkManagementResponseLeafAttributeIPConfigure();
                    packable.Leaf = pyVarleaf;
                    // Only the subclass fields are read here, because the leaf byte was already
                    // consumed above; calling ValidatedUnpack instead would read the leaf a second
                    // time.
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.IPAddressInfo))
                {
                    NetworkManagementResponseLeafAttributeIPAddressInfo packable = new NetworkManagementResponseLeafAttributeIPAddressInfo();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.ResolveName))
                {
                    NetworkManagementResponseLeafAttributeResolveName packable = new NetworkManagementResponseLeafAttributeResolveName();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.PingIP))
                {
                    NetworkManagementResponseLeafAttributePingIP packable = new NetworkManagementResponseLeafAttributePingIP();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.ArpIP))
                {
                    NetworkManagementResponseLeafAttributeArpIP packable = new NetworkManagementResponseLeafAttributeArpIP();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.CloseSocket))
                {
                    NetworkManagementResponseLeafAttributeCloseSocket packable = new NetworkManagementResponseLeafAttributeCloseSocket();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.GetSocketName))
                {
                    NetworkManagementResponseLeafAttributeGetSocketName packable = new NetworkManagementResponseLeafAttributeGetSocketName();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.SetSocketOptions))
                {
                    NetworkManagementResponseLeafAttributeSetSocketOptions packable = new NetworkManagementResponseLeafAttributeSetSocketOptions();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.GetSocketOptions))
                {
                    NetworkManagementResponseLeafAttributeGetSocketOptions packable = new NetworkManagementResponseLeafAttributeGetSocketOptions();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.CreateTcpClientSocket))
                {
                    NetworkManagementResponseLeafAttributeCreateTcpClientSocket packable = new NetworkManagementResponseLeafAttributeCreateTcpClientSocket();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.ConnectToTcpServer))
                {
                    NetworkManagementResponseLeafAttributeConnectToTcpServer packable = new NetworkManagementResponseLeafAttributeConnectToTcpServer();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.SendPacketThroughTcpSocket))
                {
                    NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket packable = new NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.CreateTcpServer))
                {
                    NetworkManagementResponseLeafAttributeCreateTcpServer packable = new NetworkManagementResponseLeafAttributeCreateTcpServer();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.CreateUdpSocket))
                {
                    NetworkManagementResponseLeafAttributeCreateUdpSocket packable = new NetworkManagementResponseLeafAttributeCreateUdpSocket();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.SendPacketThroughUdpSocket))
                {
                    NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket packable = new NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.CloseAllSockets))
                {
                    NetworkManagementResponseLeafAttributeCloseAllSockets packable = new NetworkManagementResponseLeafAttributeCloseAllSockets();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.GetSocketsList))
                {
                    NetworkManagementResponseLeafAttributeGetSocketsList packable = new NetworkManagementResponseLeafAttributeGetSocketsList();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.CreateTCPClientSSLSocket))
                {
                    NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket packable = new NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.CreateTCPSSLServer))
                {
                    NetworkManagementResponseLeafAttributeCreateTCPSSLServer packable = new NetworkManagementResponseLeafAttributeCreateTCPSSLServer();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.CreateUDPSSLSocket))
                {
                    NetworkManagementResponseLeafAttributeCreateUDPSSLSocket packable = new NetworkManagementResponseLeafAttributeCreateUDPSSLSocket();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.SetDeviceServerParameter))
                {
                    NetworkManagementResponseLeafAttributeSetDeviceServerParameter packable = new NetworkManagementResponseLeafAttributeSetDeviceServerParameter();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.GetDeviceServerParameter))
                {
                    NetworkManagementResponseLeafAttributeGetDeviceServerParameter packable = new NetworkManagementResponseLeafAttributeGetDeviceServerParameter();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else
                {
                    NetworkManagementResponseLeafAttributeDefault packable = new NetworkManagementResponseLeafAttributeDefault();
                    // Copying the byte keeps an unlisted leaf value, so Leaf holds what was read
                    // rather than the IPConfigure value set by the constructor.
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
            }
            finally
            {
                // Runs after the return value is chosen. If any error was recorded, the exception
                // replaces the return, so a caller never receives a partly decoded object.
                masterUnpacker.Result.ThrowExceptionIfError();
            }
        }
        
        /// <summary>
        /// Implementations read only their own fields; the leaf byte has already been consumed by
        /// the caller.
        /// </summary>
        protected abstract Utilities.ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader);
        
        /// <summary>
        /// Prints only Leaf; each subclass adds its own fields.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            PrintableBase.PrintField("Leaf", this.Leaf, builder, indent);
        }
        
        /// <summary>
        /// Each subclass must build its own copy, since this abstract type cannot create the
        /// concrete subclass.
        /// </summary>
        public abstract object Clone();
        
        /// <summary>
        /// The common part is the single leaf byte. For example, a subclass with a 2-byte body
        /// gives 1 + 2 = 3.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int byteLength = 0;
            byteLength += 1;
            return byteLength;
        }
        
        public int GetByteLength()
        {
            return (this.GetCommonByteLength() + this.GetSpecificByteLength());
        }
        
        /// <summary>
        /// Counts only the bytes after the leaf. A subclass with no body returns 0, and
        /// GetByteLength then gives 1.
        /// </summary>
        protected abstract int GetSpecificByteLength();
        
        /// <summary>
        /// Explicit interface member forwarding to GetByteLength, so both always report the same
        /// length.
        /// </summary>
        int Utilities.IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
    }
    
    internal class _NetworkManagementResponseLeafAttribute_Descriptor : ClassifiedStructureDescriptor<NetworkManagementResponseLeafAttribute, NetworkManagementLeaf>, ICanGetSubStructurees
    {
        
        /// <summary>
        /// The Leaf field descriptor passed here is the classifier that selects the subclass;
        /// GetCommonFields returns a separate instance of the same descriptor type.
        /// </summary>
        public _NetworkManagementResponseLeafAttribute_Descriptor()
            : base("NetworkManagementResponseLeafAttribute", "Network Management Response Leaf Attribute", "", null, new NetworkManagementResponseLeafAttribute_LeafFieldDescriptor())
        {
        }
        
        /// <summary>
        /// Leaf is the only field shared by every response type; each subclass descriptor lists the
        /// rest.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[] {
                    new NetworkManagementResponseLeafAttribute_LeafFieldDescriptor()};
        }
        
        /// <summary>
        /// Default is registered without a classifier value, matching the fallback branch of
        /// StaticUnpack.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<NetworkManagementLeaf>> GetSubStructures()
        {
            return new SubStructureDescriptor<NetworkManagementLeaf>[] {
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementResponseLeafAttributeDefault)),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementResponseLeafAttributeIPConfigure), NetworkManagementLeaf.IPConfigure),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementResponseLeafAttributeIPAddressInfo), NetworkManagementLeaf.IPAddressInfo),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementResponseLeafAttributeResolveName), NetworkManagementLeaf.ResolveName),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementResponseLeafAttributePingIP), NetworkManagementLeaf.PingIP),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementResponseLeafAttributeArpIP), NetworkManagementLeaf.ArpIP),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementResponseLeafAttributeCloseSocket), NetworkManagementLeaf.CloseSocket),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementResponseLeafAttributeGetSocketName), NetworkManagementLeaf.GetSocketName),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementResponseLeafAttributeSetSocketOptions), NetworkManagementLeaf.SetSocketOptions),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementResponseLeafAttributeGetSocketOptions), NetworkManagementLeaf.GetSocketOptions),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementResponseLeafAttributeCreateTcpClientSocket), NetworkManagementLeaf.CreateTcpClientSocket),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementResponseLeafAttributeConnectToTcpServer), NetworkManagementLeaf.ConnectToTcpServer),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket), NetworkManagementLeaf.SendPacketThroughTcpSocket),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementResponseLeafAttributeCreateTcpServer), NetworkManagementLeaf.CreateTcpServer),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementResponseLeafAttributeCreateUdpSocket), NetworkManagementLeaf.CreateUdpSocket),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket), NetworkManagementLeaf.SendPacketThroughUdpSocket),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementResponseLeafAttributeCloseAllSockets), NetworkManagementLeaf.CloseAllSockets),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementResponseLeafAttributeGetSocketsList), NetworkManagementLeaf.GetSocketsList),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket), NetworkManagementLeaf.CreateTCPClientSSLSocket),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementResponseLeafAttributeCreateTCPSSLServer), NetworkManagementLeaf.CreateTCPSSLServer),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementResponseLeafAttributeCreateUDPSSLSocket), NetworkManagementLeaf.CreateUDPSSLSocket),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementResponseLeafAttributeSetDeviceServerParameter), NetworkManagementLeaf.SetDeviceServerParameter),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementResponseLeafAttributeGetDeviceServerParameter), NetworkManagementLeaf.GetDeviceServerParameter)};
        }
        
        /// <summary>
        /// Non-generic view of the same list, built fresh on every call.
        /// </summary>
        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            return this.GetSubStructures();
        }
    }
    
    internal class NetworkManagementResponseLeafAttribute_LeafFieldDescriptor : FieldDescriptor<NetworkManagementLeaf, NetworkManagementResponseLeafAttribute>
    {
        
        public NetworkManagementResponseLeafAttribute_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }
        
        public override NetworkManagementLeaf GetValue(NetworkManagementResponseLeafAttribute parent)
        {
            return parent.Leaf;
        }
        
        /// <summary>
        /// Setting Leaf here does not change the object's runtime type, so the object can carry a
        /// leaf that differs from the subclass it actually is.
        /// </summary>
        public override void SetValue(NetworkManagementResponseLeafAttribute parent, NetworkManagementLeaf value)
        {
            parent.Leaf = value;
        }
    }
}
#pragma warning restore 1591, 1572, 1573
