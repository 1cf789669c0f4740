namespace Selvorio.Host.Messages.ACM {
    using Selvorio.MetaStructure.Framework;
    
    
    /// <summary>
    ///  Type: BleScanResultAdvServericeData
    ///  FieldDescriptor type for UuidData
    /// </summary>
    internal class BleScanResultAdvServericeData_UuidDataFieldDescriptor : Selvorio.MetaStructure.Framework.FieldDescriptor<ushort, BleScanResultAdvServericeData> {
        
        /// <summary>
        ///  Constructor
        /// </summary>
        public BleScanResultAdvServericeData_UuidDataFieldDescriptor() : 
                base("UuidData", "UUID data", "") {
        }
        
        /// <summary>
        ///  get display mode
        /// </summary>
        public override Selvorio.MetaStructure.Framework.FieldDisplayMode DisplayMode {
            get {
                // All four fields of this message type use the same display mode.
                return Selvorio.MetaStructure.Framework.FieldDisplayMode.Format;
            }
        }
        
        /// <summary>
        ///  get field value associated with this descriptor from specified message instance
        /// </summary>
        /// <param name="parent">The instance of message class to retrieve</param>
        public override ushort GetValue(BleScanResultAdvServericeData parent) {
            // UuidData is a ushort, so this field holds a 16-bit value from 0 to 65535, not a full
            // 128-bit UUID. A null parent throws NullReferenceException, since no check is made
            // here.
            return parent.UuidData;
        }
        
        /// <summary>
        ///  set field value associated with this descriptor to the given message instance
        /// </summary>
        /// <param name="parent">The instance of message class to update</param>
        /// <param name="value">The field value to set</param>
        public override void SetValue(BleScanResultAdvServericeData parent, ushort value) {
            // The value is assigned without conversion because the descriptor's type argument,
            // ushort, matches the type of the property.
            parent.UuidData = value;
        }
    }
    
    /// <summary>
    ///  Type: BleScanResultAdvServericeData
    ///  FieldDescriptor type for BatteryLevel
    /// </summary>
    internal class BleScanResultAdvServericeData_BatteryLevelFieldDescriptor : Selvorio.MetaStructure.Framework.FieldDescriptor<byte, BleScanResultAdvServericeData> {
        
        /// <summary>
        ///  Constructor
        /// </summary>
        public BleScanResultAdvServericeData_BatteryLevelFieldDescriptor() : 
                base("BatteryLevel", "Battery level", "") {
        }
        
        /// <summary>
        ///  get display mode
        /// </summary>
        public override Selvorio.MetaStructure.Framework.FieldDisplayMode DisplayMode {
            get {
                return Selvorio.MetaStructure.Framework.FieldDisplayMode.Format;
            }
        }
        
        /// <summary>
        ///  maximum value
        /// </summary>
        public override bool HasMaximumValue {
            // Declares that this field has an upper bound; the bound itself is the value returned
            // by MaximumValue below.
            get {
                return true;
            }
        }
        
        /// <summary>
        ///  get maximum value
        /// </summary>
        public override byte MaximumValue {
            // A byte could hold 0 to 255; this declares 100 as the highest valid battery level, so
            // 101 to 255 fall outside the described range.
            get {
                return 100;
            }
        }
        
        /// <summary>
        ///  get field value associated with this descriptor from specified message instance
        /// </summary>
        /// <param name="parent">The instance of message class to retrieve</param>
        public override byte GetValue(BleScanResultAdvServericeData parent) {
            return parent.BatteryLevel;
        }
        
        /// <summary>
        ///  set field value associated with this descriptor to the given message instance
        /// </summary>
        /// <param name="parent">The instance of message class to update</param>
        /// <param name="value">The field value to set</param>
        public override void SetValue(BleScanResultAdvServericeData parent, byte value) {
            // No range check is made here, so a value above the maximum, such as 150, is stored as
            // given.
            parent.BatteryLevel = value;
        }
    }
    
    /// <summary>
    ///  Type: BleScanResultAdvServericeData
    ///  FieldDescriptor type for Major
    /// </summary>
    internal class BleScanResultAdvServericeData_MajorFieldDescriptor : Selvorio.MetaStructure.Framework.FieldDescriptor<ushort, BleScanResultAdvServericeData> {
        
        /// <summary>
        ///  Constructor
        /// </summary>
        public BleScanResultAdvServericeData_MajorFieldDescriptor() : 
                base("Major", "Major", "") {
        }
        
        /// <summary>
        ///  get display mode
        /// </summary>
        public override Selvorio.MetaStructure.Framework.FieldDisplayMode DisplayMode {
            get {
                return Selvorio.MetaStructure.Framework.FieldDisplayMode.Format;
            }
        }
        
        /// <summary>
        ///  get field value associated with this descriptor from specified message instance
        /// </summary>
        /// <param name="parent">The instance of message class to retrieve</param>
        public override ushort GetValue(BleScanResultAdvServericeData parent) {
            // Major is a ushort with no maximum overridden here, unlike BatteryLevel, so its value
            // spans 0 to 65535.
            return parent.Major;
        }
        
        /// <summary>
        ///  set field value associated with this descriptor to the given message instance
        /// </summary>
        /// <param name="parent">The instance of message class to update</param>
        /// <param name="value">The field value to set</param>
        public override void SetValue(BleScanResultAdvServericeData parent, ushort value) {
            parent.Major = value;
        }
    }
    
    /// <summary>
    ///  Type: BleScanResultAdvServericeData
    ///  FieldDescriptor type for Minor
    /// </summary>
    internal class BleScanResultAdvServericeData_MinorFieldDescriptor : Selvorio.MetaStructure.Framework.FieldDescriptor<ushort, BleScanResultAdvServericeData> {
        
        /// <summary>
        ///  Constructor
        /// </summary>
        public BleScanResultAdvServericeData_MinorFieldDescriptor() : 
                base("Minor", "Minor", "") {
        }
        
        /// <summary>
        ///  get display mode
        /// </summary>
        public override Selvorio.MetaStructure.Framework.FieldDisplayMode DisplayMode {
            get {
                return Selvorio.MetaStructure.Framework.FieldDisplayMode.Format;
            }
        }
        
        /// <summary>
        ///  get field value associated with this descriptor from specified message instance
        /// </summary>
        /// <param name="parent">The instance of message class to retrieve</param>
        public override ushort GetValue(BleScanResultAdvServericeData parent) {
            // Minor likewise spans 0 to 65535, with no maximum overridden in this descriptor.
            return parent.Minor;
        }
        
        /// <summary>
        ///  set field value associated with this descriptor to the given message instance
        /// </summary>
        /// <param name="parent">The instance of message class to update</param>
        /// <param name="value">The field value to set</param>
        public override void SetValue(BleScanResultAdvServericeData parent, ushort value) {
            parent.Minor = value;
        }
    }
}
