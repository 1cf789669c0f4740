/*
 * Holds the response leaf for a SetBtDiscoverability request: the fields of
 * BluetoothManagementResponseLeafAttribute plus a one-byte return code. Serialization runs base
 * first. Pack then appends the code byte, UnpackClassifiedFields reads it after the base layer,
 * and GetSpecificByteLength reports the extra byte. The classifier is set once in the constructor,
 * and the Leaf override rejects attempts to change it. A structure descriptor lists one field
 * descriptor, which reads and writes ReturnCode through the property, so framework edits behave
 * like code edits.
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
    public class BluetoothManagementResponseLeafAttributeSetBtDiscoverability : BluetoothManagementResponseLeafAttribute, IEquatable<BluetoothManagementResponseLeafAttributeSetBtDiscoverability>, IHasByteLength
    {
        private AcmReturnCode returnCode;

        /// <summary>
        /// Starts at Success. The classifier is stored through base.Leaf since this class's Leaf
        /// setter validates but keeps nothing.
        /// </summary>
        public BluetoothManagementResponseLeafAttributeSetBtDiscoverability()
        {
            returnCode = AcmReturnCode.Success;
            
            base.Leaf = BluetoothManagementLeaf.SetBtDiscoverability;
        }

        /// <summary>
        /// Runs this() first, so the incoming code is compared with Success. PropertyChanged fires
        /// only when the two differ.
        /// </summary>
        public BluetoothManagementResponseLeafAttributeSetBtDiscoverability(AcmReturnCode returnCode) : this()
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
                // The early return means repeated assignment of the same code is silent.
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
            // Assigning SetBtDiscoverability is accepted and ignored. Every other value throws,
            // keeping the classifier tied to this class.
            set
            {
                if (value != BluetoothManagementLeaf.SetBtDiscoverability)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBtDiscoverability");
            }
        }

        #endregion

        #region IEquatable<BluetoothManagementResponseLeafAttributeSetBtDiscoverability> Members

        /// <summary>
        /// Returns false for null. Otherwise requires base equality and an equal return code.
        /// </summary>
        public virtual bool Equals(BluetoothManagementResponseLeafAttributeSetBtDiscoverability other)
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
        /// Forwards to the typed Equals when the argument is this type. Null or any other leaf type
        /// returns false.
        /// </summary>
        public override bool Equals(BluetoothManagementResponseLeafAttribute other)
        {
            if (other is BluetoothManagementResponseLeafAttributeSetBtDiscoverability)
                return this.Equals((BluetoothManagementResponseLeafAttributeSetBtDiscoverability)other);
            else
                return false;
        }

        #endregion

        #region Binary Serializable Members

        /// <summary>
        /// Emits the base fields, then the code as one byte. A code with numeric value 5, for
        /// example, appears as 0x05.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);

            writer.Write((byte)ReturnCode);
        }

        #endregion

        #region Cloneable Members

        /// <summary>
        /// Creates a new instance, whose constructor supplies the leaf, and copies this instance's
        /// return code onto it.
        /// </summary>
        public BluetoothManagementResponseLeafAttributeSetBtDiscoverability CloneSpecific()
        {
            var result =
                new BluetoothManagementResponseLeafAttributeSetBtDiscoverability();

            result.ReturnCode = this.ReturnCode;

            return result;
       }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Counts the single return code byte that Pack appends after base.Pack.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            return 1; //ReturnCodeLength
        }

        /// <summary>
        /// Explicit interface form of GetByteLength that simply forwards.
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
        /// Reads the return code byte that follows the base fields. The enum cast keeps any byte,
        /// even one without a named member. A read failure, such as running off the end of the
        /// stream, is caught and passed to the unpacker with the field name and stream. The
        /// unpacker's Result is returned.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker =
                new PackableBase.Unpacker();

            try
            {
                // Set through the property, so a differing code raises PropertyChanged while
                // unpacking.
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
        /// ICloneable hook. It returns the result of CloneSpecific typed as object.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion

    }

    internal class _BluetoothManagementResponseLeafAttributeSetBtDiscoverability_Descriptor : StructureDescriptor<BluetoothManagementResponseLeafAttributeSetBtDiscoverability>
    {
        public _BluetoothManagementResponseLeafAttributeSetBtDiscoverability_Descriptor()
            : base(
            "BluetoothManagementResponseLeafAttributeSetBtDiscoverability",
            "Bluetooth Management Response Leaf Attribute Set Bt Discoverability",
            "")
        {
        }

        #region Operations

        /// <summary>
        /// Allocates a new list on each call, with the return code descriptor as its only entry.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            var result =
                new List<IFieldDescriptor>();

            result.Add(new BluetoothManagementResponseLeafAttributeSetBtDiscoverability_ReturnCodeFieldDescriptor());

            return result;
        }

        #endregion
    }

    internal class BluetoothManagementResponseLeafAttributeSetBtDiscoverability_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothManagementResponseLeafAttributeSetBtDiscoverability>
    {
        public BluetoothManagementResponseLeafAttributeSetBtDiscoverability_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {}

        public override AcmReturnCode GetValue(BluetoothManagementResponseLeafAttributeSetBtDiscoverability parent)
        {
            return parent.ReturnCode;
        }

        /// <summary>
        /// Routes through the property, keeping the same-value check and PropertyChanged
        /// notification.
        /// </summary>
        public override void SetValue(BluetoothManagementResponseLeafAttributeSetBtDiscoverability parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
}
