/*
 * Describes the four roaming-control response fields to the metadata framework, in the same order
 * as the wire layout. Every field is settable, and each descriptor reads and writes the matching
 * property on the message, so its change notification still applies.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using Selvorio.MetaStructure.Framework;

#endregion // Using Directives

namespace Selvorio.Host.Messages.ACM
{
    internal class _WifiManagementResponseLeafAttributeGetRoamingControl_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeGetRoamingControl>
    {
        public _WifiManagementResponseLeafAttributeGetRoamingControl_Descriptor()
            :base("WifiManagementResponseLeafAttributeGetRoamingControl", "Wifi Management Response Leaf Attribute Get Roaming Control", "", null)
        {
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The order is return code, trigger, delta, period, as Pack writes them.
            return new IFieldDescriptor[]{new WifiManagementResponseLeafAttributeGetRoamingControl_ReturnCodeFieldDescriptor(), new WifiManagementResponseLeafAttributeGetRoamingControl_RoamingTriggerFieldDescriptor(), new WifiManagementResponseLeafAttributeGetRoamingControl_RoamingDeltaFieldDescriptor(), new WifiManagementResponseLeafAttributeGetRoamingControl_RoamingPeriodFieldDescriptor()}; 
        }
    }
    /// <summary>
    /// Exposes the return code enum, which Pack sends as one byte.
    /// </summary>
    internal class WifiManagementResponseLeafAttributeGetRoamingControl_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeGetRoamingControl>
    {
        public WifiManagementResponseLeafAttributeGetRoamingControl_ReturnCodeFieldDescriptor()
            :base("ReturnCode", "Return Code", "")
        {

        }
        public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeGetRoamingControl parent)
        {
            return parent.ReturnCode;
        }
        public override void SetValue(WifiManagementResponseLeafAttributeGetRoamingControl parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
    /// <summary>
    /// The trigger is a signed byte, unlike the other fields, so negative values from -128 to 127
    /// can be represented.
    /// </summary>
    internal class WifiManagementResponseLeafAttributeGetRoamingControl_RoamingTriggerFieldDescriptor : FieldDescriptor<SByte, WifiManagementResponseLeafAttributeGetRoamingControl>
    {
        public WifiManagementResponseLeafAttributeGetRoamingControl_RoamingTriggerFieldDescriptor()
            :base("RoamingTrigger", "Roaming Trigger", "")
        {

        }
        public override SByte GetValue(WifiManagementResponseLeafAttributeGetRoamingControl parent)
        {
            return parent.RoamingTrigger;
        }
        public override void SetValue(WifiManagementResponseLeafAttributeGetRoamingControl parent, SByte value)
        {
            parent.RoamingTrigger = value;
        }
    }
    /// <summary>
    /// Exposes the delta as an unsigned byte, range 0 to 255.
    /// </summary>
    internal class WifiManagementResponseLeafAttributeGetRoamingControl_RoamingDeltaFieldDescriptor : FieldDescriptor<Byte, WifiManagementResponseLeafAttributeGetRoamingControl>
    {
        public WifiManagementResponseLeafAttributeGetRoamingControl_RoamingDeltaFieldDescriptor()
            :base("RoamingDelta", "Roaming Delta", "")
        {

        }
        public override Byte GetValue(WifiManagementResponseLeafAttributeGetRoamingControl parent)
        {
            return parent.RoamingDelta;
        }
        public override void SetValue(WifiManagementResponseLeafAttributeGetRoamingControl parent, Byte value)
        {
            parent.RoamingDelta = value;
        }
    }
    /// <summary>
    /// Exposes the period as an unsigned byte, range 0 to 255.
    /// </summary>
    internal class WifiManagementResponseLeafAttributeGetRoamingControl_RoamingPeriodFieldDescriptor : FieldDescriptor<Byte, WifiManagementResponseLeafAttributeGetRoamingControl>
    {
        public WifiManagementResponseLeafAttributeGetRoamingControl_RoamingPeriodFieldDescriptor()
            :base("RoamingPeriod", "Roaming Period", "")
        {

        }
        public override Byte GetValue(WifiManagementResponseLeafAttributeGetRoamingControl parent)
        {
            return parent.RoamingPeriod;
        }
        public override void SetValue(WifiManagementResponseLeafAttributeGetRoamingControl parent, Byte value)
        {
            parent.RoamingPeriod = value;
        }
    }
}
