/*
 * Models the response leaf for a Bluetooth connectability query. The payload is a one-byte return
 * code followed by a signed byte holding the connectability value. Pack, GetSpecificByteLength and
 * UnpackClassifiedFields all handle these two bytes in the same order after the base part. The
 * constructor fixes the classifier to GetBtConnectability, and the Leaf override refuses other
 * values. The internal descriptors expose both fields to the metastructure framework, and the
 * connectability descriptor reports an allowed range of 0 to 1 that the class itself does not
 * check.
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
    ///  This packet is the response for the BT_ATTRIB_GET_BT_CONNECTABILITY attribute..
    /// </summary>
    public class BluetoothManagementResponseLeafAttributeGetBtConnectability : BluetoothManagementResponseLeafAttribute, IEquatable<BluetoothManagementResponseLeafAttributeGetBtConnectability>, IHasByteLength
    {
        #region fields

        /// <summary>
        /// Backing field for ReturnCode; it is Success by default.
        /// </summary>
        private AcmReturnCode returnCode;
        /// <summary>
        /// A signed byte that can hold -128 to 127, although its descriptor reports only 0 to 1 as
        /// allowed.
        /// </summary>
        private SByte btConnectability;

        #endregion

        #region construction

            public BluetoothManagementResponseLeafAttributeGetBtConnectability()
            {
                // The constructor sets the fields directly, so construction raises no
                // PropertyChanged events.
                this.returnCode = AcmReturnCode.Success;
                this.btConnectability = (SByte)0;
                // Assigns base.Leaf directly because the Leaf override below only validates and
                // never stores the value.
                base.Leaf = BluetoothManagementLeaf.GetBtConnectability;
            }

            /// <summary>
            /// Runs the default constructor first, then assigns through the properties, so only
            /// arguments that differ from Success or 0 raise PropertyChanged.
            /// </summary>
            public BluetoothManagementResponseLeafAttributeGetBtConnectability( AcmReturnCode returnCode, SByte btConnectability )
                : this()
            {
                this.ReturnCode = returnCode;
                this.BtConnectability = btConnectability;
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


            public SByte BtConnectability
            {
                get { return btConnectability; }
                set
                {
                    // Same change test; there is no range check here, so values outside 0 to 1 are
                    // stored as given.
                    if ( value != this.BtConnectability )
                    {
                        btConnectability = value;
                        this.OnPropertyChanged( new PropertyChangedEventArgs( "BtConnectability" ) );
                    }
                }
            }

        #endregion

        #region overriden properties

            /// <summary>
            /// Setting GetBtConnectability is accepted and stores nothing; any other leaf throws
            /// MetaStructureFrameworkOperationException.
            /// </summary>
            public override BluetoothManagementLeaf Leaf
            {
                get { return base.Leaf; }
                set
                {
                    if ( value != BluetoothManagementLeaf.GetBtConnectability )
                    {
                        throw new MetaStructureFrameworkOperationException
                            ("Classifier value cannot be changed from GetBtConnectability");
                    }
                }
            }

        #endregion

        #region public methods

            #region overriden public methods

            /// <summary>
            /// Equal when the base comparison holds and both ReturnCode and BtConnectability match;
            /// null gives false.
            /// </summary>
            public virtual bool Equals( BluetoothManagementResponseLeafAttributeGetBtConnectability other )
            {
                if ( other == null )
                {
                    return false;
                }

                
                return base.Equals( other ) &&
                       //  IEquatable<AcmReturnCode>
                                   this.ReturnCode.Equals(other.ReturnCode) &&

                       //  IEquatable<SByte>
                                   this.BtConnectability.Equals(other.BtConnectability);
            }

            public override bool Equals( BluetoothManagementResponseLeafAttribute other )
            {
                // Instances of this type or a derived type go to the typed Equals; anything else,
                // including null, is unequal.
                if ( other != null && typeof( BluetoothManagementResponseLeafAttributeGetBtConnectability ).IsAssignableFrom( other.GetType() ) )
                {
                    return this.Equals( ( BluetoothManagementResponseLeafAttributeGetBtConnectability )other );
                }
                else
                {
                    return false;
                }
            }

            #endregion

            #region overriden public methods

                /// <summary>
                /// Writes the base part, then the return code cast to one byte, then
                /// BtConnectability through the SByte overload, which also writes one byte.
                /// </summary>
                public override void Pack(IEndianBinaryWriter writer)
                {
                    base.Pack( writer );
                    writer.Write( ( byte )this.ReturnCode );
                    writer.Write( this.BtConnectability );
                }

            #endregion
            

        #endregion
        
        #region methods

        /// <summary>
        /// The new instance already has the correct leaf from its constructor, so only the two
        /// fields are copied, through the properties.
        /// </summary>
        public BluetoothManagementResponseLeafAttributeGetBtConnectability CloneSpecific()
        {
            BluetoothManagementResponseLeafAttributeGetBtConnectability r =
                new BluetoothManagementResponseLeafAttributeGetBtConnectability();

            r.ReturnCode = this.ReturnCode;
            r.BtConnectability = this.BtConnectability;
            return r;
        }

        #endregion

        #region IHasByteLength Interface

        protected override Int32 GetSpecificByteLength()
        {
            Int32 length = 0;

            // Example: 1 byte for the return code plus 1 for the signed connectability byte gives
            // 2, matching what Pack writes after base.Pack.
            length += 1;    // returnCode

            length += 1;    // btConnectability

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
        /// Appends the base description, then the return code and the connectability value with
        /// their labels.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintField("Return Code", this.ReturnCode, builder, indent );
            PrintField("Bt Connectability", this.BtConnectability, builder, indent);
        }

        #endregion

        #region unpack

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Each field has its own try block, so a failure on the return code still lets the
            // connectability byte be read. Failures go to the unpacker with the field name and
            // stream, and unpacker.Result is returned.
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
                // ReadSByte reads the byte as a two's-complement value, so a raw 0xFF arrives as
                // -1; nothing here checks it against the descriptor's 0 to 1 range.
                this.BtConnectability = reader.ReadSByte();
            }
            catch ( Exception x )
            {
                unpacker.HandleException( x, "BtConnectability", reader.BaseStream );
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
    internal class _BluetoothManagementResponseLeafAttributeGetBtConnectability_Descriptor : StructureDescriptor<BluetoothManagementResponseLeafAttributeGetBtConnectability>
    {
        public
            _BluetoothManagementResponseLeafAttributeGetBtConnectability_Descriptor
            ()
            : base
              (
              "BluetoothManagementResponseLeafAttributeGetBtConnectability",
              "Bluetooth Management Response Leaf Attribute Get Bt Connectability",
              ""
              )
        {
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // The descriptors are listed in the order in which Pack writes the fields.
            return new IFieldDescriptor[] 
            {
                new BluetoothManagementResponseLeafAttributeGetBtConnectability_ReturnCodeFieldDescriptor(),

                new BluetoothManagementResponseLeafAttributeGetBtConnectability_BtConnectabilityFieldDescriptor()
            };
        }
    }

    internal class BluetoothManagementResponseLeafAttributeGetBtConnectability_ReturnCodeFieldDescriptor :
        FieldDescriptor<AcmReturnCode, BluetoothManagementResponseLeafAttributeGetBtConnectability>
    {
        public BluetoothManagementResponseLeafAttributeGetBtConnectability_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        /// <summary>
        /// Reads and writes go through the public property, so the change test and PropertyChanged
        /// apply.
        /// </summary>
        public override AcmReturnCode GetValue(BluetoothManagementResponseLeafAttributeGetBtConnectability parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(BluetoothManagementResponseLeafAttributeGetBtConnectability parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }

    internal class BluetoothManagementResponseLeafAttributeGetBtConnectability_BtConnectabilityFieldDescriptor :
        FieldDescriptor<SByte, BluetoothManagementResponseLeafAttributeGetBtConnectability>
    {
        public BluetoothManagementResponseLeafAttributeGetBtConnectability_BtConnectabilityFieldDescriptor()
            : base("BtConnectability", "Bt Connectability", "")
        {
        }
        /// <summary>
        /// Together with MaximumValue below, this declares the inclusive range 0 to 1 for
        /// BtConnectability. For example, 1 lies inside it, while -1 or 2 lie outside but can still
        /// be set through the property or read from the stream.
        /// </summary>
        public override bool HasMinimumValue
        {
            get
            {
                return true;
            }
        }

        public override SByte MinimumValue
        {
            get
            {
                return 0;
            }
        }
        public override bool HasMaximumValue
        {
				get
				{
						return true;
				}
        }

        public override SByte MaximumValue
        {
            get
            {
                return 0x01;
            }
        }

        public override SByte GetValue(BluetoothManagementResponseLeafAttributeGetBtConnectability parent)
        {
            return parent.BtConnectability;
        }

        /// <summary>
        /// Goes through the public property, which stores any SByte without checking it against the
        /// declared range.
        /// </summary>
        public override void SetValue(BluetoothManagementResponseLeafAttributeGetBtConnectability parent, SByte value)
        {
            parent.BtConnectability = value;
        }

    }
}
