/*
 * Exposes the single Level field of SystemManagementRequestLeafAttributeSetLogLevel to the
 * MetaStructure framework. The structure descriptor's GetFields returns one field descriptor,
 * which gets and sets Level through the public property.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    //--------------------------------------------------------------------------
    /// <summary>
    /// Describes the structure to
    /// <see cref="Selvorio.Host.Messages.ACM.SystemManagementRequestLeafAttributeSetLogLevel"/>.
    /// </summary>
    internal class _SystemManagementRequestLeafAttributeSetLogLevel_Descriptor
        : StructureDescriptor<SystemManagementRequestLeafAttributeSetLogLevel>
    {
        public _SystemManagementRequestLeafAttributeSetLogLevel_Descriptor()
            : base("SystemManagementRequestLeafAttributeSetLogLevel", "System Management Request Leaf Attribute Set Log Level",
                   "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // One entry, matching the single byte that Pack writes after the base fields and that
            // GetSpecificByteLength reports.
            return new IFieldDescriptor[]
                {
                    new SystemManagementRequestLeafAttributeSetLogLevel_LevelFieldDescriptor(),
                };
        }
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// Describes the field Level of the class
    /// <see cref="Selvorio.Host.Messages.ACM.SystemManagementRequestLeafAttributeSetLogLevel"/>.
    /// </summary>
    internal class SystemManagementRequestLeafAttributeSetLogLevel_LevelFieldDescriptor
        : FieldDescriptor<AcmLogLevel, SystemManagementRequestLeafAttributeSetLogLevel>
    {
        public SystemManagementRequestLeafAttributeSetLogLevel_LevelFieldDescriptor()
            : base("Level", "Level", "")
        {
        }

        public override AcmLogLevel GetValue(SystemManagementRequestLeafAttributeSetLogLevel parent)
        {
            return parent.Level;
        }

        public override void SetValue(SystemManagementRequestLeafAttributeSetLogLevel parent, AcmLogLevel value)
        {
            // Goes through the Level setter, which returns early when the value is unchanged and
            // otherwise raises PropertyChanged for "Level". Unpacking casts the read byte to
            // AcmLogLevel without a range check, so values outside the named members can reach
            // this descriptor.
            parent.Level = value;
        }
    }
}
