/*
 * Models the response leaf for a SetDeviceName request as the base
 * BluetoothManagementResponseLeafAttribute fields plus one return code byte. The wire order is
 * base first, then that byte, in both Pack and UnpackClassifiedFields, and GetSpecificByteLength
 * adds one byte for it. The constructor stores SetDeviceName as the leaf, and the overridden Leaf
 * setter throws if anything else is assigned. A structure descriptor and a ReturnCode field
 * descriptor let the MetaStructure framework read and edit the code through the property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    public class BluetoothManagementResponseLeafAttributeSetDeviceName : BluetoothManagementResponseLeafAttribute, IEquatable<BluetoothManagementResponseLeafAttributeSetDeviceName>, IHasByteLength
    {
        private AcmReturnCode returnCode;

        /// <summary>
        /// Defaults to Success and writes the classifier via base.Leaf. The override in this class
        /// validates without storing, so the base setter must be used here.
        /// </summary>
        public BluetoothManagementResponseLeafAttributeSetDeviceName()
        {
            returnCode = AcmReturnCode.Success;
            
            base.Leaf = BluetoothManagementLeaf.SetDeviceName;
        }

        /// <summary>
        /// this() first sets Success. The setter then raises PropertyChanged only if the given code
        /// is different.
        /// </summary>
        public BluetoothManagementResponseLeafAttributeSetDeviceName(AcmReturnCode returnCode) : this()
        {
            ReturnCode = returnCode;
        }

        #region Properties

        public AcmReturnCode ReturnCode
        {
            get
            {
                return this.returnCode;
            }
            set
            {
                // Returning early on an equal value keeps PropertyChanged limited to real changes.
                if (value == ReturnCode)
                    return;

                returnCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }

        public override BluetoothManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            // Assigning SetDeviceName does nothing. Any other value throws, so the leaf always
            // matches this type.
            set
            {
                if (value != BluetoothManagementLeaf.SetDeviceName)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetDeviceName");
            }
        }

        #endregion

        #region IEquatable<BluetoothManagementResponseLeafAttributeSetDeviceName> Members

        /// <summary>
        /// Null yields false. Otherwise the base comparison and the return code must both match.
        /// </summary>
        public virtual bool Equals(BluetoothManagementResponseLeafAttributeSetDeviceName other)
        {
            if (other == null)
                return false;

            return
                    base.Equals(other) &&
                    this.ReturnCode.Equals(other.ReturnCode);
        }

        #endregion

        #region IEquatable<BluetoothManagementResponseLeafAttribute> Members

        /// <summary>
        /// Casts and calls the typed overload for this type. Null or any other leaf type compares
        /// unequal.
        /// </summary>
        public override bool Equals(BluetoothManagementResponseLeafAttribute other)
        {
            if (other is BluetoothManagementResponseLeafAttributeSetDeviceName)
                return this.Equals((BluetoothManagementResponseLeafAttributeSetDeviceName)other);
            else
                return false;
        }

        #endregion

        #region Binary Serializable Members

        /// <summary>
        /// Writes the base part, then the return code as one byte. A code with numeric value 6, for
        /// example, becomes 0x06.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);

            writer.Write((byte)ReturnCode);
        }

        #endregion

        #region Cloneable Members

        /// <summary>
        /// The copy's leaf comes from its constructor, and its return code is copied from this
        /// instance.
        /// </summary>
        public BluetoothManagementResponseLeafAttributeSetDeviceName CloneSpecific()
        {
            var result =
                new BluetoothManagementResponseLeafAttributeSetDeviceName();

            result.ReturnCode = this.ReturnCode;

            return result;
       }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Returns one byte, the size of the return code Pack writes after the base fields.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            return 1; //ReturnCodeLength
        }

        /// <summary>
        /// Explicit IHasByteLength member that forwards to GetByteLength.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        #endregion

        #region PrintableBase Overrides

        public override void WriteDescription(
            StringBuilder builder,
            string indent)
        {
            base.WriteDescription(
                builder,
                indent);

            PrintableBase.PrintField(
                    "Return Code",
                    ReturnCode,
                    builder,
                    indent);
        }

        #endregion

        #region Binary Unpackable Members

        /// <summary>
        /// Reads the byte after the base fields. The enum cast accepts values with no named member.
        /// Exceptions from the read, such as end of stream, are caught and passed to the unpacker
        /// with the field name and stream, and the unpacker's Result is returned.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker =
                new PackableBase.Unpacker();

            try
            {
                // Assigned through the property, so a changed code raises PropertyChanged.
                ReturnCode =
                    (AcmReturnCode)reader.ReadByte();
            }
            catch (Exception ex)
            {
                unpacker.HandleException(
                    ex,
                    "ReturnCode",
                    reader.BaseStream);
            }

            return unpacker.Result;
        }

        #endregion


        #region ICloneable Members

        /// <summary>
        /// ICloneable entry point that returns CloneSpecific's typed copy.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion

    }

    internal class _BluetoothManagementResponseLeafAttributeSetDeviceName_Descriptor : StructureDescriptor<BluetoothManagementResponseLeafAttributeSetDeviceName>
    {
        public _BluetoothManagementResponseLeafAttributeSetDeviceName_Descriptor()
            : base(
            "BluetoothManagementResponseLeafAttributeSetDeviceName",
            "Bluetooth Management Response Leaf Attribute Set Device Name",
            "")
        {
        }

        #region Operations

        /// <summary>
        /// Builds a fresh list each call, holding only the return code descriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            var result =
                new List<IFieldDescriptor>();

            result.Add(new BluetoothManagementResponseLeafAttributeSetDeviceName_ReturnCodeFieldDescriptor());

            return result;
        }

        #endregion
    }

    internal class BluetoothManagementResponseLeafAttributeSetDeviceName_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothManagementResponseLeafAttributeSetDeviceName>
    {
        public BluetoothManagementResponseLeafAttributeSetDeviceName_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {}

        public override AcmReturnCode GetValue(BluetoothManagementResponseLeafAttributeSetDeviceName parent)
        {
            return parent.ReturnCode;
        }

        /// <summary>
        /// Uses the property setter, so an unchanged value raises no event.
        /// </summary>
        public override void SetValue(BluetoothManagementResponseLeafAttributeSetDeviceName parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
}
