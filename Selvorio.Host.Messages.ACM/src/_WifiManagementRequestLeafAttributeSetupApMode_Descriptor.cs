using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Structure descriptor for Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode
    /// </summary>
    internal class _WifiManagementRequestLeafAttributeSetupApMode_Descriptor : Selvorio.MetaStructure.Framework.StructureDescriptor<WifiManagementRequestLeafAttributeSetupApMode>
    {
        #region Constructors
        /// <summary><see cref="_WifiManagementRequestLeafAttributeSetupApMode_Descriptor"/> constructor</summary>
        public _WifiManagementRequestLeafAttributeSetupApMode_Descriptor()
            : base("WifiManagementRequestLeafAttributeSetupApMode", "Wifi Management Request Leaf Attribute Setup Ap Mode", "", null)
        { }
        #endregion
        #region IFieldStructureDescriptor Members
        /// <summary>
        /// Returns the ordered list of field descriptors of <see cref="WifiManagementRequestLeafAttributeSetupApMode"/>
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<Selvorio.MetaStructure.Framework.IFieldDescriptor> GetFields()
        {
            // Same order as Pack and UnpackClassifiedFields in the message class. Keep all three
            // in step when adding, removing or moving a field.
            return new Selvorio.MetaStructure.Framework.IFieldDescriptor[] { 
                new Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode_SsidLengthFieldDescriptor(), 
                new Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode_SsidFieldDescriptor(), 
                new Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode_PasswordLengthFieldDescriptor(), 
                new Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode_PasswordFieldDescriptor(), 
                new Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode_SecurityModeFieldDescriptor(), 
                new Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode_ChannelFieldDescriptor(), 
                new Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode_IPAddressFieldDescriptor(), 
                new Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode_SubMaskFieldDescriptor(), 
                new Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode_GatewayFieldDescriptor()};
        }
        #endregion
    }
    #region WifiManagementRequestLeafAttributeSetupApMode_SsidLength
    /// <summary>
    /// Descriptor for field SsidLength.
    /// </summary>
    internal class WifiManagementRequestLeafAttributeSetupApMode_SsidLengthFieldDescriptor : FieldDescriptor<System.Byte, Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode>
    {
        /// <summary>
        /// SsidLength is a plain byte, from 0 to 255. It is set independently of the 32 Ssid
        /// entries.
        /// </summary>
        public WifiManagementRequestLeafAttributeSetupApMode_SsidLengthFieldDescriptor()
            : base("SsidLength", "Ssid Length", "")
        { }
        /// <summary>
        /// Returns the pointed SsidLength in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <returns>Returns the pointed SsidLength in the passed parent object</returns>
        public override System.Byte GetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode parent)
        {
            return parent.SsidLength;
        }
        /// <summary>
        /// Sets a new SsidLength for the pointed field in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <param name="value">The new value to set</param>
        public override void SetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode parent, System.Byte value)
        {
            parent.SsidLength = value;
        }
    }
    #endregion
    #region WifiManagementRequestLeafAttributeSetupApMode_Ssid
    /// <summary>
    /// Descriptor for field Ssid.
    /// </summary>
    internal class WifiManagementRequestLeafAttributeSetupApMode_SsidFieldDescriptor : FieldDescriptor<System.Collections.Generic.IList<byte>, Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode>
    {
        /// <summary>
        /// Ssid is edited as a fixed-size list: tools can change entries but cannot add or remove
        /// them.
        /// </summary>
        public WifiManagementRequestLeafAttributeSetupApMode_SsidFieldDescriptor()
            : base("Ssid", "Ssid", "")
        { }
        /// <summary>
        /// Returns this field size information used in the packing/unpacking of a <see cref="WifiManagementRequestLeafAttributeSetupApMode"/>.
        /// </summary>
        /// <returns>this field size information used in the packing/unpacking of a <see cref="WifiManagementRequestLeafAttributeSetupApMode"/>.</returns>
        public override IListFieldInfo GetListInfo()
        {
            // Minimum and maximum are both 32, matching the BoundedList created in the message
            // constructor and the count check in the Ssid setter.
            return new ListFieldInfo<byte>(32, 32, null, null);
        }
        /// <summary>
        /// Returns the pointed Ssid in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <returns>Returns the pointed Ssid in the passed parent object</returns>
        public override System.Collections.Generic.IList<byte> GetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode parent)
        {
            // Returns the list the message holds, not a copy. Entries changed through it alter the
            // message without raising PropertyChanged for Ssid.
            return parent.Ssid;
        }
        /// <summary>
        /// Sets a new Ssid for the pointed field in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <param name="value">The new value to set</param>
        public override void SetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode parent, System.Collections.Generic.IList<byte> value)
        {
            // The message setter throws ArgumentNullException on null and ArgumentException unless
            // the list has exactly 32 entries. Assigning the same list instance is ignored.
            parent.Ssid = value;
        }
    }
    #endregion
    #region WifiManagementRequestLeafAttributeSetupApMode_PasswordLength
    /// <summary>
    /// Descriptor for field PasswordLength.
    /// </summary>
    internal class WifiManagementRequestLeafAttributeSetupApMode_PasswordLengthFieldDescriptor : FieldDescriptor<System.Byte, Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode>
    {
        /// <summary>
        /// Like SsidLength, PasswordLength is one byte and is not checked here against the 64
        /// Password entries.
        /// </summary>
        public WifiManagementRequestLeafAttributeSetupApMode_PasswordLengthFieldDescriptor()
            : base("PasswordLength", "Password Length", "")
        { }
        /// <summary>
        /// Returns the pointed PasswordLength in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <returns>Returns the pointed PasswordLength in the passed parent object</returns>
        public override System.Byte GetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode parent)
        {
            return parent.PasswordLength;
        }
        /// <summary>
        /// Sets a new PasswordLength for the pointed field in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <param name="value">The new value to set</param>
        public override void SetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode parent, System.Byte value)
        {
            parent.PasswordLength = value;
        }
    }
    #endregion
    #region WifiManagementRequestLeafAttributeSetupApMode_Password
    /// <summary>
    /// Descriptor for field Password.
    /// </summary>
    internal class WifiManagementRequestLeafAttributeSetupApMode_PasswordFieldDescriptor : FieldDescriptor<System.Collections.Generic.IList<byte>, Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode>
    {
        public WifiManagementRequestLeafAttributeSetupApMode_PasswordFieldDescriptor()
            : base("Password", "Password", "")
        { }
        /// <summary>
        /// Returns this field size information used in the packing/unpacking of a <see cref="WifiManagementRequestLeafAttributeSetupApMode"/>.
        /// </summary>
        /// <returns>this field size information used in the packing/unpacking of a <see cref="WifiManagementRequestLeafAttributeSetupApMode"/>.</returns>
        public override IListFieldInfo GetListInfo()
        {
            // Both bounds are 64, matching the Password list size the message enforces.
            return new ListFieldInfo<byte>(64, 64, null, null);
        }
        /// <summary>
        /// Returns the pointed Password in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <returns>Returns the pointed Password in the passed parent object</returns>
        public override System.Collections.Generic.IList<byte> GetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode parent)
        {
            return parent.Password;
        }
        /// <summary>
        /// Sets a new Password for the pointed field in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <param name="value">The new value to set</param>
        public override void SetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode parent, System.Collections.Generic.IList<byte> value)
        {
            // Null, or any count other than 64, throws from the message setter.
            parent.Password = value;
        }
    }
    #endregion
    #region WifiManagementRequestLeafAttributeSetupApMode_SecurityMode
    /// <summary>
    /// Descriptor for field SecurityMode.
    /// </summary>
    internal class WifiManagementRequestLeafAttributeSetupApMode_SecurityModeFieldDescriptor : FieldDescriptor<Selvorio.Host.Messages.ACM.WifiSecurityCode, Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode>
    {
        /// <summary>
        /// SecurityMode is written as one byte. Any enum value can be set here, including values
        /// with no named member.
        /// </summary>
        public WifiManagementRequestLeafAttributeSetupApMode_SecurityModeFieldDescriptor()
            : base("SecurityMode", "Security Mode", "")
        { }
        /// <summary>
        /// Returns the pointed SecurityMode in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <returns>Returns the pointed SecurityMode in the passed parent object</returns>
        public override Selvorio.Host.Messages.ACM.WifiSecurityCode GetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode parent)
        {
            return parent.SecurityMode;
        }
        /// <summary>
        /// Sets a new SecurityMode for the pointed field in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <param name="value">The new value to set</param>
        public override void SetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode parent, Selvorio.Host.Messages.ACM.WifiSecurityCode value)
        {
            parent.SecurityMode = value;
        }
    }
    #endregion
    #region WifiManagementRequestLeafAttributeSetupApMode_Channel
    /// <summary>
    /// Descriptor for field Channel.
    /// </summary>
    internal class WifiManagementRequestLeafAttributeSetupApMode_ChannelFieldDescriptor : FieldDescriptor<System.Byte, Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode>
    {
        /// <summary>
        /// Channel takes any byte from 0 to 255. Neither this descriptor nor the message setter
        /// applies a narrower range.
        /// </summary>
        public WifiManagementRequestLeafAttributeSetupApMode_ChannelFieldDescriptor()
            : base("Channel", "Channel", "")
        { }
        /// <summary>
        /// Returns the pointed Channel in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <returns>Returns the pointed Channel in the passed parent object</returns>
        public override System.Byte GetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode parent)
        {
            return parent.Channel;
        }
        /// <summary>
        /// Sets a new Channel for the pointed field in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <param name="value">The new value to set</param>
        public override void SetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode parent, System.Byte value)
        {
            parent.Channel = value;
        }
    }
    #endregion
    #region WifiManagementRequestLeafAttributeSetupApMode_IPAddress
    /// <summary>
    /// Descriptor for field IPAddress.
    /// </summary>
    internal class WifiManagementRequestLeafAttributeSetupApMode_IPAddressFieldDescriptor : FieldDescriptor<Utilities.IpAddress, Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode>
    {
        /// <summary>
        /// All three address descriptors share one rule: the value must be non-null, or the message
        /// setter throws ArgumentNullException.
        /// </summary>
        public WifiManagementRequestLeafAttributeSetupApMode_IPAddressFieldDescriptor()
            : base("IPAddress", "IP Address", "")
        { }
        /// <summary>
        /// Returns the pointed IPAddress in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <returns>Returns the pointed IPAddress in the passed parent object</returns>
        public override Utilities.IpAddress GetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode parent)
        {
            // Returns the held instance, not a copy, so unpacking or edits on it change the
            // message in place.
            return parent.IPAddress;
        }
        /// <summary>
        /// Sets a new IPAddress for the pointed field in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <param name="value">The new value to set</param>
        public override void SetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode parent, Utilities.IpAddress value)
        {
            // A value that compares equal with == to the current one is ignored and raises no
            // event.
            parent.IPAddress = value;
        }
    }
    #endregion
    #region WifiManagementRequestLeafAttributeSetupApMode_SubMask
    /// <summary>
    /// Descriptor for field SubMask.
    /// </summary>
    internal class WifiManagementRequestLeafAttributeSetupApMode_SubMaskFieldDescriptor : FieldDescriptor<Utilities.IpAddress, Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode>
    {
        public WifiManagementRequestLeafAttributeSetupApMode_SubMaskFieldDescriptor()
            : base("SubMask", "Sub Mask", "")
        { }
        /// <summary>
        /// Returns the pointed SubMask in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <returns>Returns the pointed SubMask in the passed parent object</returns>
        public override Utilities.IpAddress GetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode parent)
        {
            return parent.SubMask;
        }
        /// <summary>
        /// Sets a new SubMask for the pointed field in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <param name="value">The new value to set</param>
        public override void SetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode parent, Utilities.IpAddress value)
        {
            // A null value throws from the message setter, as for IPAddress.
            parent.SubMask = value;
        }
    }
    #endregion
    #region WifiManagementRequestLeafAttributeSetupApMode_Gateway
    /// <summary>
    /// Descriptor for field Gateway.
    /// </summary>
    internal class WifiManagementRequestLeafAttributeSetupApMode_GatewayFieldDescriptor : FieldDescriptor<Utilities.IpAddress, Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode>
    {
        public WifiManagementRequestLeafAttributeSetupApMode_GatewayFieldDescriptor()
            : base("Gateway", "Gateway", "")
        { }
        /// <summary>
        /// Returns the pointed Gateway in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <returns>Returns the pointed Gateway in the passed parent object</returns>
        public override Utilities.IpAddress GetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode parent)
        {
            return parent.Gateway;
        }
        /// <summary>
        /// Sets a new Gateway for the pointed field in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <param name="value">The new value to set</param>
        public override void SetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetupApMode parent, Utilities.IpAddress value)
        {
            // A null value throws from the message setter, as for IPAddress.
            parent.Gateway = value;
        }
    }
    #endregion
}
