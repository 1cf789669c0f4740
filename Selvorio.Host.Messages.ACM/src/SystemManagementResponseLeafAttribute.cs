/*
 * Defines the abstract base for system management response attributes, which begin with a one-byte
 * Leaf classifier followed by fields specific to each subclass. StaticUnpack reads that byte,
 * picks the matching subclass, lets it read its own fields, and falls back to a Default subclass
 * for unlisted values. Errors are collected in an Unpacker result instead of being thrown
 * immediately, and are raised at the end of StaticUnpack. Byte length, packing, equality and
 * description are split the same way: the base handles Leaf and subclasses add their own fields. A
 * classified structure descriptor lists the same leaf-to-type mapping for metadata use.
 */
namespace Selvorio.Host.Messages.ACM
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Text;
    using Selvorio.MetaStructure.Framework;
    using Utilities;
    #endregion

    /// <summary>
    /// Subclasses must implement UnpackClassifiedFields, Clone and GetSpecificByteLength.
    /// Subclasses with a fixed classifier also override Leaf so that it can no longer change.
    /// </summary>
    public abstract class SystemManagementResponseLeafAttribute : PackableNotifyBase, IPackableType, ICustomType, ICloneable, IGetDescription, IBytePackable, IHasByteLength, IEquatable<SystemManagementResponseLeafAttribute>
    {
        /// <summary>
        /// Backing store for the classifier. Subclass constructors set it through base.Leaf because
        /// their overridden setter never stores a value.
        /// </summary>
        private SystemManagementLeaf leaf;
        public virtual SystemManagementLeaf Leaf
        {
            get { return leaf; }
            set
            {
                // Skips both the store and the change notification when the value is unchanged, so
                // listeners see only real changes.
                if (value == Leaf)
                    return;
                leaf = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }

        protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);
        public abstract object Clone();
        protected abstract int GetSpecificByteLength();

        public SystemManagementResponseLeafAttribute()
        {
            // Assigns the field directly, so construction raises no PropertyChanged event.
            leaf = SystemManagementLeaf.PowerUp;
        }


        /// <summary>
        /// Little-endian byte order applies to multi-byte fields written by subclasses. The Leaf
        /// byte itself does not depend on it.
        /// </summary>
        protected override Endianness GetEndianness()
        {
            return Endianness.Little;
        }

        /// <summary>
        /// Compares only the classifier. Subclasses combine this with their own field comparisons.
        /// </summary>
        public virtual bool Equals(SystemManagementResponseLeafAttribute other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            return Leaf.Equals(other.Leaf);
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // The classifier goes out first as a single byte. Subclasses call this before writing
            // their own fields, so the wire order matches the unpack order.
            writer.Write((byte)Leaf);
        }

        /// <summary>
        /// Unpacks into an existing instance whose type is already known. Common and classified
        /// results are merged, and nothing is thrown here; the caller inspects the result.
        /// </summary>
        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            var unpackResult = UnpackCommonFields(ref reader);
            unpackResult.Append(UnpackClassifiedFields(reader));
            return unpackResult;
        }

        /// <summary>
        /// On a subclass with a fixed classifier, a mismatched Leaf byte makes the overridden
        /// setter throw. That exception is caught below and recorded under "Leaf" instead of
        /// escaping.
        /// </summary>
        protected ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();
            try
            {
                // A failed read is recorded against the field name together with the stream, and
                // reading of the classified fields still goes ahead.
                Leaf = (SystemManagementLeaf)reader.ReadByte();
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Leaf", reader.BaseStream);
            }
            return unpacker.Result;
        }

        /// <summary>
        /// Factory unpack for when the concrete type is unknown: it chooses the subclass from the
        /// first byte and returns it fully read. For example, a SetUartBaudRate byte yields a
        /// SystemManagementResponseLeafAttributeSetUartBaudRate that then reads its own fields.
        /// </summary>
        public static SystemManagementResponseLeafAttribute StaticUnpack(IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();

            // This fallback applies when the read fails. PowerUp matches no branch below, so it
            // ends in the Default instance, and the recorded read error is then raised in the
            // finally block.
            var Leaf = SystemManagementLeaf.PowerUp;
            try
            {
                Leaf = (SystemManagementLeaf)reader.ReadByte();
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Leaf", reader.BaseStream);
            }

            try
            {
				// Each branch tests one known leaf. At most one can match, so the order of the
				// tests does not change the outcome.
				if (Leaf == SystemManagementLeaf.SoftwareReset)
				{
					SystemManagementResponseLeafAttributeSoftwareReset instance = new SystemManagementResponseLeafAttributeSoftwareReset();
					// The constructor already fixed this value, so assigning the same value passes
					// the subclass setter's check without any effect.
					instance.Leaf = Leaf; 
					// Errors from the subclass's fields are added to the same result as any error
					// from reading the classifier byte.
					unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
					return instance;
				}

				if (Leaf == SystemManagementLeaf.GetSystemInformation)
				{
					SystemManagementResponseLeafAttributeGetSystemInformation instance = new SystemManagementResponseLeafAttributeGetSystemInformation();
					instance.Leaf = Leaf; 
					unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
					return instance;
				}

				if (Leaf == SystemManagementLeaf.SetChecksumType)
				{
					SystemManagementResponseLeafAttributeSetChecksumType instance = new SystemManagementResponseLeafAttributeSetChecksumType();
					instance.Leaf = Leaf; 
					unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
					return instance;
				}

				if (Leaf == SystemManagementLeaf.GetChecksumType)
				{
					SystemManagementResponseLeafAttributeGetChecksumType instance = new SystemManagementResponseLeafAttributeGetChecksumType();
					instance.Leaf = Leaf; 
					unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
					return instance;
				}

				if (Leaf == SystemManagementLeaf.SetFlowControl)
				{
					SystemManagementResponseLeafAttributeSetFlowControl instance = new SystemManagementResponseLeafAttributeSetFlowControl();
					instance.Leaf = Leaf; 
					unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
					return instance;
				}

				if (Leaf == SystemManagementLeaf.GetFlowControl)
				{
					SystemManagementResponseLeafAttributeGetFlowControl instance = new SystemManagementResponseLeafAttributeGetFlowControl();
					instance.Leaf = Leaf; 
					unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
					return instance;
				}

				if (Leaf == SystemManagementLeaf.SetLogLevel)
				{
					SystemManagementResponseLeafAttributeSetLogLevel instance = new SystemManagementResponseLeafAttributeSetLogLevel();
					instance.Leaf = Leaf; 
					unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
					return instance;
				}

				if (Leaf == SystemManagementLeaf.GetLogLevel)
				{
					SystemManagementResponseLeafAttributeGetLogLevel instance = new SystemManagementResponseLeafAttributeGetLogLevel();
					instance.Leaf = Leaf; 
					unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
					return instance;
				}

				if (Leaf == SystemManagementLeaf.SetPowerSaveConfiguration)
				{
					SystemManagementResponseLeafAttributeSetPowerSaveConfiguration instance = new SystemManagementResponseLeafAttributeSetPowerSaveConfiguration();
					instance.Leaf = Leaf; 
					unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
					return instance;
				}

				if (Leaf == SystemManagementLeaf.GetPowerSaveConfiguration)
				{
					SystemManagementResponseLeafAttributeGetPowerSaveConfiguration instance = new SystemManagementResponseLeafAttributeGetPowerSaveConfiguration();
					instance.Leaf = Leaf; 
					unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
					return instance;
				}

				if (Leaf == SystemManagementLeaf.SetUartBaudRate)
				{
					SystemManagementResponseLeafAttributeSetUartBaudRate instance = new SystemManagementResponseLeafAttributeSetUartBaudRate();
					instance.Leaf = Leaf; 
					unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
					return instance;
				}

				if (Leaf == SystemManagementLeaf.GetUartBaudRate)
				{
					SystemManagementResponseLeafAttributeGetUartBaudRate instance = new SystemManagementResponseLeafAttributeGetUartBaudRate();
					instance.Leaf = Leaf; 
					unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
					return instance;
				}

				if (Leaf == SystemManagementLeaf.EnterUpgradeMode)
				{
					SystemManagementResponseLeafAttributeEnterUpgradeMode instance = new SystemManagementResponseLeafAttributeEnterUpgradeMode();
					instance.Leaf = Leaf; 
					unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
					return instance;
				}

				if (Leaf == SystemManagementLeaf.EnterFlashLinkMode)
				{
					SystemManagementResponseLeafAttributeEnterFlashLinkMode instance = new SystemManagementResponseLeafAttributeEnterFlashLinkMode();
					instance.Leaf = Leaf; 
					unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
					return instance;
				}

				if (Leaf == SystemManagementLeaf.GetFlashLinkInfo)
				{
					SystemManagementResponseLeafAttributeGetFlashLinkInfo instance = new SystemManagementResponseLeafAttributeGetFlashLinkInfo();
					instance.Leaf = Leaf; 
					unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
					return instance;
				}

				if (Leaf == SystemManagementLeaf.GetMacAndSIM)
				{
					SystemManagementResponseLeafAttributeGetMacAndSIM instance = new SystemManagementResponseLeafAttributeGetMacAndSIM();
					instance.Leaf = Leaf; 
					unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
					return instance;
				}

				if (Leaf == SystemManagementLeaf.GetBroadcastDevice)
				{
					SystemManagementResponseLeafAttributeGetBroadcastDevice instance = new SystemManagementResponseLeafAttributeGetBroadcastDevice();
					instance.Leaf = Leaf; 
					unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
					return instance;
				}

				if (Leaf == SystemManagementLeaf.SetN25DeviceName)
				{
					SystemManagementResponseLeafAttributeSetN25DeviceName instance = new SystemManagementResponseLeafAttributeSetN25DeviceName();
					instance.Leaf = Leaf; 
					unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
					return instance;
				}

                // Unlisted leaf values land here. The Default subclass does not override Leaf, so
                // it keeps the unrecognised value, and packing it again writes the same classifier
                // byte.
                var defaultInstance = new SystemManagementResponseLeafAttributeDefault();
                defaultInstance.Leaf = Leaf;
                unpacker.Result.Append(defaultInstance.UnpackClassifiedFields(reader));
                return defaultInstance;
            }
            finally
            {
                // Runs on every path after the instance has been chosen. ThrowExceptionIfError is
                // applied to the accumulated result before the instance reaches the caller.
                unpacker.Result.ThrowExceptionIfError();
            }
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            // Prints only the classifier. Subclass overrides call this first and then append their
            // own fields.
            PrintableBase.PrintField("Leaf", Leaf, builder, indent);
        }

        /// <summary>
        /// The common part is exactly one byte, the Leaf classifier.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int length = 0;
            length++;
            return length;
        }

        /// <summary>
        /// The total adds the one common byte to the subclass's bytes. For example,
        /// EnterFlashLinkMode gives 1 + 1 = 2 bytes, and Default gives 1 + 0 = 1 byte.
        /// </summary>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        /// <summary>
        /// Explicit interface member that forwards to GetByteLength, so both routes report the same
        /// length.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }
    }

    /// <summary>
    /// Describes the response attribute as a structure classified by SystemManagementLeaf. It
    /// passes the Leaf field descriptor to the base as the classifier.
    /// </summary>
    internal class _SystemManagementResponseLeafAttribute_Descriptor : ClassifiedStructureDescriptor<SystemManagementResponseLeafAttribute, SystemManagementLeaf>, ICanGetSubStructurees
    {
        public _SystemManagementResponseLeafAttribute_Descriptor()
            : base("SystemManagementResponseLeafAttribute", "System Management Response Leaf Attribute", "", null, new SystemManagementResponseLeafAttribute_LeafFieldDescriptor())
        {
        }

        /// <summary>
        /// Leaf is the only field shared by all subclasses.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]
                    {
                        new SystemManagementResponseLeafAttribute_LeafFieldDescriptor(),
                    };
        }

        /// <summary>
        /// Lists each subtype with its classifier value, matching the branches of StaticUnpack. The
        /// Default entry is given no value. A subclass added there needs a matching entry here.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<SystemManagementLeaf>> GetSubStructures()
        {
            return new SubStructureDescriptor<SystemManagementLeaf>[]
                    {
                new SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementResponseLeafAttributeDefault)),
                new SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementResponseLeafAttributeSoftwareReset), SystemManagementLeaf.SoftwareReset),
                new SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementResponseLeafAttributeGetSystemInformation), SystemManagementLeaf.GetSystemInformation),
                new SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementResponseLeafAttributeSetChecksumType), SystemManagementLeaf.SetChecksumType),
                new SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementResponseLeafAttributeGetChecksumType), SystemManagementLeaf.GetChecksumType),
                new SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementResponseLeafAttributeSetFlowControl), SystemManagementLeaf.SetFlowControl),
                new SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementResponseLeafAttributeGetFlowControl), SystemManagementLeaf.GetFlowControl),
                new SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementResponseLeafAttributeSetLogLevel), SystemManagementLeaf.SetLogLevel),
                new SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementResponseLeafAttributeGetLogLevel), SystemManagementLeaf.GetLogLevel),
                new SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementResponseLeafAttributeSetPowerSaveConfiguration), SystemManagementLeaf.SetPowerSaveConfiguration),
                new SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementResponseLeafAttributeGetPowerSaveConfiguration), SystemManagementLeaf.GetPowerSaveConfiguration),
                new SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementResponseLeafAttributeSetUartBaudRate), SystemManagementLeaf.SetUartBaudRate),
                new SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementResponseLeafAttributeGetUartBaudRate), SystemManagementLeaf.GetUartBaudRate),
                new SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementResponseLeafAttributeEnterUpgradeMode), SystemManagementLeaf.EnterUpgradeMode),
                new SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementResponseLeafAttributeEnterFlashLinkMode), SystemManagementLeaf.EnterFlashLinkMode),
                new SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementResponseLeafAttributeGetFlashLinkInfo), SystemManagementLeaf.GetFlashLinkInfo),
                new SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementResponseLeafAttributeGetMacAndSIM), SystemManagementLeaf.GetMacAndSIM),
                new SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementResponseLeafAttributeGetBroadcastDevice), SystemManagementLeaf.GetBroadcastDevice),
                new SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementResponseLeafAttributeSetN25DeviceName), SystemManagementLeaf.SetN25DeviceName)
               ,
                    };
        }

        /// <summary>
        /// Explicit interface member that exposes the same list without its generic type.
        /// </summary>
        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            return GetSubStructures();
        }
    }

    #region Field descriptors

    /// <summary>
    /// Reads and writes Leaf through the property. On a subclass with a fixed classifier, SetValue
    /// with a different leaf therefore throws.
    /// </summary>
    internal class SystemManagementResponseLeafAttribute_LeafFieldDescriptor : FieldDescriptor<SystemManagementLeaf, SystemManagementResponseLeafAttribute>
    {
        public SystemManagementResponseLeafAttribute_LeafFieldDescriptor() : base("Leaf", "Leaf", "") { }

        public override SystemManagementLeaf GetValue(SystemManagementResponseLeafAttribute parent)
        {
            return parent.Leaf;
        }

        public override void SetValue(SystemManagementResponseLeafAttribute parent, SystemManagementLeaf value)
        {
            parent.Leaf = value;
        }

    }

    #endregion
}
