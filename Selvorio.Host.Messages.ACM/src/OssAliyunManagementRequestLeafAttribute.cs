/*
 * Defines a family of binary request attributes in which a one-byte leaf code comes first and
 * selects which subclass holds the remaining fields. It also defines metadata descriptors that
 * expose names, display labels, fields and enum entries for these structures and for a few related
 * enums. Packing writes the leaf byte and then the subclass fields. StaticUnpack reads the leaf
 * byte, picks the matching subclass (or the Default subclass for codes it does not list) and lets
 * that subclass read its own fields from the same reader. Byte length is the one common leaf byte
 * plus what each subclass reports, so the CloseStream subclass encodes as two bytes.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Selvorio.MetaStructure.Framework;
using Utilities;


namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Metadata for NetworkManagementResponseLeafAttributeSetSocketOptions, which declares one
    /// field, ReturnCode, through the field descriptor below; the null ILengthFieldInfo is handed
    /// to the base constructor as is.
    /// </summary>
    internal class _NetworkManagementResponseLeafAttributeSetSocketOptions_Descriptor : StructureDescriptor<NetworkManagementResponseLeafAttributeSetSocketOptions>
    {
        public _NetworkManagementResponseLeafAttributeSetSocketOptions_Descriptor() : base("NetworkManagementResponseLeafAttributeSetSocketOptions", "Network Management Response Leaf Attribute Set Socket Options", "", (ILengthFieldInfo)null)
        {
        }

        /// <summary>
        /// Builds a new array on every call, so no caller shares or can alter another caller's
        /// field list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new NetworkManagementResponseLeafAttributeSetSocketOptions_ReturnCodeFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Bridges the generic field machinery to the ReturnCode property, typed as AcmReturnCode, by
    /// reading and writing it directly on the given parent.
    /// </summary>
    internal class NetworkManagementResponseLeafAttributeSetSocketOptions_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, NetworkManagementResponseLeafAttributeSetSocketOptions>
    {
        public NetworkManagementResponseLeafAttributeSetSocketOptions_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(NetworkManagementResponseLeafAttributeSetSocketOptions parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(NetworkManagementResponseLeafAttributeSetSocketOptions parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }

    /// <summary>
    /// Maps NetworkSocketType to its byte values and exposes the entries both as typed and as
    /// non-generic descriptors.
    /// </summary>
    internal class _NetworkSocketType_Descriptor : EnumDescriptor<NetworkSocketType, byte>, IGetEntries
    {
        public _NetworkSocketType_Descriptor() : base("NetworkSocketType", "Network Socket Type", "", false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Each entry is name, display label, description, raw byte and options; for example a
            // raw byte 1 maps to the entry named Tcp, and a byte such as 2 has no entry here.
            return new EnumEntryDescriptor<byte>[] { new EnumEntryDescriptor<byte>("Udp", "UDP", "", (byte)0, EnumEntryOptions.None), new EnumEntryDescriptor<byte>("Tcp", "Tcp", "", (byte)1, EnumEntryOptions.None) };
        }

        /// <summary>
        /// Explicit interface member that forwards to the typed GetEntries, so non-generic callers
        /// see exactly the same entries.
        /// </summary>
        IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
        {
            return GetEntries();
        }
    }

    /// <summary>
    /// Metadata for OpCode, whose listed values are spaced by 16.
    /// </summary>
    internal class _OpCode_Descriptor : EnumDescriptor<OpCode, byte>, IGetEntries
    {
        public _OpCode_Descriptor() : base("OpCode", "Op Code", "", false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Listed raw values are 0, 16, 32, 48 and 64; a byte between them, such as 8, matches
            // no entry.
            return new EnumEntryDescriptor<byte>[] { new EnumEntryDescriptor<byte>("Confirmation", "Confirmation", "", (byte)0, EnumEntryOptions.None), new EnumEntryDescriptor<byte>("Indication", "Indication", "", (byte)16, EnumEntryOptions.None), new EnumEntryDescriptor<byte>("Request", "Request", "", (byte)32, EnumEntryOptions.None), new EnumEntryDescriptor<byte>("Response", "Response", "", (byte)48, EnumEntryOptions.None), new EnumEntryDescriptor<byte>("Reserved", "Reserved", "", (byte)64, EnumEntryOptions.None) };
        }

        IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
        {
            return GetEntries();
        }
    }

    /// <summary>
    /// Metadata for OssAccessControlList with three consecutive raw values starting at 0.
    /// </summary>
    internal class _OssAccessControlList_Descriptor : EnumDescriptor<OssAccessControlList, byte>, IGetEntries
    {
        public _OssAccessControlList_Descriptor() : base("OssAccessControlList", "Oss Access Control List", "", false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[] { new EnumEntryDescriptor<byte>("Acl_Private", "ACL_PRIVATE", "", (byte)0, EnumEntryOptions.None), new EnumEntryDescriptor<byte>("Acl_Public_Read", "ACL_PUBLIC_READ", "", (byte)1, EnumEntryOptions.None), new EnumEntryDescriptor<byte>("Acl_Public_Read_Write", "ACL_PUBLIC_READ_WRITE", "", (byte)2, EnumEntryOptions.None) };
        }

        IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
        {
            return GetEntries();
        }
    }

    /// <summary>
    /// Metadata for the leaf codes that classify OssAliyunManagementRequestLeafAttribute; these
    /// values must stay in step with the checks in StaticUnpack and the sub-structure list further
    /// down.
    /// </summary>
    internal class _OssAliyunManagementLeaf_Descriptor : EnumDescriptor<OssAliyunManagementLeaf, byte>, IGetEntries
    {
        public _OssAliyunManagementLeaf_Descriptor() : base("OssAliyunManagementLeaf", "OSS Aliyun Management  Leaf", "", false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Values run 0 to 5 and then 11 to 16; codes 6 to 10 have no entry, and StaticUnpack
            // turns such a code, for example 7, into the Default subclass.
            return new EnumEntryDescriptor<byte>[] { new EnumEntryDescriptor<byte>("OssInitialization", "OSS initialization", "", (byte)0, EnumEntryOptions.None), new EnumEntryDescriptor<byte>("CreateBucket", "Create bucket", "", (byte)1, EnumEntryOptions.None), new EnumEntryDescriptor<byte>("GetBucketAcl", "Get bucket ACL", "", (byte)2, EnumEntryOptions.None), new EnumEntryDescriptor<byte>("SetBucketAcl", "Set bucket ACL", "", (byte)3, EnumEntryOptions.None), new EnumEntryDescriptor<byte>("DeleteBucket", "Delete bucket", "", (byte)4, EnumEntryOptions.None), new EnumEntryDescriptor<byte>("GetObjectInformation", "Get object information", "", (byte)5, EnumEntryOptions.None), new EnumEntryDescriptor<byte>("SetupStream", "Setup stream", "", (byte)11, EnumEntryOptions.None), new EnumEntryDescriptor<byte>("SendPacket", "Send Packet", "", (byte)12, EnumEntryOptions.None), new EnumEntryDescriptor<byte>("CloseStream", "Close Stream", "", (byte)13, EnumEntryOptions.None), new EnumEntryDescriptor<byte>("OssDeInitialization", "OSS De-initialization", "", (byte)14, EnumEntryOptions.None), new EnumEntryDescriptor<byte>("DeleteObject", "Delete Object", "", (byte)15, EnumEntryOptions.None), new EnumEntryDescriptor<byte>("CreateJob", "Create Job", "", (byte)16, EnumEntryOptions.None) };
        }

        IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
        {
            return GetEntries();
        }
    }

    /// <summary>
    /// Abstract base for every leaf-classified request attribute; it owns the leaf byte, while
    /// subclasses supply their own fields through UnpackClassifiedFields, GetSpecificByteLength,
    /// Clone and Pack overrides that call the base Pack first.
    /// </summary>
    public abstract class OssAliyunManagementRequestLeafAttribute: PackableNotifyBase, IBytePackable, IHasByteLength, IEquatable<OssAliyunManagementRequestLeafAttribute>
    {
        #region Properties and Fields

        /// <summary>
        /// Backing store for Leaf; subclasses write it through base.Leaf when their own Leaf
        /// override refuses changes.
        /// </summary>
        private OssAliyunManagementLeaf leaf;

        public OssAliyunManagementRequestLeafAttribute()
        {
            // A fresh instance starts with leaf 0; subclass constructors then overwrite it with
            // their fixed code.
            leaf = OssAliyunManagementLeaf.OssInitialization;
        }

        /// <summary>
        /// Virtual so that a subclass can pin its classifier; the setter raises PropertyChanged
        /// only when the value actually changes.
        /// </summary>
        public virtual OssAliyunManagementLeaf Leaf
        {
            get
            {
                return leaf;
            }
            set
            {
                if (value == Leaf) return;
                leaf = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }

        #endregion
        #region Insert methods

        /// <summary>
        /// The base field and the CloseStream field are single bytes, for which byte order makes no
        /// difference.
        /// </summary>
        protected override Endianness GetEndianness()
        {
            return Endianness.Unspecified;
        }

        #endregion
        #region Public methods

        /// <summary>
        /// At this level only Leaf is compared, and a null argument gives false; subclasses
        /// override this to add a type check and their own fields.
        /// </summary>
        public virtual bool Equals(OssAliyunManagementRequestLeafAttribute other)
        {
            if (other == null) return false;
            return Leaf.Equals(other.Leaf);
        }

        /// <summary>
        /// Writes the leaf as one byte; subclass Pack methods call this first, which yields the
        /// leaf-then-fields order that both unpack paths expect.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            writer.Write((byte)Leaf);
        }

        /// <summary>
        /// Fills this existing instance without choosing a subclass: the leaf byte is read into
        /// Leaf, then the subclass reads its fields. On a CloseStream instance, a leaf byte other
        /// than 13 makes its Leaf setter throw, and that exception is recorded under Leaf.
        /// </summary>
        public override Utilities.ValidatedUnpackResult ValidatedUnpack(Utilities.IEndianBinaryReader reader)
        {
            Utilities.ValidatedUnpackResult validatedUnpackResult = UnpackCommonFields(ref reader);
            // Append merges both results, and the field read still runs after a failed leaf read,
            // so one call reports errors from both steps.
            validatedUnpackResult.Append(UnpackClassifiedFields(reader));
            return validatedUnpackResult;
        }

        /// <summary>
        /// Hook in which each subclass reads only its own fields, after the leaf byte has already
        /// been consumed from the reader.
        /// </summary>
        protected abstract Utilities.ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader);

        /// <summary>
        /// Any exception from reading or assigning the leaf is caught and recorded under the name
        /// Leaf together with the stream, so the outcome is returned as a result rather than thrown
        /// here.
        /// </summary>
        protected Utilities.ValidatedUnpackResult UnpackCommonFields(ref Utilities.IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try
            {
                Leaf = (OssAliyunManagementLeaf)reader.ReadByte();            }
            catch (Exception e)
            {
                unpacker.HandleException(e, "Leaf", reader.BaseStream);            }
            return unpacker.Result;
        }

        /// <summary>
        /// Factory that decodes a complete attribute from the reader: it reads the leaf byte and
        /// constructs the matching subclass. That subclass then reads its fields. For example, the
        /// bytes 13, 5 give a CloseStream with StreamID 5, and a leaf byte of 7 gives a Default
        /// instance.
        /// </summary>
        public static OssAliyunManagementRequestLeafAttribute StaticUnpack(Utilities.IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            // If the leaf read fails, this starting value stays in place, so dispatch continues
            // with the OssInitialization subclass while the error is kept in the result.
            OssAliyunManagementLeaf temp_Leaf = OssAliyunManagementLeaf.OssInitialization;
            try
            {
                temp_Leaf = (OssAliyunManagementLeaf)reader.ReadByte();
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Leaf", reader.BaseStream);
            }
            // The finally block runs after a branch has chosen its return value and before the
            // caller receives it, so errors from the leaf read and from the field read are both
            // passed to ThrowExceptionIfError.
            try
            {
                if (temp_Leaf == OssAliyunManagementLeaf.OssInitialization)
                {
                    OssAliyunManagementRequestLeafAttributeOssInitialization result = new OssAliyunManagementRequestLeafAttributeOssInitialization();
                    // The constructor has already fixed the leaf, so this assignment writes the
                    // same value again; for a subclass whose setter behaves like CloseStream's,
                    // the matching value is accepted without a change.
                    result.Leaf = temp_Leaf;
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }

                if (temp_Leaf == OssAliyunManagementLeaf.CreateBucket)
                {
                    OssAliyunManagementRequestLeafAttributeCreateBucket result2 = new OssAliyunManagementRequestLeafAttributeCreateBucket();
                    result2.Leaf = temp_Leaf;
                    unpacker.Result.Append(result2.UnpackClassifiedFields(reader));
                    return result2;
                }

                if (temp_Leaf == OssAliyunManagementLeaf.GetBucketAcl)
                {
                    OssAliyunManagementRequestLeafAttributeGetBucketAcl result3 = new OssAliyunManagementRequestLeafAttributeGetBucketAcl();
                    result3.Leaf = temp_Leaf;
                    unpacker.Result.Append(result3.UnpackClassifiedFields(reader));
                    return result3;
                }

                if (temp_Leaf == OssAliyunManagementLeaf.SetBucketAcl)
                {
                    OssAliyunManagementRequestLeafAttributeSetBucketAcl result4 = new OssAliyunManagementRequestLeafAttributeSetBucketAcl();
                    result4.Leaf = temp_Leaf;
                    unpacker.Result.Append(result4.UnpackClassifiedFields(reader));
                    return result4;
                }

                if (temp_Leaf == OssAliyunManagementLeaf.DeleteBucket)
                {
                    OssAliyunManagementRequestLeafAttributeDeleteBucket result5 = new OssAliyunManagementRequestLeafAttributeDeleteBucket();
                    result5.Leaf = temp_Leaf;
                    unpacker.Result.Append(result5.UnpackClassifiedFields(reader));
                    return result5;
                }

                if (temp_Leaf == OssAliyunManagementLeaf.GetObjectInformation)
                {
                    OssAliyunManagementRequestLeafAttributeGetObjectInformation result6 = new OssAliyunManagementRequestLeafAttributeGetObjectInformation();
                    result6.Leaf = temp_Leaf;
                    unpacker.Result.Append(result6.UnpackClassifiedFields(reader));
                    return result6;
                }

                if (temp_Leaf == OssAliyunManagementLeaf.SetupStream)
                {
                    OssAliyunManagementRequestLeafAttributeSetupStream result7 = new OssAliyunManagementRequestLeafAttributeSetupStream();
                    result7.Leaf = temp_Leaf;
                    unpacker.Result.Append(result7.UnpackClassifiedFields(reader));
                    return result7;
                }

                if (temp_Leaf == OssAliyunManagementLeaf.SendPacket)
                {
                    OssAliyunManagementRequestLeafAttributeSendPacket result8 = new OssAliyunManagementRequestLeafAttributeSendPacket();
                    result8.Leaf = temp_Leaf;
                    unpacker.Result.Append(result8.UnpackClassifiedFields(reader));
                    return result8;
                }

                if (temp_Leaf == OssAliyunManagementLeaf.CloseStream)
                {
                    OssAliyunManagementRequestLeafAttributeCloseStream result9 = new OssAliyunManagementRequestLeafAttributeCloseStream();
                    result9.Leaf = temp_Leaf;
                    unpacker.Result.Append(result9.UnpackClassifiedFields(reader));
                    return result9;
                }

                if (temp_Leaf == OssAliyunManagementLeaf.OssDeInitialization)
                {
                    OssAliyunManagementRequestLeafAttributeOssDeInitialization result10 = new OssAliyunManagementRequestLeafAttributeOssDeInitialization();
                    result10.Leaf = temp_Leaf;
                    unpacker.Result.Append(result10.UnpackClassifiedFields(reader));
                    return result10;
                }

                if (temp_Leaf == OssAliyunManagementLeaf.DeleteObject)
                {
                    OssAliyunManagementRequestLeafAttributeDeleteObject result11 = new OssAliyunManagementRequestLeafAttributeDeleteObject();
                    result11.Leaf = temp_Leaf;
                    unpacker.Result.Append(result11.UnpackClassifiedFields(reader));
                    return result11;
                }

                if (temp_Leaf == OssAliyunManagementLeaf.CreateJob)
                {
                    OssAliyunManagementRequestLeafAttributeCreateJob result12 = new OssAliyunManagementRequestLeafAttributeCreateJob();
                    result12.Leaf = temp_Leaf;
                    unpacker.Result.Append(result12.UnpackClassifiedFields(reader));
                    return result12;
                }

                // Reached for every code not matched above, such as 6 to 10 or anything above 16;
                // the raw code is stored on the Default instance so the original leaf stays on the
                // object.
                OssAliyunManagementRequestLeafAttributeDefault result13 = new OssAliyunManagementRequestLeafAttributeDefault();
                result13.Leaf = temp_Leaf;
                unpacker.Result.Append(result13.UnpackClassifiedFields(reader));
                return result13;
            }
            finally
            {
                // Checks the errors gathered by both try blocks after whichever branch returned.
                unpacker.Result.ThrowExceptionIfError();
            }
        }

        /// <summary>
        /// Prints the leaf; subclasses call this first, so the leaf line leads their output.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            PrintableBase.PrintField("Leaf", Leaf, builder, indent);
        }

        /// <summary>
        /// Counts the single leaf byte that Pack writes and UnpackCommonFields reads.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int length = 0;
            length++;
            return length;
        }

        /// <summary>
        /// Each subclass reports only the bytes of its own fields, excluding the leaf byte.
        /// </summary>
        protected abstract int GetSpecificByteLength();

        /// <summary>
        /// Total encoded size; for CloseStream this is 1 + 1 = 2.
        /// </summary>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        /// <summary>
        /// Explicit interface member that forwards to GetByteLength.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Each subclass returns a copy of its own concrete type.
        /// </summary>
        public abstract object Clone();


        #endregion
    }

    /// <summary>
    /// Metadata that names Leaf as the classifier field and lists the subclass types keyed by leaf
    /// value; the list must match the dispatch in StaticUnpack.
    /// </summary>
    internal class _OssAliyunManagementRequestLeafAttribute_Descriptor : ClassifiedStructureDescriptor<OssAliyunManagementRequestLeafAttribute, OssAliyunManagementLeaf>, ICanGetSubStructurees
    {
        /// <summary>
        /// The classifier descriptor passed here is a separate instance from the one returned by
        /// GetCommonFields.
        /// </summary>
        public _OssAliyunManagementRequestLeafAttribute_Descriptor() : base("OssAliyunManagementRequestLeafAttribute", "OSS Aliyun Management Request Leaf Attribute", "", (ILengthFieldInfo)null, new OssAliyunManagementRequestLeafAttribute_LeafFieldDescriptor())
        {
        }

        /// <summary>
        /// The leaf is the only field shared by all subclasses.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]
            {
                new OssAliyunManagementRequestLeafAttribute_LeafFieldDescriptor()
            };
        }

        /// <summary>
        /// The first entry, Default, carries no classifier value, which mirrors the final branch of
        /// StaticUnpack for unmatched codes; the other twelve pair one subclass with one listed
        /// leaf code.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<OssAliyunManagementLeaf>> GetSubStructures()
        {
            return new SubStructureDescriptor<OssAliyunManagementLeaf>[]
            {
                new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementRequestLeafAttributeDefault)),
                new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementRequestLeafAttributeOssInitialization), OssAliyunManagementLeaf.OssInitialization),
                new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementRequestLeafAttributeCreateBucket), OssAliyunManagementLeaf.CreateBucket),
                new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementRequestLeafAttributeGetBucketAcl), OssAliyunManagementLeaf.GetBucketAcl),
                new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementRequestLeafAttributeSetBucketAcl), OssAliyunManagementLeaf.SetBucketAcl),
                new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementRequestLeafAttributeDeleteBucket), OssAliyunManagementLeaf.DeleteBucket),
                new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementRequestLeafAttributeGetObjectInformation), OssAliyunManagementLeaf.GetObjectInformation),
                new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementRequestLeafAttributeSetupStream), OssAliyunManagementLeaf.SetupStream),
                new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementRequestLeafAttributeSendPacket), OssAliyunManagementLeaf.SendPacket),
                new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementRequestLeafAttributeCloseStream), OssAliyunManagementLeaf.CloseStream),
                new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementRequestLeafAttributeOssDeInitialization), OssAliyunManagementLeaf.OssDeInitialization),
                new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementRequestLeafAttributeDeleteObject), OssAliyunManagementLeaf.DeleteObject),
                new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementRequestLeafAttributeCreateJob), OssAliyunManagementLeaf.CreateJob)
            };
        }

        /// <summary>
        /// Explicit interface member that forwards to the typed GetSubStructures.
        /// </summary>
        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            return GetSubStructures();
        }
    }

    /// <summary>
    /// Reads and writes Leaf through the virtual property, so on a subclass with a fixed leaf, such
    /// as CloseStream, SetValue with any other code throws.
    /// </summary>
    internal class OssAliyunManagementRequestLeafAttribute_LeafFieldDescriptor : FieldDescriptor<OssAliyunManagementLeaf, OssAliyunManagementRequestLeafAttribute>
    {
        public OssAliyunManagementRequestLeafAttribute_LeafFieldDescriptor() : base("Leaf", "Leaf", "")
        {
        }

        public override OssAliyunManagementLeaf GetValue(OssAliyunManagementRequestLeafAttribute parent)
        {
            return parent.Leaf;
        }

        public override void SetValue(OssAliyunManagementRequestLeafAttribute parent, OssAliyunManagementLeaf value)
        {
            parent.Leaf = value;
        }
    }

    /// <summary>
    /// Close Stream request with leaf code 13 and one stream ID byte; for example StreamID 5 packs
    /// as the bytes 13, 5.
    /// </summary>
    public class OssAliyunManagementRequestLeafAttributeCloseStream: OssAliyunManagementRequestLeafAttribute, IEquatable<OssAliyunManagementRequestLeafAttributeCloseStream>, IHasByteLength
    {
        #region Properties and Fields

        /// <summary>
        /// Defaults to 0 until it is set or unpacked.
        /// </summary>
        private byte streamID;

        public OssAliyunManagementRequestLeafAttributeCloseStream()
        {
            streamID = 0;
            // Goes through base.Leaf because this class's own Leaf setter never stores a value;
            // this is the only place in the class where the leaf is set.
            base.Leaf = OssAliyunManagementLeaf.CloseStream;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the leaf is fixed before StreamID is
        /// assigned; passing 0 raises no PropertyChanged because the value does not change.
        /// </summary>
        public OssAliyunManagementRequestLeafAttributeCloseStream(byte streamID) : this()
        {
            StreamID = streamID;
        }

        public byte StreamID
        {
            get
            {
                return streamID;
            }
            set
            {
                // Unchanged values return early, so subscribers see no event for a same-value
                // assignment.
                if (value == StreamID) return;
                streamID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StreamID"));
            }
        }

        /// <summary>
        /// This classifier value cannot be changed for this structure.
        /// </summary>
        public override OssAliyunManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Assigning CloseStream is silently accepted and stores nothing; any other code
                // throws, which is what makes ValidatedUnpack record a Leaf error on a mismatched
                // byte.
                if (!(value == OssAliyunManagementLeaf.CloseStream))
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from CloseStream");
            }
        }

        #endregion
        #region Public methods

        /// <summary>
        /// The base comparison checks the leaf and this one adds StreamID, so two instances with
        /// the same StreamID are equal.
        /// </summary>
        public virtual bool Equals(OssAliyunManagementRequestLeafAttributeCloseStream other)
        {
            if (other == null) return false;
            return base.Equals(other) && StreamID.Equals(other.StreamID);
        }

        /// <summary>
        /// Replaces the leaf-only base comparison; IsAssignableFrom admits CloseStream and types
        /// derived from it, while any other subclass or null gives false.
        /// </summary>
        public override bool Equals(OssAliyunManagementRequestLeafAttribute other)
        {
            if (other != null && typeof(OssAliyunManagementRequestLeafAttributeCloseStream).IsAssignableFrom(other.GetType()))
                return this.Equals((OssAliyunManagementRequestLeafAttributeCloseStream)other);
            else
                return false;
        }

        #endregion

        #region Insert methods

        /// <summary>
        /// The leaf byte is written first by the base, then StreamID, giving two bytes in total.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(StreamID);
        }

        #endregion

        /// <summary>
        /// The parameterless constructor already sets the leaf to CloseStream, so only StreamID
        /// needs copying to produce an equal instance.
        /// </summary>
        public OssAliyunManagementRequestLeafAttributeCloseStream CloneSpecific()
        {
            OssAliyunManagementRequestLeafAttributeCloseStream clone = new OssAliyunManagementRequestLeafAttributeCloseStream();
            clone.StreamID = StreamID;
            return clone;
        }

        /// <summary>
        /// One byte for StreamID, matching the single write in Pack and the single read in
        /// UnpackClassifiedFields.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length++;
            return length;
        }

        /// <summary>
        /// Re-declares the interface member on this class; it forwards to the same GetByteLength
        /// the base uses.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        /// <summary>
        /// Writes the base leaf line first, then Stream ID.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Stream ID", this.StreamID, builder, indent);
        }

        /// <summary>
        /// Reads one byte into StreamID; if the stream ends right after the leaf byte, the failure
        /// is recorded under StreamID instead of being thrown.
        /// </summary>
        protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try
            {
                StreamID = reader.ReadByte();            }
            catch (Exception e)
            {
                unpacker.HandleException(e, "StreamID", reader.BaseStream);            }
            return unpacker.Result;
        }

        #region ICloneable Members

        /// <summary>
        /// Returns CloneSpecific typed as object to satisfy the abstract Clone.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }

    /// <summary>
    /// Metadata for CloseStream that lists only StreamID; the leaf is described by the classified
    /// descriptor's common fields.
    /// </summary>
    internal class _OssAliyunManagementRequestLeafAttributeCloseStream_Descriptor : StructureDescriptor<OssAliyunManagementRequestLeafAttributeCloseStream>
    {
        public _OssAliyunManagementRequestLeafAttributeCloseStream_Descriptor() : base("OssAliyunManagementRequestLeafAttributeCloseStream", "OSS Aliyun Management Request Leaf Attribute Close Stream", "", (ILengthFieldInfo)null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new OssAliyunManagementRequestLeafAttributeCloseStream_StreamIDFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Goes through the StreamID property, so a SetValue that changes the value raises
    /// PropertyChanged.
    /// </summary>
    internal class OssAliyunManagementRequestLeafAttributeCloseStream_StreamIDFieldDescriptor : FieldDescriptor<byte, OssAliyunManagementRequestLeafAttributeCloseStream>
    {
        public OssAliyunManagementRequestLeafAttributeCloseStream_StreamIDFieldDescriptor() : base("StreamID", "Stream ID", "")
        {
        }

        public override byte GetValue(OssAliyunManagementRequestLeafAttributeCloseStream parent)
        {
            return parent.StreamID;
        }

        public override void SetValue(OssAliyunManagementRequestLeafAttributeCloseStream parent, byte value)
        {
            parent.StreamID = value;
        }
    }
}
