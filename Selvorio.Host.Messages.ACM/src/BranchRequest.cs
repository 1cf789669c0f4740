using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Base for the body of an ACM request. The first byte is the branch, which selects the concrete
    /// subclass, and that subclass then reads or writes its leaf after it.
    /// </summary>
    public abstract class BranchRequest : PackableNotifyBase, IPackableType, ICustomType, ICloneable, IGetDescription, IBytePackable, IHasByteLength, IEquatable<BranchRequest>
    {
        /// <summary>
        /// Starts as ConfirmationMessage, the same value StaticUnpack falls back to when the branch
        /// byte cannot be read.
        /// </summary>
        private AcmBranch branch;
        public virtual AcmBranch Branch
        {
            get { return branch; }
            set
            {
                // The comparison reads through the virtual getter, so an override decides what
                // counts as unchanged.
                if (value == Branch)
                    return;
                branch = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Branch"));
            }
        }

        protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);
        public abstract object Clone();
        protected abstract int GetSpecificByteLength();

        public BranchRequest()
        {
            branch = AcmBranch.ConfirmationMessage;
        }

        /// <summary>
        /// Big-endian applies to multi-byte fields, and the single branch byte is unaffected.
        /// </summary>
        protected override Endianness GetEndianness()
        {
            return Endianness.Big;
        }

        /// <summary>
        /// Only Branch is compared at this level.
        /// </summary>
        public virtual bool Equals(BranchRequest other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            return Branch.Equals(other.Branch);
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // The branch goes out as exactly one byte, which matches GetCommonByteLength. The cast
            // keeps only the low eight bits of the value.
            writer.Write((byte)Branch);
        }

        /// <summary>
        /// Common fields are read before classified ones, mirroring the pack order. Errors from
        /// both parts are merged into one result instead of thrown.
        /// </summary>
        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            var unpackResult = UnpackCommonFields(ref reader);
            unpackResult.Append(UnpackClassifiedFields(reader));
            return unpackResult;
        }

        protected ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();
            try
            {
                // Goes through the virtual setter. If an override rejects the value and throws,
                // the catch records that under "Branch".
                Branch = (AcmBranch)reader.ReadByte();
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Branch", reader.BaseStream);
            }
            return unpacker.Result;
        }

        /// <summary>
        /// Reads the branch byte, builds the matching subclass and lets it read its leaf. A branch
        /// without a subclass falls through to Default, which keeps the code it was given.
        /// </summary>
        public static BranchRequest StaticUnpack(IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();

            // If the read below fails, this value stays and still selects a subclass. The error is
            // thrown in the finally block.
            var Branch = AcmBranch.ConfirmationMessage;
            try
            {
                Branch = (AcmBranch)reader.ReadByte();
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Branch", reader.BaseStream);
            }

            try
            {
                // The first matching test wins. Any code not tested here falls through to Default,
                // so a new branch needs a test here and an entry in GetSubStructures.
                if (Branch == AcmBranch.SystemManagement)
                {
                    BranchRequestSystemManagement instance = new BranchRequestSystemManagement();
                    // Assigns the same value that selected this subclass, so the classifier and
                    // the type agree.
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.WifiManagement)
                {
                    BranchRequestWifiManagement instance = new BranchRequestWifiManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.NetworkManagement)
                {
                    BranchRequestNetworkManagement instance = new BranchRequestNetworkManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.BluetoothManagement)
                {
                    BranchRequestBluetoothManagement instance = new BranchRequestBluetoothManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.BluetoothLowEnergyManagement)
                {
                    BranchRequestBluetoothLowEnergyManagement instance = new BranchRequestBluetoothLowEnergyManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.EthernetDataManagement)
                {
                    BranchRequestEthernetDataManagement instance = new BranchRequestEthernetDataManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.HttpManagement)
                {
                    BranchRequestHttpManagement instance = new BranchRequestHttpManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.CcpManagement)
                {
                    BranchRequestCcpManagement instance = new BranchRequestCcpManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.OssAliyunManagement)
                {
                    BranchRequestOssAliyunManagement instance = new BranchRequestOssAliyunManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.MqttManagement)
                {
                    BranchRequestMqttManagement instance = new BranchRequestMqttManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }

                // Default keeps the raw code it was given, so an unknown branch byte is written
                // back unchanged.
                var defaultInstance = new BranchRequestDefault();
                defaultInstance.Branch = Branch;
                unpacker.Result.Append(defaultInstance.UnpackClassifiedFields(reader));
                return defaultInstance;
            }
            finally
            {
                // This runs even after a return. Any recorded error, from the branch byte or the
                // leaf, is thrown instead of handing back the partly read instance.
                unpacker.Result.ThrowExceptionIfError();
            }
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            // Prints only the branch, and subclasses add their own fields after it.
            PrintableBase.PrintField("Branch", Branch, builder, indent);
        }

        protected int GetCommonByteLength()
        {
            // The common part is the single branch byte.
            return 1;
        }

        /// <summary>
        /// Common plus specific: a request whose leaf takes 6 bytes packs to 1 + 6 = 7.
        /// </summary>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }
    }

    internal class _BranchRequest_Descriptor : ClassifiedStructureDescriptor<BranchRequest, AcmBranch>, ICanGetSubStructurees
    {
        public _BranchRequest_Descriptor()
            : base("BranchRequest", "Branch Request", "", null, new BranchRequest_BranchFieldDescriptor())
        {
        }

        /// <summary>
        /// The branch is the only field shared by every subclass.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]
                    {
                        new BranchRequest_BranchFieldDescriptor(),
                    };
        }

        /// <summary>
        /// The first entry, with no branch value, is the fallback for unlisted codes and mirrors the
        /// end of StaticUnpack.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<AcmBranch>> GetSubStructures()
        {
            // Each value may appear once. The unclassified Default entry covers every code missing
            // from this list.
            return new SubStructureDescriptor<AcmBranch>[]
                    {
                new SubStructureDescriptor<AcmBranch>(typeof(BranchRequestDefault)),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchRequestSystemManagement), AcmBranch.SystemManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchRequestWifiManagement), AcmBranch.WifiManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchRequestNetworkManagement), AcmBranch.NetworkManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchRequestBluetoothManagement), AcmBranch.BluetoothManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchRequestBluetoothLowEnergyManagement), AcmBranch.BluetoothLowEnergyManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchRequestEthernetDataManagement), AcmBranch.EthernetDataManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchRequestHttpManagement), AcmBranch.HttpManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchRequestCcpManagement), AcmBranch.CcpManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchRequestOssAliyunManagement), AcmBranch.OssAliyunManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchRequestMqttManagement), AcmBranch.MqttManagement)
                    };
        }

        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            return GetSubStructures();
        }
    }

    internal class BranchRequest_BranchFieldDescriptor : FieldDescriptor<AcmBranch, BranchRequest>
    {
        public BranchRequest_BranchFieldDescriptor() : base("Branch", "Branch", "") { }

        public override AcmBranch GetValue(BranchRequest parent)
        {
            return parent.Branch;
        }

        /// <summary>
        /// Goes through the virtual property, so a subclass override that rejects a new value
        /// applies here too.
        /// </summary>
        public override void SetValue(BranchRequest parent, AcmBranch value)
        {
            parent.Branch = value;
        }
    }
}
