using System;
using System.Text;
using Utilities;
using Selvorio.MetaStructure.Framework;
namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Request with no payload: its whole packed form is the single leaf byte 0x22.
    /// </summary>
    public class BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioGet : BluetoothManagementRequestLeafAttribute, IEquatable<BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioGet>, IHasByteLength
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioGet class.
        /// </summary>
        public BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioGet()
            : base()
        {
            // The override below only validates and never stores. The code must therefore be
            // written through base.Leaf, so that the base field actually holds 0x22.
            base.Leaf = BluetoothManagementLeaf.AcmTmSwitchGpioGet;
        }

        #endregion //Constructors

        #region Public Properties

        /// <summary>
        /// This field is used to represent classifier field of class BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioGet
        /// </summary>
        public override BluetoothManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Only this subtype's own code is accepted. That value is already held, so
                // assigning it changes nothing and raises no event.
                if (value != BluetoothManagementLeaf.AcmTmSwitchGpioGet)
                {
                    // Thrown from StaticUnpack or SetValue when a different code is assigned.
                    // UnpackCommonFields catches it and records it instead.
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from AcmTmSwitchGpioGet");
                }
            }
        }

        #endregion //Public Properties

        #region Overriden Methods

        /// <summary>
        /// Determines whether the specified <see cref="BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioGet"/> 
        /// is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <param name="other">The <see cref="BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioGet"/> to compare with the current <see cref="T:System.Object"/>.</param>
        /// <returns>
        /// true if the specified <see cref="BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioGet"/> is equal to 
        /// the current <see cref="T:System.Object"/>; otherwise, false.
        /// </returns>
        public virtual bool Equals(BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioGet other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }


            // A call through base is non-virtual, so this does not loop back into the override
            // below. The cast selects the typed base overload, which compares Leaf only.
            return base.Equals((BluetoothManagementRequestLeafAttribute)other);
        }

        /// <summary>
        /// Determines whether the specified <see cref="BluetoothManagementRequestLeafAttribute"/> 
        /// is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <param name="other">The <see cref="BluetoothManagementRequestLeafAttribute"/> to compare with the current <see cref="T:System.Object"/>.</param>
        /// <returns>
        /// true if the specified <see cref="BluetoothManagementRequestLeafAttribute"/> is equal to 
        /// the current <see cref="T:System.Object"/>; otherwise, false.
        /// </returns>
        public override bool Equals(BluetoothManagementRequestLeafAttribute other)
        {
            // Rejects null and any object that is not this type or derived from it. A Default
            // instance holding the same leaf byte is therefore not equal.
            if (!(other != null && typeof(BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioGet).IsAssignableFrom(other.GetType())))
            {
                return false;
            }

            // The cast cannot fail after the type test above.
            return this.Equals((BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioGet)other);
        }

        #endregion//Overriden Methods

        #region IBytePackable members

        /// <summary>
        /// Writes the packed content of this object to the specified writer.
        /// </summary>
        /// <param name="writer">writer to write the packed content.</param>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Nothing follows the leaf byte.
            base.Pack(writer);
        }

        /// <summary>
        /// Gets the deep copy of itself.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioGet CloneSpecific()
        {
            // The leaf is the only state and the constructor sets it, so a fresh instance is a
            // complete copy.
            var result = new BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioGet();
            return result;
        }

        #endregion

        #region IHasByteLength members

        /// <summary>
        /// Get the byte length of the specific part of the object.
        /// </summary>
        /// <returns>The byte count of the specific part of the object.</returns>
        protected override int GetSpecificByteLength()
        {
            // No bytes beyond the leaf.
            var result = 0;
            return result;
        }

        /// <summary>
        /// Gets the byte count of the packable object.
        /// </summary>
        /// <returns>The byte count of the packable object.</returns>
        int IHasByteLength.IGetByteLength()
        {
            // Re-implemented interface; it returns the same value as GetByteLength, which is 1.
            return this.GetByteLength();
        }

        #endregion

        #region IGetDescription members

        /// <summary>
        /// Get the description of the object,
        /// </summary>
        /// <param name="builder">A string builder to record the description.</param>
        /// <param name="indent">The indent specified to format the description.</param>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            // write the base commom fields
            base.WriteDescription(builder, indent);
        }
        #endregion

        #region Specific Unpack methods

        /// <summary>
        /// Unpack the classified fields, which should be implemented in the derived class.
        /// </summary>
        /// <param name="reader">The reader which can be changed after detecting endian.</param>
        /// <returns>
        /// An instance of <see cref="ValidatedUnpackResult"/> class, represents a set of results when unpacking fields.
        /// </returns>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Nothing is read, so the reader is not advanced and the result holds no errors.
            var unpacker = new Unpacker();

            return unpacker.Result;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            // Returns the typed copy, boxed as object for ICloneable.
            return this.CloneSpecific();
        }

        #endregion
    }
}
