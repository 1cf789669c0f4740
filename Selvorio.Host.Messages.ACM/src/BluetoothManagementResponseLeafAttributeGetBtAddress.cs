/*
 * Models the response leaf for a Bluetooth address query. The payload is a one-byte return code
 * followed by a MacAddress that packs and unpacks itself. Pack writes the base part and the return
 * code, then delegates to MacAddress.Pack. UnpackClassifiedFields mirrors that order, and
 * GetSpecificByteLength counts 1 + 6 bytes. The constructor creates an address instance, and the
 * setter throws ArgumentNullException for a null that differs from the current value. The
 * classifier is fixed to GetBtAddress, and the internal descriptors expose both fields through the
 * public properties.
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
    ///  This is the response packet for the BT_ATTRIB_GET_BT_ADDRESS attribute.
    /// </summary>
    public class BluetoothManagementResponseLeafAttributeGetBtAddress : BluetoothManagementResponseLeafAttribute, IEquatable<BluetoothManagementResponseLeafAttributeGetBtAddress>, IHasByteLength
    {
        #region fields

        /// <summary>
        /// Backing field for ReturnCode; it is Success by default.
        /// </summary>
        private AcmReturnCode returnCode;
        /// <summary>
        /// The MacAddress instance held by this object: UnpackClassifiedFields fills it in place,
        /// and CloneSpecific gives the clone the result of its Clone().
        /// </summary>
        private MacAddress btAddress;

        #endregion

        #region construction

            public BluetoothManagementResponseLeafAttributeGetBtAddress()
            {
                this.returnCode = AcmReturnCode.Success;
                // Creates an empty address so that Pack and UnpackClassifiedFields have an
                // instance to call before any address is assigned.
                this.btAddress = new MacAddress();
                // Assigns base.Leaf directly because the Leaf override below only validates and
                // never stores the value.
                base.Leaf = BluetoothManagementLeaf.GetBtAddress;
            }

            /// <summary>
            /// Runs the default constructor first, then assigns through the properties, so the
            /// setter's null check applies to the btAddress argument.
            /// </summary>
            public BluetoothManagementResponseLeafAttributeGetBtAddress( AcmReturnCode returnCode, MacAddress btAddress )
                : this()
            {
                this.ReturnCode = returnCode;
                this.BtAddress = btAddress;
            }

        #endregion

        #region properties

            public AcmReturnCode ReturnCode
            {
                get { return returnCode; }
                set
                {
                    // Stores and announces only a real change; the current value raises no event.
                    if ( value != this.ReturnCode )
                    {
                        returnCode = value;
                        this.OnPropertyChanged( new PropertyChangedEventArgs( "ReturnCode" ) );
                    }
                }
            }


            public MacAddress BtAddress
            {
                get { return btAddress; }
                set
                {
                    // The null check sits inside the change test, so it runs only when the new
                    // value compares unequal to the current one; on a change the reference is
                    // replaced and PropertyChanged is raised.
                    if ( value != this.BtAddress )
                    {
                        if( value == null )
                        {
                            throw new System.ArgumentNullException();
                        }

                        btAddress = value;
                        this.OnPropertyChanged( new PropertyChangedEventArgs( "BtAddress" ) );
                    }
                }
            }

        #endregion

        #region overriden properties

            /// <summary>
            /// Setting GetBtAddress is accepted and stores nothing; any other leaf throws
            /// MetaStructureFrameworkOperationException.
            /// </summary>
            public override BluetoothManagementLeaf Leaf
            {
                get { return base.Leaf; }
                set
                {
                    if ( value != BluetoothManagementLeaf.GetBtAddress )
                    {
                        throw new MetaStructureFrameworkOperationException
                            ("Classifier value cannot be changed from GetBtAddress");
                    }
                }
            }

        #endregion

        #region public methods

            #region overriden public methods

            /// <summary>
            /// Equal when the base comparison holds, the return codes match and MacAddress.Equals
            /// reports the addresses equal; null gives false.
            /// </summary>
            public virtual bool Equals( BluetoothManagementResponseLeafAttributeGetBtAddress other )
            {
                if ( other == null )
                {
                    return false;
                }

                
                return base.Equals( other ) &&
                       //  IEquatable<AcmReturnCode>
                                   this.ReturnCode.Equals(other.ReturnCode) &&

                       //  IEquatable<MacAddress>
                                   this.BtAddress.Equals(other.BtAddress);
            }

            public override bool Equals( BluetoothManagementResponseLeafAttribute other )
            {
                // Instances of this type or a derived type go to the typed Equals; anything else,
                // including null, is unequal.
                if ( other != null && typeof( BluetoothManagementResponseLeafAttributeGetBtAddress ).IsAssignableFrom( other.GetType() ) )
                {
                    return this.Equals( ( BluetoothManagementResponseLeafAttributeGetBtAddress )other );
                }
                else
                {
                    return false;
                }
            }

            #endregion

            #region overriden public methods

                /// <summary>
                /// Order on the wire: the base part, one return-code byte, then whatever
                /// MacAddress.Pack writes; UnpackClassifiedFields reads in the same order.
                /// </summary>
                public override void Pack(IEndianBinaryWriter writer)
                {
                    base.Pack( writer );
                    writer.Write( ( byte )this.ReturnCode );
                    this.BtAddress.Pack( writer );
                }

            #endregion
            

        #endregion
        
        #region methods

        public BluetoothManagementResponseLeafAttributeGetBtAddress CloneSpecific()
        {
            BluetoothManagementResponseLeafAttributeGetBtAddress r =
                new BluetoothManagementResponseLeafAttributeGetBtAddress();

            r.ReturnCode = this.ReturnCode;
            // The address goes through MacAddress.Clone() instead of handing the clone the same
            // reference.
            r.BtAddress = this.BtAddress.Clone();
            return r;
        }

        #endregion

        #region IHasByteLength Interface

        protected override Int32 GetSpecificByteLength()
        {
            Int32 length = 0;

            length += 1;    // returnCode

            // Example: 1 byte for the return code plus 6 for the address gives 7, which matches
            // Pack only if MacAddress.Pack writes six bytes.
            length += 6;    // btAddress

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
        /// Appends the base description, then the return code and the address with their labels.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintField("Return Code", this.ReturnCode, builder, indent );
            PrintField("Bt Address", this.BtAddress, builder, indent);
        }

        #endregion

        #region unpack

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Each field has its own try block, so a failure in the return code still lets the
            // address be read. Every failure goes to the unpacker with its field name and stream,
            // and unpacker.Result is returned.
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
                // Unpacks into the existing instance rather than through the setter, so this class
                // raises no BtAddress PropertyChanged event here.
                this.BtAddress.Unpack( reader );
            }
            catch ( Exception x )
            {
                unpacker.HandleException( x, "BtAddress", reader.BaseStream );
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
    internal class _BluetoothManagementResponseLeafAttributeGetBtAddress_Descriptor : StructureDescriptor<BluetoothManagementResponseLeafAttributeGetBtAddress>
    {
        public
            _BluetoothManagementResponseLeafAttributeGetBtAddress_Descriptor
            ()
            : base
              (
              "BluetoothManagementResponseLeafAttributeGetBtAddress",
              "Bluetooth Management Response Leaf Attribute Get Bt Address",
              ""
              )
        {
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // The descriptors are listed in the order in which Pack writes the fields.
            return new IFieldDescriptor[] 
            {
                new BluetoothManagementResponseLeafAttributeGetBtAddress_ReturnCodeFieldDescriptor(),

                new BluetoothManagementResponseLeafAttributeGetBtAddress_BtAddressFieldDescriptor()
            };
        }
    }

    internal class BluetoothManagementResponseLeafAttributeGetBtAddress_ReturnCodeFieldDescriptor :
        FieldDescriptor<AcmReturnCode, BluetoothManagementResponseLeafAttributeGetBtAddress>
    {
        public BluetoothManagementResponseLeafAttributeGetBtAddress_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(BluetoothManagementResponseLeafAttributeGetBtAddress parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(BluetoothManagementResponseLeafAttributeGetBtAddress parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }

    internal class BluetoothManagementResponseLeafAttributeGetBtAddress_BtAddressFieldDescriptor :
        FieldDescriptor<MacAddress, BluetoothManagementResponseLeafAttributeGetBtAddress>
    {
        public BluetoothManagementResponseLeafAttributeGetBtAddress_BtAddressFieldDescriptor()
            : base("BtAddress", "Bt Address", "")
        {
        }

        /// <summary>
        /// The address descriptor goes through the public property, so SetValue with a null that
        /// differs from the current address throws ArgumentNullException.
        /// </summary>
        public override MacAddress GetValue(BluetoothManagementResponseLeafAttributeGetBtAddress parent)
        {
            return parent.BtAddress;
        }

        public override void SetValue(BluetoothManagementResponseLeafAttributeGetBtAddress parent, MacAddress value)
        {
            parent.BtAddress = value;
        }

    }
}
