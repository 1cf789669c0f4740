/*
 * Describes the fields of the BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle
 * message, so that framework code can read and write them by descriptor rather than by property
 * name. There are four groups, Ble1 to Ble4, and each group has three descriptors: a ushort Write
 * field, a byte ValueLen field and an IList<byte> Value field. Every descriptor derives from
 * FieldDescriptor and hands its base class a name and a label. Its GetValue and SetValue pass
 * straight through to the matching property of the message instance they are given. Only the Value
 * descriptors also describe list shape, through GetListInfo.
 */
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM {
    /// <summary> Ble1Write </summary>
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1WriteFieldDescriptor : FieldDescriptor<ushort, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle> {
        /// <summary>
        /// The first string passed to base matches the property that GetValue and SetValue use. The
        /// second is a label with spaces. The third is empty for every descriptor in this file.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1WriteFieldDescriptor() : base("Ble1Write", "Ble1 Write", "") {
        }

        /// <summary>
        /// Reads the property from the given message each time. The descriptor holds no per-message
        /// state, so one instance can serve any number of messages. A null parent throws
        /// NullReferenceException.
        /// </summary>
        public override ushort GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent) {
            return parent.Ble1Write;
        }

        /// <summary>
        /// Writes the value through unchanged. Any ushort from 0 to 65535 is accepted because there
        /// is no range check here.
        /// </summary>
        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, ushort value) {
            parent.Ble1Write = value;
        }
    }

    /// <summary> Ble1ValueLen </summary>
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle> {
        /// <summary>
        /// Same pattern as Ble1Write, but typed byte, and its label reads "Ble1 Handle Value
        /// Length".
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1ValueLenFieldDescriptor() : base("Ble1ValueLen", "Ble1 Handle Value Length", "") {
        }

        public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent) {
            return parent.Ble1ValueLen;
        }

        /// <summary>
        /// The byte parameter limits values to 0 through 255. Any narrowing from a wider number
        /// happens before this call.
        /// </summary>
        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value) {
            parent.Ble1ValueLen = value;
        }
    }

    /// <summary> Ble1Value </summary>
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle> {
        /// <summary>
        /// Typed IList&lt;byte&gt;, so this descriptor and the other three Value descriptors are
        /// the list fields of the message.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1ValueFieldDescriptor() : base("Ble1Value", "Ble1 Handle Value", "") {
        }

        /// <summary>
        /// Only the Value descriptors in this file override GetListInfo. A new
        /// ListFieldInfo&lt;byte&gt; is built on every call, with 20 for both of its first two
        /// arguments and null for the last two.
        /// </summary>
        public override IListFieldInfo GetListInfo() {
            return new ListFieldInfo<byte>(20, 20, null, null);
        }

        /// <summary>
        /// Returns whatever the message's Ble1Value property returns. That can be null if nothing
        /// has been assigned yet.
        /// </summary>
        public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent) {
            return parent.Ble1Value;
        }

        /// <summary>
        /// Passes the list to the property without comparing its count with the 20 from
        /// GetListInfo. A list of 5 or 30 items, or null, reaches the message the same way.
        /// </summary>
        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value) {
            parent.Ble1Value = value;
        }
    }

    /// <summary> Ble2Write </summary>
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2WriteFieldDescriptor : FieldDescriptor<ushort, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle> {
        /// <summary>
        /// Second group, built the same way as Ble1. The first string must match the Ble2Write
        /// property name used below.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2WriteFieldDescriptor() : base("Ble2Write", "Ble2 Write", "") {
        }

        public override ushort GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent) {
            // Direct read, with no caching, as for Ble1Write.
            return parent.Ble2Write;
        }

        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, ushort value) {
            // Accepts the full ushort range without a check.
            parent.Ble2Write = value;
        }
    }

    /// <summary> Ble2ValueLen </summary>
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle> {
        /// <summary>
        /// Byte-typed length field for the second group. Its label spells "length" in lower case.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2ValueLenFieldDescriptor() : base("Ble2ValueLen", "Ble2 Handle Value length", "") {
        }

        public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent) {
            return parent.Ble2ValueLen;
        }

        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value) {
            // Stores the byte as given. 0 and 255 are both accepted.
            parent.Ble2ValueLen = value;
        }
    }

    /// <summary> Ble2Value </summary>
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle> {
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2ValueFieldDescriptor() : base("Ble2Value", "Ble2 Handle Value", "") {
        }

        public override IListFieldInfo GetListInfo() {
            // Same list description as Ble1Value: 20, 20, null, null, freshly allocated on each
            // call.
            return new ListFieldInfo<byte>(20, 20, null, null);
        }

        public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent) {
            return parent.Ble2Value;
        }

        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value) {
            // Assigns the caller's list without a length check against GetListInfo.
            parent.Ble2Value = value;
        }
    }

    /// <summary> Ble3Write </summary>
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3WriteFieldDescriptor : FieldDescriptor<ushort, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle> {
        /// <summary>
        /// Third group, same shape as the first two.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3WriteFieldDescriptor() : base("Ble3Write", "Ble3 Write", "") {
        }

        public override ushort GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent) {
            // Reads Ble3Write from the parent on each call.
            return parent.Ble3Write;
        }

        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, ushort value) {
            // Writes any ushort through.
            parent.Ble3Write = value;
        }
    }

    /// <summary> Ble3ValueLen </summary>
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle> {
        /// <summary>
        /// Length field for the third group, again labelled with lower-case "length".
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3ValueLenFieldDescriptor() : base("Ble3ValueLen", "Ble3 Handle Value length", "") {
        }

        public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent) {
            return parent.Ble3ValueLen;
        }

        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value) {
            // Stores the byte unchanged.
            parent.Ble3ValueLen = value;
        }
    }

    /// <summary> Ble3Value </summary>
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle> {
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3ValueFieldDescriptor() : base("Ble3Value", "Ble3 Handle Value", "") {
        }

        public override IListFieldInfo GetListInfo() {
            // List description with 20 for the first two arguments, matching the other Value
            // descriptors.
            return new ListFieldInfo<byte>(20, 20, null, null);
        }

        public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent) {
            return parent.Ble3Value;
        }

        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value) {
            // Hands the list to Ble3Value without checking its count.
            parent.Ble3Value = value;
        }
    }

    /// <summary> Ble4Write </summary>
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4WriteFieldDescriptor : FieldDescriptor<ushort, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle> {
        /// <summary>
        /// Fourth and last group, matching Ble1 to Ble3.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4WriteFieldDescriptor() : base("Ble4Write", "Ble4 Write", "") {
        }

        public override ushort GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent) {
            // Direct read of Ble4Write.
            return parent.Ble4Write;
        }

        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, ushort value) {
            // Writes any ushort value through.
            parent.Ble4Write = value;
        }
    }

    /// <summary> Ble4ValueLen </summary>
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle> {
        /// <summary>
        /// Length field for the fourth group. Its label uses "Length" with a capital L, as Ble1's
        /// does.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4ValueLenFieldDescriptor() : base("Ble4ValueLen", "Ble4 Handle Value Length", "") {
        }

        public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent) {
            return parent.Ble4ValueLen;
        }

        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value) {
            // Stores the byte as given.
            parent.Ble4ValueLen = value;
        }
    }

    /// <summary> Ble4Value </summary>
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle> {
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4ValueFieldDescriptor() : base("Ble4Value", "Ble4 Handle Value", "") {
        }

        public override IListFieldInfo GetListInfo() {
            // Same 20, 20, null, null list description as the other three Value descriptors.
            return new ListFieldInfo<byte>(20, 20, null, null);
        }

        public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent) {
            // Returns the message's Ble4Value as its property yields it.
            return parent.Ble4Value;
        }

        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value) {
            // Passes the list to Ble4Value without comparing its count with 20.
            parent.Ble4Value = value;
        }
    }

}
