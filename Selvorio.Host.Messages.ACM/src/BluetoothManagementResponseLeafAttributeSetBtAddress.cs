/*
 * Models the response leaf for a SetBtAddress request as a one-byte return code on top of the
 * fields handled by BluetoothManagementResponseLeafAttribute. Pack and UnpackClassifiedFields
 * write and read that byte after the base layer, and GetSpecificByteLength reports its size.
 * WriteDescription prints it. The Leaf classifier is set to SetBtAddress in the constructor and
 * guarded by the overridden setter. A structure descriptor and one field descriptor expose
 * ReturnCode to the framework, going through the property so change notification still fires.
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
    public class BluetoothManagementResponseLeafAttributeSetBtAddress : BluetoothManagementResponseLeafAttribute, IEquatable<BluetoothManagementResponseLeafAttributeSetBtAddress>, IHasByteLength
    {
        private AcmReturnCode returnCode;

        /// <summary>
        /// Every instance starts at Success. The classifier is stored through base.Leaf because the
        /// overridden Leaf setter below only validates and never stores anything.
        /// </summary>
        public BluetoothManagementResponseLeafAttributeSetBtAddress()
        {
            returnCode = AcmReturnCode.Success;
            
            base.Leaf = BluetoothManagementLeaf.SetBtAddress;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the setter compares against Success.
        /// Passing Success raises no PropertyChanged, and any other code raises it once.
        /// </summary>
        public BluetoothManagementResponseLeafAttributeSetBtAddress(AcmReturnCode returnCode) : this()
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
                // Equal assignments return early, so listeners see PropertyChanged only on a real
                // change.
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
            // Assigning SetBtAddress is accepted and does nothing. Any other leaf throws, so the
            // classifier always matches this concrete type.
            set
            {
                if (value != BluetoothManagementLeaf.SetBtAddress)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBtAddress");
            }
        }

        #endregion

        #region IEquatable<BluetoothManagementResponseLeafAttributeSetBtAddress> Members

        /// <summary>
        /// Null gives false. Otherwise both the base class comparison and the return code must
        /// match.
        /// </summary>
        public virtual bool Equals(BluetoothManagementResponseLeafAttributeSetBtAddress other)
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
        /// Routes comparisons made through the base type to the typed overload. Null, or any object
        /// that is not this type, returns false.
        /// </summary>
        public override bool Equals(BluetoothManagementResponseLeafAttribute other)
        {
            if (other is BluetoothManagementResponseLeafAttributeSetBtAddress)
                return this.Equals((BluetoothManagementResponseLeafAttributeSetBtAddress)other);
            else
                return false;
        }

        #endregion

        #region Binary Serializable Members

        /// <summary>
        /// Writes the base fields first, then the return code as one byte. For example, a code with
        /// numeric value 3 goes out as 0x03.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);

            writer.Write((byte)ReturnCode);
        }

        #endregion

        #region Cloneable Members

        /// <summary>
        /// The fresh instance gets its leaf from the constructor, and the return code is copied
        /// onto it.
        /// </summary>
        public BluetoothManagementResponseLeafAttributeSetBtAddress CloneSpecific()
        {
            var result =
                new BluetoothManagementResponseLeafAttributeSetBtAddress();

            result.ReturnCode = this.ReturnCode;

            return result;
       }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// One byte, matching the single byte that Pack writes after base.Pack.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            return 1; //ReturnCodeLength
        }

        /// <summary>
        /// Explicit interface member that forwards to GetByteLength.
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
        /// Reads the byte that follows the base fields. The cast accepts any byte value, including
        /// ones with no named AcmReturnCode member. A failed read, such as one on an exhausted
        /// stream, is caught and passed to the unpacker with the field name and stream. The
        /// unpacker's Result is returned.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker =
                new PackableBase.Unpacker();

            try
            {
                // Goes through the setter, so a value that differs from the current one raises
                // PropertyChanged.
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
        /// ICloneable entry point. It returns the typed copy from CloneSpecific.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion

    }

    internal class _BluetoothManagementResponseLeafAttributeSetBtAddress_Descriptor : StructureDescriptor<BluetoothManagementResponseLeafAttributeSetBtAddress>
    {
        public _BluetoothManagementResponseLeafAttributeSetBtAddress_Descriptor()
            : base(
            "BluetoothManagementResponseLeafAttributeSetBtAddress",
            "Bluetooth Management Response Leaf Attribute Set Bt Address",
            "")
        {
        }

        #region Operations

        /// <summary>
        /// Builds a new list on every call, holding only the return code field descriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            var result =
                new List<IFieldDescriptor>();

            result.Add(new BluetoothManagementResponseLeafAttributeSetBtAddress_ReturnCodeFieldDescriptor());

            return result;
        }

        #endregion
    }

    internal class BluetoothManagementResponseLeafAttributeSetBtAddress_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothManagementResponseLeafAttributeSetBtAddress>
    {
        public BluetoothManagementResponseLeafAttributeSetBtAddress_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {}

        public override AcmReturnCode GetValue(BluetoothManagementResponseLeafAttributeSetBtAddress parent)
        {
            return parent.ReturnCode;
        }

        /// <summary>
        /// Writes through the property, so assigning the current value raises no event.
        /// </summary>
        public override void SetValue(BluetoothManagementResponseLeafAttributeSetBtAddress parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
}
