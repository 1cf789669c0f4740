/*
 * Models a tagged binary record whose first byte is a WifiManagementLeaf classifier, followed by
 * fields that depend on that classifier. The abstract base packs and reads only the classifier
 * byte, in big-endian mode. Each subclass supplies the rest through Pack, UnpackClassifiedFields
 * and GetSpecificByteLength. StaticUnpack reads the classifier first, creates the matching
 * subclass and lets it read the remaining bytes, using a Default subclass for any other value. The
 * descriptor class lists the same classifier-to-type pairs for the metadata framework, and changes
 * to Leaf raise PropertyChanged.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using Utilities;

    public abstract class WifiManagementIndicationLeafAttribute : PackableNotifyBase, IEquatable<WifiManagementIndicationLeafAttribute>, IHasByteLength
    {
        /// <summary>
        /// Backing field for Leaf; the EAP subclasses set it through base.Leaf, because their own
        /// Leaf override only validates and stores nothing.
        /// </summary>
        private WifiManagementLeaf leaf;

        /// <summary>
        /// Reads the bytes after the classifier; ValidatedUnpack and StaticUnpack call it only
        /// after the classifier byte has been consumed, so implementations must not read that byte
        /// again.
        /// </summary>
        protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);

        public WifiManagementIndicationLeafAttribute()
        {
            // Assigned to the field directly, so construction raises no PropertyChanged event.
            this.leaf = WifiManagementLeaf.WifiOn;
        }

        public abstract object Clone();

        protected override Endianness GetEndianness()
        {
            // Declares big-endian order for this structure, which governs multi-byte subclass
            // fields such as the UInt16 list lengths.
            return Endianness.BigEndian;
        }

        public virtual WifiManagementLeaf Leaf
        {
            get
            {
                return this.leaf;
            }

            set
            {
                // Skipping equal values keeps PropertyChanged quiet when nothing changes, e.g.
                // when Default's constructor assigns WifiOn over the WifiOn already stored here.
                if (value == this.Leaf) return;
                this.leaf = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }

        public virtual bool Equals(WifiManagementIndicationLeafAttribute other)
        {
            // The object cast makes this a plain reference null check that no overloaded == can
            // intercept; only the classifier is compared here, and subclasses add their own
            // fields.
            return (object)other != null &&
                this.Leaf.Equals(other.Leaf);
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // Writes only the classifier byte; subclass Pack overrides call this first, so the
            // classifier leads the encoding.
            writer.Write((byte)this.Leaf);
        }

        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            // Common fields go first so the classifier byte is consumed before the subclass reads
            // its own; both results are merged into the one returned.
            ValidatedUnpackResult result = this.UnpackCommonFields(ref reader);
            result.Append(this.UnpackClassifiedFields(reader));
            return result;
        }

        protected ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
            // On a subclass whose Leaf override rejects other classifiers, a mismatched byte
            // throws inside this try and reaches HandleException under the name Leaf, just as a
            // read failure does.
            try { this.Leaf = (WifiManagementLeaf)reader.ReadByte(); }
            catch (Exception e) { unpacker.HandleException(e, "Leaf", reader.BaseStream); }
            return unpacker.Result;
        }

        /// <summary>
        /// Used when the concrete type is not known in advance: the classifier byte decides which
        /// subclass is created and filled.
        /// </summary>
        public static WifiManagementIndicationLeafAttribute StaticUnpack(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
            // Fallback used if the read fails, so an object is still built and the error check in
            // finally still runs.
            WifiManagementLeaf leaf = WifiManagementLeaf.WifiOn;
            try { leaf = (WifiManagementLeaf)reader.ReadByte(); }
            catch (Exception e) { unpacker.HandleException(e, "Leaf", reader.BaseStream); }
            // The finally below runs on every exit, including after each return, so errors from
            // the classifier or the sub-fields reach ThrowExceptionIfError even though an object
            // was already built; each branch assigns the read classifier, which for the EAP
            // classes equals their fixed value, so their overrides accept it.
            try {
                if (leaf == WifiManagementLeaf.ScanResult){
                    WifiManagementIndicationLeafAttributeScanResult value = new WifiManagementIndicationLeafAttributeScanResult();
                    value.Leaf = leaf;
                    unpacker.Result.Append(value.UnpackClassifiedFields(reader));
                    return value;
                }
                else if (leaf == WifiManagementLeaf.StaStatus){
                    WifiManagementIndicationLeafAttributeStaStatus value = new WifiManagementIndicationLeafAttributeStaStatus();
                    value.Leaf = leaf;
                    unpacker.Result.Append(value.UnpackClassifiedFields(reader));
                    return value;
                }
                else if (leaf == WifiManagementLeaf.SoftApClientUp){
                    WifiManagementIndicationLeafAttributeSoftApClientUp value = new WifiManagementIndicationLeafAttributeSoftApClientUp();
                    value.Leaf = leaf;
                    unpacker.Result.Append(value.UnpackClassifiedFields(reader));
                    return value;
                }
                else if (leaf == WifiManagementLeaf.EapModAndExpIndication){
                    WifiManagementIndicationLeafAttributeEapModAndExpIndication value = new WifiManagementIndicationLeafAttributeEapModAndExpIndication();
                    value.Leaf = leaf;
                    unpacker.Result.Append(value.UnpackClassifiedFields(reader));
                    return value;
                }
                else if (leaf == WifiManagementLeaf.EapStatusIndication){
                    WifiManagementIndicationLeafAttributeEapStatusIndication value = new WifiManagementIndicationLeafAttributeEapStatusIndication();
                    value.Leaf = leaf;
                    unpacker.Result.Append(value.UnpackClassifiedFields(reader));
                    return value;
                }
                // Any classifier value not matched above lands here; Default stores it as read and
                // reads no further bytes.
                WifiManagementIndicationLeafAttributeDefault value2 = new WifiManagementIndicationLeafAttributeDefault();
                value2.Leaf = leaf;
                unpacker.Result.Append(value2.UnpackClassifiedFields(reader));
                return value2;
            } finally { unpacker.Result.ThrowExceptionIfError(); }
        }

        public override void WriteDescription(StringBuilder builder, String indent)
        {
            PrintField("Leaf", this.Leaf, builder, indent, FieldDisplayMode.Normal);
        }

        /// <summary>
        /// Size of the classifier byte shared by the variants; e.g. EapStatusIndication reports 1
        /// here plus 1 for its own field, 2 in total.
        /// </summary>
        protected int GetCommonByteLength()
        {
            Int32 count = 0;
            count += 1;
            return count;
        }

        protected abstract int GetSpecificByteLength();

        /// <summary>
        /// Matches the byte count Pack writes, since both add the classifier to the subclass part.
        /// </summary>
        public int GetByteLength()
        {
            return this.GetCommonByteLength() + this.GetSpecificByteLength();
        }

        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
    }

    /// <summary>
    /// Framework metadata: the Leaf field descriptor is passed as the classifier, and
    /// GetSubStructures pairs each classifier value with the subclass StaticUnpack builds for it.
    /// </summary>
    class _WifiManagementIndicationLeafAttribute_Descriptor : ClassifiedStructureDescriptor<WifiManagementIndicationLeafAttribute, WifiManagementLeaf>, ICanGetSubStructurees
    {
        public _WifiManagementIndicationLeafAttribute_Descriptor()
            : base("WifiManagementIndicationLeafAttribute", "Wifi Management Indication Leaf Attribute", "", (ILengthFieldInfo)null, new WifiManagementIndicationLeafAttribute_LeafFieldDescriptor())
        {
        }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[] {new WifiManagementIndicationLeafAttribute_LeafFieldDescriptor()
            };
        }

        public override IEnumerable<SubStructureDescriptor<WifiManagementLeaf>> GetSubStructures()
        {
            // The first entry has no classifier value and names Default, matching StaticUnpack's
            // fallback; this list and the if-chain there must name the same variants.
            return new SubStructureDescriptor<WifiManagementLeaf>[] {new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementIndicationLeafAttributeDefault))
            , new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementIndicationLeafAttributeScanResult), WifiManagementLeaf.ScanResult)
            , new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementIndicationLeafAttributeStaStatus), WifiManagementLeaf.StaStatus)
            , new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementIndicationLeafAttributeSoftApClientUp), WifiManagementLeaf.SoftApClientUp)
            , new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementIndicationLeafAttributeEapModAndExpIndication), WifiManagementLeaf.EapModAndExpIndication)
            , new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementIndicationLeafAttributeEapStatusIndication), WifiManagementLeaf.EapStatusIndication)
            };
        }

        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures() { return GetSubStructures(); }
    }

    /// <summary>
    /// Reads and writes go through the Leaf property, so a subclass override and its classifier
    /// check also apply to framework writes.
    /// </summary>
    class WifiManagementIndicationLeafAttribute_LeafFieldDescriptor : FieldDescriptor<WifiManagementLeaf, WifiManagementIndicationLeafAttribute>
    {
        public WifiManagementIndicationLeafAttribute_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }

        public override WifiManagementLeaf GetValue(WifiManagementIndicationLeafAttribute parent) { return parent.Leaf; }
        public override void SetValue(WifiManagementIndicationLeafAttribute parent, WifiManagementLeaf value) { parent.Leaf = value; }
    }
}
