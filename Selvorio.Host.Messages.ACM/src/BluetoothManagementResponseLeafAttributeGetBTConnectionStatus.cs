/*
 * Models the response leaf for a Bluetooth connection status query. The payload is a one-byte
 * return code followed by a one-byte connection status. Pack, GetSpecificByteLength and
 * UnpackClassifiedFields all handle the same two bytes in the same order after the base part, so a
 * change to one needs matching changes in the others. The constructor fixes the classifier to
 * GetBTConnectionStatus, and the Leaf override refuses any other value. The internal descriptors
 * expose both fields to the metastructure framework through the public properties.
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
    ///  This packet is the response for the BT_ATTRIB_GET_BT_CONNECTION_STATUS attribute.
    /// </summary>
    public class BluetoothManagementResponseLeafAttributeGetBTConnectionStatus : BluetoothManagementResponseLeafAttribute, IEquatable<BluetoothManagementResponseLeafAttributeGetBTConnectionStatus>, IHasByteLength
    {
        #region fields

        /// <summary>
        /// Backing field for ReturnCode; it is Success by default.
        /// </summary>
        private AcmReturnCode returnCode;
        /// <summary>
        /// Backing field for ConnectionStatus; it is Disconnected by default and travels as a
        /// single byte.
        /// </summary>
        private AcmBtConnectionStatus connectionStatus;

        #endregion

        #region construction

            public BluetoothManagementResponseLeafAttributeGetBTConnectionStatus()
            {
                // The constructor sets the fields directly, so construction raises no
                // PropertyChanged events.
                this.returnCode = AcmReturnCode.Success;
                this.connectionStatus = AcmBtConnectionStatus.Disconnected;
                // Assigns base.Leaf directly because the Leaf override below only validates and
                // never stores the value.
                base.Leaf = BluetoothManagementLeaf.GetBTConnectionStatus;
            }

            /// <summary>
            /// Runs the default constructor first, then assigns through the properties, so only
            /// arguments that differ from Success or Disconnected raise PropertyChanged.
            /// </summary>
            public BluetoothManagementResponseLeafAttributeGetBTConnectionStatus( AcmReturnCode returnCode, AcmBtConnectionStatus connectionStatus )
                : this()
            {
                this.ReturnCode = returnCode;
                this.ConnectionStatus = connectionStatus;
            }

        #endregion

        #region properties

            public AcmReturnCode ReturnCode
            {
                get { return returnCode; }
                set
                {
                    // Stores and announces only a real change; assigning the current value raises
                    // no event.
                    if ( value != this.ReturnCode )
                    {
                        returnCode = value;
                        this.OnPropertyChanged( new PropertyChangedEventArgs( "ReturnCode" ) );
                    }
                }
            }


            public AcmBtConnectionStatus ConnectionStatus
            {
                get { return connectionStatus; }
                set
                {
                    // Same change test as ReturnCode, raising PropertyChanged with the name
                    // ConnectionStatus.
                    if ( value != this.ConnectionStatus )
                    {
                        connectionStatus = value;
                        this.OnPropertyChanged( new PropertyChangedEventArgs( "ConnectionStatus" ) );
                    }
                }
            }

        #endregion

        #region overriden properties

            /// <summary>
            /// Setting GetBTConnectionStatus is accepted and stores nothing; any other leaf throws
            /// MetaStructureFrameworkOperationException, so the classifier cannot drift from this
            /// type.
            /// </summary>
            public override BluetoothManagementLeaf Leaf
            {
                get { return base.Leaf; }
                set
                {
                    if ( value != BluetoothManagementLeaf.GetBTConnectionStatus )
                    {
                        throw new MetaStructureFrameworkOperationException
                            ("Classifier value cannot be changed from GetBTConnectionStatus");
                    }
                }
            }

        #endregion

        #region public methods

            #region overriden public methods

            /// <summary>
            /// Equal when the base comparison holds and both ReturnCode and ConnectionStatus match;
            /// null gives false.
            /// </summary>
            public virtual bool Equals( BluetoothManagementResponseLeafAttributeGetBTConnectionStatus other )
            {
                if ( other == null )
                {
                    return false;
                }

                
                return base.Equals( other ) &&
                       //  IEquatable<AcmReturnCode>
                                   this.ReturnCode.Equals(other.ReturnCode) &&

                       //  IEquatable<AcmBtConnectionStatus>
                                   this.ConnectionStatus.Equals(other.ConnectionStatus);
            }

            public override bool Equals( BluetoothManagementResponseLeafAttribute other )
            {
                // Instances of this type or a derived type go to the typed Equals; every other
                // leaf attribute, and null, compares unequal.
                if ( other != null && typeof( BluetoothManagementResponseLeafAttributeGetBTConnectionStatus ).IsAssignableFrom( other.GetType() ) )
                {
                    return this.Equals( ( BluetoothManagementResponseLeafAttributeGetBTConnectionStatus )other );
                }
                else
                {
                    return false;
                }
            }

            #endregion

            #region overriden public methods

                /// <summary>
                /// Example: for Success and Disconnected, two bytes follow the base part, the
                /// return code first and then the status, each cast to byte; UnpackClassifiedFields
                /// expects this order.
                /// </summary>
                public override void Pack(IEndianBinaryWriter writer)
                {
                    base.Pack( writer );
                    writer.Write( ( byte )this.ReturnCode );
                    writer.Write( ( byte )this.ConnectionStatus );
                }

            #endregion
            

        #endregion
        
        #region methods

        /// <summary>
        /// The new instance already carries the correct leaf from its constructor, so only the two
        /// fields are copied, through the properties.
        /// </summary>
        public BluetoothManagementResponseLeafAttributeGetBTConnectionStatus CloneSpecific()
        {
            BluetoothManagementResponseLeafAttributeGetBTConnectionStatus r =
                new BluetoothManagementResponseLeafAttributeGetBTConnectionStatus();

            r.ReturnCode = this.ReturnCode;
            r.ConnectionStatus = this.ConnectionStatus;
            return r;
        }

        #endregion

        #region IHasByteLength Interface

        protected override Int32 GetSpecificByteLength()
        {
            Int32 length = 0;

            // Example: 1 byte for the return code plus 1 for the connection status gives 2,
            // matching what Pack writes after base.Pack.
            length += 1;    // returnCode

            length += 1;    // connectionStatus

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
        /// Appends the base description and then the two fields with their labels, in wire order.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintField("Return Code", this.ReturnCode, builder, indent );
            PrintField("Connection Status", this.ConnectionStatus, builder, indent);
        }

        #endregion

        #region unpack

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Each field has its own try block. A failure is handed to the unpacker with the field
            // name and stream, and unpacking continues with the next field. The accumulated
            // unpacker.Result is returned.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try
            {
                this.ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch ( Exception x )
            {
                unpacker.HandleException( x, "ReturnCode", reader.BaseStream );
            }
            try
            {
                // The byte-to-enum cast does not check that the value names a defined
                // AcmBtConnectionStatus member, so unknown codes are kept as is.
                this.ConnectionStatus = (AcmBtConnectionStatus)reader.ReadByte();
            }
            catch ( Exception x )
            {
                unpacker.HandleException( x, "ConnectionStatus", reader.BaseStream );
            }

            return unpacker.Result;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// ICloneable entry point; returns the typed copy from CloneSpecific.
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
    internal class _BluetoothManagementResponseLeafAttributeGetBTConnectionStatus_Descriptor : StructureDescriptor<BluetoothManagementResponseLeafAttributeGetBTConnectionStatus>
    {
        public
            _BluetoothManagementResponseLeafAttributeGetBTConnectionStatus_Descriptor
            ()
            : base
              (
              "BluetoothManagementResponseLeafAttributeGetBTConnectionStatus",
              "Bluetooth Management Response Leaf Attribute Get BT Connection Status",
              ""
              )
        {
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // The descriptors are listed in the order in which Pack writes the fields.
            return new IFieldDescriptor[] 
            {
                new BluetoothManagementResponseLeafAttributeGetBTConnectionStatus_ReturnCodeFieldDescriptor(),

                new BluetoothManagementResponseLeafAttributeGetBTConnectionStatus_ConnectionStatusFieldDescriptor()
            };
        }
    }

    internal class BluetoothManagementResponseLeafAttributeGetBTConnectionStatus_ReturnCodeFieldDescriptor :
        FieldDescriptor<AcmReturnCode, BluetoothManagementResponseLeafAttributeGetBTConnectionStatus>
    {
        public BluetoothManagementResponseLeafAttributeGetBTConnectionStatus_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        /// <summary>
        /// Reads and writes go through the public property, so the change test and PropertyChanged
        /// apply.
        /// </summary>
        public override AcmReturnCode GetValue(BluetoothManagementResponseLeafAttributeGetBTConnectionStatus parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(BluetoothManagementResponseLeafAttributeGetBTConnectionStatus parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }

    internal class BluetoothManagementResponseLeafAttributeGetBTConnectionStatus_ConnectionStatusFieldDescriptor :
        FieldDescriptor<AcmBtConnectionStatus, BluetoothManagementResponseLeafAttributeGetBTConnectionStatus>
    {
        public BluetoothManagementResponseLeafAttributeGetBTConnectionStatus_ConnectionStatusFieldDescriptor()
            : base("ConnectionStatus", "Connection Status", "")
        {
        }

        /// <summary>
        /// This descriptor declares no minimum or maximum for ConnectionStatus.
        /// </summary>
        public override AcmBtConnectionStatus GetValue(BluetoothManagementResponseLeafAttributeGetBTConnectionStatus parent)
        {
            return parent.ConnectionStatus;
        }

        public override void SetValue(BluetoothManagementResponseLeafAttributeGetBTConnectionStatus parent, AcmBtConnectionStatus value)
        {
            parent.ConnectionStatus = value;
        }

    }
}
