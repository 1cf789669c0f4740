/*
 * Supplies MetaStructure field descriptors for two members of
 * BluetoothManagementResponseLeafAttributeGetDeviceName. DeviceNameLength can be read but not set.
 * DeviceNameString is a byte list that is shown as ASCII and whose list info is tied to the length
 * descriptor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Read-only descriptor. CanSetValue returns false and there is no SetValue override, so the
    /// framework can only read the length through it.
    /// </summary>
    internal class BluetoothManagementResponseLeafAttributeGetDeviceName_DeviceNameLengthFieldDescriptor : FieldDescriptor<byte, BluetoothManagementResponseLeafAttributeGetDeviceName>
    {
        public BluetoothManagementResponseLeafAttributeGetDeviceName_DeviceNameLengthFieldDescriptor()
            : base("DeviceNameLength", "Device Name Length", "")
        {}

        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        #region Operations

        public override byte GetValue(BluetoothManagementResponseLeafAttributeGetDeviceName parent)
        {
            return parent.DeviceNameLength;
        }

        #endregion
    }

    internal class BluetoothManagementResponseLeafAttributeGetDeviceName_DeviceNameStringFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothManagementResponseLeafAttributeGetDeviceName>
    {
        public BluetoothManagementResponseLeafAttributeGetDeviceName_DeviceNameStringFieldDescriptor()
            : base("DeviceNameString", "Device Name String", "")
        {}

        /// <summary>
        /// Makes the framework render the name bytes as ASCII text rather than as raw numbers.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Ascii;
            }
        }

        /// <summary>
        /// Each call builds a new ListFieldInfo that links the name byte list to a new
        /// DeviceNameLength descriptor.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(null, null, new BluetoothManagementResponseLeafAttributeGetDeviceName_DeviceNameLengthFieldDescriptor());
        }

        #region Operations

        public override IList<byte> GetValue(BluetoothManagementResponseLeafAttributeGetDeviceName parent)
        {
            return parent.DeviceNameString;
        }

        /// <summary>
        /// Assigns the caller's list to the parent's DeviceNameString property.
        /// </summary>
        public override void SetValue(BluetoothManagementResponseLeafAttributeGetDeviceName parent, IList<byte> value)
        {
            parent.DeviceNameString = value;
        }

        #endregion
    }
}
