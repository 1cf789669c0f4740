/*
 * Reads and writes a classified structure whose first byte, the leaf, decides which subtype's
 * fields follow, and the structure is written little-endian. At this level Pack writes only that
 * leaf byte, while each subtype adds its own fields through UnpackClassifiedFields and
 * GetSpecificByteLength. StaticUnpack reads the leaf byte and creates the matching subtype, or the
 * Default subtype for any other value. It sets that object's Leaf and lets it read the rest,
 * gathering every error into one Unpacker result that gets ThrowExceptionIfError in a finally
 * block. The two descriptor classes expose the same leaf field and the leaf-to-subtype table to
 * the metadata framework.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Abstract base for every leaf subtype; the Leaf value is the only state kept here, and
    /// everything after it on the wire belongs to the subtype.
    /// </summary>
    public abstract class MqttManagementRequestLeafAttribute : PackableNotifyBase, ICloneable, IEquatable<MqttManagementRequestLeafAttribute>, IHasByteLength
    {
        /// <summary>
        /// Starts as MqttConnect, the same fallback StaticUnpack uses when the leaf byte cannot be
        /// read.
        /// </summary>
        private MqttManagementLeaf leaf = MqttManagementLeaf.MqttConnect;
        public virtual MqttManagementLeaf Leaf
        {
            get { return this.leaf; }
            set
            {
                // The comparison goes through the virtual getter, so an override of Leaf decides
                // what counts as unchanged; assigning the current value raises no PropertyChanged.
                if (value == this.Leaf) { return; }
                this.leaf = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }

        /// <summary>
        /// Every field of this structure and its subtypes is read and written little-endian.
        /// </summary>
        protected override Endianness GetEndianness()
        {
            return Endianness.LittleEndian;
        }

        /// <summary>
        /// Compares only the leaf, so two instances of different subtypes with the same Leaf are
        /// equal here; subtypes override this to add their own type check.
        /// </summary>
        public virtual bool Equals(MqttManagementRequestLeafAttribute other)
        {
            // The cast to object keeps this null test from going through any overloaded ==
            // operator.
            if ((object)other == null) { return false; }
            if (!this.Leaf.Equals(other.Leaf)) { return false; }
            return true;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // One byte on the wire, which is the single byte counted by GetCommonByteLength.
            writer.Write((byte)(this.Leaf));
        }

        /// <summary>
        /// Fills an existing instance in wire order, common leaf byte first and then the subtype's
        /// fields, with both results merged into one.
        /// </summary>
        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            ValidatedUnpackResult _Result;
            _Result = this.UnpackCommonFields(ref reader);
            _Result.Append(UnpackClassifiedFields(reader));
            return _Result;
        }

        protected ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader)
        {
            PackableBase.Unpacker _Unpacker = new PackableBase.Unpacker();

            // Leaf
            try { this.Leaf = (MqttManagementLeaf)reader.ReadByte(); }
            catch (Exception exception) { _Unpacker.HandleException(exception, "Leaf", reader.BaseStream); }
            return _Unpacker.Result;
        }

        /// <summary>
        /// Each subtype reads the bytes that follow the leaf byte and reports its own problems in
        /// the returned result.
        /// </summary>
        protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);

        /// <summary>
        /// Factory for data whose subtype is not yet known, so the leaf byte decides which concrete
        /// class is built.
        /// </summary>
        public static MqttManagementRequestLeafAttribute StaticUnpack(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker _Unpacker = new PackableBase.Unpacker();

            // If ReadByte throws, the error is recorded and this default stays, so dispatch falls
            // through to the MqttConnect subtype.
            MqttManagementLeaf _Leaf = MqttManagementLeaf.MqttConnect;
            try { _Leaf = (MqttManagementLeaf)reader.ReadByte(); }
            catch (Exception exception) { _Unpacker.HandleException(exception, "Leaf", reader.BaseStream); }

            // The finally step calls ThrowExceptionIfError on the gathered result whether a
            // subtype returned normally or threw.
            try
            {
                if (_Leaf == MqttManagementLeaf.MqttConnect)
                {
                    MqttManagementRequestLeafAttributeMqttConnect _MqttManagementRequestLeafAttributeMqttConnect = new MqttManagementRequestLeafAttributeMqttConnect();
                    // Assigned after construction because subtype constructors may set their own
                    // default leaf, which must give way to the value read.
                    _MqttManagementRequestLeafAttributeMqttConnect.Leaf = _Leaf;
                    _Unpacker.Result.Append(_MqttManagementRequestLeafAttributeMqttConnect.UnpackClassifiedFields(reader));
                    return _MqttManagementRequestLeafAttributeMqttConnect;
                }
                else if (_Leaf == MqttManagementLeaf.MqttDisconnect)
                {
                    MqttManagementRequestLeafAttributeMqttDisconnect _MqttManagementRequestLeafAttributeMqttDisconnect = new MqttManagementRequestLeafAttributeMqttDisconnect();
                    _MqttManagementRequestLeafAttributeMqttDisconnect.Leaf = _Leaf;
                    _Unpacker.Result.Append(_MqttManagementRequestLeafAttributeMqttDisconnect.UnpackClassifiedFields(reader));
                    return _MqttManagementRequestLeafAttributeMqttDisconnect;
                }
                else if (_Leaf == MqttManagementLeaf.MqttSubscribe)
                {
                    MqttManagementRequestLeafAttributeMqttSubscribe _MqttManagementRequestLeafAttributeMqttSubscribe = new MqttManagementRequestLeafAttributeMqttSubscribe();
                    _MqttManagementRequestLeafAttributeMqttSubscribe.Leaf = _Leaf;
                    _Unpacker.Result.Append(_MqttManagementRequestLeafAttributeMqttSubscribe.UnpackClassifiedFields(reader));
                    return _MqttManagementRequestLeafAttributeMqttSubscribe;
                }
                else if (_Leaf == MqttManagementLeaf.MqttUnsubscribe)
                {
                    MqttManagementRequestLeafAttributeMqttUnsubscribe _MqttManagementRequestLeafAttributeMqttUnsubscribe = new MqttManagementRequestLeafAttributeMqttUnsubscribe();
                    _MqttManagementRequestLeafAttributeMqttUnsubscribe.Leaf = _Leaf;
                    _Unpacker.Result.Append(_MqttManagementRequestLeafAttributeMqttUnsubscribe.UnpackClassifiedFields(reader));
                    return _MqttManagementRequestLeafAttributeMqttUnsubscribe;
                }
                else if (_Leaf == MqttManagementLeaf.MqttPublish)
                {
                    MqttManagementRequestLeafAttributeMqttPublish _MqttManagementRequestLeafAttributeMqttPublish = new MqttManagementRequestLeafAttributeMqttPublish();
                    _MqttManagementRequestLeafAttributeMqttPublish.Leaf = _Leaf;
                    _Unpacker.Result.Append(_MqttManagementRequestLeafAttributeMqttPublish.UnpackClassifiedFields(reader));
                    return _MqttManagementRequestLeafAttributeMqttPublish;
                }
                else if (_Leaf == MqttManagementLeaf.MqttSetTLSCertification)
                {
                    MqttManagementRequestLeafAttributeMqttSetTLSCertification _MqttManagementRequestLeafAttributeMqttSetTLSCertification = new MqttManagementRequestLeafAttributeMqttSetTLSCertification();
                    _MqttManagementRequestLeafAttributeMqttSetTLSCertification.Leaf = _Leaf;
                    _Unpacker.Result.Append(_MqttManagementRequestLeafAttributeMqttSetTLSCertification.UnpackClassifiedFields(reader));
                    return _MqttManagementRequestLeafAttributeMqttSetTLSCertification;
                }
                else
                {
                    // Reached for any leaf value not tested above; the Default instance keeps the
                    // raw value, so Pack writes the same byte back out.
                    MqttManagementRequestLeafAttributeDefault _MqttManagementRequestLeafAttributeDefault = new MqttManagementRequestLeafAttributeDefault();
                    _MqttManagementRequestLeafAttributeDefault.Leaf = _Leaf;
                    _Unpacker.Result.Append(_MqttManagementRequestLeafAttributeDefault.UnpackClassifiedFields(reader));
                    return _MqttManagementRequestLeafAttributeDefault;
                }
            }
            finally { _Unpacker.Result.ThrowExceptionIfError(); }
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            PrintableBase.PrintField("Leaf", this.Leaf, builder, indent, FieldDisplayMode.Normal);
        }

        /// <summary>
        /// The common part is the one leaf byte.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int commonLength = 0;
            commonLength += sizeof(byte);
            return commonLength;
        }

        /// <summary>
        /// Total size is common plus subtype; for example, the Default subtype gives 1 + 0 = 1
        /// byte.
        /// </summary>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        /// <summary>
        /// Explicit interface member that forwards to GetByteLength, so callers going through
        /// IHasByteLength get the same sum.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public abstract object Clone();

        protected abstract int GetSpecificByteLength();
    }

    /// <summary>
    /// Describes the structure to the metadata framework: the leaf is the common field that selects
    /// the subtype, and GetSubStructures pairs each subtype with its leaf value.
    /// </summary>
    internal class _MqttManagementRequestLeafAttribute_Descriptor
        : ClassifiedStructureDescriptor<
            Selvorio.Host.Messages.ACM.MqttManagementRequestLeafAttribute, 
        Selvorio.Host.Messages.ACM.MqttManagementLeaf
        >, ICanGetSubStructurees
    {
        /// <summary>
        /// The description is empty, no length field is given, and the leaf field descriptor is
        /// passed as the selector.
        /// </summary>
        public _MqttManagementRequestLeafAttribute_Descriptor()
            : base(
                    "MqttManagementRequestLeafAttribute",
                    "MQTT Management Request Leaf Attfribute", 
                    "", 
                    (ILengthFieldInfo)null, 
                    new Selvorio.Host.Messages.ACM.MqttManagementRequestLeafAttribute_LeafFieldDescriptor()
            )
        { 
        }

        /// <summary>
        /// Only the leaf is common to all subtypes; each subtype's own descriptor lists the rest.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields() 
        {
            return new IFieldDescriptor[] {
                new Selvorio.Host.Messages.ACM.MqttManagementRequestLeafAttribute_LeafFieldDescriptor()
            };
        }

        /// <summary>
        /// Default is registered without a leaf value, in line with StaticUnpack's else branch,
        /// which uses it for every unlisted leaf, while each other entry names the leaf that
        /// selects it.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<Selvorio.Host.Messages.ACM.MqttManagementLeaf>> GetSubStructures()
        {
            return new SubStructureDescriptor<Selvorio.Host.Messages.ACM.MqttManagementLeaf>[] { 
                new SubStructureDescriptor<Selvorio.Host.Messages.ACM.MqttManagementLeaf>(typeof(Selvorio.Host.Messages.ACM.MqttManagementRequestLeafAttributeDefault)),
                new SubStructureDescriptor<Selvorio.Host.Messages.ACM.MqttManagementLeaf>(typeof(Selvorio.Host.Messages.ACM.MqttManagementRequestLeafAttributeMqttConnect), Selvorio.Host.Messages.ACM.MqttManagementLeaf.MqttConnect),
                new SubStructureDescriptor<Selvorio.Host.Messages.ACM.MqttManagementLeaf>(typeof(Selvorio.Host.Messages.ACM.MqttManagementRequestLeafAttributeMqttDisconnect), Selvorio.Host.Messages.ACM.MqttManagementLeaf.MqttDisconnect),
                new SubStructureDescriptor<Selvorio.Host.Messages.ACM.MqttManagementLeaf>(typeof(Selvorio.Host.Messages.ACM.MqttManagementRequestLeafAttributeMqttSubscribe), Selvorio.Host.Messages.ACM.MqttManagementLeaf.MqttSubscribe),
                new SubStructureDescriptor<Selvorio.Host.Messages.ACM.MqttManagementLeaf>(typeof(Selvorio.Host.Messages.ACM.MqttManagementRequestLeafAttributeMqttUnsubscribe), Selvorio.Host.Messages.ACM.MqttManagementLeaf.MqttUnsubscribe),
                new SubStructureDescriptor<Selvorio.Host.Messages.ACM.MqttManagementLeaf>(typeof(Selvorio.Host.Messages.ACM.MqttManagementRequestLeafAttributeMqttPublish), Selvorio.Host.Messages.ACM.MqttManagementLeaf.MqttPublish),
                new SubStructureDescriptor<Selvorio.Host.Messages.ACM.MqttManagementLeaf>(typeof(Selvorio.Host.Messages.ACM.MqttManagementRequestLeafAttributeMqttSetTLSCertification), Selvorio.Host.Messages.ACM.MqttManagementLeaf.MqttSetTLSCertification)
            };
        }

        /// <summary>
        /// Explicit interface member returning the same table as GetSubStructures.
        /// </summary>
        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            return GetSubStructures();
        }
    }

    /// <summary>
    /// Gets and sets the leaf through the Leaf property, so a framework write raises
    /// PropertyChanged just as a direct assignment does.
    /// </summary>
    internal class MqttManagementRequestLeafAttribute_LeafFieldDescriptor
        : FieldDescriptor<Selvorio.Host.Messages.ACM.MqttManagementLeaf, Selvorio.Host.Messages.ACM.MqttManagementRequestLeafAttribute>
    {
        public MqttManagementRequestLeafAttribute_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }

        public override Selvorio.Host.Messages.ACM.MqttManagementLeaf GetValue(Selvorio.Host.Messages.ACM.MqttManagementRequestLeafAttribute parent)
        {
            return parent.Leaf;
        }

        public override void SetValue(Selvorio.Host.Messages.ACM.MqttManagementRequestLeafAttribute parent, Selvorio.Host.Messages.ACM.MqttManagementLeaf value)
        {
            parent.Leaf = value;
        }
    }
}
