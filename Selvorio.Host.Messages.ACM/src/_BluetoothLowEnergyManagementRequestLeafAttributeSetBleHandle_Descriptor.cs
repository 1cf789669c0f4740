/*
 * Describes the BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle structure as a whole:
 * it names the type and returns one field descriptor per property in a fixed sequence. Each field
 * descriptor it lists is a small stand-alone accessor that reads and writes one property of the
 * parent, and the list-valued ones also report a ListFieldInfo. Callers obtain the layout by
 * calling GetFields. That method keeps no state and needs no earlier call, because it builds its
 * whole result afresh every time.
 */
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Binds StructureDescriptor to BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle.
    /// The field descriptor classes declared alongside use this same class as their parent type
    /// argument, so their GetValue and SetValue take the instances this descriptor covers.
    /// </summary>
    internal class _BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
    {
        /// <summary>
        /// Passes the type's own name and a readable title to the base, followed by an empty string
        /// and null, whose handling is up to StructureDescriptor.
        /// </summary>
        public _BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Descriptor()
            : base("BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle", "Bluetooth Low Energy Management Request Leaf Attribute Set BLE Handle", "", null)
        { //create descriptor
        }

        /// <summary>
        /// Returns 68 descriptors in four blocks of 17, one block each for Ble1 through Ble4. Each
        /// block opens with the Id byte and the Read list. It then gives WriteHandleN,
        /// HandleNValueLen and HandleNValue for handles 1 through 5, in that order. In a block,
        /// HandleNValue sits at offset 3N + 1, and block k starts at 17 × (k − 1). For example,
        /// Ble1Id is index 0 and Ble2Id is index 17. Ble2Handle3Value is at 17 + 3 × 3 + 1 = 27,
        /// and the final Ble4Handle5Value is at 51 + 16 = 67.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Creates a new array and new descriptor instances on every call, so no two calls
            // share objects. The array order is the order anyone enumerating GetFields sees, so
            // inserting or moving an entry shifts the position of every later field. Within each
            // handle triple the length byte comes just before its value list. The last source line
            // holds two entries, Ble4Handle5ValueLen and Ble4Handle5Value, so that pair is easy to
            // miss when counting.
            return new IFieldDescriptor[] { 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1IdFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1ReadFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1WriteHandle1FieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1Handle1ValueLenFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1Handle1ValueFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1WriteHandle2FieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1Handle2ValueLenFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1Handle2ValueFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1WriteHandle3FieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1Handle3ValueLenFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1Handle3ValueFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1WriteHandle4FieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1Handle4ValueLenFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1Handle4ValueFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1WriteHandle5FieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1Handle5ValueLenFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1Handle5ValueFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2IdFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2ReadFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2WriteHandle1FieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle1ValueLenFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle1ValueFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2WriteHandle2FieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle2ValueLenFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle2ValueFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2WriteHandle3FieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle3ValueLenFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle3ValueFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2WriteHandle4FieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle4ValueLenFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle4ValueFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2WriteHandle5FieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle5ValueLenFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle5ValueFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3IdFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3ReadFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3WriteHandle1FieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle1ValueLenFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle1ValueFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3WriteHandle2FieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle2ValueLenFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle2ValueFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3WriteHandle3FieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle3ValueLenFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle3ValueFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3WriteHandle4FieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle4ValueLenFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle4ValueFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3WriteHandle5FieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle5ValueLenFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle5ValueFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4IdFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4ReadFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4WriteHandle1FieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle1ValueLenFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle1ValueFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4WriteHandle2FieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle2ValueLenFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle2ValueFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4WriteHandle3FieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle3ValueLenFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle3ValueFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4WriteHandle4FieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle4ValueLenFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle4ValueFieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4WriteHandle5FieldDescriptor(), 
                new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle5ValueLenFieldDescriptor(), new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle5ValueFieldDescriptor() };
        }
    }
}
