using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Base for the body of an ACM indication. The first byte is the branch, which selects the concrete
    /// subclass, and that subclass then reads or writes its leaf after it.
    /// </summary>
    public abstract class BranchIndication : PackableNotifyBase, IPackableType, ICustomType, ICloneable, IGetDescription, IBytePackable, IHasByteLength, IEquatable<BranchIndication>
    {
        private AcmBranch branch;
        /// <summary>
        /// Virtual so a subclass can lock the value. A change raises PropertyChanged, and assigning
        /// the current value does not.
        /// </summary>
        public virtual AcmBranch Branch
        {
            get { return branch; }
            set
            {
                if (value == Branch)
                    return;
                branch = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Branch"));
            }
        }

        protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);
        public abstract object Clone();
        protected abstract int GetSpecificByteLength();

        /// <summary>
        /// ConfirmationMessage is the default even though StaticUnpack chooses no indication
        /// subclass for it.
        /// </summary>
        public BranchIndication()
        {
            branch = AcmBranch.ConfirmationMessage;
        }

        /// <summary>
        /// Multi-byte fields read or written through this type are big-endian. The branch itself is
        /// a single byte.
        /// </summary>
        protected override Endianness GetEndianness()
        {
            return Endianness.Big;
        }

        /// <summary>
        /// Compares only the branch. Subclass fields are left to overrides.
        /// </summary>
        public virtual bool Equals(BranchIndication other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            return Branch.Equals(other.Branch);
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            writer.Write((byte)Branch);
        }

        /// <summary>
        /// Reads the branch through the setter, then reads the subclass fields from where the
        /// branch ended.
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
        public static BranchIndication StaticUnpack(IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();

            // If the branch byte cannot be read, this default stays. It matches no case below, so
            // a Default instance is built and the error is thrown at the end.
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
                // Each branch code below has its own subclass. A new one needs both a case here
                // and an entry in GetSubStructures, or it reads as Default.
                if (Branch == AcmBranch.SystemManagement)
                {
                    BranchIndicationSystemManagement instance = new BranchIndicationSystemManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.WifiManagement)
                {
                    BranchIndicationWifiManagement instance = new BranchIndicationWifiManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.NetworkManagement)
                {
                    BranchIndicationNetworkManagement instance = new BranchIndicationNetworkManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.BluetoothManagement)
                {
                    BranchIndicationBluetoothManagement instance = new BranchIndicationBluetoothManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.BluetoothLowEnergyManagement)
                {
                    BranchIndicationBluetoothLowEnergyManagement instance = new BranchIndicationBluetoothLowEnergyManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.EthernetDataManagement)
                {
                    BranchIndicationEthernetDataManagement instance = new BranchIndicationEthernetDataManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.HttpManagement)
                {
                    BranchIndicationHttpManagement instance = new BranchIndicationHttpManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.CcpManagement)
                {
                    BranchIndicationCcpManagement instance = new BranchIndicationCcpManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (Branch == AcmBranch.MqttManagement)
                {
                    BranchIndicationMqttManagement instance = new BranchIndicationMqttManagement();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }

                // Any code not matched above, ConfirmationMessage included, ends up here.
                var defaultInstance = new BranchIndicationDefault();
                defaultInstance.Branch = Branch;
                unpacker.Result.Append(defaultInstance.UnpackClassifiedFields(reader));
                return defaultInstance;
            }
            finally
            {
                // If an error was recorded, this throws and replaces the return value, so a failed
                // read yields no instance.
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
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }
    }

    internal class _BranchIndication_Descriptor : ClassifiedStructureDescriptor<BranchIndication, AcmBranch>, ICanGetSubStructurees
    {
        public _BranchIndication_Descriptor()
            : base("BranchIndication", "Branch Indication", "", null, new BranchIndication_BranchFieldDescriptor())
        {
        }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]
                    {
                        new BranchIndication_BranchFieldDescriptor(),
                    };
        }

        /// <summary>
        /// The first entry, with no branch value, is the fallback for unlisted codes and mirrors the
        /// end of StaticUnpack.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<AcmBranch>> GetSubStructures()
        {
            // These are the same codes as the cases in StaticUnpack, so keep the two lists in
            // step.
            return new SubStructureDescriptor<AcmBranch>[]
                    {
                new SubStructureDescriptor<AcmBranch>(typeof(BranchIndicationDefault)),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchIndicationSystemManagement), AcmBranch.SystemManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchIndicationWifiManagement), AcmBranch.WifiManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchIndicationNetworkManagement), AcmBranch.NetworkManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchIndicationBluetoothManagement), AcmBranch.BluetoothManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchIndicationBluetoothLowEnergyManagement), AcmBranch.BluetoothLowEnergyManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchIndicationEthernetDataManagement), AcmBranch.EthernetDataManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchIndicationHttpManagement), AcmBranch.HttpManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchIndicationCcpManagement), AcmBranch.CcpManagement),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchIndicationMqttManagement), AcmBranch.MqttManagement)
                    };
        }

        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            return GetSubStructures();
        }
    }

    internal class BranchIndication_BranchFieldDescriptor : FieldDescriptor<AcmBranch, BranchIndication>
    {
        public BranchIndication_BranchFieldDescriptor() : base("Branch", "Branch", "") { }

        public override AcmBranch GetValue(BranchIndication parent)
        {
            return parent.Branch;
        }

        public override void SetValue(BranchIndication parent, AcmBranch value)
        {
            parent.Branch = value;
        }
    }
}
