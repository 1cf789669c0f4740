/*
 * Describes SetChecksumType to the meta-structure framework. The structure descriptor names the
 * type and lists exactly one field. That field descriptor reads and writes ChecksumType through
 * the public property and reports None as its default, which matches the value the class
 * constructor assigns.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    internal class _SystemManagementRequestLeafAttributeSetChecksumType_Descriptor : StructureDescriptor<SystemManagementRequestLeafAttributeSetChecksumType>
    {
        public _SystemManagementRequestLeafAttributeSetChecksumType_Descriptor()
		:base("SystemManagementRequestLeafAttributeSetChecksumType","System Management Request Leaf Attribute Set Checksum Type","",null)
        
		{
		}

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
			// Exactly one field is yielded, matching the single byte the class packs after the
			// base.
			yield return new SystemManagementRequestLeafAttributeSetChecksumType_ChecksumTypeFieldDescriptor();
        }
    }
    

    internal class SystemManagementRequestLeafAttributeSetChecksumType_ChecksumTypeFieldDescriptor : FieldDescriptor<AcmChecksumType,SystemManagementRequestLeafAttributeSetChecksumType>, IDefaultValue
    {
        public SystemManagementRequestLeafAttributeSetChecksumType_ChecksumTypeFieldDescriptor()
		:base("ChecksumType","Checksum Type","")
        {
        }

        /// <summary>
        /// Explicit interface member that returns the typed DefaultValue boxed as object.
        /// </summary>
        object IDefaultValue.IDefaultValue 
        { 
            get 
            { 
                return this.DefaultValue; 
            } 
        }

        public override bool HasDefaultValue
        {
            get
            {
               return true;
            }
        }

        public override AcmChecksumType DefaultValue
        {
            get
            {
               // Must stay equal to the initial value set in the class constructor, or an unset
               // field would not match the reported default.
               AcmChecksumType defaultValue = AcmChecksumType.None;
               return defaultValue;
            }
        }

        public override AcmChecksumType GetValue(SystemManagementRequestLeafAttributeSetChecksumType parent)
        {
            return parent.ChecksumType;
        }

        /// <summary>
        /// Assigns through the property, so PropertyChanged fires on the parent only when the value
        /// differs from the current one.
        /// </summary>
        public override void SetValue(SystemManagementRequestLeafAttributeSetChecksumType parent, AcmChecksumType value)
        {
            parent.ChecksumType = value;
        }
    }
    
}
