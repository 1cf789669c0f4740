/*
 * Represents the reply body for the GetStaStatus leaf: a single AcmStaStatusCode packed as one
 * byte after the base content. The default constructor sets WifiOff and fixes the classifier, and
 * the overridden Leaf setter refuses any other leaf afterwards. Pack writes the code,
 * GetSpecificByteLength counts it as one byte and UnpackClassifiedFields reads it back, so the
 * three must change together. The descriptor classes expose the single field to the metadata
 * framework, with a getter and setter that route through the property.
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
    #region WifiManagementResponseLeafAttributeGetStaStatus

    /// <summary>Defines the value of a GetStaStatus leaf attribute.</summary>
    public class WifiManagementResponseLeafAttributeGetStaStatus : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeGetStaStatus>, IHasByteLength
    {
        // Constructors
        public WifiManagementResponseLeafAttributeGetStaStatus()
        {
            // Set on the field so that construction raises no PropertyChanged event.
            staStatusCode = AcmStaStatusCode.WifiOff;
            // base.Leaf is used because the override below only validates and stores nothing.
            base.Leaf = WifiManagementLeaf.GetStaStatus;
        }

        /// <summary>
        /// Chains to the default constructor first. Passing WifiOff then raises no event, because
        /// it equals the default.
        /// </summary>
        public WifiManagementResponseLeafAttributeGetStaStatus(AcmStaStatusCode staStatusCode) : this()
        {
            StaStatusCode = staStatusCode;
        }

        // Properties

        /// <summary>Gets or sets the StaStatusCode attribute of the GetStaStatus leaf attribute.</summary>
        public AcmStaStatusCode StaStatusCode
        {
            get { return staStatusCode; }
            set
            {
                // Returns early when the value is unchanged, so PropertyChanged fires only on real
                // changes.
                if (value == StaStatusCode) return;
                staStatusCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StaStatusCode"));
            }
        }

        public override WifiManagementLeaf Leaf
        {
            get { return base.Leaf; }
            set
            {
                // Assigning GetStaStatus again is accepted and ignored, while any other leaf
                // throws.
                if( value != WifiManagementLeaf.GetStaStatus)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetStaStatus");
                }
            }
        }

        // Operations

        /// <summary>Compares two WifiManagementResponseLeafAttributeGetStaStatus.</summary>
        public virtual bool Equals(WifiManagementResponseLeafAttributeGetStaStatus other)
        {
            if ((object)other == null) return false;
            // Base content is compared first, then the status codes are compared by enum value.
            if (!base.Equals(other)) return false;
            if (!StaStatusCode.Equals(other.StaStatusCode)) return false;
            return true;
        }

        /// <summary>Compares two WifiManagementResponseLeafAttributeGetStaStatus.</summary>
        /// <returns>True iff other's type is WifiManagementResponseLeafAttributeGetStaStatus, and the two are equivalent.</returns>
        public override bool Equals(WifiManagementResponseLeafAttribute other)
        {
            // A check on the runtime type lets derived instances through to the typed overload,
            // while null and other leaf kinds give false.
            if ((object)other != null && typeof(WifiManagementResponseLeafAttributeGetStaStatus).IsAssignableFrom(other.GetType()))
                return Equals((WifiManagementResponseLeafAttributeGetStaStatus)other);
            else
                return false;
        }

        /// <summary>Pack a WifiManagementResponseLeafAttributeGetStaStatus into binary.</summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Base content comes before the status byte, mirroring the read order in
            // UnpackClassifiedFields.
            base.Pack(writer);
            // The enum is narrowed to one byte, and GetSpecificByteLength counts exactly this
            // byte.
            writer.Write((byte)StaStatusCode);
        }
            
        /// <summary>Clone the value of a WifiManagementResponseLeafAttributeGetStaStatus.</summary>
        public WifiManagementResponseLeafAttributeGetStaStatus CloneSpecific()
        {
            WifiManagementResponseLeafAttributeGetStaStatus value = new WifiManagementResponseLeafAttributeGetStaStatus();

            // Set through the property, so the clone raises PropertyChanged unless the code is
            // WifiOff.
            value.StaStatusCode = StaStatusCode;
            return value;
        }

        /// <summary>Get byte length of WifiManagementResponseLeafAttributeGetStaStatus content.</summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // The body is always 1 byte, regardless of the status value.
            length += 1; // StaStatusCode
            return length;
        }

        /// <summary>Get byte length of WifiManagementResponseLeafAttributeGetStaStatus. IHasByteLength interface.</summary>
        int IHasByteLength.IGetByteLength() { return this.GetByteLength(); }


        /// <summary>Pretty print a WifiManagementResponseLeafAttributeGetStaStatus.</summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintField("Sta Status Code", (object)StaStatusCode, builder, indent, FieldDisplayMode.Value);
        }

        /// <summary>Unpack the specific content of a WifiManagementResponseLeafAttributeGetStaStatus from binary.</summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader)
        {
            Unpacker unpacker = new Unpacker();
            // The raw byte is cast without checking that it names an AcmStaStatusCode member. If
            // the read fails, the error is recorded under "StaStatusCode" and the previous value
            // stays.
            try { StaStatusCode = (AcmStaStatusCode)reader.ReadByte();  }
            catch (Exception ex) { unpacker.HandleException(ex, "StaStatusCode", reader.BaseStream); }

            // Carries any error recorded while reading the status byte.
            return unpacker.Result;
        }

        // Operation overriden from PackableBase
        public override object Clone() { return this.CloneSpecific(); }

        // Fields

        /// <summary>The StaStatusCode attribute of the GetStaStatus leaf attribute.</summary>
        private AcmStaStatusCode staStatusCode;
    }

    #region Meta Structure

    internal class _WifiManagementResponseLeafAttributeGetStaStatus_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeGetStaStatus>
    {
        public _WifiManagementResponseLeafAttributeGetStaStatus_Descriptor()
            : base("WifiManagementResponseLeafAttributeGetStaStatus", "Wifi Management Response Leaf Attribute Get Sta Status", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Only one field is described, matching the single byte of this body.
            return new IFieldDescriptor[]
            {
                new WifiManagementResponseLeafAttributeGetStaStatus_StaStatusCodeFieldDescriptor(),
            };
        }
    }

    internal class WifiManagementResponseLeafAttributeGetStaStatus_StaStatusCodeFieldDescriptor : FieldDescriptor<AcmStaStatusCode, WifiManagementResponseLeafAttributeGetStaStatus>
    {
        public WifiManagementResponseLeafAttributeGetStaStatus_StaStatusCodeFieldDescriptor() : base("StaStatusCode", "Sta Status Code", "") { }
        public override AcmStaStatusCode GetValue(WifiManagementResponseLeafAttributeGetStaStatus parent) { return parent.StaStatusCode; }
        /// <summary>
        /// Routes through the property, so a real change raises PropertyChanged.
        /// </summary>
        public override void SetValue(WifiManagementResponseLeafAttributeGetStaStatus parent, AcmStaStatusCode value) { parent.StaStatusCode = value; }
    }
    #endregion

    #endregion
}
