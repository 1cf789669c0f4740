/*
 * Describes the three fields of SystemManagementRequestLeafAttributeSetFlowControl to the
 * MetaStructure framework, using one structure descriptor plus one field descriptor per field.
 * GetFields hands out fresh FlowControlType, StateGpio and InformationGpio descriptors in that
 * order. Each descriptor reads and writes its field only through the matching public property of
 * the instance passed in. Any checks or change notifications in those properties therefore run for
 * framework access too. The descriptor classes declare no fields of their own, so one instance can
 * be used with any message object.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    //--------------------------------------------------------------------------
    /// <summary>
    /// Describes the structure to
    /// <see cref="Selvorio.Host.Messages.ACM.SystemManagementRequestLeafAttributeSetFlowControl"/>.
    /// </summary>
    internal class _SystemManagementRequestLeafAttributeSetFlowControl_Descriptor
        : StructureDescriptor<SystemManagementRequestLeafAttributeSetFlowControl>
    {
        /// <summary>
        /// The first name string is the class name exactly and the second is the same words spaced
        /// for display, so both must be kept in step if the class is renamed.
        /// </summary>
        public _SystemManagementRequestLeafAttributeSetFlowControl_Descriptor()
            : base("SystemManagementRequestLeafAttributeSetFlowControl", "System Management Request Leaf Attribute Set Flow Control",
                   "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A new array and new descriptor objects are built on every call, and the order here
            // is the order in which the fields are listed to the framework.
            return new IFieldDescriptor[]
                {
                    new SystemManagementRequestLeafAttributeSetFlowControl_FlowControlTypeFieldDescriptor(),
                    new SystemManagementRequestLeafAttributeSetFlowControl_StateGpioFieldDescriptor(),
                    new SystemManagementRequestLeafAttributeSetFlowControl_InformationGpioFieldDescriptor(),
                };
        }
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// Describes the field FlowControlType of the class
    /// <see cref="Selvorio.Host.Messages.ACM.SystemManagementRequestLeafAttributeSetFlowControl"/>.
    /// </summary>
    internal class SystemManagementRequestLeafAttributeSetFlowControl_FlowControlTypeFieldDescriptor
        : FieldDescriptor<AcmFlowControlType, SystemManagementRequestLeafAttributeSetFlowControl>
    {
        public SystemManagementRequestLeafAttributeSetFlowControl_FlowControlTypeFieldDescriptor()
            : base("FlowControlType", "Flow Control Type", "")
        {
        }

        /// <summary>
        /// The field type is the AcmFlowControlType enum, so callers work with the enum value
        /// rather than a raw byte.
        /// </summary>
        public override AcmFlowControlType GetValue(SystemManagementRequestLeafAttributeSetFlowControl parent)
        {
            return parent.FlowControlType;
        }

        public override void SetValue(SystemManagementRequestLeafAttributeSetFlowControl parent, AcmFlowControlType value)
        {
            // Assignment goes through the property, not a backing field, so it behaves exactly
            // like code setting FlowControlType directly.
            parent.FlowControlType = value;
        }
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// Describes the field StateGpio of the class
    /// <see cref="Selvorio.Host.Messages.ACM.SystemManagementRequestLeafAttributeSetFlowControl"/>.
    /// </summary>
    internal class SystemManagementRequestLeafAttributeSetFlowControl_StateGpioFieldDescriptor
        : FieldDescriptor<byte, SystemManagementRequestLeafAttributeSetFlowControl>
    {
        public SystemManagementRequestLeafAttributeSetFlowControl_StateGpioFieldDescriptor()
            : base("StateGpio", "State Gpio", "")
        {
        }

        /// <summary>
        /// StateGpio and InformationGpio are both plain bytes, so any value from 0 to 255 passes
        /// through these descriptors unchanged.
        /// </summary>
        public override byte GetValue(SystemManagementRequestLeafAttributeSetFlowControl parent)
        {
            return parent.StateGpio;
        }

        public override void SetValue(SystemManagementRequestLeafAttributeSetFlowControl parent, byte value)
        {
            parent.StateGpio = value;
        }
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// Describes the field InformationGpio of the class
    /// <see cref="Selvorio.Host.Messages.ACM.SystemManagementRequestLeafAttributeSetFlowControl"/>.
    /// </summary>
    internal class SystemManagementRequestLeafAttributeSetFlowControl_InformationGpioFieldDescriptor
        : FieldDescriptor<byte, SystemManagementRequestLeafAttributeSetFlowControl>
    {
        public SystemManagementRequestLeafAttributeSetFlowControl_InformationGpioFieldDescriptor()
            : base("InformationGpio", "Information Gpio", "")
        {
        }

        public override byte GetValue(SystemManagementRequestLeafAttributeSetFlowControl parent)
        {
            return parent.InformationGpio;
        }

        public override void SetValue(SystemManagementRequestLeafAttributeSetFlowControl parent, byte value)
        {
            // Same pattern as the other setters: nothing here limits the value beyond what the
            // byte type allows.
            parent.InformationGpio = value;
        }
    }
}
