/*
 * Defines the abstract base for network-management indication leaves: each packs as a one-byte
 * NetworkManagementLeaf classifier followed by subtype-specific fields, in little-endian order.
 * Reading a stream of unknown type goes through StaticUnpack, which reads the classifier byte,
 * picks the matching subtype or the Default one for any other value, lets it read its own fields
 * and then checks every recorded error. Reading into an existing instance goes through
 * ValidatedUnpack, which reads the leaf itself and delegates the rest to the subtype. Byte length
 * is the classifier byte plus whatever the subtype reports, and the descriptor classes list the
 * same classifier-to-subtype mapping for the metadata framework.
 */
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
    /// Subtypes supply UnpackClassifiedFields, GetSpecificByteLength and Clone; the classifier
    /// byte, its length and its unpacking are handled here.
    /// </summary>
    public abstract class NetworkManagementIndicationLeafAttribute : PackableNotifyBase, IPackableType, ICustomType, ICloneable, IGetDescription, IBytePackable, Utilities.IEndianPackable, Utilities.IEndianWritable, Utilities.IEndianReadable, Utilities.IValidatedUnpackable, Utilities.IHasByteLength, IEquatable<NetworkManagementIndicationLeafAttribute>
    {
        /// <summary>
        /// Defaults to IPConfigure, the value StaticUnpack also falls back to when the classifier
        /// read fails.
        /// </summary>
        private NetworkManagementLeaf leaf;
        
        public NetworkManagementIndicationLeafAttribute()
        {
            this.leaf = NetworkManagementLeaf.IPConfigure;
        }
        
        /// <summary>
        /// Virtual so a subtype can restrict which leaf values it accepts.
        /// </summary>
        public virtual NetworkManagementLeaf Leaf
        {
            get
            {
                return this.leaf;
            }
            set
            {
                if ((value == this.Leaf))
                {
                    return;
                }
                this.leaf = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }
        
        protected override Utilities.Endianness GetEndianness()
        {
            // Little-endian applies to multi-byte values written through the writer; the one-byte
            // leaf is the same in either order.
            return Utilities.Endianness.LittleEndian;
        }
        
        public virtual bool Equals(NetworkManagementIndicationLeafAttribute other)
        {
            if (object.ReferenceEquals(other, null))
            {
                return false;
            }
            // Only the classifier is compared; nothing else is compared at this level.
            return this.Leaf.Equals(other.Leaf);
        }
        
        public override void Pack(Utilities.IEndianBinaryWriter writer)
        {
            // Writes just the classifier byte; a subtype's fields must follow it so that
            // UnpackClassifiedFields, which starts after the leaf, lines up.
            writer.Write(((byte)(this.Leaf)));
        }
        
        public override Utilities.ValidatedUnpackResult ValidatedUnpack(Utilities.IEndianBinaryReader reader)
        {
            // The leaf must be read first because UnpackClassifiedFields starts at the byte after
            // it; errors from both steps are merged into one result and returned, not thrown.
            Utilities.ValidatedUnpackResult result = this.UnpackCommonFields(ref reader);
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
                // Cast without a range check; the value is assigned through Leaf, so a subtype's
                // overridden setter sees it.
                this.Leaf = ((NetworkManagementLeaf)(reader.ReadByte()));
            }
            catch (Exception e)
            {
                unpacker.HandleException(e, "Leaf", reader.BaseStream);
            }
            return unpacker.Result;
        }
        
        public static NetworkManagementIndicationLeafAttribute StaticUnpack(Utilities.IEndianBinaryReader reader)
        {
            // Collects errors from the classifier read and from the chosen subtype so they can be
            // checked together in the finally block.
            PackableBase.Unpacker masterUnpacker = new PackableBase.Unpacker();
            // If the read below fails, this IPConfigure default stays and selects the Default
            // subtype in the else branch.
            NetworkManagementLeaf pyVarleaf = NetworkManagementLeaf.IPConfigure;
            try
            {
                pyVarleaf = ((NetworkManagementLeaf)(reader.ReadByte()));
            }
            catch (Exception e)
            {
                masterUnpacker.HandleException(e, "Leaf", reader.BaseStream);
            }
            try
            {
                // Each branch builds one subtype, assigns the leaf that was read, lets the subtype
                // read its own fields and returns it; the leaves tested here must match the list
                // in GetSubStructures.
                if ((pyVarleaf == NetworkManagementLeaf.ArpResultIndication))
                {
                    NetworkManagementIndicationLeafAttributeArpResultIndication packable = new NetworkManagementIndicationLeafAttributeArpResultIndication();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.ReceivedPacketFromTcpSocket))
                {
                    NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket packable = new NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.TcpConnectStatus))
                {
                    NetworkManagementIndicationLeafAttributeTcpConnectStatus packable = new NetworkManagementIndicationLeafAttributeTcpConnectStatus();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.AcceptTcpClient))
                {
                    NetworkManagementIndicationLeafAttributeAcceptTcpClient packable = new NetworkManagementIndicationLeafAttributeAcceptTcpClient();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else if ((pyVarleaf == NetworkManagementLeaf.ReceivePacketFromUdpSocket))
                {
                    NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket packable = new NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                else
                {
                    // Catch-all for IPConfigure and any value not matched above, including a byte
                    // with no named member; for example a failed classifier read leaves
                    // IPConfigure and lands here.
                    NetworkManagementIndicationLeafAttributeDefault packable = new NetworkManagementIndicationLeafAttributeDefault();
                    packable.Leaf = pyVarleaf;
                    masterUnpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
            }
            finally
            {
                // Runs after the subtype has been built and chosen as the return value, so errors
                // from both the classifier and the subtype's fields reach ThrowExceptionIfError
                // before the caller gets the object.
                masterUnpacker.Result.ThrowExceptionIfError();
            }
        }
        
        /// <summary>
        /// Reads only the fields after the classifier; called by ValidatedUnpack and by
        /// StaticUnpack once the leaf is already known.
        /// </summary>
        protected abstract Utilities.ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader);
        
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            PrintableBase.PrintField("Leaf", this.Leaf, builder, indent);
        }
        
        public abstract object Clone();
        
        protected int GetCommonByteLength()
        {
            int byteLength = 0;
            // One byte for the Leaf classifier, matching the single Write in Pack.
            byteLength += 1;
            return byteLength;
        }
        
        public int GetByteLength()
        {
            // Classifier plus subtype bytes; a subtype reporting 4 specific bytes gives 1 + 4 = 5.
            return (this.GetCommonByteLength() + this.GetSpecificByteLength());
        }
        
        protected abstract int GetSpecificByteLength();
        
        int Utilities.IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
    }
    
    internal class _NetworkManagementIndicationLeafAttribute_Descriptor : ClassifiedStructureDescriptor<NetworkManagementIndicationLeafAttribute, NetworkManagementLeaf>, ICanGetSubStructurees
    {
        
        /// <summary>
        /// The leaf field descriptor passed here identifies the classifier that selects among the
        /// sub-structures.
        /// </summary>
        public _NetworkManagementIndicationLeafAttribute_Descriptor()
            : base("NetworkManagementIndicationLeafAttribute", "Network Management Indication Leaf Attribute", "", null, new NetworkManagementIndicationLeafAttribute_LeafFieldDescriptor())
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[] {
                    new NetworkManagementIndicationLeafAttribute_LeafFieldDescriptor()};
        }
        
        public override IEnumerable<SubStructureDescriptor<NetworkManagementLeaf>> GetSubStructures()
        {
            // Default is registered without a leaf value while the other five are each tied to
            // one; this mapping has to agree with the branches in StaticUnpack.
            return new SubStructureDescriptor<NetworkManagementLeaf>[] {
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementIndicationLeafAttributeDefault)),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementIndicationLeafAttributeArpResultIndication), NetworkManagementLeaf.ArpResultIndication),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket), NetworkManagementLeaf.ReceivedPacketFromTcpSocket),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementIndicationLeafAttributeTcpConnectStatus), NetworkManagementLeaf.TcpConnectStatus),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementIndicationLeafAttributeAcceptTcpClient), NetworkManagementLeaf.AcceptTcpClient),
                    new SubStructureDescriptor<NetworkManagementLeaf>(typeof(NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket), NetworkManagementLeaf.ReceivePacketFromUdpSocket)};
        }
        
        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            return this.GetSubStructures();
        }
    }
    
    internal class NetworkManagementIndicationLeafAttribute_LeafFieldDescriptor : FieldDescriptor<NetworkManagementLeaf, NetworkManagementIndicationLeafAttribute>
    {
        
        public NetworkManagementIndicationLeafAttribute_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }
        
        public override NetworkManagementLeaf GetValue(NetworkManagementIndicationLeafAttribute parent)
        {
            return parent.Leaf;
        }
        
        public override void SetValue(NetworkManagementIndicationLeafAttribute parent, NetworkManagementLeaf value)
        {
            // Writes pass through the Leaf property, so change notification and any subtype
            // restriction apply.
            parent.Leaf = value;
        }
    }
}
#pragma warning restore 1591, 1572, 1573
