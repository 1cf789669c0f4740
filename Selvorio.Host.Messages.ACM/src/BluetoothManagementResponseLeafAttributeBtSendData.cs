/*
 * Models the response leaf that reports a Bluetooth send result. The payload is a one-byte return
 * code followed by a 16-bit count of bytes sent. Pack writes the base part and then those two
 * fields, GetSpecificByteLength counts the same three bytes, and UnpackClassifiedFields reads them
 * back in the same order, so these three must change together. The constructor fixes the
 * classifier to BtSendData, and the Leaf override rejects any other value. The internal descriptor
 * classes expose ReturnCode and LengthSent to the metastructure framework by name, routing every
 * read and write through the public properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// -
    ///  This response indicates to the host whether or not the bluetooth receive queue threshold
    ///  was met within the desired timeout.  If it was met, the appropriate leaf type
    ///  ATTRIB_RESP_BT_RX_DATA is used.  If not, this leaf type is used.
    ///  
    ///  NOTE: this attibute was originally Bt_TxRxData.  It seemed more readable to eliminate the Rx
    ///  portion of the name.
    /// </summary>
    public class BluetoothManagementResponseLeafAttributeBtSendData : BluetoothManagementResponseLeafAttribute, IEquatable<BluetoothManagementResponseLeafAttributeBtSendData>, IHasByteLength
    {
        #region fields

        /// <summary>
        /// Backing field for ReturnCode; the default constructor sets it to Success.
        /// </summary>
        private AcmReturnCode returnCode;
        /// <summary>
        /// Backing field for LengthSent; it travels as an unsigned 16-bit value, so it holds 0 to
        /// 65535.
        /// </summary>
        private UInt16 lengthSent;

        #endregion

        #region construction

            public BluetoothManagementResponseLeafAttributeBtSendData()
            {
                // The constructor sets the fields directly rather than through the properties, so
                // construction raises no PropertyChanged events.
                this.returnCode = AcmReturnCode.Success;
                this.lengthSent = (UInt16)0;
                // Assigns base.Leaf directly because the Leaf override below only validates and
                // never stores, so assigning through it would store nothing.
                base.Leaf = BluetoothManagementLeaf.BtSendData;
            }

            /// <summary>
            /// Chains to the default constructor first and then assigns through the properties, so
            /// only an argument that differs from the defaults (Success, 0) raises PropertyChanged
            /// for its property.
            /// </summary>
            public BluetoothManagementResponseLeafAttributeBtSendData( AcmReturnCode returnCode, UInt16 lengthSent )
                : this()
            {
                this.ReturnCode = returnCode;
                this.LengthSent = lengthSent;
            }

        #endregion

        #region properties

            public AcmReturnCode ReturnCode
            {
                get { return returnCode; }
                set
                {
                    // Only a real change is stored and announced; assigning the current value does
                    // nothing and raises no event.
                    if ( value != this.ReturnCode )
                    {
                        returnCode = value;
                        this.OnPropertyChanged( new PropertyChangedEventArgs( "ReturnCode" ) );
                    }
                }
            }


            public UInt16 LengthSent
            {
                get { return lengthSent; }
                set
                {
                    if ( value != this.LengthSent )
                    {
                        lengthSent = value;
                        this.OnPropertyChanged( new PropertyChangedEventArgs( "LengthSent" ) );
                    }
                }
            }

        #endregion

        #region overriden properties

            /// <summary>
            /// The classifier is fixed for this type: setting BtSendData is accepted but stores
            /// nothing, and any other leaf throws MetaStructureFrameworkOperationException.
            /// </summary>
            public override BluetoothManagementLeaf Leaf
            {
                get { return base.Leaf; }
                set
                {
                    if ( value != BluetoothManagementLeaf.BtSendData )
                    {
                        throw new MetaStructureFrameworkOperationException
                            ("Classifier value cannot be changed from BtSendData");
                    }
                }
            }

        #endregion

        #region public methods

            #region overriden public methods

            /// <summary>
            /// Two instances are equal when the base comparison holds and both ReturnCode and
            /// LengthSent match; null gives false.
            /// </summary>
            public virtual bool Equals( BluetoothManagementResponseLeafAttributeBtSendData other )
            {
                if ( other == null )
                {
                    return false;
                }

                
                return base.Equals( other ) &&
                       //  IEquatable<AcmReturnCode>
                                   this.ReturnCode.Equals(other.ReturnCode) &&

                       //  IEquatable<UInt16>
                                   this.LengthSent.Equals(other.LengthSent);
            }

            public override bool Equals( BluetoothManagementResponseLeafAttribute other )
            {
                // IsAssignableFrom accepts this type and any type derived from it, so such
                // instances are compared through the typed Equals; any other leaf attribute, or
                // null, is unequal.
                if ( other != null && typeof( BluetoothManagementResponseLeafAttributeBtSendData ).IsAssignableFrom( other.GetType() ) )
                {
                    return this.Equals( ( BluetoothManagementResponseLeafAttributeBtSendData )other );
                }
                else
                {
                    return false;
                }
            }

            #endregion

            #region overriden public methods

                /// <summary>
                /// Writes the base part first, then ReturnCode as one byte, then LengthSent as two
                /// bytes in the writer's byte order; UnpackClassifiedFields reads the fields in
                /// this same order.
                /// </summary>
                public override void Pack(IEndianBinaryWriter writer)
                {
                    base.Pack( writer );
                    writer.Write( ( byte )this.ReturnCode );
                    writer.Write( this.LengthSent );
                }

            #endregion
            

        #endregion
        
        #region methods

        /// <summary>
        /// The new instance's constructor already sets the leaf, so only the two value fields need
        /// copying; they go through the properties.
        /// </summary>
        public BluetoothManagementResponseLeafAttributeBtSendData CloneSpecific()
        {
            BluetoothManagementResponseLeafAttributeBtSendData r =
                new BluetoothManagementResponseLeafAttributeBtSendData();

            r.ReturnCode = this.ReturnCode;
            r.LengthSent = this.LengthSent;
            return r;
        }

        #endregion

        #region IHasByteLength Interface

        protected override Int32 GetSpecificByteLength()
        {
            Int32 length = 0;

            // Example: the ReturnCode byte (1) plus the LengthSent UInt16 (2) gives 3, matching
            // the bytes Pack writes after base.Pack.
            length += 1;    // returnCode

            length += 2;    // lengthSent

            return length;
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the base GetByteLength.
        /// </summary>
        Int32 IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        #endregion

        #region description

        /// <summary>
        /// Appends the base description, then the two fields with their display labels, in wire
        /// order.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintField("Return Code", this.ReturnCode, builder, indent );
            PrintField("Length of data actually sent", this.LengthSent, builder, indent);
        }

        #endregion

        #region unpack

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Each field is read in its own try block. A failure on one field goes to the unpacker
            // with the field name and stream, and reading still moves on to the next field. The
            // combined outcome comes back as unpacker.Result.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try
            {
                // The enum cast does no range check, so a byte that matches no defined
                // AcmReturnCode member is kept as is.
                this.ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch ( Exception x )
            {
                unpacker.HandleException( x, "ReturnCode", reader.BaseStream );
            }
            try
            {
                this.LengthSent = reader.ReadUInt16();
            }
            catch ( Exception x )
            {
                unpacker.HandleException( x, "LengthSent", reader.BaseStream );
            }

            return unpacker.Result;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// ICloneable entry point; returns the typed copy from CloneSpecific as object.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }

    /// <summary>
    /// Registers the type with the framework under its type name and a spaced display name, with an
    /// empty description.
    /// </summary>
    internal class _BluetoothManagementResponseLeafAttributeBtSendData_Descriptor : StructureDescriptor<BluetoothManagementResponseLeafAttributeBtSendData>
    {
        public
            _BluetoothManagementResponseLeafAttributeBtSendData_Descriptor
            ()
            : base
              (
              "BluetoothManagementResponseLeafAttributeBtSendData",
              "Bluetooth Management Response Leaf Attribute Bt Send Data",
              ""
              )
        {
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // The field descriptors are listed in the same order in which Pack writes the fields.
            return new IFieldDescriptor[] 
            {
                new BluetoothManagementResponseLeafAttributeBtSendData_ReturnCodeFieldDescriptor(),

                new BluetoothManagementResponseLeafAttributeBtSendData_LengthSentFieldDescriptor()
            };
        }
    }

    internal class BluetoothManagementResponseLeafAttributeBtSendData_ReturnCodeFieldDescriptor :
        FieldDescriptor<AcmReturnCode, BluetoothManagementResponseLeafAttributeBtSendData>
    {
        public BluetoothManagementResponseLeafAttributeBtSendData_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        /// <summary>
        /// Reads and writes go through the public property, so the change test and PropertyChanged
        /// apply.
        /// </summary>
        public override AcmReturnCode GetValue(BluetoothManagementResponseLeafAttributeBtSendData parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(BluetoothManagementResponseLeafAttributeBtSendData parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }

    internal class BluetoothManagementResponseLeafAttributeBtSendData_LengthSentFieldDescriptor :
        FieldDescriptor<UInt16, BluetoothManagementResponseLeafAttributeBtSendData>
    {
        public BluetoothManagementResponseLeafAttributeBtSendData_LengthSentFieldDescriptor()
            : base("LengthSent", "Length of data actually sent", "")
        {
        }
        /// <summary>
        /// The LengthSent descriptor reports an upper bound of 0x3E2 and declares no lower bound.
        /// The property setter itself accepts any UInt16.
        /// </summary>
        public override bool HasMaximumValue
        {
				get
				{
						return true;
				}
        }

        public override UInt16 MaximumValue
        {
            get
            {
                return 0x3E2;
            }
        }

        public override UInt16 GetValue(BluetoothManagementResponseLeafAttributeBtSendData parent)
        {
            return parent.LengthSent;
        }

        public override void SetValue(BluetoothManagementResponseLeafAttributeBtSendData parent, UInt16 value)
        {
            parent.LengthSent = value;
        }

    }
}
