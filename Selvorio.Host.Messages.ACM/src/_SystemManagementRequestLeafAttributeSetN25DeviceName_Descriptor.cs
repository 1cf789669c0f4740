/*
 * Describes SystemManagementRequestLeafAttributeSetN25DeviceName to the MetaStructure framework. A
 * structure descriptor's GetFields lists IP, DeviceNameLength and DeviceName, and each has a field
 * descriptor that reads and writes through the message's public properties. Because every set goes
 * through those properties, their null and fixed-count checks apply to framework writes as well.
 * DeviceName is the only list-valued field, and its descriptor also reports the list bounds
 * through GetListInfo.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    //--------------------------------------------------------------------------
    /// <summary>
    /// Describes the structure to
    /// <see cref="Selvorio.Host.Messages.ACM.SystemManagementRequestLeafAttributeSetN25DeviceName"/>.
    /// </summary>
    internal class _SystemManagementRequestLeafAttributeSetN25DeviceName_Descriptor
        : StructureDescriptor<SystemManagementRequestLeafAttributeSetN25DeviceName>
    {
        public _SystemManagementRequestLeafAttributeSetN25DeviceName_Descriptor()
            : base("SystemManagementRequestLeafAttributeSetN25DeviceName", "System Management Request Leaf Attribute Set N25 Device Name",
                   "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The order matches Pack and UnpackClassifiedFields: the IpAddress, then the length
            // byte, then the 32 name bytes. Of the 37 returned by GetSpecificByteLength, 1 + 32
            // are the length byte and the name bytes, leaving 4 for IP.
            return new IFieldDescriptor[]
                {
                    new SystemManagementRequestLeafAttributeSetN25DeviceName_IPFieldDescriptor(),
                    new SystemManagementRequestLeafAttributeSetN25DeviceName_DeviceNameLengthFieldDescriptor(),
                    new SystemManagementRequestLeafAttributeSetN25DeviceName_DeviceNameFieldDescriptor(),
                };
        }
    }
    
    //--------------------------------------------------------------------------
    /// <summary>
    /// Describes the field IP of the class
    /// <see cref="Selvorio.Host.Messages.ACM.SystemManagementRequestLeafAttributeSetN25DeviceName"/>.
    /// </summary>
    internal class SystemManagementRequestLeafAttributeSetN25DeviceName_IPFieldDescriptor
        : FieldDescriptor<IpAddress, SystemManagementRequestLeafAttributeSetN25DeviceName>
    {
        public SystemManagementRequestLeafAttributeSetN25DeviceName_IPFieldDescriptor()
            : base("IP", "IP", "")
        {
        }

        public override IpAddress GetValue(SystemManagementRequestLeafAttributeSetN25DeviceName parent)
        {
            // Returns the message's own IpAddress object, so changing it in place alters the
            // message without passing through the IP setter.
            return parent.IP;
        }

        public override void SetValue(SystemManagementRequestLeafAttributeSetN25DeviceName parent, IpAddress value)
        {
            // Passing null makes the IP setter throw ArgumentNullException, while passing the
            // reference already held returns early with no event.
            parent.IP = value;
        }
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// Describes the field DeviceNameLength of the class
    /// <see cref="Selvorio.Host.Messages.ACM.SystemManagementRequestLeafAttributeSetN25DeviceName"/>.
    /// </summary>
    internal class SystemManagementRequestLeafAttributeSetN25DeviceName_DeviceNameLengthFieldDescriptor
        : FieldDescriptor<byte, SystemManagementRequestLeafAttributeSetN25DeviceName>
    {
        public SystemManagementRequestLeafAttributeSetN25DeviceName_DeviceNameLengthFieldDescriptor()
            : base("DeviceNameLength", "Device Name length", "")
        {
        }

        public override byte GetValue(SystemManagementRequestLeafAttributeSetN25DeviceName parent)
        {
            return parent.DeviceNameLength;
        }

        public override void SetValue(SystemManagementRequestLeafAttributeSetN25DeviceName parent, byte value)
        {
            // Any byte is accepted. The setter does not compare it with the 32 entries of
            // DeviceName, and Pack writes it as given.
            parent.DeviceNameLength = value;
        }
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// Describes the field DeviceName of the class
    /// <see cref="Selvorio.Host.Messages.ACM.SystemManagementRequestLeafAttributeSetN25DeviceName"/>.
    /// </summary>
    internal class SystemManagementRequestLeafAttributeSetN25DeviceName_DeviceNameFieldDescriptor
        : FieldDescriptor<IList<byte>, SystemManagementRequestLeafAttributeSetN25DeviceName>
    {
        public SystemManagementRequestLeafAttributeSetN25DeviceName_DeviceNameFieldDescriptor()
            : base("DeviceName", "Device Name", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // The bounds 32 and 32 repeat those of the BoundedList created in the message's
            // constructor and the Count == 32 check in its setter, so the list holds 32 bytes
            // whatever DeviceNameLength says.
            return new ListFieldInfo<byte>(32, 32);
        }

        public override IList<byte> GetValue(SystemManagementRequestLeafAttributeSetN25DeviceName parent)
        {
            return parent.DeviceName;
        }

        public override void SetValue(SystemManagementRequestLeafAttributeSetN25DeviceName parent, IList<byte> value)
        {
            // The setter throws ArgumentNullException for null and ArgumentException unless Count
            // is exactly 32; for example, a 10-byte name must be padded to 32 entries before it is
            // set.
            parent.DeviceName = value;
        }
    }
}
