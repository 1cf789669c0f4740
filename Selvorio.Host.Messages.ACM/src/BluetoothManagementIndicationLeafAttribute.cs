/*
 * Defines the abstract base for Bluetooth management indication leaves: every instance starts with
 * a one-byte BluetoothManagementLeaf classifier in little-endian form, followed by
 * subtype-specific fields. StaticUnpack reads the classifier, picks the matching subtype (falling
 * back to the Default subtype), and lets that subtype read the rest. ValidatedUnpack instead fills
 * an existing instance by reading the classifier and then calling the subtype's
 * UnpackClassifiedFields. Byte length is the common one-byte part plus the subtype's
 * GetSpecificByteLength. The descriptor classes register the classifier field and the list of
 * subtypes with the meta-structure framework.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    using System;
    using System.ComponentModel;
    using System.Text;
    using Utilities;
    
    
    public abstract class BluetoothManagementIndicationLeafAttribute : PackableNotifyBase, IPackableType, ICustomType, ICloneable, IGetDescription, IBytePackable, IEndianPackable, IEndianWritable, IEndianReadable, IValidatedUnpackable, IHasByteLength, IEquatable<BluetoothManagementIndicationLeafAttribute>
    {
        
        /// <summary>
        /// Holds the classifier; it starts as BtOn until a subtype constructor or an unpack assigns
        /// another value.
        /// </summary>
        private BluetoothManagementLeaf leaf;
        
        /// <summary>
        /// Subtypes read only their own fields here; the classifier byte has already been consumed
        /// by the caller.
        /// </summary>
        protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);
        
        public abstract object Clone();
        
        protected abstract int GetSpecificByteLength();
        
        public BluetoothManagementIndicationLeafAttribute()
        {
            // BtOn is only the starting value; each subtype shown here replaces it with its own
            // fixed leaf.
            this.leaf = BluetoothManagementLeaf.BtOn;
        }
        
        public virtual BluetoothManagementLeaf Leaf
        {
            get
            {
                return this.leaf;
            }
            set
            {
                // Raises PropertyChanged only when the leaf actually changes. Subtypes may
                // override this property to block reclassification.
                if ((value == this.Leaf))
                {
                    return;
                }
                this.leaf = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }
        
        protected override Endianness GetEndianness()
        {
            // Little-endian is the byte order used for every multi-byte field that subtypes read
            // or write.
            return Endianness.LittleEndian;
        }
        
        public virtual bool Equals(BluetoothManagementIndicationLeafAttribute other)
        {
            if ((other == null))
            {
                return false;
            }
            // At this level only the leaf is compared; subtypes combine this check with their own
            // fields.
            return this.Leaf.Equals(other.Leaf);
        }
        
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Writes only the classifier byte; subtypes call this first and then append their own
            // fields.
            writer.Write(((byte)(this.Leaf)));
        }
        
        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            // The classifier must be read before the subtype fields because it comes first on the
            // wire. Errors from both steps are merged into one result.
            ValidatedUnpackResult result = this.UnpackCommonFields(ref reader);
            result.Append(this.UnpackClassifiedFields(reader));
            return result;
        }
        
        /// <summary>
        /// Assigning through Leaf means a subtype whose setter rejects a different value will have
        /// that exception recorded against the field name "Leaf".
        /// </summary>
        protected Utilities.ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader)
        {
            PackableBase.Unpacker ___unpacker = new PackableBase.Unpacker();
            try
            {
                this.Leaf = ((BluetoothManagementLeaf)(reader.ReadByte()));
            }
            catch (Exception __exception)
            {
                ___unpacker.HandleException(__exception, "Leaf", reader.BaseStream);
            }
            return ___unpacker.Result;
        }
        
        /// <summary>
        /// Builds the correct subtype from the stream rather than filling an existing object, so
        /// callers get BtReceiveIndicate, BTConnectionStatusIndication, BtScanResultIndication or
        /// the Default subtype depending on the first byte.
        /// </summary>
        public static BluetoothManagementIndicationLeafAttribute StaticUnpack(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker ___unpacker = new PackableBase.Unpacker();
            // If the classifier read fails, BtOn remains and the code falls through to the Default
            // subtype, while the recorded error is still raised in the finally block.
            BluetoothManagementLeaf ___classifier = BluetoothManagementLeaf.BtOn;
            try
            {
                ___classifier = ((BluetoothManagementLeaf)(reader.ReadByte()));
            }
            catch (Exception __exception)
            {
                ___unpacker.HandleException(__exception, "Leaf", reader.BaseStream);
            }
            try
            {
                // Setting Leaf to the same classifier is a no-op on subtypes that fix their leaf,
                // so this assignment does not throw on these branches.
                if ((___classifier == BluetoothManagementLeaf.BtReceiveIndicate))
                {
                    BluetoothManagementIndicationLeafAttributeBtReceiveIndicate ___ret = new BluetoothManagementIndicationLeafAttributeBtReceiveIndicate();
                    ___ret.Leaf = ___classifier;
                    ___unpacker.Result.Append(___ret.UnpackClassifiedFields(reader));
                    return ___ret;
                }
                if ((___classifier == BluetoothManagementLeaf.BTConnectionStatusIndication))
                {
                    BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication ___ret = new BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication();
                    ___ret.Leaf = ___classifier;
                    ___unpacker.Result.Append(___ret.UnpackClassifiedFields(reader));
                    return ___ret;
                }
                if ((___classifier == BluetoothManagementLeaf.BtScanResultIndication))
                {
                    BluetoothManagementIndicationLeafAttributeBtScanResultIndication ___ret = new BluetoothManagementIndicationLeafAttributeBtScanResultIndication();
                    ___ret.Leaf = ___classifier;
                    ___unpacker.Result.Append(___ret.UnpackClassifiedFields(reader));
                    return ___ret;
                }
                {
                    // Any classifier without a dedicated subtype, BtOn included, is unpacked as
                    // the Default subtype.
                    BluetoothManagementIndicationLeafAttributeDefault ___ret = new BluetoothManagementIndicationLeafAttributeDefault();
                    ___ret.Leaf = ___classifier;
                    ___unpacker.Result.Append(___ret.UnpackClassifiedFields(reader));
                    return ___ret;
                }
            }
            finally
            {
                // Runs after every branch's return value has been computed, so an error recorded
                // while reading the classifier or a subtype's fields surfaces here before the
                // caller gets the object.
                ___unpacker.Result.ThrowExceptionIfError();
            }
        }
        
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            PrintableBase.PrintField("Leaf", this.Leaf, builder, indent, FieldDisplayMode.Normal);
        }
        
        protected int GetCommonByteLength()
        {
            int length = 0;
            // One byte for the leaf, matching what Pack writes and UnpackCommonFields reads.
            length = (length + 1);
            return length;
        }
        
        public int GetByteLength()
        {
            // For example, a subtype whose specific length is 7 gives 1 + 7 = 8 bytes in total.
            return (this.GetCommonByteLength() + this.GetSpecificByteLength());
        }
        
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
    }
    
    internal class _BluetoothManagementIndicationLeafAttribute_Descriptor : ClassifiedStructureDescriptor<BluetoothManagementIndicationLeafAttribute, BluetoothManagementLeaf>, ICanGetSubStructurees
    {
        
        /// <summary>
        /// The leaf field descriptor is passed as the classifier, which the framework uses to
        /// choose among the subtypes listed below.
        /// </summary>
        public _BluetoothManagementIndicationLeafAttribute_Descriptor() : 
                base("BluetoothManagementIndicationLeafAttribute", "Bluetooth Management Indication Leaf Attribute", "", null, new BluetoothManagementIndicationLeafAttribute_LeafFieldDescriptor())
        {
        }
        
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[] {
                    new BluetoothManagementIndicationLeafAttribute_LeafFieldDescriptor()};
        }
        
        public override System.Collections.Generic.IEnumerable<SubStructureDescriptor<BluetoothManagementLeaf>> GetSubStructures()
        {
            // The Default entry has no classifier value and serves as the fallback, as it does in
            // StaticUnpack; the other three are each tied to one leaf value.
            return new SubStructureDescriptor<BluetoothManagementLeaf>[] {
                    new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementIndicationLeafAttributeDefault)),
                    new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementIndicationLeafAttributeBtReceiveIndicate), BluetoothManagementLeaf.BtReceiveIndicate),
                    new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication), BluetoothManagementLeaf.BTConnectionStatusIndication),
                    new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementIndicationLeafAttributeBtScanResultIndication), BluetoothManagementLeaf.BtScanResultIndication)};
        }
        
        /// <summary>
        /// Exposes the same list through the non-generic interface.
        /// </summary>
        System.Collections.Generic.IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            return this.GetSubStructures();
        }
    }
    
    internal class BluetoothManagementIndicationLeafAttribute_LeafFieldDescriptor : FieldDescriptor<BluetoothManagementLeaf, BluetoothManagementIndicationLeafAttribute>
    {
        
        public BluetoothManagementIndicationLeafAttribute_LeafFieldDescriptor() : 
                base("Leaf", "Leaf", "")
        {
        }
        
        public override BluetoothManagementLeaf GetValue(BluetoothManagementIndicationLeafAttribute parent)
        {
            return parent.Leaf;
        }
        
        public override void SetValue(BluetoothManagementIndicationLeafAttribute parent, BluetoothManagementLeaf value)
        {
            parent.Leaf = value;
        }
    }
}
