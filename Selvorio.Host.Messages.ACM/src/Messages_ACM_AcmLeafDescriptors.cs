/*
 * Describes seven response structures to the meta-structure framework, each with ReturnCode as its
 * only field, so generic code can list their fields and read or write them without knowing the
 * concrete types. Each structure gets two classes. A StructureDescriptor names the type and hands
 * out its field list, and a FieldDescriptor reads and writes that type's ReturnCode property. A
 * caller asks a structure descriptor for GetFields, then calls GetValue or SetValue on each
 * returned field descriptor with an instance of the matching type. None of these classes declares
 * fields of its own.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Structure descriptor for the SetupApMode response. It passes the type name, a spaced display
    /// name, an empty description and null to the base, and lists only the return code as a field.
    /// </summary>
    internal class _WifiManagementResponseLeafAttributeSetupApMode_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeSetupApMode>
    {
        public _WifiManagementResponseLeafAttributeSetupApMode_Descriptor()
            : base("WifiManagementResponseLeafAttributeSetupApMode", "Wifi Management Response Leaf Attribute Setup Ap Mode", "", null)
        {
        }

        /// <summary>
        /// Builds a new one-element array on every call, so a caller that changes the returned
        /// array does not affect any other caller.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { new WifiManagementResponseLeafAttributeSetupApMode_ReturnCodeFieldDescriptor() };
        }
    }

    /// <summary>
    /// Binds the name "ReturnCode" and the label "Return Code" to the SetupApMode response's
    /// property. The label matches the one the response classes print in WriteDescription.
    /// </summary>
    internal class WifiManagementResponseLeafAttributeSetupApMode_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeSetupApMode>
    {
        public WifiManagementResponseLeafAttributeSetupApMode_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeSetupApMode parent)
        {
            return parent.ReturnCode;
        }

        /// <summary>
        /// Assigns through the property rather than a field, so whatever the property's setter does
        /// also runs when the framework sets a value.
        /// </summary>
        public override void SetValue(WifiManagementResponseLeafAttributeSetupApMode parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }

    /// <summary>
    /// Structure descriptor for the SetWifiBand response, built the same way as the others in this
    /// file, with a single field.
    /// </summary>
    internal class _WifiManagementResponseLeafAttributeSetWifiBand_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeSetWifiBand>
    {
        public _WifiManagementResponseLeafAttributeSetWifiBand_Descriptor()
            : base("WifiManagementResponseLeafAttributeSetWifiBand", "Wifi Management Response Leaf Attribute Set Wifi Band", "", null)
        {
        }

        /// <summary>
        /// A fresh array and a fresh field descriptor are created on each call; no instance is
        /// cached between calls.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { new WifiManagementResponseLeafAttributeSetWifiBand_ReturnCodeFieldDescriptor() };
        }
    }

    /// <summary>
    /// Field descriptor for the SetWifiBand response's return code. Its name and label are the same
    /// as in every other field descriptor here; only the parent type differs.
    /// </summary>
    internal class WifiManagementResponseLeafAttributeSetWifiBand_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeSetWifiBand>
    {
        public WifiManagementResponseLeafAttributeSetWifiBand_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        /// <summary>
        /// Reads the property, which returns the backing field unchanged.
        /// </summary>
        public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeSetWifiBand parent)
        {
            return parent.ReturnCode;
        }

        /// <summary>
        /// Goes through the ReturnCode setter. That setter returns early on an equal value and
        /// otherwise stores the value and raises PropertyChanged("ReturnCode"), so a redundant set
        /// from the framework raises no event.
        /// </summary>
        public override void SetValue(WifiManagementResponseLeafAttributeSetWifiBand parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }

    /// <summary>
    /// Structure descriptor for the SetWifiSleepParam response; its field list holds only the
    /// return code.
    /// </summary>
    internal class _WifiManagementResponseLeafAttributeSetWifiSleepParam_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeSetWifiSleepParam>
    {
        public _WifiManagementResponseLeafAttributeSetWifiSleepParam_Descriptor()
            : base("WifiManagementResponseLeafAttributeSetWifiSleepParam", "Wifi Management Response Leaf Attribute Set Wifi Sleep Param", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { new WifiManagementResponseLeafAttributeSetWifiSleepParam_ReturnCodeFieldDescriptor() };
        }
    }

    /// <summary>
    /// Gets and sets the SetWifiSleepParam response's ReturnCode through its property, so a change
    /// raises that class's PropertyChanged notification.
    /// </summary>
    internal class WifiManagementResponseLeafAttributeSetWifiSleepParam_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeSetWifiSleepParam>
    {
        public WifiManagementResponseLeafAttributeSetWifiSleepParam_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeSetWifiSleepParam parent)
        {
            return parent.ReturnCode;
        }

        /// <summary>
        /// An unchanged value is ignored by the property setter, so no event is raised for it.
        /// </summary>
        public override void SetValue(WifiManagementResponseLeafAttributeSetWifiSleepParam parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }

    /// <summary>
    /// Structure descriptor for the WifiDown response, with a single return-code field.
    /// </summary>
    internal class _WifiManagementResponseLeafAttributeWifiDown_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeWifiDown>
    {
        public _WifiManagementResponseLeafAttributeWifiDown_Descriptor()
            : base("WifiManagementResponseLeafAttributeWifiDown", "Wifi Management Response Leaf Attribute Wifi Down", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { new WifiManagementResponseLeafAttributeWifiDown_ReturnCodeFieldDescriptor() };
        }
    }

    /// <summary>
    /// Return-code accessor for the WifiDown response; the parent must be a WifiDown response
    /// instance, as the generic parameter requires.
    /// </summary>
    internal class WifiManagementResponseLeafAttributeWifiDown_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeWifiDown>
    {
        public WifiManagementResponseLeafAttributeWifiDown_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeWifiDown parent)
        {
            return parent.ReturnCode;
        }

        /// <summary>
        /// The value passes through the property's equality check before it is stored.
        /// </summary>
        public override void SetValue(WifiManagementResponseLeafAttributeWifiDown parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }

    /// <summary>
    /// Structure descriptor for the WifiJoin response; it has the same single-field shape as the
    /// others.
    /// </summary>
    internal class _WifiManagementResponseLeafAttributeWifiJoin_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeWifiJoin>
    {
        public _WifiManagementResponseLeafAttributeWifiJoin_Descriptor()
            : base("WifiManagementResponseLeafAttributeWifiJoin", "Wifi Management Response Leaf Attribute Wifi Join", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { new WifiManagementResponseLeafAttributeWifiJoin_ReturnCodeFieldDescriptor() };
        }
    }

    /// <summary>
    /// Reads and writes the WifiJoin response's ReturnCode property.
    /// </summary>
    internal class WifiManagementResponseLeafAttributeWifiJoin_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeWifiJoin>
    {
        public WifiManagementResponseLeafAttributeWifiJoin_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeWifiJoin parent)
        {
            return parent.ReturnCode;
        }

        /// <summary>
        /// Writing the current value again leaves the object untouched and raises no notification.
        /// </summary>
        public override void SetValue(WifiManagementResponseLeafAttributeWifiJoin parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }

    /// <summary>
    /// Structure descriptor for the WifiJoinMesh response, again listing only the return code.
    /// </summary>
    internal class _WifiManagementResponseLeafAttributeWifiJoinMesh_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeWifiJoinMesh>
    {
        public _WifiManagementResponseLeafAttributeWifiJoinMesh_Descriptor()
            : base("WifiManagementResponseLeafAttributeWifiJoinMesh", "Wifi Management Response Leaf Attribute Wifi Join Mesh", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { new WifiManagementResponseLeafAttributeWifiJoinMesh_ReturnCodeFieldDescriptor() };
        }
    }

    /// <summary>
    /// Return-code field descriptor for the WifiJoinMesh response.
    /// </summary>
    internal class WifiManagementResponseLeafAttributeWifiJoinMesh_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeWifiJoinMesh>
    {
        public WifiManagementResponseLeafAttributeWifiJoinMesh_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeWifiJoinMesh parent)
        {
            return parent.ReturnCode;
        }

        /// <summary>
        /// Setting through the property keeps change notification working for framework-driven
        /// edits.
        /// </summary>
        public override void SetValue(WifiManagementResponseLeafAttributeWifiJoinMesh parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }

    /// <summary>
    /// Structure descriptor for the WifiLeave response, the last of the seven pairs.
    /// </summary>
    internal class _WifiManagementResponseLeafAttributeWifiLeave_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeWifiLeave>
    {
        public _WifiManagementResponseLeafAttributeWifiLeave_Descriptor()
            : base("WifiManagementResponseLeafAttributeWifiLeave", "Wifi Management Response Leaf Attribute Wifi Leave", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { new WifiManagementResponseLeafAttributeWifiLeave_ReturnCodeFieldDescriptor() };
        }
    }

    /// <summary>
    /// Field descriptor for the WifiLeave response's return code.
    /// </summary>
    internal class WifiManagementResponseLeafAttributeWifiLeave_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeWifiLeave>
    {
        public WifiManagementResponseLeafAttributeWifiLeave_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeWifiLeave parent)
        {
            return parent.ReturnCode;
        }

        /// <summary>
        /// Setting the value the response already holds has no effect, because of the setter's
        /// early return.
        /// </summary>
        public override void SetValue(WifiManagementResponseLeafAttributeWifiLeave parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
}
