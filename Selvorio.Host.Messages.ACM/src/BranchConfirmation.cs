using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Base for the body of an ACM confirmation. The first byte is the branch, which selects the concrete
    /// subclass, and that subclass then reads or writes its leaf after it.
    /// </summary>
    public abstract class BranchConfirmation : PackableNotifyBase, IPackableType, ICustomType, ICloneable, IGetDescription, IBytePackable, IHasByteLength, IEquatable<BranchConfirmation>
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
        /// Set through the field, so construction raises no event.
        /// </summary>
        public BranchConfirmation()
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
        /// Compares only the branch. Subclasses call this and then compare their own fields.
        /// </summary>
        public virtual bool Equals(BranchConfirmation other)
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
        /// Reading into an existing instance goes through the Branch setter. On a subclass that
        /// locks its branch, a different byte throws there and is recorded as a Branch error, and
        /// the leaf is still read.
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
        public static BranchConfirmation StaticUnpack(IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();

            // If the branch byte cannot be read, this default stays. The ConfirmationMessage
            // subclass is then built and the error is thrown at the end.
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
                if (Branch == AcmBranch.ConfirmationMessage)
                {
                    BranchConfirmationConfirmationMessage instance = new BranchConfirmationConfirmationMessage();
                    instance.Branch = Branch;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }

                var defaultInstance = new BranchConfirmationDefault();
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

    internal class _BranchConfirmation_Descriptor : ClassifiedStructureDescriptor<BranchConfirmation, AcmBranch>, ICanGetSubStructurees
    {
        public _BranchConfirmation_Descriptor()
            : base("BranchConfirmation", "Branch Confirmation", "", null, new BranchConfirmation_BranchFieldDescriptor())
        {
        }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]
                    {
                        new BranchConfirmation_BranchFieldDescriptor(),
                    };
        }

        /// <summary>
        /// The first entry, with no branch value, is the fallback for unlisted codes and mirrors the
        /// end of StaticUnpack.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<AcmBranch>> GetSubStructures()
        {
            // Each coded branch needs both an entry here and a case in StaticUnpack.
            return new SubStructureDescriptor<AcmBranch>[]
                    {
                new SubStructureDescriptor<AcmBranch>(typeof(BranchConfirmationDefault)),
                new SubStructureDescriptor<AcmBranch>(typeof(BranchConfirmationConfirmationMessage), AcmBranch.ConfirmationMessage)
                    };
        }

        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            return GetSubStructures();
        }
    }

    internal class BranchConfirmation_BranchFieldDescriptor : FieldDescriptor<AcmBranch, BranchConfirmation>
    {
        public BranchConfirmation_BranchFieldDescriptor() : base("Branch", "Branch", "") { }

        public override AcmBranch GetValue(BranchConfirmation parent)
        {
            return parent.Branch;
        }

        public override void SetValue(BranchConfirmation parent, AcmBranch value)
        {
            parent.Branch = value;
        }
    }
}
