/*
 * Describes the fields of the EAP method list response to the metadata framework, in the same
 * order that Pack writes them to the wire. Each of the two lists is paired with a read-only
 * descriptor for its count byte, and the list's info points back to that descriptor. The counts
 * are computed by the message from the list lengths, so only the lists themselves can be set.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using Selvorio.MetaStructure.Framework;

#endregion // Using Directives

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// The structure descriptor has an empty description and a null final argument, like the other
    /// response descriptors in this namespace.
    /// </summary>
    internal class _WifiManagementResponseLeafAttributeGetEapMethodList_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeGetEapMethodList>
    {
        public _WifiManagementResponseLeafAttributeGetEapMethodList_Descriptor()
            :base("WifiManagementResponseLeafAttributeGetEapMethodList", "Wifi Management Response Leaf Attribute Get EAP Method List", "", null)
        {
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The order matters: each count comes before the list it sizes, matching the layout of
            // both Pack and UnpackClassifiedFields.
            return new IFieldDescriptor[]{new WifiManagementResponseLeafAttributeGetEapMethodList_SupportedMethodNumberFieldDescriptor(), new WifiManagementResponseLeafAttributeGetEapMethodList_EncryptionMethodFieldDescriptor(), new WifiManagementResponseLeafAttributeGetEapMethodList_InnerLayerEncryptionNumberFieldDescriptor(), new WifiManagementResponseLeafAttributeGetEapMethodList_InnerLayerEncryptionMethodFieldDescriptor()}; 
        }
    }
    internal class WifiManagementResponseLeafAttributeGetEapMethodList_SupportedMethodNumberFieldDescriptor : FieldDescriptor<Byte, WifiManagementResponseLeafAttributeGetEapMethodList>
    {
        public WifiManagementResponseLeafAttributeGetEapMethodList_SupportedMethodNumberFieldDescriptor()
            :base("SupportedMethodNumber", "Supported Method Number", "")
        {

        }
        /// <summary>
        /// The count is derived from EncryptionMethod.Count, so the message has no setter for it.
        /// Reporting false here stops the framework from trying to write it.
        /// </summary>
        public override Boolean CanSetValue
        {
            get
            {
                return false;
            }
        }
        public override Byte GetValue(WifiManagementResponseLeafAttributeGetEapMethodList parent)
        {
            return parent.SupportedMethodNumber;
        }
    }
    /// <summary>
    /// Exposes the outer EAP method list. Replacing it through SetValue goes through the message's
    /// setter, which throws on null.
    /// </summary>
    internal class WifiManagementResponseLeafAttributeGetEapMethodList_EncryptionMethodFieldDescriptor : FieldDescriptor<IList<AcmEapMethod>, WifiManagementResponseLeafAttributeGetEapMethodList>
    {
        public WifiManagementResponseLeafAttributeGetEapMethodList_EncryptionMethodFieldDescriptor()
            :base("EncryptionMethod", "Encryption Method", "")
        {

        }
        public override IListFieldInfo GetListInfo()
        {
            // No fixed size bounds are given. Instead, a fresh SupportedMethodNumber descriptor
            // identifies the field that holds this list's length on the wire.
            return new ListFieldInfo<AcmEapMethod>(null, null, new WifiManagementResponseLeafAttributeGetEapMethodList_SupportedMethodNumberFieldDescriptor());
        }
        public override IList<AcmEapMethod> GetValue(WifiManagementResponseLeafAttributeGetEapMethodList parent)
        {
            return parent.EncryptionMethod;
        }
        /// <summary>
        /// Assigning a list also changes SupportedMethodNumber, because the message computes that
        /// count from whichever list it currently holds.
        /// </summary>
        public override void SetValue(WifiManagementResponseLeafAttributeGetEapMethodList parent, IList<AcmEapMethod> value)
        {
            parent.EncryptionMethod = value;
        }
    }
    /// <summary>
    /// Read-only for the same reason as SupportedMethodNumber: the value is
    /// InnerLayerEncryptionMethod.Count on the message.
    /// </summary>
    internal class WifiManagementResponseLeafAttributeGetEapMethodList_InnerLayerEncryptionNumberFieldDescriptor : FieldDescriptor<Byte, WifiManagementResponseLeafAttributeGetEapMethodList>
    {
        public WifiManagementResponseLeafAttributeGetEapMethodList_InnerLayerEncryptionNumberFieldDescriptor()
            :base("InnerLayerEncryptionNumber", "Inner Layer Encryption Number", "")
        {

        }
        public override Boolean CanSetValue
        {
            get
            {
                return false;
            }
        }
        public override Byte GetValue(WifiManagementResponseLeafAttributeGetEapMethodList parent)
        {
            return parent.InnerLayerEncryptionNumber;
        }
    }
    /// <summary>
    /// Exposes the inner-layer method list. It is sized by InnerLayerEncryptionNumber in the same
    /// way the outer list is sized by SupportedMethodNumber.
    /// </summary>
    internal class WifiManagementResponseLeafAttributeGetEapMethodList_InnerLayerEncryptionMethodFieldDescriptor : FieldDescriptor<IList<AcmEapInnerLayerMethod>, WifiManagementResponseLeafAttributeGetEapMethodList>
    {
        public WifiManagementResponseLeafAttributeGetEapMethodList_InnerLayerEncryptionMethodFieldDescriptor()
            :base("InnerLayerEncryptionMethod", "Inner Layer Encryption Method", "")
        {

        }
        public override IListFieldInfo GetListInfo()
        {
            // Links this list to its count field so that tools can connect the length byte with
            // the entries that follow it.
            return new ListFieldInfo<AcmEapInnerLayerMethod>(null, null, new WifiManagementResponseLeafAttributeGetEapMethodList_InnerLayerEncryptionNumberFieldDescriptor());
        }
        public override IList<AcmEapInnerLayerMethod> GetValue(WifiManagementResponseLeafAttributeGetEapMethodList parent)
        {
            return parent.InnerLayerEncryptionMethod;
        }
        public override void SetValue(WifiManagementResponseLeafAttributeGetEapMethodList parent, IList<AcmEapInnerLayerMethod> value)
        {
            parent.InnerLayerEncryptionMethod = value;
        }
    }
}
