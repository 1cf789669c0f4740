/*
 * Models the response leaf whose classifier is fixed to SetBleTeminalParameter and whose only
 * payload is a one-byte return code. Packing writes the base part and then that byte, and
 * unpacking reads just the byte after the classifier, reporting failures through a
 * ValidatedUnpackResult. Equality, cloning, printing and the one-byte specific length all cover
 * the same single field. The descriptor classes let the meta-structure framework get and set
 * ReturnCode through its notifying property.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    using System;
    using System.ComponentModel;
    using System.Text;
    using Utilities;


    public class BluetoothLowEnergyManagementResponseLeafAttributeSetBleTeminalParameter : BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeSetBleTeminalParameter>, IHasByteLength
    {

        /// <summary>
        /// Defaults to Success and travels on the wire as a single byte.
        /// </summary>
        private AcmReturnCode returnCode;

        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleTeminalParameter()
        {
            this.returnCode = AcmReturnCode.Success;
            // Writes the base property directly; this type's own Leaf setter only checks values
            // and never stores them.
            base.Leaf = BluetoothLowEnergyManagementLeaf.SetBleTeminalParameter;
        }

        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleTeminalParameter(AcmReturnCode returnCode) :
                this()
        {
            // Assigned through the setter after this() has run, so a change event is raised only
            // for a code other than Success.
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
                // An equal value returns without raising PropertyChanged, so listeners see only
                // actual changes.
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
                // Setting the same leaf again is a no-op; any other value throws, so the instance
                // cannot be reclassified as a different subtype.
                if ((value != BluetoothLowEnergyManagementLeaf.SetBleTeminalParameter))
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from " + "SetBleTeminalParameter");
                }
            }
        }

        public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeSetBleTeminalParameter other)
        {
            if ((other == null))
            {
                return false;
            }
            // Requires both the base comparison and an equal ReturnCode.
            return (base.Equals(other) && this.ReturnCode.Equals(other.ReturnCode));
        }

        public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
        {
            // The type check lets the typed Equals handle only this class or subclasses of it;
            // other leaves and null give false.
            if (((other != null)
                        && typeof(BluetoothLowEnergyManagementResponseLeafAttributeSetBleTeminalParameter).IsAssignableFrom(other.GetType())))
            {
                return this.Equals(((BluetoothLowEnergyManagementResponseLeafAttributeSetBleTeminalParameter)(other)));
            }
            else
            {
                return false;
            }
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // Written after the base fields, making this the one byte reported by
            // GetSpecificByteLength.
            writer.Write(((byte)(this.ReturnCode)));
        }

        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleTeminalParameter CloneSpecific()
        {
            // The constructor already sets the leaf, so copying ReturnCode reproduces the whole
            // state.
            BluetoothLowEnergyManagementResponseLeafAttributeSetBleTeminalParameter tmp = new BluetoothLowEnergyManagementResponseLeafAttributeSetBleTeminalParameter();
            tmp.ReturnCode = this.ReturnCode;
            return tmp;
        }

        protected override int GetSpecificByteLength()
        {
            // One byte for the return code, which stays consistent with Pack and
            // UnpackClassifiedFields.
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
                // The enum cast does no range check, so any byte read here is kept as the return
                // code.
                this.ReturnCode = ((AcmReturnCode)(reader.ReadByte()));
            }
            catch (Exception __exception)
            {
                // Errors are captured with the field name and stream for the caller's result
                // rather than propagated.
                ___unpacker.HandleException(__exception, "ReturnCode", reader.BaseStream);
            }
            return ___unpacker.Result;
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    internal class _BluetoothLowEnergyManagementResponseLeafAttributeSetBleTeminalParameter_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeSetBleTeminalParameter>
    {

        public _BluetoothLowEnergyManagementResponseLeafAttributeSetBleTeminalParameter_Descriptor() :
                base("BluetoothLowEnergyManagementResponseLeafAttributeSetBleTeminalParameter", "Bluetooth Low Energy Management Response Leaf Attribute Set BLE Teminal Parameter", "", null)
        {
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                    new BluetoothLowEnergyManagementResponseLeafAttributeSetBleTeminalParameter_ReturnCodeFieldDescriptor()};
        }
    }

    internal class BluetoothLowEnergyManagementResponseLeafAttributeSetBleTeminalParameter_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeSetBleTeminalParameter>
    {

        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleTeminalParameter_ReturnCodeFieldDescriptor() :
                base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeSetBleTeminalParameter parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeSetBleTeminalParameter parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
}
