/*
 * Describes the system-information response field by field, so the MetaStructure framework can
 * read, write and display its values without knowing the concrete type. Each descriptor class
 * pairs a field name and a display label with GetValue and SetValue, which go straight to the
 * matching property of SystemManagementResponseLeafAttributeGetSystemInformation. The fields are
 * one leading Product byte list, then seven pairs made of a byte-valued length field and a byte
 * list. The byte-list descriptors also override the display mode and list sizing, while the length
 * descriptors keep the base defaults. No descriptor holds state, so one instance can serve any
 * number of messages.
 */
namespace Selvorio.Host.Messages.ACM {
    using Selvorio.MetaStructure.Framework;
    using System.Collections.Generic;
    using System;
    
    /// <summary>
    /// Product is the only byte list here with no length descriptor before it. Reads and writes go
    /// through the message's Product property, so whatever that property's setter does also applies
    /// to edits made through the framework.
    /// </summary>
    internal class SystemManagementResponseLeafAttributeGetSystemInformation_ProductFieldDescriptor : FieldDescriptor<System.Collections.Generic.IList<byte> , SystemManagementResponseLeafAttributeGetSystemInformation> {
        /// <summary>
        /// The first base argument matches the property name exactly, the second is the spaced-out
        /// label, and the third is left empty for every descriptor in this set.
        /// </summary>
        public SystemManagementResponseLeafAttributeGetSystemInformation_ProductFieldDescriptor() : 
                base("Product", "Product", "") {
        }
        
        public override IList<byte>  GetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent) {
            return parent.Product;
        }
        
        public override void SetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent, System.Collections.Generic.IList<byte>  value) {
            parent.Product = value;
        }
        
        public override FieldDisplayMode DisplayMode {
            get {
                // Every byte-list descriptor in this set returns the same hex, space-separated
                // mode, so a new list field should override DisplayMode the same way to display
                // consistently.
                return FieldDisplayMode.HexSpaceSeparated;
            }
        }
        
        public override IListFieldInfo GetListInfo() {
            // A new ListFieldInfo is built on each call, with 16 for both numeric arguments and
            // null for the other two. Every list in this set uses this 16, 16 shape except
            // SequenceNumber.
            return new ListFieldInfo<byte>(16, 16, null, null);
        }
    }
    
    /// <summary>
    /// Length fields are plain byte descriptors that override neither DisplayMode nor GetListInfo,
    /// so the base behaviour for a scalar field applies to them.
    /// </summary>
    internal class SystemManagementResponseLeafAttributeGetSystemInformation_SequenceNumberLengthFieldDescriptor : FieldDescriptor<byte , SystemManagementResponseLeafAttributeGetSystemInformation> {
        public SystemManagementResponseLeafAttributeGetSystemInformation_SequenceNumberLengthFieldDescriptor() : 
                base("SequenceNumberLength", "Sequence Number Length", "") {
        }
        
        public override byte GetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent) {
            return parent.SequenceNumberLength;
        }
        
        /// <summary>
        /// Setting the length here only assigns SequenceNumberLength; the SequenceNumber list is
        /// not resized or checked. Nothing in these descriptors ties a length field to its list.
        /// </summary>
        public override void SetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent, byte value) {
            parent.SequenceNumberLength = value;
        }
    }
    
    /// <summary>
    /// SequenceNumber is the one byte list sized with 32 in GetListInfo; all the others use 16.
    /// </summary>
    internal class SystemManagementResponseLeafAttributeGetSystemInformation_SequenceNumberFieldDescriptor : FieldDescriptor<System.Collections.Generic.IList<byte> , SystemManagementResponseLeafAttributeGetSystemInformation> {
        public SystemManagementResponseLeafAttributeGetSystemInformation_SequenceNumberFieldDescriptor() : 
                base("SequenceNumber", "Sequence Number", "") {
        }
        
        public override IList<byte>  GetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent) {
            return parent.SequenceNumber;
        }
        
        public override void SetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent, System.Collections.Generic.IList<byte>  value) {
            parent.SequenceNumber = value;
        }
        
        public override FieldDisplayMode DisplayMode {
            get {
                return FieldDisplayMode.HexSpaceSeparated;
            }
        }
        
        public override IListFieldInfo GetListInfo() {
            // Here 32 is passed for both numeric arguments, twice the value the other lists use,
            // so a change to this field's size must be made here and not copied from a
            // neighbouring descriptor.
            return new ListFieldInfo<byte>(32, 32, null, null);
        }
    }
    
    /// <summary>
    /// Pairs with the HardwareVersion descriptor that follows it. Each of the two reads and writes
    /// only its own property, so keeping the count and the list in step is not done at this level.
    /// </summary>
    internal class SystemManagementResponseLeafAttributeGetSystemInformation_HardwareVersionLengthFieldDescriptor : FieldDescriptor<byte , SystemManagementResponseLeafAttributeGetSystemInformation> {
        public SystemManagementResponseLeafAttributeGetSystemInformation_HardwareVersionLengthFieldDescriptor() : 
                base("HardwareVersionLength", "Hardware Version Length", "") {
        }
        
        public override byte GetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent) {
            return parent.HardwareVersionLength;
        }
        
        public override void SetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent, byte value) {
            parent.HardwareVersionLength = value;
        }
    }
    
    /// <summary>
    /// Same shape as the other version lists: a direct property get and set, hex display, and a
    /// list sized with 16, 16.
    /// </summary>
    internal class SystemManagementResponseLeafAttributeGetSystemInformation_HardwareVersionFieldDescriptor : FieldDescriptor<System.Collections.Generic.IList<byte> , SystemManagementResponseLeafAttributeGetSystemInformation> {
        public SystemManagementResponseLeafAttributeGetSystemInformation_HardwareVersionFieldDescriptor() : 
                base("HardwareVersion", "Hardware Version", "") {
        }
        
        public override IList<byte>  GetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent) {
            return parent.HardwareVersion;
        }
        
        public override void SetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent, System.Collections.Generic.IList<byte>  value) {
            parent.HardwareVersion = value;
        }
        
        public override FieldDisplayMode DisplayMode {
            get {
                return FieldDisplayMode.HexSpaceSeparated;
            }
        }
        
        public override IListFieldInfo GetListInfo() {
            // Uses the same 16, 16 sizing as Product, BootLoadVersion, FirmwareVersion,
            // WifiVersion, BTVersion and ProductDate.
            return new ListFieldInfo<byte>(16, 16, null, null);
        }
    }
    
    /// <summary>
    /// Count for the boot load version list. Like the other length fields it is a single byte, so
    /// any value from 0 to 255 can be set here, whatever size the list is given.
    /// </summary>
    internal class SystemManagementResponseLeafAttributeGetSystemInformation_BootLoadVersionLengthFieldDescriptor : FieldDescriptor<byte , SystemManagementResponseLeafAttributeGetSystemInformation> {
        public SystemManagementResponseLeafAttributeGetSystemInformation_BootLoadVersionLengthFieldDescriptor() : 
                base("BootLoadVersionLength", "Boot Load Version Length", "") {
        }
        
        public override byte GetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent) {
            return parent.BootLoadVersionLength;
        }
        
        public override void SetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent, byte value) {
            parent.BootLoadVersionLength = value;
        }
    }
    
    /// <summary>
    /// The display label is "Boot load version", in a different case from its length field's "Boot
    /// Load Version Length". Only the label differs, not the field name that callers match on.
    /// </summary>
    internal class SystemManagementResponseLeafAttributeGetSystemInformation_BootLoadVersionFieldDescriptor : FieldDescriptor<System.Collections.Generic.IList<byte> , SystemManagementResponseLeafAttributeGetSystemInformation> {
        public SystemManagementResponseLeafAttributeGetSystemInformation_BootLoadVersionFieldDescriptor() : 
                base("BootLoadVersion", "Boot load version", "") {
        }
        
        public override IList<byte>  GetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent) {
            return parent.BootLoadVersion;
        }
        
        public override void SetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent, System.Collections.Generic.IList<byte>  value) {
            parent.BootLoadVersion = value;
        }
        
        public override FieldDisplayMode DisplayMode {
            get {
                return FieldDisplayMode.HexSpaceSeparated;
            }
        }
        
        public override IListFieldInfo GetListInfo() {
            return new ListFieldInfo<byte>(16, 16, null, null);
        }
    }
    
    /// <summary>
    /// Byte count paired with the FirmwareVersion list below. It has no hex display mode of its own
    /// and shows as a plain byte value.
    /// </summary>
    internal class SystemManagementResponseLeafAttributeGetSystemInformation_FirmwareVersionLengthFieldDescriptor : FieldDescriptor<byte , SystemManagementResponseLeafAttributeGetSystemInformation> {
        public SystemManagementResponseLeafAttributeGetSystemInformation_FirmwareVersionLengthFieldDescriptor() : 
                base("FirmwareVersionLength", "Firmware version length", "") {
        }
        
        public override byte GetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent) {
            return parent.FirmwareVersionLength;
        }
        
        public override void SetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent, byte value) {
            parent.FirmwareVersionLength = value;
        }
    }
    
    /// <summary>
    /// Exposes the FirmwareVersion byte list. A value written through SetValue replaces the list
    /// that the message's property refers to, and FirmwareVersionLength is left as it is.
    /// </summary>
    internal class SystemManagementResponseLeafAttributeGetSystemInformation_FirmwareVersionFieldDescriptor : FieldDescriptor<System.Collections.Generic.IList<byte> , SystemManagementResponseLeafAttributeGetSystemInformation> {
        public SystemManagementResponseLeafAttributeGetSystemInformation_FirmwareVersionFieldDescriptor() : 
                base("FirmwareVersion", "Firmware version", "") {
        }
        
        public override IList<byte>  GetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent) {
            return parent.FirmwareVersion;
        }
        
        public override void SetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent, System.Collections.Generic.IList<byte>  value) {
            parent.FirmwareVersion = value;
        }
        
        public override FieldDisplayMode DisplayMode {
            get {
                return FieldDisplayMode.HexSpaceSeparated;
            }
        }
        
        public override IListFieldInfo GetListInfo() {
            return new ListFieldInfo<byte>(16, 16, null, null);
        }
    }
    
    /// <summary>
    /// Length for the Wi-Fi version list, labelled "WIFI version length". It follows the same
    /// byte-only pattern as the other length descriptors.
    /// </summary>
    internal class SystemManagementResponseLeafAttributeGetSystemInformation_WifiVersionLengthFieldDescriptor : FieldDescriptor<byte , SystemManagementResponseLeafAttributeGetSystemInformation> {
        public SystemManagementResponseLeafAttributeGetSystemInformation_WifiVersionLengthFieldDescriptor() : 
                base("WifiVersionLength", "WIFI version length", "") {
        }
        
        public override byte GetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent) {
            return parent.WifiVersionLength;
        }
        
        public override void SetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent, byte value) {
            parent.WifiVersionLength = value;
        }
    }
    
    /// <summary>
    /// Wi-Fi version bytes, shown as hex and sized with 16, 16 like most lists in this set.
    /// </summary>
    internal class SystemManagementResponseLeafAttributeGetSystemInformation_WifiVersionFieldDescriptor : FieldDescriptor<System.Collections.Generic.IList<byte> , SystemManagementResponseLeafAttributeGetSystemInformation> {
        public SystemManagementResponseLeafAttributeGetSystemInformation_WifiVersionFieldDescriptor() : 
                base("WifiVersion", "WIFI version", "") {
        }
        
        public override IList<byte>  GetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent) {
            return parent.WifiVersion;
        }
        
        public override void SetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent, System.Collections.Generic.IList<byte>  value) {
            parent.WifiVersion = value;
        }
        
        public override FieldDisplayMode DisplayMode {
            get {
                return FieldDisplayMode.HexSpaceSeparated;
            }
        }
        
        public override IListFieldInfo GetListInfo() {
            return new ListFieldInfo<byte>(16, 16, null, null);
        }
    }
    
    /// <summary>
    /// Byte count for BTVersion. Nothing here checks this count against the list the descriptor
    /// after it exposes.
    /// </summary>
    internal class SystemManagementResponseLeafAttributeGetSystemInformation_BTVersionLengthFieldDescriptor : FieldDescriptor<byte , SystemManagementResponseLeafAttributeGetSystemInformation> {
        public SystemManagementResponseLeafAttributeGetSystemInformation_BTVersionLengthFieldDescriptor() : 
                base("BTVersionLength", "BT version length", "") {
        }
        
        public override byte GetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent) {
            return parent.BTVersionLength;
        }
        
        public override void SetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent, byte value) {
            parent.BTVersionLength = value;
        }
    }
    
    /// <summary>
    /// BTVersion byte list, with the same hex display and 16, 16 sizing as the other version
    /// fields.
    /// </summary>
    internal class SystemManagementResponseLeafAttributeGetSystemInformation_BTVersionFieldDescriptor : FieldDescriptor<System.Collections.Generic.IList<byte> , SystemManagementResponseLeafAttributeGetSystemInformation> {
        public SystemManagementResponseLeafAttributeGetSystemInformation_BTVersionFieldDescriptor() : 
                base("BTVersion", "BT version", "") {
        }
        
        public override IList<byte>  GetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent) {
            return parent.BTVersion;
        }
        
        public override void SetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent, System.Collections.Generic.IList<byte>  value) {
            parent.BTVersion = value;
        }
        
        public override FieldDisplayMode DisplayMode {
            get {
                return FieldDisplayMode.HexSpaceSeparated;
            }
        }
        
        public override IListFieldInfo GetListInfo() {
            return new ListFieldInfo<byte>(16, 16, null, null);
        }
    }
    
    /// <summary>
    /// The last length field in the sequence, paired with ProductDate.
    /// </summary>
    internal class SystemManagementResponseLeafAttributeGetSystemInformation_ProductDateLengthFieldDescriptor : FieldDescriptor<byte , SystemManagementResponseLeafAttributeGetSystemInformation> {
        public SystemManagementResponseLeafAttributeGetSystemInformation_ProductDateLengthFieldDescriptor() : 
                base("ProductDateLength", "Product Date Length", "") {
        }
        
        public override byte GetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent) {
            return parent.ProductDateLength;
        }
        
        public override void SetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent, byte value) {
            parent.ProductDateLength = value;
        }
    }
    
    /// <summary>
    /// ProductDate is held as raw bytes rather than a date type, so it is shown as space-separated
    /// hex and is not parsed here.
    /// </summary>
    internal class SystemManagementResponseLeafAttributeGetSystemInformation_ProductDateFieldDescriptor : FieldDescriptor<System.Collections.Generic.IList<byte> , SystemManagementResponseLeafAttributeGetSystemInformation> {
        public SystemManagementResponseLeafAttributeGetSystemInformation_ProductDateFieldDescriptor() : 
                base("ProductDate", "Product Date", "") {
        }
        
        public override IList<byte>  GetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent) {
            return parent.ProductDate;
        }
        
        public override void SetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent, System.Collections.Generic.IList<byte>  value) {
            parent.ProductDate = value;
        }
        
        public override FieldDisplayMode DisplayMode {
            get {
                return FieldDisplayMode.HexSpaceSeparated;
            }
        }
        
        public override IListFieldInfo GetListInfo() {
            // Closes the set with the same 16, 16 sizing that most of the lists use.
            return new ListFieldInfo<byte>(16, 16, null, null);
        }
    }
}
