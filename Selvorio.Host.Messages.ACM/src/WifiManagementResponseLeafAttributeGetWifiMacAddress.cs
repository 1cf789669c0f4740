/*
 * Represents the reply body for the GetWifiMacAddress leaf: a return code byte followed by a MAC
 * address that packs itself. The default constructor sets Success, a new MacAddress and the
 * classifier, and the overridden Leaf setter refuses any other leaf afterwards. Pack,
 * GetSpecificByteLength and UnpackClassifiedFields share the layout of one code byte followed by
 * six address bytes. Unpacking calls Unpack on the current address object rather than going
 * through the property setter. The descriptor lists ReturnCode and WifiMacAddress in wire order.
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
    #region WifiManagementResponseLeafAttributeGetWifiMacAddress

    public class WifiManagementResponseLeafAttributeGetWifiMacAddress : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeGetWifiMacAddress>, IHasByteLength
    {
        // Constructors
        public WifiManagementResponseLeafAttributeGetWifiMacAddress()
        {
            returnCode = AcmReturnCode.Success;
            // Created here so WifiMacAddress is never null, and the setter rejects null
            // afterwards.
            wifiMacAddress = new MacAddress();
            // base.Leaf is used because the override below validates without storing.
            base.Leaf = WifiManagementLeaf.GetWifiMacAddress;
        }

        /// <summary>
        /// Chains to the default constructor, then assigns through the setters. A null address
        /// throws ArgumentNullException from the WifiMacAddress setter.
        /// </summary>
        public WifiManagementResponseLeafAttributeGetWifiMacAddress(AcmReturnCode returnCode, MacAddress wifiMacAddress) : this()
        {
            ReturnCode = returnCode;
            WifiMacAddress = wifiMacAddress;
        }

        // Properties
        public AcmReturnCode ReturnCode 
        { 
            get { return returnCode; }
            set
            {
                // An unchanged code returns early with no event.
                if (value == ReturnCode) return;
                returnCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }

        public MacAddress WifiMacAddress 
        { 
            get { return wifiMacAddress; }
            set
            {
                // Assigning the same object raises no event. Because the field is never null, a
                // null value gets past this check and throws on the next line.
                if (value == WifiMacAddress) return;
                if (value == null) throw new ArgumentNullException();
                wifiMacAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WifiMacAddress"));
            }
        }

        public override WifiManagementLeaf Leaf
        {
            get { return base.Leaf; }
            set
            {
                // Assigning GetWifiMacAddress again is accepted and ignored, while any other leaf
                // throws.
                if( value != WifiManagementLeaf.GetWifiMacAddress)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetWifiMacAddress");
                }
            }
        }

        // Operations

        /// <summary>Compares two WifiManagementResponseLeafAttributeGetWifiMacAddress.</summary>
        public virtual bool Equals(WifiManagementResponseLeafAttributeGetWifiMacAddress other)
        {
            if ((object)other == null) return false;
            // Base content is compared first, then the code by enum value and the address by
            // MacAddress's own Equals.
            if (!base.Equals(other)) return false;
            if (!ReturnCode.Equals(other.ReturnCode)) return false;
            if (!WifiMacAddress.Equals(other.WifiMacAddress)) return false;
            return true;
        }

        /// <summary>Compares two WifiManagementResponseLeafAttributeGetWifiMacAddress.</summary>
        public override bool Equals(WifiManagementResponseLeafAttribute other)
        {
            // Null, or a type that is neither this class nor derived from it, gives false without
            // comparing fields.
            if ((object)other != null && typeof(WifiManagementResponseLeafAttributeGetWifiMacAddress).IsAssignableFrom(other.GetType()))
                return Equals((WifiManagementResponseLeafAttributeGetWifiMacAddress)other);
            else
                return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // The code byte comes first, then the address writes itself. GetSpecificByteLength
            // counts the address as six bytes.
            writer.Write((byte)ReturnCode);
            WifiMacAddress.Pack(writer);
        }
            
        /// <summary>Clone a WifiManagementResponseLeafAttributeGetWifiMacAddress.</summary>
        public WifiManagementResponseLeafAttributeGetWifiMacAddress CloneSpecific()
        {
            WifiManagementResponseLeafAttributeGetWifiMacAddress value = new WifiManagementResponseLeafAttributeGetWifiMacAddress();

            value.ReturnCode = ReturnCode;
            // Goes through the setter, so the clone raises PropertyChanged for its new address
            // object.
            value.WifiMacAddress = WifiMacAddress.Clone();
            return value;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += 1; // ReturnCode
            // Every instance gives 1 + 6 = 7 bytes.
            length += 6; // WifiMacAddress
            return length;
        }

        /// <summary>
        /// Explicit interface member that forwards to the inherited GetByteLength.
        /// </summary>
        int IHasByteLength.IGetByteLength() { return this.GetByteLength(); }


        /// <summary>Pretty print a WifiManagementResponseLeafAttributeGetWifiMacAddress.</summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintField("Return Code", (object)ReturnCode, builder, indent, FieldDisplayMode.Value);
            PrintField("Wifi Mac Address", (object)WifiMacAddress, builder, indent, FieldDisplayMode.Value);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader)
        {
            Unpacker unpacker = new Unpacker();
            // The byte is cast without a range check, so a value that names no AcmReturnCode
            // member is kept as a number. A failure is recorded under "ReturnCode".
            try { ReturnCode = (AcmReturnCode)reader.ReadByte();  }
            catch (Exception ex) { unpacker.HandleException(ex, "ReturnCode", reader.BaseStream); }
            // Reads into the current address object and bypasses the setter, so no WifiMacAddress
            // change event is raised. A failure is recorded under "WifiMacAddress".
            try { WifiMacAddress.Unpack(reader);  }
            catch (Exception ex) { unpacker.HandleException(ex, "WifiMacAddress", reader.BaseStream); }

            // Carries any errors recorded for either field.
            return unpacker.Result;
        }

        // Operation overriden from PackableBase
        public override object Clone() { return this.CloneSpecific(); }

        // Fields

        private AcmReturnCode returnCode;
        private MacAddress wifiMacAddress;
    }

    #region Structure Metadata

    internal class _WifiManagementResponseLeafAttributeGetWifiMacAddress_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeGetWifiMacAddress>
    {
        public _WifiManagementResponseLeafAttributeGetWifiMacAddress_Descriptor()
            : base("WifiManagementResponseLeafAttributeGetWifiMacAddress", "Wifi Management Response Leaf Attribute Get Wifi Mac Address", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Order matches the wire layout: ReturnCode, then WifiMacAddress.
            return new IFieldDescriptor[]
            {
                new WifiManagementResponseLeafAttributeGetWifiMacAddress_ReturnCodeFieldDescriptor(),
                new WifiManagementResponseLeafAttributeGetWifiMacAddress_WifiMacAddressFieldDescriptor(),
            };
        }
    }

    internal class WifiManagementResponseLeafAttributeGetWifiMacAddress_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeGetWifiMacAddress>
    {
        public WifiManagementResponseLeafAttributeGetWifiMacAddress_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }
        public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeGetWifiMacAddress parent) { return parent.ReturnCode; }
        /// <summary>
        /// Routes through the property setter, so a real change raises PropertyChanged.
        /// </summary>
        public override void SetValue(WifiManagementResponseLeafAttributeGetWifiMacAddress parent, AcmReturnCode value) { parent.ReturnCode = value; }
    }
    #endregion

    #endregion
}
