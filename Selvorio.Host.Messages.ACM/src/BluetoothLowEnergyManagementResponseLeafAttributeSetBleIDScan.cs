/*
 * Models the response leaf whose classifier is fixed to SetBleIDScan and whose payload is a single
 * return-code byte. The class packs, unpacks, compares, clones and prints that byte after the
 * shared leaf part handled by the base class, and it reports a one-byte specific length to match.
 * The descriptor classes expose ReturnCode to the meta-structure framework through the same
 * property that raises change notifications.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    using System;
    using System.ComponentModel;
    using System.Text;
    using Utilities;
    
    
    public class BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDScan : BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDScan>, IHasByteLength
    {
        
        /// <summary>
        /// Backing field for ReturnCode; it starts as Success and is written to the wire as one
        /// byte.
        /// </summary>
        private AcmReturnCode returnCode;
        
        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDScan()
        {
            this.returnCode = AcmReturnCode.Success;
            // Sets the base property directly because this type's Leaf setter never stores a
            // value, so the fixed classifier can only be assigned here.
            base.Leaf = BluetoothLowEnergyManagementLeaf.SetBleIDScan;
        }
        
        /// <summary>
        /// Runs the parameterless constructor first, so the leaf and the Success default are in
        /// place; the setter then raises PropertyChanged only when the given code differs from
        /// Success.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDScan(AcmReturnCode returnCode) : 
                this()
        {
            this.ReturnCode = returnCode;
        }
        
        public AcmReturnCode ReturnCode
        {
            get
            {
                return this.returnCode;
            }
            set
            {
                // Returns early on an equal value, so PropertyChanged fires only on a real change;
                // setting Success on a fresh instance raises nothing.
                if ((value == this.ReturnCode))
                {
                    return;
                }
                this.returnCode = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }
        
        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Assigning SetBleIDScan is silently accepted and changes nothing; any other leaf
                // throws, which keeps the classifier tied to this subtype.
                if ((value != BluetoothLowEnergyManagementLeaf.SetBleIDScan))
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from " + "SetBleIDScan");
                }
            }
        }
        
        public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDScan other)
        {
            if ((other == null))
            {
                return false;
            }
            // Two instances are equal only if the base comparison passes and the return codes
            // match.
            return (base.Equals(other) && this.ReturnCode.Equals(other.ReturnCode));
        }
        
        public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
        {
            // Accepts this type or a subclass of it; any other leaf subtype or null compares
            // unequal without an exception.
            if (((other != null) 
                        && typeof(BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDScan).IsAssignableFrom(other.GetType())))
            {
                return this.Equals(((BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDScan)(other)));
            }
            else
            {
                return false;
            }
        }
        
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // Appended after the base's output; this is the one byte counted by
            // GetSpecificByteLength and read back by UnpackClassifiedFields.
            writer.Write(((byte)(this.ReturnCode)));
        }
        
        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDScan CloneSpecific()
        {
            // The new instance gets its fixed leaf from the constructor, so only ReturnCode needs
            // copying.
            BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDScan tmp = new BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDScan();
            tmp.ReturnCode = this.ReturnCode;
            return tmp;
        }
        
        protected override int GetSpecificByteLength()
        {
            // Matches the single return-code byte; the base's GetByteLength adds this to its
            // common part to give the total.
            return 1;
        }
        
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
        
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.Normal);
        }
        
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker ___unpacker = new PackableBase.Unpacker();
            try
            {
                // Reads only the field after the classifier. The cast accepts any byte, including
                // values that are not named members of AcmReturnCode.
                this.ReturnCode = ((AcmReturnCode)(reader.ReadByte()));
            }
            catch (Exception __exception)
            {
                // A read failure is recorded in the result, together with the field name and
                // stream, instead of being thrown from here.
                ___unpacker.HandleException(__exception, "ReturnCode", reader.BaseStream);
            }
            return ___unpacker.Result;
        }
        
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
    
    internal class _BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDScan_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDScan>
    {
        
        public _BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDScan_Descriptor() : 
                base("BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDScan", "Bluetooth Low Energy Management Response Leaf Attribute Set BLE ID Scan", "", null)
        {
        }
        
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                    new BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDScan_ReturnCodeFieldDescriptor()};
        }
    }
    
    internal class BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDScan_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDScan>
    {
        
        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDScan_ReturnCodeFieldDescriptor() : 
                base("ReturnCode", "Return Code", "")
        {
        }
        
        public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDScan parent)
        {
            return parent.ReturnCode;
        }
        
        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDScan parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
}
