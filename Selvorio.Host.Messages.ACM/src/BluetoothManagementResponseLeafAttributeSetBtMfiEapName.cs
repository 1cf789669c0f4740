/*
 * Carries the response leaf for a SetBtMfiEapName request, which is the base
 * BluetoothManagementResponseLeafAttribute fields followed by a one-byte return code. Pack writes
 * base then code, UnpackClassifiedFields reads the code after the base has been read, and
 * GetSpecificByteLength accounts for that byte. The constructor pins Leaf to SetBtMfiEapName, and
 * the overridden setter throws for any other value. Two descriptor classes register ReturnCode
 * with the MetaStructure framework and access it through the property.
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
    public class BluetoothManagementResponseLeafAttributeSetBtMfiEapName : BluetoothManagementResponseLeafAttribute, IEquatable<BluetoothManagementResponseLeafAttributeSetBtMfiEapName>, IHasByteLength
    {
        private AcmReturnCode returnCode;

        /// <summary>
        /// Sets the default Success code and stores the classifier via base.Leaf. The override here
        /// never stores, so that route is required.
        /// </summary>
        public BluetoothManagementResponseLeafAttributeSetBtMfiEapName()
        {
            returnCode = AcmReturnCode.Success;
            
            base.Leaf = BluetoothManagementLeaf.SetBtMfiEapName;
        }

        /// <summary>
        /// After this() sets Success, assigning through ReturnCode raises PropertyChanged only for
        /// a non-Success argument.
        /// </summary>
        public BluetoothManagementResponseLeafAttributeSetBtMfiEapName(AcmReturnCode returnCode) : this()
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
                // Leaves state and listeners untouched when the new code equals the old one.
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
            // Accepts SetBtMfiEapName as a no-op and throws on anything else, so the leaf stays
            // fixed for this type.
            set
            {
                if (value != BluetoothManagementLeaf.SetBtMfiEapName)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBtMfiEapName");
            }
        }

        #endregion

        #region IEquatable<BluetoothManagementResponseLeafAttributeSetBtMfiEapName> Members

        /// <summary>
        /// Null compares unequal. Otherwise the base comparison and the return code must both
        /// agree.
        /// </summary>
        public virtual bool Equals(BluetoothManagementResponseLeafAttributeSetBtMfiEapName other)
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
        /// Typed dispatch for comparisons made through the base class. Null and other leaf types
        /// return false.
        /// </summary>
        public override bool Equals(BluetoothManagementResponseLeafAttribute other)
        {
            if (other is BluetoothManagementResponseLeafAttributeSetBtMfiEapName)
                return this.Equals((BluetoothManagementResponseLeafAttributeSetBtMfiEapName)other);
            else
                return false;
        }

        #endregion

        #region Binary Serializable Members

        /// <summary>
        /// Writes the base portion first, then one byte for the code. For example, a code with
        /// numeric value 2 is sent as 0x02.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);

            writer.Write((byte)ReturnCode);
        }

        #endregion

        #region Cloneable Members

        /// <summary>
        /// The constructor gives the copy its leaf, and ReturnCode is copied from this instance.
        /// </summary>
        public BluetoothManagementResponseLeafAttributeSetBtMfiEapName CloneSpecific()
        {
            var result =
                new BluetoothManagementResponseLeafAttributeSetBtMfiEapName();

            result.ReturnCode = this.ReturnCode;

            return result;
       }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// A single byte, the return code that Pack adds after the base fields.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            return 1; //ReturnCodeLength
        }

        /// <summary>
        /// Explicit interface wrapper that forwards to GetByteLength.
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
        /// Reads one byte after the base fields and casts it without range checks, so unnamed codes
        /// are kept. If ReadByte throws, for example on an exhausted stream, the exception goes to
        /// the unpacker together with the field name and stream. The method returns the unpacker's
        /// Result.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker =
                new PackableBase.Unpacker();

            try
            {
                // Property assignment, so a change in value raises PropertyChanged.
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
        /// ICloneable implementation. It returns the typed clone from CloneSpecific.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion

    }

    internal class _BluetoothManagementResponseLeafAttributeSetBtMfiEapName_Descriptor : StructureDescriptor<BluetoothManagementResponseLeafAttributeSetBtMfiEapName>
    {
        public _BluetoothManagementResponseLeafAttributeSetBtMfiEapName_Descriptor()
            : base(
            "BluetoothManagementResponseLeafAttributeSetBtMfiEapName",
            "Bluetooth Management Response Leaf Attribute Set Bt Mfi Eap Name",
            "")
        {
        }

        #region Operations

        /// <summary>
        /// Each call returns a new list containing only the return code field descriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            var result =
                new List<IFieldDescriptor>();

            result.Add(new BluetoothManagementResponseLeafAttributeSetBtMfiEapName_ReturnCodeFieldDescriptor());

            return result;
        }

        #endregion
    }

    internal class BluetoothManagementResponseLeafAttributeSetBtMfiEapName_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothManagementResponseLeafAttributeSetBtMfiEapName>
    {
        public BluetoothManagementResponseLeafAttributeSetBtMfiEapName_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {}

        public override AcmReturnCode GetValue(BluetoothManagementResponseLeafAttributeSetBtMfiEapName parent)
        {
            return parent.ReturnCode;
        }

        /// <summary>
        /// Goes through the property so the equality check and notification still apply.
        /// </summary>
        public override void SetValue(BluetoothManagementResponseLeafAttributeSetBtMfiEapName parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
}
