/*
 * Represents the response leaf for a SetBtConnectability request, adding a single return code byte
 * to the base BluetoothManagementResponseLeafAttribute fields. On the wire, Pack emits the base
 * part and then that byte, UnpackClassifiedFields reads it back, and GetSpecificByteLength counts
 * it as one. The constructor fixes Leaf to SetBtConnectability, and the overridden setter refuses
 * any other value. The descriptor classes at the end publish ReturnCode to the MetaStructure
 * framework through the property, so edits made there also raise PropertyChanged.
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
    public class BluetoothManagementResponseLeafAttributeSetBtConnectability : BluetoothManagementResponseLeafAttribute, IEquatable<BluetoothManagementResponseLeafAttributeSetBtConnectability>, IHasByteLength
    {
        private AcmReturnCode returnCode;

        /// <summary>
        /// Defaults the code to Success. The leaf is written via base.Leaf because the override in
        /// this class checks values without storing them.
        /// </summary>
        public BluetoothManagementResponseLeafAttributeSetBtConnectability()
        {
            returnCode = AcmReturnCode.Success;
            
            base.Leaf = BluetoothManagementLeaf.SetBtConnectability;
        }

        /// <summary>
        /// this() runs first and leaves the code at Success. The setter then raises PropertyChanged
        /// only if the argument is some other code.
        /// </summary>
        public BluetoothManagementResponseLeafAttributeSetBtConnectability(AcmReturnCode returnCode) : this()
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
                // Skipping identical values keeps PropertyChanged from firing when nothing
                // changed.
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
            // Only SetBtConnectability is allowed, and assigning it is a no-op. Any other value
            // throws, so an instance can never carry a different classifier.
            set
            {
                if (value != BluetoothManagementLeaf.SetBtConnectability)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBtConnectability");
            }
        }

        #endregion

        #region IEquatable<BluetoothManagementResponseLeafAttributeSetBtConnectability> Members

        /// <summary>
        /// A null argument yields false. Equality needs the base comparison and the return code to
        /// both hold.
        /// </summary>
        public virtual bool Equals(BluetoothManagementResponseLeafAttributeSetBtConnectability other)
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
        /// Casts and delegates when the argument is this type. Null and every other subtype compare
        /// unequal.
        /// </summary>
        public override bool Equals(BluetoothManagementResponseLeafAttribute other)
        {
            if (other is BluetoothManagementResponseLeafAttributeSetBtConnectability)
                return this.Equals((BluetoothManagementResponseLeafAttributeSetBtConnectability)other);
            else
                return false;
        }

        #endregion

        #region Binary Serializable Members

        /// <summary>
        /// Base fields come first on the wire, followed by the return code narrowed to a byte. A
        /// code with numeric value 1, for example, is written as 0x01.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);

            writer.Write((byte)ReturnCode);
        }

        #endregion

        #region Cloneable Members

        /// <summary>
        /// The leaf comes from the new instance's constructor. Only ReturnCode is copied across
        /// explicitly.
        /// </summary>
        public BluetoothManagementResponseLeafAttributeSetBtConnectability CloneSpecific()
        {
            var result =
                new BluetoothManagementResponseLeafAttributeSetBtConnectability();

            result.ReturnCode = this.ReturnCode;

            return result;
       }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// One byte, the same single byte that Pack writes after the base fields.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            return 1; //ReturnCodeLength
        }

        /// <summary>
        /// Explicit IHasByteLength implementation that forwards to GetByteLength.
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
        /// Reads one byte past the base fields and casts it to AcmReturnCode. Any value 0 to 255 is
        /// accepted, whether or not it names a member. If the read throws, for instance at end of
        /// stream, the exception is given to the unpacker along with the field name and stream. The
        /// unpacker's Result is what the caller receives.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker =
                new PackableBase.Unpacker();

            try
            {
                // Assigning through the property means a changed code raises PropertyChanged
                // during unpacking.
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
        /// Satisfies ICloneable by returning CloneSpecific's typed copy as an object.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion

    }

    internal class _BluetoothManagementResponseLeafAttributeSetBtConnectability_Descriptor : StructureDescriptor<BluetoothManagementResponseLeafAttributeSetBtConnectability>
    {
        public _BluetoothManagementResponseLeafAttributeSetBtConnectability_Descriptor()
            : base(
            "BluetoothManagementResponseLeafAttributeSetBtConnectability",
            "Bluetooth Management Response Leaf Attribute Set Bt Connectability",
            "")
        {
        }

        #region Operations

        /// <summary>
        /// Returns a freshly built list each time, containing just the return code descriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            var result =
                new List<IFieldDescriptor>();

            result.Add(new BluetoothManagementResponseLeafAttributeSetBtConnectability_ReturnCodeFieldDescriptor());

            return result;
        }

        #endregion
    }

    internal class BluetoothManagementResponseLeafAttributeSetBtConnectability_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothManagementResponseLeafAttributeSetBtConnectability>
    {
        public BluetoothManagementResponseLeafAttributeSetBtConnectability_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {}

        public override AcmReturnCode GetValue(BluetoothManagementResponseLeafAttributeSetBtConnectability parent)
        {
            return parent.ReturnCode;
        }

        /// <summary>
        /// Uses the property setter, so framework edits keep the equality check and change
        /// notification.
        /// </summary>
        public override void SetValue(BluetoothManagementResponseLeafAttributeSetBtConnectability parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
}
