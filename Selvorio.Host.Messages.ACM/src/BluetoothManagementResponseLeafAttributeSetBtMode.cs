/*
 * Represents the response leaf for a SetBtMode request: a single return code byte appended to the
 * base BluetoothManagementResponseLeafAttribute fields. Pack and UnpackClassifiedFields handle
 * that byte after the base part, and GetSpecificByteLength reports one byte for it. Leaf is fixed
 * to SetBtMode by the constructor and protected by the overridden setter. The descriptor classes
 * below expose ReturnCode to the framework through the property, so framework writes also notify
 * listeners.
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
    public class BluetoothManagementResponseLeafAttributeSetBtMode : BluetoothManagementResponseLeafAttribute, IEquatable<BluetoothManagementResponseLeafAttributeSetBtMode>, IHasByteLength
    {
        private AcmReturnCode returnCode;

        /// <summary>
        /// Initial code is Success. The leaf is assigned through base.Leaf because this class's
        /// override only checks the value.
        /// </summary>
        public BluetoothManagementResponseLeafAttributeSetBtMode()
        {
            returnCode = AcmReturnCode.Success;
            
            base.Leaf = BluetoothManagementLeaf.SetBtMode;
        }

        /// <summary>
        /// Because this() runs first, the setter compares the argument with Success and raises
        /// PropertyChanged only when they differ.
        /// </summary>
        public BluetoothManagementResponseLeafAttributeSetBtMode(AcmReturnCode returnCode) : this()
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
                // No event and no write when the code is unchanged.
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
            // SetBtMode is accepted and ignored, and any other value throws, so the classifier
            // can't be changed after construction.
            set
            {
                if (value != BluetoothManagementLeaf.SetBtMode)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBtMode");
            }
        }

        #endregion

        #region IEquatable<BluetoothManagementResponseLeafAttributeSetBtMode> Members

        /// <summary>
        /// False for null. Otherwise true only when base equality holds and the return codes match.
        /// </summary>
        public virtual bool Equals(BluetoothManagementResponseLeafAttributeSetBtMode other)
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
        /// Sends same-type arguments to the typed overload. Null or any other type returns false.
        /// </summary>
        public override bool Equals(BluetoothManagementResponseLeafAttribute other)
        {
            if (other is BluetoothManagementResponseLeafAttributeSetBtMode)
                return this.Equals((BluetoothManagementResponseLeafAttributeSetBtMode)other);
            else
                return false;
        }

        #endregion

        #region Binary Serializable Members

        /// <summary>
        /// Base fields first, then the code as one byte. A code with numeric value 4, for example,
        /// is written as 0x04.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);

            writer.Write((byte)ReturnCode);
        }

        #endregion

        #region Cloneable Members

        /// <summary>
        /// Builds a new instance, whose constructor sets the leaf, and copies over the return code.
        /// </summary>
        public BluetoothManagementResponseLeafAttributeSetBtMode CloneSpecific()
        {
            var result =
                new BluetoothManagementResponseLeafAttributeSetBtMode();

            result.ReturnCode = this.ReturnCode;

            return result;
       }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// One byte, for the return code written after base.Pack.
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
        /// Reads the code byte that follows the base fields. Any byte is accepted by the enum cast,
        /// named or not. A failed read, such as one past the end of the stream, is caught and
        /// handed to the unpacker with the field name and stream. The unpacker's Result is
        /// returned.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker =
                new PackableBase.Unpacker();

            try
            {
                // Setter assignment, so a different code raises PropertyChanged.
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
        /// ICloneable entry that returns CloneSpecific's result.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion

    }

    internal class _BluetoothManagementResponseLeafAttributeSetBtMode_Descriptor : StructureDescriptor<BluetoothManagementResponseLeafAttributeSetBtMode>
    {
        public _BluetoothManagementResponseLeafAttributeSetBtMode_Descriptor()
            : base(
            "BluetoothManagementResponseLeafAttributeSetBtMode",
            "Bluetooth Management Response Leaf Attribute Set Bt Mode",
            "")
        {
        }

        #region Operations

        /// <summary>
        /// A new single-entry list is created on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            var result =
                new List<IFieldDescriptor>();

            result.Add(new BluetoothManagementResponseLeafAttributeSetBtMode_ReturnCodeFieldDescriptor());

            return result;
        }

        #endregion
    }

    internal class BluetoothManagementResponseLeafAttributeSetBtMode_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothManagementResponseLeafAttributeSetBtMode>
    {
        public BluetoothManagementResponseLeafAttributeSetBtMode_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {}

        public override AcmReturnCode GetValue(BluetoothManagementResponseLeafAttributeSetBtMode parent)
        {
            return parent.ReturnCode;
        }

        /// <summary>
        /// Writes via the property, keeping change notification.
        /// </summary>
        public override void SetValue(BluetoothManagementResponseLeafAttributeSetBtMode parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
}
