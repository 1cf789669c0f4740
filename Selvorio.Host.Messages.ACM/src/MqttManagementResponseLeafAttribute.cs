/*
 * Forms the abstract base for MQTT management response attributes, each of which starts with one
 * big-endian classifier byte, Leaf, followed by fields that depend on its value. StaticUnpack
 * reads that byte, builds the matching subtype, lets it read its own fields and gathers every read
 * error into one result, checking that result before returning. ValidatedUnpack does the same for
 * an existing object through UnpackCommonFields and then the subtype's UnpackClassifiedFields.
 * Byte length is always 1 for the classifier plus whatever GetSpecificByteLength reports for the
 * subtype. The descriptor class maps each classifier value to its subtype for generic tooling, and
 * the types it lists are the same subtypes StaticUnpack can build.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using System.Linq;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Used by the class MqttManagementResponse to hold attribute information.
    /// </summary>
    public abstract class MqttManagementResponseLeafAttribute: PackableNotifyBase, IPackableType, IHasByteLength, IEquatable<MqttManagementResponseLeafAttribute>
    {
        /// <summary>
        /// The classifier shared by every subtype; subtypes that override Leaf lock it to one
        /// value.
        /// </summary>
        private MqttManagementLeaf leaf;

        #region [Constructors]

        /// <summary>
        /// Constructs a new instance of MqttManagementResponseLeafAttribute.
        /// </summary>
        public MqttManagementResponseLeafAttribute()
        {
            // Used only when no subtype sets it; subtype constructors overwrite it via base.Leaf.
            leaf = MqttManagementLeaf.MqttConnect;
        }
        #endregion

        /// <summary>
        /// Identifies the receiver's MQTT management subtype.
        /// </summary>
        public virtual MqttManagementLeaf Leaf
        {
            get { return leaf; }
            set
            {
                // An unchanged value returns early without raising PropertyChanged.
                if (value == Leaf) return;
                leaf = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }

        protected override Endianness GetEndianness()
        {
            return Endianness.BigEndian;
        }

        #region [IEquatable<T> Methods]

        /// <summary>
        /// Returns whether this instance of MqttManagementResponseLeafAttribute is equal to another instance of MqttManagementResponseLeafAttribute.
        /// </summary>
        /// <param name="other">The instance to compare to this instance.</param>
        /// <returns>True if the specified instance is an instance of MqttManagementResponseLeafAttribute and has all same-named properties set to the corresponding value of this instance.</returns>
        public virtual bool Equals(MqttManagementResponseLeafAttribute other)
        {
            if (other == null) return false;
            return Leaf.Equals(other.Leaf);
        }

        #endregion

        #region [IPackableType Methods]

        public override void Pack(IEndianBinaryWriter writer)
        {
            // Written as a single byte, so Leaf values must fit in 0 to 255; subtypes call this
            // before writing their own fields so the classifier always comes first.
            writer.Write((byte)Leaf);
        }

        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            // On an instance whose type locks Leaf, a stream byte naming another leaf makes the
            // overriding setter throw; that exception is caught inside UnpackCommonFields and
            // recorded under "Leaf" rather than escaping.
            ValidatedUnpackResult result = UnpackCommonFields(ref reader);
            // Subtype fields are read even when the classifier read failed, and both sets of
            // errors end up in the same result.
            result.Append(UnpackClassifiedFields(reader));
            return result;
        }

        protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);
        
        protected ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try { Leaf = (MqttManagementLeaf)reader.ReadByte(); }
            catch (Exception ex) { unpacker.HandleException(ex, "Leaf", reader.BaseStream); }
            return unpacker.Result;
        }

        public static MqttManagementResponseLeafAttribute StaticUnpack(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            // If reading the classifier fails, this default sends parsing down the MqttConnect
            // branch.
            MqttManagementLeaf leaf = MqttManagementLeaf.MqttConnect;
            try { leaf = (MqttManagementLeaf)reader.ReadByte(); }
            catch (Exception ex) { unpacker.HandleException(ex, "Leaf", reader.BaseStream); }
            try
            {
                // Each branch builds the subtype for this classifier, assigns the value read (a
                // no-op on subtypes that lock Leaf, since it already matches) and reads only that
                // subtype's fields from the same reader.
                if (leaf == MqttManagementLeaf.MqttConnect)
                {
                    MqttManagementResponseLeafAttributeMqttConnect result = new MqttManagementResponseLeafAttributeMqttConnect();
                    result.Leaf = leaf;
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }
                if (leaf == MqttManagementLeaf.MqttDisconnect)
                {
                    MqttManagementResponseLeafAttributeMqttDisconnect result = new MqttManagementResponseLeafAttributeMqttDisconnect();
                    result.Leaf = leaf;
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }
                if (leaf == MqttManagementLeaf.MqttSubscribe)
                {
                    MqttManagementResponseLeafAttributeMqttSubscribe result = new MqttManagementResponseLeafAttributeMqttSubscribe();
                    result.Leaf = leaf;
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }
                if (leaf == MqttManagementLeaf.MqttUnsubscribe)
                {
                    MqttManagementResponseLeafAttributeMqttUnsubscribe result = new MqttManagementResponseLeafAttributeMqttUnsubscribe();
                    result.Leaf = leaf;
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }
                if (leaf == MqttManagementLeaf.MqttPublish)
                {
                    MqttManagementResponseLeafAttributeMqttPublish result = new MqttManagementResponseLeafAttributeMqttPublish();
                    result.Leaf = leaf;
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }
                if (leaf == MqttManagementLeaf.MqttSetTLSCertification)
                {
                    MqttManagementResponseLeafAttributeMqttSetTLSCertification result = new MqttManagementResponseLeafAttributeMqttSetTLSCertification();
                    result.Leaf = leaf;
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }
                // Any classifier not matched above falls through to the Default subtype, which
                // keeps the value read and consumes no further bytes.
                MqttManagementResponseLeafAttributeDefault defaultResult = new MqttManagementResponseLeafAttributeDefault();
                defaultResult.Leaf = leaf;
                unpacker.Result.Append(defaultResult.UnpackClassifiedFields(reader));
                return defaultResult;
            }
            finally
            {
                // Runs after the chosen branch has built its object, and also if building it
                // threw, so errors recorded during either the classifier read or the subtype's
                // fields are checked before the caller receives anything.
                unpacker.Result.ThrowExceptionIfError();
            }
        }

        #endregion

        #region [IGetDescription Methods]

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            // Printed as an integer; subtypes call this before printing their own fields.
            PrintableBase.PrintField("Leaf", Leaf, builder, indent, FieldDisplayMode.Integer);
        }

        #endregion

        #region [IHasByteLength Methods]
        protected int GetCommonByteLength()
        {
            int byteLength = 0;
            // One byte for the Leaf classifier written by Pack.
            byteLength += 1;
            return byteLength;
        }

        protected abstract int GetSpecificByteLength();

        public int GetByteLength()
        {
            // For example, a Connect response gives 1 + 1 = 2 bytes, and a Default response gives
            // 1 + 0 = 1.
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }
        #endregion
        
        public abstract object Clone();
    }
    internal class _MqttManagementResponseLeafAttribute_Descriptor
        : ClassifiedStructureDescriptor<MqttManagementResponseLeafAttribute, MqttManagementLeaf>, ICanGetSubStructurees
    {
        public _MqttManagementResponseLeafAttribute_Descriptor()
            : base("MqttManagementResponseLeafAttribute", "MQTT Management Response Leaf Attribute", "", null, new MqttManagementResponseLeafAttribute_LeafFieldDescriptor())
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return 
                new IFieldDescriptor[] {
                    new MqttManagementResponseLeafAttribute_LeafFieldDescriptor()
                };
        }
        
        public override IEnumerable<SubStructureDescriptor<MqttManagementLeaf>> GetSubStructures()
        {
            return 
                new SubStructureDescriptor<MqttManagementLeaf>[] {
                    new SubStructureDescriptor<MqttManagementLeaf>(typeof(MqttManagementResponseLeafAttributeDefault)),
                    new SubStructureDescriptor<MqttManagementLeaf>(typeof(MqttManagementResponseLeafAttributeMqttConnect), MqttManagementLeaf.MqttConnect),
                    new SubStructureDescriptor<MqttManagementLeaf>(typeof(MqttManagementResponseLeafAttributeMqttDisconnect), MqttManagementLeaf.MqttDisconnect),
                    new SubStructureDescriptor<MqttManagementLeaf>(typeof(MqttManagementResponseLeafAttributeMqttSubscribe), MqttManagementLeaf.MqttSubscribe),
                    new SubStructureDescriptor<MqttManagementLeaf>(typeof(MqttManagementResponseLeafAttributeMqttUnsubscribe), MqttManagementLeaf.MqttUnsubscribe),
                    new SubStructureDescriptor<MqttManagementLeaf>(typeof(MqttManagementResponseLeafAttributeMqttPublish), MqttManagementLeaf.MqttPublish),
                    new SubStructureDescriptor<MqttManagementLeaf>(typeof(MqttManagementResponseLeafAttributeMqttSetTLSCertification), MqttManagementLeaf.MqttSetTLSCertification)
                };
        }
        
        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            return GetSubStructures();
        }
    }
    internal class MqttManagementResponseLeafAttribute_LeafFieldDescriptor
        : FieldDescriptor<MqttManagementLeaf, MqttManagementResponseLeafAttribute>
    {
        public MqttManagementResponseLeafAttribute_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }
        
        public override MqttManagementLeaf GetValue(MqttManagementResponseLeafAttribute parent)
        {
            return parent.Leaf;
        }
        
        public override void SetValue(MqttManagementResponseLeafAttribute parent, MqttManagementLeaf value)
        {
            // Goes through the virtual property, so on a subtype that locks Leaf a different value
            // throws.
            parent.Leaf = value;
        }
    }
}
