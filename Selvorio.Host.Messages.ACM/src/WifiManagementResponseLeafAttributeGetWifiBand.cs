/*
 * Represents the reply body for the GetWifiBand leaf: a return code and a WifiBandType, each
 * packed as one byte after the base content. The default constructor sets Success and
 * WifiBandType.Default and fixes the classifier, and the overridden Leaf setter refuses any other
 * leaf afterwards. Pack, GetSpecificByteLength and UnpackClassifiedFields share one layout, with
 * the return code first and the band second, so they must change together. The descriptor classes
 * list the two fields in that order for the metadata framework. Each property raises
 * PropertyChanged only when its value changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Utilities;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    #region WifiManagementResponseLeafAttributeGetWifiBand

    public class WifiManagementResponseLeafAttributeGetWifiBand : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeGetWifiBand>, IHasByteLength
    {
        // Constructors
        public WifiManagementResponseLeafAttributeGetWifiBand()
        {
            // The fields are assigned directly, so constructing an instance raises no
            // PropertyChanged events.
            returnCode = AcmReturnCode.Success;
            bandType = WifiBandType.Default;
            // Uses base.Leaf because the overriding setter below only validates and never stores.
            base.Leaf = WifiManagementLeaf.GetWifiBand;
        }

        /// <summary>
        /// Chains to the default constructor, then assigns through the setters. Arguments equal to
        /// the defaults raise no events.
        /// </summary>
        public WifiManagementResponseLeafAttributeGetWifiBand(AcmReturnCode returnCode, WifiBandType bandType) : this()
        {
            ReturnCode = returnCode;
            BandType = bandType;
        }

        // Properties
        public AcmReturnCode ReturnCode 
        { 
            get { return returnCode; }
            set
            {
                // An unchanged value returns early, so listeners hear only real changes.
                if (value == ReturnCode) return;
                returnCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }

        public WifiBandType BandType 
        { 
            get { return bandType; }
            set
            {
                // Same early return as ReturnCode, comparing enum values.
                if (value == BandType) return;
                bandType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BandType"));
            }
        }

        public override WifiManagementLeaf Leaf
        {
            get { return base.Leaf; }
            set
            {
                // Assigning GetWifiBand again is accepted and ignored, while any other leaf
                // throws.
                if( value != WifiManagementLeaf.GetWifiBand)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetWifiBand");
                }
            }
        }

        // Operations

        /// <summary>Compares two WifiManagementResponseLeafAttributeGetWifiBand.</summary>
        public virtual bool Equals(WifiManagementResponseLeafAttributeGetWifiBand other)
        {
            if ((object)other == null) return false;
            // Base content is compared first, then ReturnCode and BandType by enum value.
            if (!base.Equals(other)) return false;
            if (!ReturnCode.Equals(other.ReturnCode)) return false;
            if (!BandType.Equals(other.BandType)) return false;
            return true;
        }

        /// <summary>Compares two WifiManagementResponseLeafAttributeGetWifiBand.</summary>
        public override bool Equals(WifiManagementResponseLeafAttribute other)
        {
            // Only this class or a type derived from it reaches the typed overload, and anything
            // else, including null, is unequal.
            if ((object)other != null && typeof(WifiManagementResponseLeafAttributeGetWifiBand).IsAssignableFrom(other.GetType()))
                return Equals((WifiManagementResponseLeafAttributeGetWifiBand)other);
            else
                return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // Base content is written first, and UnpackClassifiedFields reads the two bytes in the
            // same order afterwards.
            base.Pack(writer);
            // Both enums are narrowed to one byte each, giving the 2 bytes counted in
            // GetSpecificByteLength.
            writer.Write((byte)ReturnCode);
            writer.Write((byte)BandType);
        }
            
        /// <summary>Clone a WifiManagementResponseLeafAttributeGetWifiBand.</summary>
        public WifiManagementResponseLeafAttributeGetWifiBand CloneSpecific()
        {
            WifiManagementResponseLeafAttributeGetWifiBand value = new WifiManagementResponseLeafAttributeGetWifiBand();

            // Uses the setters, so the clone raises events for values that differ from the
            // defaults.
            value.ReturnCode = ReturnCode;
            value.BandType = BandType;
            return value;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // The body is always 2 bytes, one per enum.
            length += 2; // ReturnCode, BandType
            return length;
        }

        /// <summary>
        /// Explicit interface member that forwards to the inherited GetByteLength.
        /// </summary>
        int IHasByteLength.IGetByteLength() { return this.GetByteLength(); }


        /// <summary>Pretty print a WifiManagementResponseLeafAttributeGetWifiBand.</summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintField("Return Code", (object)ReturnCode, builder, indent, FieldDisplayMode.Value);
            PrintField("Band Type", (object)BandType, builder, indent, FieldDisplayMode.Value);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader)
        {
            Unpacker unpacker = new Unpacker();
            // The byte is cast to AcmReturnCode without a range check, so unnamed values are kept
            // as numbers. A read failure is recorded under "ReturnCode" and the old value stays.
            try { ReturnCode = (AcmReturnCode)reader.ReadByte();  }
            catch (Exception ex) { unpacker.HandleException(ex, "ReturnCode", reader.BaseStream); }
            // Has its own try block, so it is still attempted after a ReturnCode failure. Any
            // error is recorded under "BandType".
            try { BandType = (WifiBandType)reader.ReadByte();  }
            catch (Exception ex) { unpacker.HandleException(ex, "BandType", reader.BaseStream); }

            // Carries any errors recorded for either field.
            return unpacker.Result;
        }

        // Operation overriden from PackableBase
        public override object Clone() { return this.CloneSpecific(); }

        // Fields

        private AcmReturnCode returnCode;
        private WifiBandType bandType;
    }

    #region Structure Metadata

    internal class _WifiManagementResponseLeafAttributeGetWifiBand_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeGetWifiBand>
    {
        public _WifiManagementResponseLeafAttributeGetWifiBand_Descriptor()
            : base("WifiManagementResponseLeafAttributeGetWifiBand", "Wifi Management Response Leaf Attribute Get Wifi Band", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Order matches the wire layout: ReturnCode, then BandType.
            return new IFieldDescriptor[]
            {
                new WifiManagementResponseLeafAttributeGetWifiBand_ReturnCodeFieldDescriptor(),
                new WifiManagementResponseLeafAttributeGetWifiBand_BandTypeFieldDescriptor(),
            };
        }
    }

    internal class WifiManagementResponseLeafAttributeGetWifiBand_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeGetWifiBand>
    {
        public WifiManagementResponseLeafAttributeGetWifiBand_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }
        public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeGetWifiBand parent) { return parent.ReturnCode; }
        /// <summary>
        /// Routes through the property setter, so a real change raises PropertyChanged.
        /// </summary>
        public override void SetValue(WifiManagementResponseLeafAttributeGetWifiBand parent, AcmReturnCode value) { parent.ReturnCode = value; }
    }
    
    internal class WifiManagementResponseLeafAttributeGetWifiBand_BandTypeFieldDescriptor : FieldDescriptor<WifiBandType, WifiManagementResponseLeafAttributeGetWifiBand>
    {
        public WifiManagementResponseLeafAttributeGetWifiBand_BandTypeFieldDescriptor() : base("BandType", "Band Type", "") { }
        public override WifiBandType GetValue(WifiManagementResponseLeafAttributeGetWifiBand parent) { return parent.BandType; }
        /// <summary>
        /// Same routing for BandType, so setting the current value raises no event.
        /// </summary>
        public override void SetValue(WifiManagementResponseLeafAttributeGetWifiBand parent, WifiBandType value) { parent.BandType = value; }
    }
    #endregion

    #endregion
}
