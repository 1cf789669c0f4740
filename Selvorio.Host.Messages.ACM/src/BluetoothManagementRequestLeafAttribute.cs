using System;
using System.ComponentModel;
using System.Text;
using Utilities;
using Selvorio.MetaStructure.Framework;
namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Abstract base for every request. On the wire the Leaf byte comes first and picks the
    /// concrete subtype, and that subtype's own fields follow it.
    /// </summary>
    public abstract class BluetoothManagementRequestLeafAttribute : PackableNotifyBase, IPackableType, ICustomType, ICloneable, IGetDescription, IBytePackable, IEndianPackable, IEndianWritable, IEndianReadable, IValidatedUnpackable, IHasByteLength, IEquatable<BluetoothManagementRequestLeafAttribute>
    {
        
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the BluetoothManagementRequestLeafAttribute class.
        /// </summary>
        public BluetoothManagementRequestLeafAttribute()
                : base()
        {
            // This sets the field directly, so constructing an instance raises no PropertyChanged.
            // BtOn is code 0x00.
            this.leaf = BluetoothManagementLeaf.BtOn;
        }

        #endregion //Constructors

        #region Public Properties

        private BluetoothManagementLeaf leaf;
        /// <summary>
        /// This field is used to represent classifier field of class BluetoothManagementRequestLeafAttribute
        /// </summary>
        public virtual BluetoothManagementLeaf Leaf
        {
            get { return this.leaf; }
            set
            {
                // This compares against the virtual property, so an overriding getter is honoured.
                // Assigning an unchanged value raises no event.
                if (value == this.Leaf)
                    return;
                this.leaf = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }

        #endregion //Public Properties

        #region Overriden Methods

        /// <summary>
        /// Gets the Endianness of the packable item.
        /// </summary>
        /// <returns>
        /// The <see cref="T:Utilities.Endianness"/> value indicates the endianness of the packable item.
        /// </returns>
        protected override Endianness GetEndianness()
        {
            // The base writes only one byte, so the byte order matters only for the fields that
            // subtypes add.
            return Endianness.LittleEndian;
        }

        #endregion//Overriden Methods

        #region IEquatable<BluetoothManagementRequestLeafAttribute> members

        /// <summary>
        /// Determines whether the specified <see cref="BluetoothManagementRequestLeafAttribute"/> 
        /// is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <param name="other">The <see cref="BluetoothManagementRequestLeafAttribute"/> to compare with the current <see cref="T:System.Object"/>.</param>
        /// <returns>
        /// true if the specified <see cref="BluetoothManagementRequestLeafAttribute"/> is equal to 
        /// the current <see cref="T:System.Object"/>; otherwise, false.
        /// </returns>
        public virtual bool Equals(BluetoothManagementRequestLeafAttribute other)
        {
            // A null argument is never equal.
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            // At this level equality rests on Leaf alone. Subtypes narrow this by also checking
            // the runtime type.
            return this.Leaf.Equals(other.Leaf);
        }

        #endregion IEquatable<BluetoothManagementRequestLeafAttribute> members

        #region IBytePackable Members

        /// <summary>
        /// Writes the packed content of this object to the specified writer.
        /// </summary>
        /// <param name="writer">writer to write the packed content.</param>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // The leaf is always exactly one byte. This matches the 1 counted by
            // GetCommonByteLength.
            writer.Write((byte)this.Leaf);
        }

        /// <summary>
        /// Unpack the object from the specified reader, and return <see cref="ValidatedUnpackResult"/>.
        /// </summary>
        /// <param name="reader">The reader to unpack.</param>
        /// <returns>An instance of <see cref="ValidatedUnpackResult"/> class,
        /// represents a set of results when unpacking the object.
        /// </returns>
        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            // This fills an existing instance: first the leaf, then that instance's own fields. On
            // a subtype a mismatched leaf byte makes the setter throw. That exception is caught in
            // UnpackCommonFields and recorded under "Leaf", and the fields are still read.
            var result = this.UnpackCommonFields(ref reader);
            result.Append(this.UnpackClassifiedFields(reader));
            return result;
        }

        /// <summary>
        /// Unpack the common fields.
        /// </summary>
        /// <param name="reader">The reader which can be changed after detecting endian.</param>
        /// <returns>
        /// An instance of <see cref="ValidatedUnpackResult"/> class, represents a set of results when unpacking fields.
        /// </returns>
        protected ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader)
        {
            var unpacker = new Unpacker();
            try
            {
                // An enum cast does not check the value, so a byte outside the defined codes is
                // stored without error. It is rejected only by a subtype setter.
                this.Leaf =  (BluetoothManagementLeaf)reader.ReadByte();
            }
            catch(Exception exception)
            {
                unpacker.HandleException(exception, "Leaf", reader.BaseStream);
            }

            return unpacker.Result;
        }

        /// <summary>
        /// The static method unpacks the inner fields from the settings inside the reader
        /// and return an instance of BluetoothManagementRequestLeafAttribute.
        /// </summary>
        /// <param name="reader">The reader to unpack.</param>
        /// <returns>The instance of BluetoothManagementRequestLeafAttribute.</returns>
        public static BluetoothManagementRequestLeafAttribute StaticUnpack(IEndianBinaryReader reader)
        {
            // Factory: reads the leaf and builds the matching subtype. If the read fails, leaf
            // stays BtOn, the error is recorded, and the BtOn branch is still taken.
            var unpacker = new Unpacker();
            BluetoothManagementLeaf leaf =  BluetoothManagementLeaf.BtOn;

            try 
            { 
                leaf = (BluetoothManagementLeaf)reader.ReadByte(); 
            }
            catch(Exception exception)
            {
                unpacker.HandleException(exception, "Leaf", reader.BaseStream);
            }
                        
            /* Set commoon fields. */
            
            try 
            {
                // Only the codes listed in these branches get their own type. The codes with no
                // branch fall through to the Default type, together with any byte the enum does
                // not define: 0x0E–0x13, 0x15, 0x20 and 0x23. This set of branches must match the
                // sub-structure list in the descriptor.
                if (leaf == BluetoothManagementLeaf.BtOn)
                {
                    // The initializer goes through the subtype's Leaf setter, which throws unless
                    // the value is that subtype's own code. The branch test guarantees that it is.
                    var result = new BluetoothManagementRequestLeafAttributeBtOn { Leaf = leaf };
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }

                if (leaf == BluetoothManagementLeaf.BtOff)
                {
                    var result = new BluetoothManagementRequestLeafAttributeBtOff { Leaf = leaf };
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }

                if (leaf == BluetoothManagementLeaf.SetBtAddress)
                {
                    var result = new BluetoothManagementRequestLeafAttributeSetBtAddress { Leaf = leaf };
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }

                if (leaf == BluetoothManagementLeaf.GetBtAddress)
                {
                    var result = new BluetoothManagementRequestLeafAttributeGetBtAddress { Leaf = leaf };
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }

                if (leaf == BluetoothManagementLeaf.SetDeviceName)
                {
                    var result = new BluetoothManagementRequestLeafAttributeSetDeviceName { Leaf = leaf };
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }

                if (leaf == BluetoothManagementLeaf.GetDeviceName)
                {
                    var result = new BluetoothManagementRequestLeafAttributeGetDeviceName { Leaf = leaf };
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }

                if (leaf == BluetoothManagementLeaf.SetBtMode)
                {
                    var result = new BluetoothManagementRequestLeafAttributeSetBtMode { Leaf = leaf };
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }

                if (leaf == BluetoothManagementLeaf.GetBtMode)
                {
                    var result = new BluetoothManagementRequestLeafAttributeGetBtMode { Leaf = leaf };
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }

                if (leaf == BluetoothManagementLeaf.BtSendData)
                {
                    var result = new BluetoothManagementRequestLeafAttributeBtSendData { Leaf = leaf };
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }

                if (leaf == BluetoothManagementLeaf.BtDisconnect)
                {
                    var result = new BluetoothManagementRequestLeafAttributeBtDisconnect { Leaf = leaf };
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }

                if (leaf == BluetoothManagementLeaf.GetBTConnectionStatus)
                {
                    var result = new BluetoothManagementRequestLeafAttributeGetBTConnectionStatus { Leaf = leaf };
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }

                if (leaf == BluetoothManagementLeaf.AcmTmSwitchGpioSet)
                {
                    var result = new BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioSet { Leaf = leaf };
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }

                if (leaf == BluetoothManagementLeaf.AcmTmSwitchGpioGet)
                {
                    var result = new BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioGet { Leaf = leaf };
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }

                if (leaf == BluetoothManagementLeaf.BtMasterScan)
                {
                    var result = new BluetoothManagementRequestLeafAttributeBtMasterScan { Leaf = leaf };
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }

                if (leaf == BluetoothManagementLeaf.BtMasterConnect)
                {
                    var result = new BluetoothManagementRequestLeafAttributeBtMasterConnect { Leaf = leaf };
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }

                if (leaf == BluetoothManagementLeaf.SetBtDiscoverability)
                {
                    var result = new BluetoothManagementRequestLeafAttributeSetBtDiscoverability { Leaf = leaf };
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }

                if (leaf == BluetoothManagementLeaf.GetBtDiscoverability)
                {
                    var result = new BluetoothManagementRequestLeafAttributeGetBtDiscoverability { Leaf = leaf };
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }

                if (leaf == BluetoothManagementLeaf.SetBtConnectability)
                {
                    var result = new BluetoothManagementRequestLeafAttributeSetBtConnectability { Leaf = leaf };
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }

                if (leaf == BluetoothManagementLeaf.GetBtConnectability)
                {
                    var result = new BluetoothManagementRequestLeafAttributeGetBtConnectability { Leaf = leaf };
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }

                if (leaf == BluetoothManagementLeaf.SetBtMfiEapName)
                {
                    var result = new BluetoothManagementRequestLeafAttributeSetBtMfiEapName { Leaf = leaf };
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }

                if (leaf == BluetoothManagementLeaf.GetBtMfiEapName)
                {
                    var result = new BluetoothManagementRequestLeafAttributeGetBtMfiEapName { Leaf = leaf };
                    unpacker.Result.Append(result.UnpackClassifiedFields(reader));
                    return result;
                }

                // Any code not matched above ends here, and the byte read is assigned as Leaf.
                var defaultResult = new BluetoothManagementRequestLeafAttributeDefault() { Leaf = leaf };
                unpacker.Result.Append(defaultResult.UnpackClassifiedFields(reader));
                return defaultResult;
                
            }
            finally
            {
                // This runs on every exit, after the chosen object has been built. Any error
                // recorded while reading the leaf or the subtype fields is checked here before the
                // caller gets a result.
                unpacker.Result.ThrowExceptionIfError();
            }
        }

        /// <summary>
        /// Unpack the classified fields, which should be implemented in the derived class.
        /// </summary>
        /// <param name="reader">The reader which can be changed after detecting endian.</param>
        /// <returns>
        /// An instance of <see cref="ValidatedUnpackResult"/> class, represents a set of results when unpacking fields.
        /// </returns>
        protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);

        #endregion //IBytePackable members

        #region IGetDescription members

        /// <summary>
        /// Get the description of the object,
        /// </summary>
        /// <param name="builder">A string builder to record the description.</param>
        /// <param name="indent">The indent specified to format the description.</param>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            // Only the leaf is printed here. Subtypes call this first and then append their own
            // fields.
            PrintableBase.PrintField("Leaf", this.Leaf, builder, indent);
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public abstract object Clone();

        #endregion

        #region IHasByteLength members

        /// <summary>
        /// Get the byte length of the common part of the object.
        /// </summary>
        /// <returns>The byte count of the common part of the object.</returns>
        protected int GetCommonByteLength()
        {
            // The common part is the single leaf byte. A subtype with no fields, such as
            // AcmTmSwitchGpioGet, totals 1 + 0 = 1 byte.
            var result = 0;
            result = result + 1;
            return result;
        }

        /// <summary>
        /// Gets the byte count of the packable object.
        /// </summary>
        /// <returns>The byte count of the packable object.</returns>
        public int GetByteLength()
        {
            // The total must equal the number of bytes Pack writes: 1 for the leaf plus the
            // subtype's part.
            return this.GetCommonByteLength()+this.GetSpecificByteLength();
        }

        /// <summary>
        /// Get the byte length of the specific part of the object.
        /// </summary>
        /// <returns>The byte count of the specific part of the object.</returns>
        protected abstract int GetSpecificByteLength();

        /// <summary>
        /// Gets the byte count of the packable object.
        /// </summary>
        /// <returns>The byte count of the packable object.</returns>
        int IHasByteLength.IGetByteLength()
        {
            // Subtypes re-implement this interface, and all of them return the same GetByteLength
            // value.
            return this.GetByteLength();
        }

        #endregion
    }
}
