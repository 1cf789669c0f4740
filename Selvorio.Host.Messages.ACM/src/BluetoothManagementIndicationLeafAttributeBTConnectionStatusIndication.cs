/*
 * Models the Bluetooth management indication that reports a remote device address and a connection
 * status, with its leaf fixed to BTConnectionStatusIndication. On the wire it follows the one-byte
 * leaf with the address and then a one-byte status, and it declares seven specific bytes for these
 * two fields. Unpacking fills the existing address object in place and records each field's
 * failure separately. Equality, cloning and printing cover both fields, and two field descriptors
 * expose them to the meta-structure framework in wire order.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    using System;
    using System.ComponentModel;
    using System.Text;
    using Utilities;
    
    
    public class BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication : BluetoothManagementIndicationLeafAttribute, IEquatable<BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication>, IHasByteLength
    {
        
        /// <summary>
        /// Never null: the constructor creates an instance and the setter rejects null.
        /// </summary>
        private Utilities.MacAddress remoteBtAddress;
        
        private AcmBtConnectionStatus bTConnectionStatus;
        
        public BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication()
        {
            this.remoteBtAddress = new Utilities.MacAddress();
            // Disconnected is the default status until a constructor argument or an unpack
            // replaces it.
            this.bTConnectionStatus = AcmBtConnectionStatus.Disconnected;
            // Written through the base because this type's Leaf override only validates and never
            // stores.
            base.Leaf = BluetoothManagementLeaf.BTConnectionStatusIndication;
        }
        
        public BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication(Utilities.MacAddress remoteBtAddress, AcmBtConnectionStatus bTConnectionStatus) : 
                this()
        {
            // Assigned after this() has run, so a null address throws ArgumentNullException from
            // the setter.
            this.RemoteBtAddress = remoteBtAddress;
            this.BTConnectionStatus = bTConnectionStatus;
        }
        
        public Utilities.MacAddress RemoteBtAddress
        {
            get
            {
                return this.remoteBtAddress;
            }
            set
            {
                // The equality check comes before the null check; because the field is never null,
                // a null value still reaches the throw below.
                if ((value == this.RemoteBtAddress))
                {
                    return;
                }
                if ((value == null))
                {
                    throw new System.ArgumentNullException();
                }
                this.remoteBtAddress = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("RemoteBtAddress"));
            }
        }
        
        public AcmBtConnectionStatus BTConnectionStatus
        {
            get
            {
                return this.bTConnectionStatus;
            }
            set
            {
                if ((value == this.BTConnectionStatus))
                {
                    return;
                }
                this.bTConnectionStatus = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("BTConnectionStatus"));
            }
        }
        
        public override BluetoothManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Reassigning the same leaf is ignored; a different leaf throws, so StaticUnpack
                // can set this leaf without error.
                if ((value != BluetoothManagementLeaf.BTConnectionStatusIndication))
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from " + "BTConnectionStatusIndication");
                }
            }
        }
        
        public virtual bool Equals(BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication other)
        {
            if ((other == null))
            {
                return false;
            }
            // Requires an equal leaf, an equal address under MacAddress.Equals and an equal
            // status.
            return (base.Equals(other) 
                        && (this.RemoteBtAddress.Equals(other.RemoteBtAddress) && this.BTConnectionStatus.Equals(other.BTConnectionStatus)));
        }
        
        public override bool Equals(BluetoothManagementIndicationLeafAttribute other)
        {
            if (((other != null) 
                        && typeof(BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication).IsAssignableFrom(other.GetType())))
            {
                return this.Equals(((BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication)(other)));
            }
            else
            {
                return false;
            }
        }
        
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // The order on the wire is leaf byte, address, status byte, and UnpackClassifiedFields
            // reads the fields in that same order.
            this.RemoteBtAddress.Pack(writer);
            writer.Write(((byte)(this.BTConnectionStatus)));
        }
        
        public BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication CloneSpecific()
        {
            BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication tmp = new BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication();
            // Uses the address's Clone rather than copying the reference.
            tmp.RemoteBtAddress = this.RemoteBtAddress.Clone();
            tmp.BTConnectionStatus = this.BTConnectionStatus;
            return tmp;
        }
        
        protected override int GetSpecificByteLength()
        {
            // The status takes one byte, so the address is counted as six; with the one-byte leaf
            // the total from GetByteLength is 8.
            return 7;
        }
        
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
        
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Remote Bt Address", this.RemoteBtAddress, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("BT Connection Status", this.BTConnectionStatus, builder, indent, FieldDisplayMode.Normal);
        }
        
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker ___unpacker = new PackableBase.Unpacker();
            try
            {
                // Unpacks into the existing address object instead of going through the setter, so
                // no RemoteBtAddress change event is raised here.
                this.RemoteBtAddress.Unpack(reader);
            }
            catch (Exception __exception)
            {
                ___unpacker.HandleException(__exception, "RemoteBtAddress", reader.BaseStream);
            }
            // Each field has its own try block, so a failed address read is recorded and the
            // status read is still attempted.
            try
            {
                // The cast keeps any byte value, whether or not it matches a named
                // AcmBtConnectionStatus member.
                this.BTConnectionStatus = ((AcmBtConnectionStatus)(reader.ReadByte()));
            }
            catch (Exception __exception)
            {
                ___unpacker.HandleException(__exception, "BTConnectionStatus", reader.BaseStream);
            }
            return ___unpacker.Result;
        }
        
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
    
    internal class _BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication_Descriptor : StructureDescriptor<BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication>
    {
        
        public _BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication_Descriptor() : 
                base("BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication", "Bluetooth Management Indication Leaf Attribute BT Connection Status Indication", "", null)
        {
        }
        
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // Listed in the same order as the fields appear on the wire.
            return new IFieldDescriptor[] {
                    new BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication_RemoteBtAddressFieldDescriptor(),
                    new BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication_BTConnectionStatusFieldDescriptor()};
        }
    }
    
    internal class BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication_RemoteBtAddressFieldDescriptor : FieldDescriptor<Utilities.MacAddress, BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication>
    {
        
        public BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication_RemoteBtAddressFieldDescriptor() : 
                base("RemoteBtAddress", "Remote Bt Address", "")
        {
        }
        
        public override Utilities.MacAddress GetValue(BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication parent)
        {
            return parent.RemoteBtAddress;
        }
        
        public override void SetValue(BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication parent, Utilities.MacAddress value)
        {
            // Goes through the property, so a null value throws ArgumentNullException, as it would
            // for a direct assignment.
            parent.RemoteBtAddress = value;
        }
    }
    
    internal class BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication_BTConnectionStatusFieldDescriptor : FieldDescriptor<AcmBtConnectionStatus, BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication>
    {
        
        public BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication_BTConnectionStatusFieldDescriptor() : 
                base("BTConnectionStatus", "BT Connection Status", "")
        {
        }
        
        public override AcmBtConnectionStatus GetValue(BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication parent)
        {
            return parent.BTConnectionStatus;
        }
        
        public override void SetValue(BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication parent, AcmBtConnectionStatus value)
        {
            parent.BTConnectionStatus = value;
        }
    }
}
