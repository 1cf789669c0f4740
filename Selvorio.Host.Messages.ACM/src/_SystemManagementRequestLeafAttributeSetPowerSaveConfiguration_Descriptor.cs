/*
 * Gives the MetaStructure framework named access to the four settings of
 * SystemManagementRequestLeafAttributeSetPowerSaveConfiguration. The structure descriptor lists
 * PowerSaveStatus, TimeToSleep, StatusGpio and SetGpio, and each field descriptor reads and writes
 * one of them through the message's public property. The listed order is the order in which Pack
 * writes the four bytes and UnpackClassifiedFields reads them. Each field is one byte on the wire,
 * which is why GetSpecificByteLength returns 4.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    //--------------------------------------------------------------------------
    /// <summary>
    /// Describes the structure to
    /// <see cref="Selvorio.Host.Messages.ACM.SystemManagementRequestLeafAttributeSetPowerSaveConfiguration"/>.
    /// </summary>
    internal class _SystemManagementRequestLeafAttributeSetPowerSaveConfiguration_Descriptor
        : StructureDescriptor<SystemManagementRequestLeafAttributeSetPowerSaveConfiguration>
    {
        /// <summary>
        /// The display name passed second is the spaced form of the class name passed first.
        /// </summary>
        public _SystemManagementRequestLeafAttributeSetPowerSaveConfiguration_Descriptor()
            : base("SystemManagementRequestLeafAttributeSetPowerSaveConfiguration", "System Management Request Leaf Attribute Set Power Save Configuration",
                   "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A fresh array is returned on each call. Adding a field to the message means adding
            // its descriptor here in wire order, as well as updating Pack, UnpackClassifiedFields
            // and the byte length.
            return new IFieldDescriptor[]
                {
                    new SystemManagementRequestLeafAttributeSetPowerSaveConfiguration_PowerSaveStatusFieldDescriptor(),
                    new SystemManagementRequestLeafAttributeSetPowerSaveConfiguration_TimeToSleepFieldDescriptor(),
                    new SystemManagementRequestLeafAttributeSetPowerSaveConfiguration_StatusGpioFieldDescriptor(),
                    new SystemManagementRequestLeafAttributeSetPowerSaveConfiguration_SetGpioFieldDescriptor(),
                };
        }
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// Describes the field PowerSaveStatus of the class
    /// <see cref="Selvorio.Host.Messages.ACM.SystemManagementRequestLeafAttributeSetPowerSaveConfiguration"/>.
    /// </summary>
    internal class SystemManagementRequestLeafAttributeSetPowerSaveConfiguration_PowerSaveStatusFieldDescriptor
        : FieldDescriptor<AcmPowerSaveMode, SystemManagementRequestLeafAttributeSetPowerSaveConfiguration>
    {
        public SystemManagementRequestLeafAttributeSetPowerSaveConfiguration_PowerSaveStatusFieldDescriptor()
            : base("PowerSaveStatus", "Power Save Status", "")
        {
        }

        public override AcmPowerSaveMode GetValue(SystemManagementRequestLeafAttributeSetPowerSaveConfiguration parent)
        {
            // PowerSaveStatus is packed as a single byte cast from AcmPowerSaveMode, and unpacking
            // casts any read byte back without checking it against the defined members.
            return parent.PowerSaveStatus;
        }

        public override void SetValue(SystemManagementRequestLeafAttributeSetPowerSaveConfiguration parent, AcmPowerSaveMode value)
        {
            // Setting the value the field already has returns early in the property setter, so no
            // PropertyChanged event is raised; a new value raises one named "PowerSaveStatus".
            parent.PowerSaveStatus = value;
        }
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// Describes the field TimeToSleep of the class
    /// <see cref="Selvorio.Host.Messages.ACM.SystemManagementRequestLeafAttributeSetPowerSaveConfiguration"/>.
    /// </summary>
    internal class SystemManagementRequestLeafAttributeSetPowerSaveConfiguration_TimeToSleepFieldDescriptor
        : FieldDescriptor<byte, SystemManagementRequestLeafAttributeSetPowerSaveConfiguration>
    {
        public SystemManagementRequestLeafAttributeSetPowerSaveConfiguration_TimeToSleepFieldDescriptor()
            : base("TimeToSleep", "Time To Sleep", "")
        {
        }

        public override byte GetValue(SystemManagementRequestLeafAttributeSetPowerSaveConfiguration parent)
        {
            // TimeToSleep is a raw byte, so it ranges from 0 to 255 with no unit conversion in the
            // message or here.
            return parent.TimeToSleep;
        }

        public override void SetValue(SystemManagementRequestLeafAttributeSetPowerSaveConfiguration parent, byte value)
        {
            parent.TimeToSleep = value;
        }
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// Describes the field StatusGpio of the class
    /// <see cref="Selvorio.Host.Messages.ACM.SystemManagementRequestLeafAttributeSetPowerSaveConfiguration"/>.
    /// </summary>
    internal class SystemManagementRequestLeafAttributeSetPowerSaveConfiguration_StatusGpioFieldDescriptor
        : FieldDescriptor<byte, SystemManagementRequestLeafAttributeSetPowerSaveConfiguration>
    {
        public SystemManagementRequestLeafAttributeSetPowerSaveConfiguration_StatusGpioFieldDescriptor()
            : base("StatusGpio", "Status Gpio Pin", "")
        {
        }

        public override byte GetValue(SystemManagementRequestLeafAttributeSetPowerSaveConfiguration parent)
        {
            // StatusGpio and SetGpio are separate bytes with no check against each other, so both
            // may hold the same pin index.
            return parent.StatusGpio;
        }

        public override void SetValue(SystemManagementRequestLeafAttributeSetPowerSaveConfiguration parent, byte value)
        {
            parent.StatusGpio = value;
        }
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// Describes the field SetGpio of the class
    /// <see cref="Selvorio.Host.Messages.ACM.SystemManagementRequestLeafAttributeSetPowerSaveConfiguration"/>.
    /// </summary>
    internal class SystemManagementRequestLeafAttributeSetPowerSaveConfiguration_SetGpioFieldDescriptor
        : FieldDescriptor<byte, SystemManagementRequestLeafAttributeSetPowerSaveConfiguration>
    {
        public SystemManagementRequestLeafAttributeSetPowerSaveConfiguration_SetGpioFieldDescriptor()
            : base("SetGpio", "Set Gpio Pin", "")
        {
        }

        public override byte GetValue(SystemManagementRequestLeafAttributeSetPowerSaveConfiguration parent)
        {
            return parent.SetGpio;
        }

        public override void SetValue(SystemManagementRequestLeafAttributeSetPowerSaveConfiguration parent, byte value)
        {
            // The message's constructor starts all three byte fields at 0 and PowerSaveStatus at
            // Disabled, so a descriptor read before any set returns those defaults.
            parent.SetGpio = value;
        }
    }
}
