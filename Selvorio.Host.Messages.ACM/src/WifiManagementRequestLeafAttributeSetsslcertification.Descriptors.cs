using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Structure descriptor for Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification
    /// </summary>
    internal class _WifiManagementRequestLeafAttributeSetsslcertification_Descriptor : Selvorio.MetaStructure.Framework.StructureDescriptor<WifiManagementRequestLeafAttributeSetsslcertification>
    {
        #region Constructors
        /// <summary><see cref="_WifiManagementRequestLeafAttributeSetsslcertification_Descriptor"/> constructor</summary>
        public _WifiManagementRequestLeafAttributeSetsslcertification_Descriptor()
            : base("WifiManagementRequestLeafAttributeSetsslcertification", "Wifi Management Request Leaf Attribute SetSslCertification", "", null)
        { }
        #endregion
        #region IFieldStructureDescriptor Members
        /// <summary>
        /// Returns the ordered list of field descriptors of <see cref="WifiManagementRequestLeafAttributeSetsslcertification"/>
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<Selvorio.MetaStructure.Framework.IFieldDescriptor> GetFields()
        {
            // Tools get the field descriptors in this array's order. Each call builds a new array
            // and new descriptor instances.
            return new Selvorio.MetaStructure.Framework.IFieldDescriptor[] { 
                new Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification_SslCertificationTypeFieldDescriptor(), 
                new Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification_SslCertificationFileTypeFieldDescriptor(), 
                new Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification_FileLengthFieldDescriptor(), 
                new Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification_PacketNumberFieldDescriptor(), 
                new Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification_PacketIndexFieldDescriptor(), 
                new Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification_PayloadLengthFieldDescriptor(), 
                new Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification_PayloadFieldDescriptor()};
        }
        #endregion
    }
    #region WifiManagementRequestLeafAttributeSetsslcertification_SslCertificationType
    /// <summary>
    /// Descriptor for field SslCertificationType.
    /// </summary>
    internal class WifiManagementRequestLeafAttributeSetsslcertification_SslCertificationTypeFieldDescriptor : FieldDescriptor<Selvorio.Host.Messages.ACM.AcmSslCertificationType, Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification>
    {
        /// <summary>
        /// Exposes SslCertificationType to generic editing tools. Reads and writes go straight to
        /// the message property, so any checks or change events come from that property.
        /// </summary>
        public WifiManagementRequestLeafAttributeSetsslcertification_SslCertificationTypeFieldDescriptor()
            : base("SslCertificationType", "SSL certification type", "")
        { }
        /// <summary>
        /// Returns the pointed SslCertificationType in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <returns>Returns the pointed SslCertificationType in the passed parent object</returns>
        public override Selvorio.Host.Messages.ACM.AcmSslCertificationType GetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification parent)
        {
            // This class adds no fields of its own, so the value is always read from the message
            // passed in.
            return parent.SslCertificationType;
        }
        /// <summary>
        /// Sets a new SslCertificationType for the pointed field in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <param name="value">The new value to set</param>
        public override void SetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification parent, Selvorio.Host.Messages.ACM.AcmSslCertificationType value)
        {
            parent.SslCertificationType = value;
        }
    }
    #endregion
    #region WifiManagementRequestLeafAttributeSetsslcertification_SslCertificationFileType
    /// <summary>
    /// Descriptor for field SslCertificationFileType.
    /// </summary>
    internal class WifiManagementRequestLeafAttributeSetsslcertification_SslCertificationFileTypeFieldDescriptor : FieldDescriptor<Selvorio.Host.Messages.ACM.AcmCertificationFileType, Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification>
    {
        /// <summary>
        /// Exposes the certificate file type. As with the type field, values pass straight to and
        /// from the message property.
        /// </summary>
        public WifiManagementRequestLeafAttributeSetsslcertification_SslCertificationFileTypeFieldDescriptor()
            : base("SslCertificationFileType", "SSL certification file type", "")
        { }
        /// <summary>
        /// Returns the pointed SslCertificationFileType in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <returns>Returns the pointed SslCertificationFileType in the passed parent object</returns>
        public override Selvorio.Host.Messages.ACM.AcmCertificationFileType GetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification parent)
        {
            return parent.SslCertificationFileType;
        }
        /// <summary>
        /// Sets a new SslCertificationFileType for the pointed field in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <param name="value">The new value to set</param>
        public override void SetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification parent, Selvorio.Host.Messages.ACM.AcmCertificationFileType value)
        {
            parent.SslCertificationFileType = value;
        }
    }
    #endregion
    #region WifiManagementRequestLeafAttributeSetsslcertification_FileLength
    /// <summary>
    /// Descriptor for field FileLength.
    /// </summary>
    internal class WifiManagementRequestLeafAttributeSetsslcertification_FileLengthFieldDescriptor : FieldDescriptor<System.UInt16, Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification>
    {
        /// <summary>
        /// FileLength is a UInt16, so this field can carry a total length from 0 to 65535.
        /// </summary>
        public WifiManagementRequestLeafAttributeSetsslcertification_FileLengthFieldDescriptor()
            : base("FileLength", "File total length", "")
        { }
        /// <summary>
        /// Returns the pointed FileLength in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <returns>Returns the pointed FileLength in the passed parent object</returns>
        public override System.UInt16 GetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification parent)
        {
            return parent.FileLength;
        }
        /// <summary>
        /// Sets a new FileLength for the pointed field in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <param name="value">The new value to set</param>
        public override void SetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification parent, System.UInt16 value)
        {
            parent.FileLength = value;
        }
    }
    #endregion
    #region WifiManagementRequestLeafAttributeSetsslcertification_PacketNumber
    /// <summary>
    /// Descriptor for field PacketNumber.
    /// </summary>
    internal class WifiManagementRequestLeafAttributeSetsslcertification_PacketNumberFieldDescriptor : FieldDescriptor<System.Byte, Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification>
    {
        /// <summary>
        /// PacketNumber is a single byte, so the packet total ranges from 0 to 255.
        /// </summary>
        public WifiManagementRequestLeafAttributeSetsslcertification_PacketNumberFieldDescriptor()
            : base("PacketNumber", "Packet total number", "")
        { }
        /// <summary>
        /// Returns the pointed PacketNumber in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <returns>Returns the pointed PacketNumber in the passed parent object</returns>
        public override System.Byte GetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification parent)
        {
            return parent.PacketNumber;
        }
        /// <summary>
        /// Sets a new PacketNumber for the pointed field in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <param name="value">The new value to set</param>
        public override void SetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification parent, System.Byte value)
        {
            parent.PacketNumber = value;
        }
    }
    #endregion
    #region WifiManagementRequestLeafAttributeSetsslcertification_PacketIndex
    /// <summary>
    /// Descriptor for field PacketIndex.
    /// </summary>
    internal class WifiManagementRequestLeafAttributeSetsslcertification_PacketIndexFieldDescriptor : FieldDescriptor<System.Byte, Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification>
    {
        /// <summary>
        /// PacketIndex is also one byte, from 0 to 255. This descriptor does not check it against
        /// PacketNumber.
        /// </summary>
        public WifiManagementRequestLeafAttributeSetsslcertification_PacketIndexFieldDescriptor()
            : base("PacketIndex", "Current packet index", "")
        { }
        /// <summary>
        /// Returns the pointed PacketIndex in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <returns>Returns the pointed PacketIndex in the passed parent object</returns>
        public override System.Byte GetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification parent)
        {
            return parent.PacketIndex;
        }
        /// <summary>
        /// Sets a new PacketIndex for the pointed field in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <param name="value">The new value to set</param>
        public override void SetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification parent, System.Byte value)
        {
            parent.PacketIndex = value;
        }
    }
    #endregion
    #region WifiManagementRequestLeafAttributeSetsslcertification_PayloadLength
    /// <summary>
    /// Descriptor for field PayloadLength.
    /// </summary>
    internal class WifiManagementRequestLeafAttributeSetsslcertification_PayloadLengthFieldDescriptor : FieldDescriptor<System.UInt16, Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification>
    {
        /// <summary>
        /// Unlike the other fields, PayloadLength is reported as read-only and has no SetValue
        /// override. Tools can show it but not edit it.
        /// </summary>
        public WifiManagementRequestLeafAttributeSetsslcertification_PayloadLengthFieldDescriptor()
            : base("PayloadLength", "Payload length", "")
        { }
        /// <summary>
        /// True if field can be modified.
        /// </summary>
        public override bool CanSetValue
        {
            // Returning false tells tools not to offer editing for this field.
            get { return false; }
        }
        /// <summary>
        /// Returns the pointed PayloadLength in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <returns>Returns the pointed PayloadLength in the passed parent object</returns>
        public override System.UInt16 GetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification parent)
        {
            return parent.PayloadLength;
        }
    }
    #endregion
    #region WifiManagementRequestLeafAttributeSetsslcertification_Payload
    /// <summary>
    /// Descriptor for field Payload.
    /// </summary>
    internal class WifiManagementRequestLeafAttributeSetsslcertification_PayloadFieldDescriptor : FieldDescriptor<System.Collections.Generic.IList<byte>, Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification>
    {
        /// <summary>
        /// Payload is a byte list of variable size. Its size information points at PayloadLength
        /// rather than at fixed bounds.
        /// </summary>
        public WifiManagementRequestLeafAttributeSetsslcertification_PayloadFieldDescriptor()
            : base("Payload", "Payload Content", "")
        { }
        /// <summary>
        /// Returns this field size information used in the packing/unpacking of a <see cref="WifiManagementRequestLeafAttributeSetsslcertification"/>.
        /// </summary>
        /// <returns>this field size information used in the packing/unpacking of a <see cref="WifiManagementRequestLeafAttributeSetsslcertification"/>.</returns>
        public override IListFieldInfo GetListInfo()
        {
            // The null bounds plus the PayloadLength descriptor tie the list size to that field.
            // The Ssid and Password lists of SetupApMode pass fixed 32 and 64 instead. A new
            // PayloadLength descriptor is created on every call.
            return new ListFieldInfo<byte>(null, null, new WifiManagementRequestLeafAttributeSetsslcertification_PayloadLengthFieldDescriptor(), null);
        }
        /// <summary>
        /// Returns the pointed Payload in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <returns>Returns the pointed Payload in the passed parent object</returns>
        public override System.Collections.Generic.IList<byte> GetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification parent)
        {
            // Returns the list the message holds, not a copy, so tools that edit it in place
            // change the message directly.
            return parent.Payload;
        }
        /// <summary>
        /// Sets a new Payload for the pointed field in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <param name="value">The new value to set</param>
        public override void SetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetsslcertification parent, System.Collections.Generic.IList<byte> value)
        {
            // The list is handed to the message property as it is. Null and size handling are left
            // to that property.
            parent.Payload = value;
        }
    }
    #endregion
}
