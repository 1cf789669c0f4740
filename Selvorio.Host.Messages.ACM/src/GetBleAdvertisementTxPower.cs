using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Get Ble Advertisement Tx Power response
    /// </summary>
    public class BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower : BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower>, IHasByteLength
    {
        private AcmReturnCode returnCode;
        private sbyte txPower;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower()
        {
            this.returnCode = AcmReturnCode.Success;
            // Zero is the default power until it is set or unpacked.
            this.txPower = 0;

            // This goes through base so that the overriding Leaf setter below, which only accepts
            // this leaf, is not involved during construction.
            base.Leaf = BluetoothLowEnergyManagementLeaf.GetBleAdvertisementTxPower;
        }
        
        /// <summary>
        /// This constructor takes all structure fields as arguments if none are named, and sets default values if invoked without any arguments.
        /// </summary>
        /// <param name="returnCode">Value for the returned result status code.</param>
        /// <param name="txPower">Value of the advertisement transmit power.</param>
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower(
            AcmReturnCode returnCode, 
            sbyte txPower
            )
            : this()
        {
            this.ReturnCode = returnCode;
            this.TxPower = txPower;
            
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
        /// Accessor for the TxPower field.
        /// </summary>
        public sbyte TxPower
        {
            get
            {
                return this.txPower;
            }
            set
            {
                // Assigning the current power returns early, so PropertyChanged fires only on a
                // real change.
                if(value == this.TxPower) return;
                this.txPower = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TxPower"));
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
                // so this type always carries the GetBleAdvertisementTxPower classifier.
                if(value == BluetoothLowEnergyManagementLeaf.GetBleAdvertisementTxPower)
                {
                }
                else
                throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBleAdvertisementTxPower");
            }
        }
        
        #region Comparison Members

        /// <summary>
        /// A value comparison between two BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower objects for structural equality.
        /// </summary>
        /// <param name="other">The other value to compare.</param>
        /// <returns>True if equal, false if otherwise.</returns>
        public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower other)
        {
            if(other == null) return false;
            // base.Equals covers the base fields. The return code and power are compared by value.
            return 
                base.Equals(other) &&
                this.ReturnCode.Equals(other.ReturnCode) &&
                this.TxPower.Equals(other.TxPower)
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
            if(other != null && typeof(BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower) other);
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
            // The base fields go first, then the return code byte, then the power byte.
            // UnpackClassifiedFields must read in the same order.
            base.Pack(writer);

            writer.Write((byte)this.ReturnCode);
            // TxPower is signed and written as a single two's-complement byte, so -4 goes out as
            // 0xFC and reads back as -4 through ReadSByte.
            writer.Write(this.TxPower);
        }
        #endregion

        #region Structure interface

        /// <summary>
        /// Provides a deep clone of BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower.
        /// </summary>
        /// <returns></returns>
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower CloneSpecific()
        {
            // Leaf is not copied because the default constructor already sets it.
            var cloneObject = new BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower();
            cloneObject.ReturnCode = this.ReturnCode;
            cloneObject.TxPower = this.TxPower;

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
            // This must agree with Pack: one byte each for ReturnCode and TxPower, which is 2
            // bytes after the base fields.
            int length = 0;
            length += 1; // ReturnCode
            length += 1; // TxPower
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
            PrintableBase.PrintField("Tx Power", this.TxPower, builder, indent, FieldDisplayMode.Show);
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
            #region TxPower
            try
            {
                // ReadSByte is used to keep the sign. If the read fails, TxPower keeps its
                // previous value.
                this.TxPower = reader.ReadSByte();
                
                
                
            }
            catch(Exception  e)
            {
                unpacker.HandleException(e, "TxPower", reader.BaseStream);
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

    internal class _BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower>
    {
        public _BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower_Descriptor() : base("BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower", "Bluetooth Low Energy Management Response Leaf Attribute Get Ble Advertisement Tx Power", "", null){ }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
                yield return new BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower_ReturnCodeFieldDescriptor();
                // The field order here matches the wire order in Pack.
                yield return new BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower_TxPowerFieldDescriptor();
                 

        }
    }
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }
        public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower parent)
        {
            return parent.ReturnCode;
        }
        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower_TxPowerFieldDescriptor : FieldDescriptor<SByte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower_TxPowerFieldDescriptor() : base("TxPower", "Tx Power", "") { }
        public override SByte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower parent)
        {
            return parent.TxPower;
        }
        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower parent, SByte value)
        {
            parent.TxPower = value;
        }
    }
}
