using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Get Ble Address response
    /// </summary>
    public class BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress : BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress>, IHasByteLength
    {
        private AcmReturnCode returnCode;
        private MacAddress bleAddress;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress()
        {
            this.returnCode = AcmReturnCode.Success;
            // A default instance carries a fresh MacAddress, so BleAddress is never null and Pack
            // can call it directly.
            this.bleAddress = new MacAddress();

            // This goes through base so that the overriding Leaf setter below, which only accepts
            // this leaf, is not involved during construction.
            base.Leaf = BluetoothLowEnergyManagementLeaf.GetBleAddress;
        }
        
        /// <summary>
        /// This constructor takes all structure fields as arguments if none are named, and sets default values if invoked without any arguments.
        /// </summary>
        /// <param name="returnCode">Value for the returned result status code.</param>
        /// <param name="bleAddress">Value for the Ble address to use.</param>
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress(
            AcmReturnCode returnCode, 
            MacAddress bleAddress
            )
            : this()
        {
            this.ReturnCode = returnCode;
            // The address passes through the property setter, which rejects null. The caller's
            // MacAddress object is kept as is, not copied.
            this.BleAddress = bleAddress;
            
        }

        /// <summary>
        /// Accessor for the ReturnCode field.
        /// </summary>
        public AcmReturnCode ReturnCode
        {
            get
            {
                return this.returnCode;
            }
            set
            {
                // Assigning the current value returns early, so PropertyChanged fires only on a
                // real change.
                if(value == this.ReturnCode) return;
                this.returnCode = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReturnCode"));
            }
        }

        /// <summary>
        /// Accessor for the BleAddress field.
        /// </summary>
        public MacAddress BleAddress
        {
            get
            {
                return this.bleAddress;
            }
            set
            {
                if(value == this.BleAddress) return;
                // A null address is rejected, so Pack, Equals, Clone and Unpack can use BleAddress
                // without a null check.
                if(value == null) throw new ArgumentNullException();
                this.bleAddress = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BleAddress"));
            }
        }

        /// <summary>
        /// Accessor for the Leaf classifier field.
        /// </summary>
        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Assigning the same leaf is accepted and changes nothing. Any other value throws,
                // so this type always carries the GetBleAddress classifier.
                if(value == BluetoothLowEnergyManagementLeaf.GetBleAddress)
                {
                }
                else
                throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBleAddress");
            }
        }
        
        #region Comparison Members

        /// <summary>
        /// A value comparison between two BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress objects for structural equality.
        /// </summary>
        /// <param name="other">The other value to compare.</param>
        /// <returns>True if equal, false if otherwise.</returns>
        public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress other)
        {
            if(other == null) return false;
            // base.Equals covers the base fields. The address is compared with MacAddress.Equals.
            return 
                base.Equals(other) &&
                this.ReturnCode.Equals(other.ReturnCode) &&
                this.BleAddress.Equals(other.BleAddress)
                ;

        }

        /// <summary>
        /// A value comparison between two BluetoothLowEnergyManagementResponseLeafAttribute objects.
        /// </summary>
        /// <param name="other">The other value to compare.</param>
        /// <returns>True if they are equal, false if not.</returns>
        public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
        {
            // IsAssignableFrom admits derived types as well as this exact type. Anything else,
            // including null, is unequal.
            if(other != null && typeof(BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress) other);
            }
            else
                return false;
        }
       
  
        #endregion

        #region Pack overloads
        /// <summary>
        /// Packs structure to the given BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter sink for the serialized data.</param>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // The base fields go first, then the return code byte, then the address.
            // UnpackClassifiedFields must read in the same order.
            base.Pack(writer);

            writer.Write((byte)this.ReturnCode);
            this.BleAddress.Pack(writer);
        }
        #endregion

        #region Structure interface

        /// <summary>
        /// Provides a deep clone of BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress.
        /// </summary>
        /// <returns></returns>
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress CloneSpecific()
        {
            // Leaf is not copied because the default constructor already sets it.
            var cloneObject = new BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress();
            cloneObject.ReturnCode = this.ReturnCode;
            // The address is cloned so that the copy does not share this instance's MacAddress
            // object.
            cloneObject.BleAddress = this.BleAddress.Clone();

            return cloneObject;
        }
        #endregion



        #region IHasByteLength Members

        /// <summary>
        /// Protected method to compute length of concrete class data.
        /// </summary>
        /// <returns></returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += 1; // ReturnCode
            // This fixed 6 must equal the number of bytes BleAddress.Pack writes. The total is 1 +
            // 6 = 7 bytes after the base fields.
            length += 6; // BleAddress
            return length;
        }

        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        #endregion

        

        #region PrintStructure Members

        /// <summary>
        /// Writes a multi-line, indented printout of all header fields.
        /// </summary>
        /// <param name="builder">The <see cref="System.Text.StringBuilder>"/> base of the printed output.</param>
        /// <param name="indent">The prefix to apply for all indented output.</param>
        public override void WriteDescription(System.Text.StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.Show);
            PrintableBase.PrintField("Ble Address", this.BleAddress, builder, indent, FieldDisplayMode.Show);
        }
        #endregion

        #region UnpackStructureFields
        /// <summary>
        /// Handles fields after the classifier has been evaluated, and invokes the constructors
        /// for classified structures or throws an exception if it can't be classified.
        /// </summary>
        /// <param name="reader">The BinaryReader source for the serialized data.</param>
        /// <returns>A <see cref="ValidatedUnpackResult"/> containing validation results.</returns>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Each field is read in its own try block. A failure goes to the unpacker and reading
            // continues, so problems are reported in the result instead of being thrown.
            var unpacker = new Unpacker();

            #region ReturnCode
            try
            {
                this.ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (Exception e)
            { unpacker.HandleException(e, "ReturnCode", reader.BaseStream); }
            #endregion
            #region BleAddress
            try
            {
                // The address is unpacked into the existing MacAddress in place. The BleAddress
                // setter is not used, so no BleAddress PropertyChanged is raised here.
                this.BleAddress.Unpack(reader);
                
                
                
            }
            catch(Exception  e)
            {
                unpacker.HandleException(e, "BleAddress", reader.BaseStream);
            }
            #endregion
            
            
           
            return unpacker.Result;




        }

        #endregion


        #region Object comparison members

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
        #endregion
    }

    internal class _BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress>
    {
        public _BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress_Descriptor() : base("BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress", "Bluetooth Low Energy Management Response Leaf Attribute Get Ble Address", "", null){ }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
                yield return new BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress_ReturnCodeFieldDescriptor();
                // The field order here matches the wire order in Pack.
                yield return new BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress_BleAddressFieldDescriptor();
                 

        }
    }
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }
        public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress parent)
        {
            return parent.ReturnCode;
        }
        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress_BleAddressFieldDescriptor : FieldDescriptor<MacAddress, BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress_BleAddressFieldDescriptor() : base("BleAddress", "Ble Address", "") { }
        public override MacAddress GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress parent)
        {
            return parent.BleAddress;
        }
        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress parent, MacAddress value)
        {
            parent.BleAddress = value;
        }
    }
}
