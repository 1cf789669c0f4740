using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Base for the body of an ACM response. The first byte is the branch, which selects the concrete
    /// subclass, and that subclass then reads or writes its leaf after it.
    /// </summary>
    public abstract class BranchResponse : PackableNotifyBase, IPackableType, ICustomType, ICloneable, IGetDescription, IBytePackable, IHasByteLength, IEquatable<BranchResponse>
    {
        private AcmBranch branch;
        public virtual AcmBranch Branch
        {
            get { return branch; }
            set
            {
                // Assigning the same value raises no event. The constructor writes the field
                // directly, so construction raises none either.
                if (value == Branch)
                    return;
                branch = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Branch"));
            }
        }

        protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);
        public abstract object Clone();
        protected abstract int GetSpecificByteLength();

        public BranchResponse()
        {
            branch = AcmBranch.ConfirmationMessage;
        }

        protected override Endianness GetEndianness()
        {
            // Multi-byte fields in subclasses are read and written big-endian. The single branch
            // byte is unaffected by byte order.
            return Endianness.Big;
        }

        public virtual bool Equals(BranchResponse other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            return Branch.Equals(other.Branch);
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // The branch is written as exactly one byte, which is why GetCommonByteLength returns
            // 1. Changing the width means changing both.
            writer.Write((byte)Branch);
        }

        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            // Common fields are read before classified ones, the same order Pack writes them.
            // Errors from both parts are merged into one result.
            var unpackResult = UnpackCommonFields(ref reader);
            unpackResult.Append(UnpackClassifiedFields(reader));
            return unpackResult;
        }

        protected ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();
            try
            {
                // Any byte is accepted and cast, including values with no named AcmBranch member.
                Branch = (AcmBranch)reader.ReadByte();
            }
            catch (Exception ex)
            {
                // On a failed read, the error goes into the result and Branch keeps its previous
                // value.
                unpacker.HandleException(ex, "Branch", reader.BaseStream);
            }
            return unpacker.Result;
        }

        /// <summary>
        /// Reads the branch byte, builds the matching subclass and lets it read its leaf. A branch
        /// without a subclass falls through to Default, which keeps the code it was given.
        /// </summary>
        public static BranchResponse StaticUnpack(IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();

            // If the read below fails, dispatch still runs with ConfirmationMessage. The recorded
            // error is then thrown in the finally block.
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
                if (Branch == AcmBranch.SystemManagement)
                {
                    BranchResponseSystemManagement instance = new BranchResponseSystemManagement();
                    // Each branch test creates the subclass whose branch matches the value just
                    // read, before that subclass reads its own fields.
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.WifiManagement)
                {
                    BranchResponseWifiManagement instance = new BranchResponseWifiManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.NetworkManagement)
                {
                    BranchResponseNetworkManagement instance = new BranchResponseNetworkManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.BluetoothManagement)
                {
                    BranchResponseBluetoothManagement instance = new BranchResponseBluetoothManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.BluetoothLowEnergyManagement)
                {
                    BranchResponseBluetoothLowEnergyManagement instance = new BranchResponseBluetoothLowEnergyManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.EthernetDataManagement)
                {
                    BranchResponseEthernetDataManagement instance = new BranchResponseEthernetDataManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.HttpManagement)
                {
                    BranchResponseHttpManagement instance = new BranchResponseHttpManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.CcpManagement)
                {
                    BranchResponseCcpManagement instance = new BranchResponseCcpManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.OssAliyunManagement)
                {
                    BranchResponseOssAliyunManagement instance = new BranchResponseOssAliyunManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.MqttManagement)
                {
                    BranchResponseMqttManagement instance = new BranchResponseMqttManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }

                // A code with no subclass still gets an instance, and Default keeps the code read
                // from the stream.
                var defaultInstance = new BranchResponseDefault();
                defaultInstance.Branch = Branch;
                unpacker.Result.Append(defaultInstance.UnpackClassifiedFields(reader));
                return defaultInstance;
            }
            finally
            {
                // This runs after the return value is chosen. If it throws, the exception replaces
                // the return, so callers get either a fully read instance or an exception.
                // ValidatedUnpack instead hands errors back in its result.
                unpacker.Result.ThrowExceptionIfError();
            }
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            PrintableBase.PrintField("Branch", Branch, builder, indent);
        }

        protected int GetCommonByteLength()
        {
            // The common part is the single branch byte.
            return 1;
        }

        public int GetByteLength()
        {
            // For example, a subclass whose leaf packs to 4 bytes gives 1 + 4 = 5.
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }
    }

    /// <summary>
    /// Framework metadata that maps each branch code to its response subclass.
    /// </summary>
    internal class _BranchResponse_Descriptor : ClassifiedStructureDescriptor<BranchResponse, AcmBranch>, ICanGetSubStructurees
    {
        public _BranchResponse_Descriptor()
            : base("BranchResponse", "Branch Response", "", null, new BranchResponse_BranchFieldDescriptor())
        {
        }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]
                    {
                        new BranchResponse_BranchFieldDescriptor(),
                    };
        }

        /// <summary>
        /// The first entry, with no branch value, is the fallback for unlisted codes and mirrors the
        /// end of StaticUnpack.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<AcmBranch>> GetSubStructures()
        {
            // This list and the checks in StaticUnpack must cover the same branches. Adding a
            // branch means updating both.
            return new SubStructureDescriptor<AcmBranch>[]
                    {
                new SubStructureDescriptor<AcmBranch>(typeof(BranchResponseDefault)),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchResponseSystemManagement), AcmBranch.SystemManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchResponseWifiManagement), AcmBranch.WifiManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchResponseNetworkManagement), AcmBranch.NetworkManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchResponseBluetoothManagement), AcmBranch.BluetoothManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchResponseBluetoothLowEnergyManagement), AcmBranch.BluetoothLowEnergyManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchResponseEthernetDataManagement), AcmBranch.EthernetDataManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchResponseHttpManagement), AcmBranch.HttpManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchResponseCcpManagement), AcmBranch.CcpManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchResponseOssAliyunManagement), AcmBranch.OssAliyunManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchResponseMqttManagement), AcmBranch.MqttManagement)
                    };
        }

        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            return GetSubStructures();
        }
    }

    internal class BranchResponse_BranchFieldDescriptor : FieldDescriptor<AcmBranch, BranchResponse>
    {
        public BranchResponse_BranchFieldDescriptor() : base("Branch", "Branch", "") { }

        public override AcmBranch GetValue(BranchResponse parent)
        {
            return parent.Branch;
        }

        public override void SetValue(BranchResponse parent, AcmBranch value)
        {
            // Goes through the virtual Branch property, so any checks a subclass adds there also
            // apply here.
            parent.Branch = value;
        }
    }
}
