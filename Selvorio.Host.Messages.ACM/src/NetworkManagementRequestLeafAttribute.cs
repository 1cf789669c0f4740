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
    /// Abstract base for network-management requests. On the wire it is one leaf byte, followed
    /// by whatever the subclass selected by that byte writes.
    /// </summary>
    public abstract class NetworkManagementRequestLeafAttribute : PackableNotifyBase, IPackableType, ICustomType, ICloneable, IGetDescription, IBytePackable, Utilities.IEndianPackable, Utilities.IEndianWritable, Utilities.IEndianReadable, Utilities.IValidatedUnpackable, Utilities.IHasByteLength, IEquatable<NetworkManagementRequestLeafAttribute>
    {
        private NetworkManagementLeaf leaf;
        
        /// <summary>
        /// The base constructor runs before any subclass constructor, which then replaces
        /// IPConfigure through base.Leaf.
        /// </summary>
        public NetworkManagementRequestLeafAttribute()
        {
            // IPConfigure is the default leaf until a subclass sets its own.
            this.leaf = NetworkManagementLeaf.IPConfigure;
        }
        
        /// <summary>
        /// Subclasses override this so that the leaf cannot change after construction. Calls
        /// through this property therefore reach the subclass rule.
        /// </summary>
        public virtual NetworkManagementLeaf Leaf
        {
            get
            {
                return this.leaf;
            }
            set
            {
                // The virtual getter is read here, so this compares against the value a subclass
                // reports.
                if ((value == this.Leaf))
                {
                    return;
                }
                this.leaf = value;
                // The event is raised only when the stored value actually changes. Setting the
                // same leaf again is silent.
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
        /// Null gives false rather than throwing. The shown subclasses override this to return
        /// false unless other is of their own type.
        /// </summary>
        public virtual bool Equals(NetworkManagementRequestLeafAttribute other)
        {
            if (object.ReferenceEquals(other, null))
            {
                return false;
            }
            // At this level only the leaf is compared; subclasses add their own fields.
            return this.Leaf.Equals(other.Leaf);
        }
        
        /// <summary>
        /// The leaf goes on the wire as exactly one byte. This must stay in step with
        /// GetCommonByteLength and the single ReadByte in the unpack paths.
        /// </summary>
        public override void Pack(Utilities.IEndianBinaryWriter writer)
        {
            // Subclasses call this first and then append their own fields, so the leaf byte always
            // leads.
            writer.Write(((byte)(this.Leaf)));
        }
        
        /// <summary>
        /// Unlike StaticUnpack, this fills an existing instance and hands errors back to the caller
        /// instead of throwing.
        /// </summary>
        public override Utilities.ValidatedUnpackResult ValidatedUnpack(Utilities.IEndianBinaryReader reader)
        {
            // Errors from both steps are merged into one result and returned, not thrown.
            Utilities.ValidatedUnpackResult result = this.UnpackCommonFields(ref reader);
            // This runs even when the leaf read failed, so errors in the body fields are still
            // reported alongside the leaf error.
            result.Append(this.UnpackClassifiedFields(reader));
            return result;
        }
        
        /// <summary>
        /// Unpack the fields that are defined in the base class and are therefor unpacked by all derived classes.
        /// </summary>
        protected Utilities.ValidatedUnpackResult UnpackCommonFields(ref Utilities.IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try
            {
                // On a subclass this goes through the overriding setter, which throws if the byte
                // names a different leaf. That exception is caught below and recorded as a Leaf
                // error rather than propagating.
                this.Leaf = ((NetworkManagementLeaf)(reader.ReadByte()));
            }
            catch (Exception e)
            {
                // The error is recorded against the name "Leaf" together with the stream, and
                // unpacking continues.
                unpacker.HandleException(e, "Leaf", reader.BaseStream);
            }
            return unpacker.Result;
        }
        
        /// <summary>
        /// Reads the leaf byte and builds the matching subclass, which then reads its own fields.
        /// Unlisted leaf values fall through to the Default subclass.
        /// </summary>
        public static NetworkManagementRequestLeafAttribute StaticUnpack(Utilities.IEndianBinaryReader reader)
        {
            // This collects errors from the leaf read and from the chosen subclass, so the finally
            // block can throw once for all of them.
            PackableBase.Unpacker masterUnpacker = new PackableBase.Unpacker();
            // If the leaf byte cannot be read, this default stays in place, so the Default branch
            // still runs before the error surfaces.
            NetworkManagementLeaf pyVarleaf = NetworkManagementLeaf.IPConfigure;
            try
            {
                // The cast accepts any byte value, including ones with no named leaf. Such values
                // reach the else branch below.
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
                    // This branch is also taken when the leaf byte could not be read, because
                    // pyVarleaf keeps its IPConfigure initial value.
                    NetworkManagementRequestLeafAttributeIPConfigure packable = new NetworkManagementRequestLeafAttributeIPConfigure();
                    // This is the same value as the subclass constructor sets, so the overriding
                    // setter's check passes and nothing changes.
                    packable.Leaf = pyVarleaf;
                    // Only the body is read here, because the leaf byte has already been consumed
                    // above.
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.IPAddressInfo))
                {
                    NetworkManagementRequestLeafAttributeIPAddressInfo packable = new NetworkManagementRequestLeafAttributeIPAddressInfo();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.ResolveName))
                {
                    NetworkManagementRequestLeafAttributeResolveName packable = new NetworkManagementRequestLeafAttributeResolveName();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.PingIP))
                {
                    NetworkManagementRequestLeafAttributePingIP packable = new NetworkManagementRequestLeafAttributePingIP();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.ArpIP))
                {
                    NetworkManagementRequestLeafAttributeArpIP packable = new NetworkManagementRequestLeafAttributeArpIP();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.CloseSocket))
                {
                    NetworkManagementRequestLeafAttributeCloseSocket packable = new NetworkManagementRequestLeafAttributeCloseSocket();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.GetSocketName))
                {
                    NetworkManagementRequestLeafAttributeGetSocketName packable = new NetworkManagementRequestLeafAttributeGetSocketName();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.SetSocketOptions))
                {
                    NetworkManagementRequestLeafAttributeSetSocketOptions packable = new NetworkManagementRequestLeafAttributeSetSocketOptions();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.GetSocketOptions))
                {
                    NetworkManagementRequestLeafAttributeGetSocketOptions packable = new NetworkManagementRequestLeafAttributeGetSocketOptions();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.CreateTcpClientSocket))
                {
                    NetworkManagementRequestLeafAttributeCreateTcpClientSocket packable = new NetworkManagementRequestLeafAttributeCreateTcpClientSocket();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.ConnectToTcpServer))
                {
                    NetworkManagementRequestLeafAttributeConnectToTcpServer packable = new NetworkManagementRequestLeafAttributeConnectToTcpServer();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.SendPacketThroughTcpSocket))
                {
                    NetworkManagementRequestLeafAttributeSendPacketThroughTcpSocket packable = new NetworkManagementRequestLeafAttributeSendPacketThroughTcpSocket();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.CreateTcpServer))
                {
                    NetworkManagementRequestLeafAttributeCreateTcpServer packable = new NetworkManagementRequestLeafAttributeCreateTcpServer();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.CreateUdpSocket))
                {
                    NetworkManagementRequestLeafAttributeCreateUdpSocket packable = new NetworkManagementRequestLeafAttributeCreateUdpSocket();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.SendPacketThroughUdpSocket))
                {
                    NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket packable = new NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.CloseAllSockets))
                {
                    NetworkManagementRequestLeafAttributeCloseAllSockets packable = new NetworkManagementRequestLeafAttributeCloseAllSockets();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.GetSocketsList))
                {
                    NetworkManagementRequestLeafAttributeGetSocketsList packable = new NetworkManagementRequestLeafAttributeGetSocketsList();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.CreateTCPClientSSLSocket))
                {
                    NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket packable = new NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.CreateTCPSSLServer))
                {
                    NetworkManagementRequestLeafAttributeCreateTCPSSLServer packable = new NetworkManagementRequestLeafAttributeCreateTCPSSLServer();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.CreateUDPSSLSocket))
                {
                    NetworkManagementRequestLeafAttributeCreateUDPSSLSocket packable = new NetworkManagementRequestLeafAttributeCreateUDPSSLSocket();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.SetDeviceServerParameter))
                {
                    NetworkManagementRequestLeafAttributeSetDeviceServerParameter packable = new NetworkManagementRequestLeafAttributeSetDeviceServerParameter();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.GetDeviceServerParameter))
                {
                    NetworkManagementRequestLeafAttributeGetDeviceServerParameter packable = new NetworkManagementRequestLeafAttributeGetDeviceServerParameter();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else
                {
                    // This is the fallback for any leaf not matched above. It receives the raw
                    // leaf value as read.
                    NetworkManagementRequestLeafAttributeDefault packable = new NetworkManagementRequestLeafAttributeDefault();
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
        /// Each subclass reads only the fields that follow the leaf byte. The caller must already
        /// have consumed the leaf.
        /// </summary>
        protected abstract Utilities.ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader);
        
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            PrintableBase.PrintField("Leaf", this.Leaf, builder, indent);
        }
        
        /// <summary>
        /// Each subclass returns a new instance of its own type with the leaf already fixed by its
        /// constructor.
        /// </summary>
        public abstract object Clone();
        
        /// <summary>
        /// The common part is the single leaf byte. For example, a subclass with a 2-byte body
        /// gives 1 + 2 = 3.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int byteLength = 0;
            // This is one byte for the leaf, matching the single byte written in Pack.
            byteLength += 1;
            return byteLength;
        }
        
        public int GetByteLength()
        {
            // For example, ArpIP gives 1 + 4 = 5 and CloseAllSockets gives 1 + 0 = 1.
            return (this.GetCommonByteLength() + this.GetSpecificByteLength());
        }
        
        /// <summary>
        /// This is the number of bytes a subclass writes after base.Pack. It must equal what its
        /// Pack writes and its UnpackClassifiedFields reads.
        /// </summary>
        protected abstract int GetSpecificByteLength();
        
        int Utilities.IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
    }
    
    internal class _NetworkManagementRequestLeafAttribute_Descriptor : ClassifiedStructureDescriptor<NetworkManagementRequestLeafAttribute, NetworkManagementLeaf>, ICanGetSubStructurees
    {
        
        public _NetworkManagementRequestLeafAttribute_Descriptor()
            : base("NetworkManagementRequestLeafAttribute", "Network Management Request Leaf Attribute", "", null, new NetworkManagementRequestLeafAttribute_LeafFieldDescriptor())
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            // Leaf is the only field shared by every subclass, matching UnpackCommonFields and
            // GetCommonByteLength.
            return new IFieldDescriptor[] {
                    new NetworkManagementRequestLeafAttribute_LeafFieldDescriptor()};
        }
        
        /// <summary>
        /// Default is registered without a classifier value, matching the fallback branch of
        /// StaticUnpack.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<NetworkManagementLeaf>> GetSubStructures()
        {
            // A new leaf needs an entry here and a branch in StaticUnpack. Without the branch it
            // unpacks as Default.
            return new SubStructureDescriptor<NetworkManagementLeaf>[] {
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementRequestLeafAttributeDefault)),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementRequestLeafAttributeIPConfigure), NetworkManagementLeaf.IPConfigure),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementRequestLeafAttributeIPAddressInfo), NetworkManagementLeaf.IPAddressInfo),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementRequestLeafAttributeResolveName), NetworkManagementLeaf.ResolveName),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementRequestLeafAttributePingIP), NetworkManagementLeaf.PingIP),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementRequestLeafAttributeArpIP), NetworkManagementLeaf.ArpIP),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementRequestLeafAttributeCloseSocket), NetworkManagementLeaf.CloseSocket),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementRequestLeafAttributeGetSocketName), NetworkManagementLeaf.GetSocketName),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementRequestLeafAttributeSetSocketOptions), NetworkManagementLeaf.SetSocketOptions),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementRequestLeafAttributeGetSocketOptions), NetworkManagementLeaf.GetSocketOptions),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementRequestLeafAttributeCreateTcpClientSocket), NetworkManagementLeaf.CreateTcpClientSocket),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementRequestLeafAttributeConnectToTcpServer), NetworkManagementLeaf.ConnectToTcpServer),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementRequestLeafAttributeSendPacketThroughTcpSocket), NetworkManagementLeaf.SendPacketThroughTcpSocket),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementRequestLeafAttributeCreateTcpServer), NetworkManagementLeaf.CreateTcpServer),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementRequestLeafAttributeCreateUdpSocket), NetworkManagementLeaf.CreateUdpSocket),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket), NetworkManagementLeaf.SendPacketThroughUdpSocket),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementRequestLeafAttributeCloseAllSockets), NetworkManagementLeaf.CloseAllSockets),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementRequestLeafAttributeGetSocketsList), NetworkManagementLeaf.GetSocketsList),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket), NetworkManagementLeaf.CreateTCPClientSSLSocket),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementRequestLeafAttributeCreateTCPSSLServer), NetworkManagementLeaf.CreateTCPSSLServer),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementRequestLeafAttributeCreateUDPSSLSocket), NetworkManagementLeaf.CreateUDPSSLSocket),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementRequestLeafAttributeSetDeviceServerParameter), NetworkManagementLeaf.SetDeviceServerParameter),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementRequestLeafAttributeGetDeviceServerParameter), NetworkManagementLeaf.GetDeviceServerParameter)};
        }
        
        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            return this.GetSubStructures();
        }
    }
    
    internal class NetworkManagementRequestLeafAttribute_LeafFieldDescriptor : FieldDescriptor<NetworkManagementLeaf, NetworkManagementRequestLeafAttribute>
    {
        
        public NetworkManagementRequestLeafAttribute_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }
        
        public override NetworkManagementLeaf GetValue(NetworkManagementRequestLeafAttribute parent)
        {
            return parent.Leaf;
        }
        
        public override void SetValue(NetworkManagementRequestLeafAttribute parent, NetworkManagementLeaf value)
        {
            // On a subclass this reaches the overriding setter, so any attempt to change the leaf
            // throws.
            parent.Leaf = value;
        }
    }
}
#pragma warning restore 1591, 1572, 1573
