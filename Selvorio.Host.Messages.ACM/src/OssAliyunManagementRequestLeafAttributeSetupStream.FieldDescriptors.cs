using Selvorio.MetaStructure.Framework;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    #region field descriptor definitions
    /// <summary>
    /// Exposes ContentType as a list of bytes for field-by-field listing; the descriptor holds no
    /// data and reads and writes the parent's property.
    /// </summary>
    [Serializable]
    [GuidAttribute("9c9928df-8575-4446-8d17-a5eae4e99613")]
    internal class OssAliyunManagementRequestLeafAttributeSetupStream_ContentTypeFieldDescriptor
        : FieldDescriptor <IList<byte>, OssAliyunManagementRequestLeafAttributeSetupStream>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OssAliyunManagementRequestLeafAttributeSetupStream_ContentTypeFieldDescriptor"/> class.
        /// </summary>
        public OssAliyunManagementRequestLeafAttributeSetupStream_ContentTypeFieldDescriptor()
            : base("ContentType", "Content type", "")
        {
        }

        /// <summary>
        /// Display mode for the field
        /// </summary>
        public override Selvorio.MetaStructure.Framework.FieldDisplayMode DisplayMode
        {
            get
            {
                // ContentType is printed as hexadecimal bytes, not decoded as text.
                return Selvorio.MetaStructure.Framework.FieldDisplayMode.Hexadecimal;
            }
        }

        /// <summary>
        /// Gets details about the list, if the field is a list
        /// </summary>
        /// <returns>Data about the list</returns> 
        public override IListFieldInfo GetListInfo()
        {
            // Both size arguments are 64, so the descriptor reports a list of exactly 64 bytes.
            // Keep them in step with the ContentType layout if it ever changes.
            return new ListFieldInfo<byte>((Int32?)64, (Int32?)64);
        }

        /// <summary>
        /// Gets the value for the specified parent type.
        /// </summary>
        /// <param name="parent">Parent type to get the value for</param>
        /// <returns>The value for the specified parent</returns>
        public override IList<byte> GetValue(OssAliyunManagementRequestLeafAttributeSetupStream parent)
        {
            return parent.ContentType;
        }

        /// <summary>
        /// Sets the value for the specified parent type.
        /// </summary>
        /// <param name="parent">Parent type to set the value for</param>
        /// <param name="value">The value the field is to be set to</param>
        public override void SetValue(OssAliyunManagementRequestLeafAttributeSetupStream parent, IList<byte> value)
        {
            // The value goes through the property setter, so any checks or change notification on
            // the parent apply here too.
            parent.ContentType = value;
        }
    }
    #endregion

    #region field descriptor definitions
    /// <summary>
    /// AuthorLength is a separate one-byte field. Nothing in this descriptor ties it to the number
    /// of bytes in Author, and setting one never updates the other.
    /// </summary>
    [Serializable]
    [GuidAttribute("ecd980a0-8d08-42da-9d0d-7a8a5a4650d3")]
    internal class OssAliyunManagementRequestLeafAttributeSetupStream_AuthorLengthFieldDescriptor
        : FieldDescriptor <byte, OssAliyunManagementRequestLeafAttributeSetupStream>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OssAliyunManagementRequestLeafAttributeSetupStream_AuthorLengthFieldDescriptor"/> class.
        /// </summary>
        public OssAliyunManagementRequestLeafAttributeSetupStream_AuthorLengthFieldDescriptor()
            : base("AuthorLength", "Author length", "")
        {
        }

        /// <summary>
        /// Gets the value for the specified parent type.
        /// </summary>
        /// <param name="parent">Parent type to get the value for</param>
        /// <returns>The value for the specified parent</returns>
        public override byte GetValue(OssAliyunManagementRequestLeafAttributeSetupStream parent)
        {
            return parent.AuthorLength;
        }

        /// <summary>
        /// Sets the value for the specified parent type.
        /// </summary>
        /// <param name="parent">Parent type to set the value for</param>
        /// <param name="value">The value the field is to be set to</param>
        public override void SetValue(OssAliyunManagementRequestLeafAttributeSetupStream parent, byte value)
        {
            parent.AuthorLength = value;
        }
    }
    #endregion

    #region field descriptor definitions
    /// <summary>
    /// Exposes Author as a byte list, shown in hexadecimal like ContentType.
    /// </summary>
    [Serializable]
    [GuidAttribute("2173f913-2164-4b19-8159-8da4feaf7fa2")]
    internal class OssAliyunManagementRequestLeafAttributeSetupStream_AuthorFieldDescriptor
        : FieldDescriptor <IList<byte>, OssAliyunManagementRequestLeafAttributeSetupStream>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OssAliyunManagementRequestLeafAttributeSetupStream_AuthorFieldDescriptor"/> class.
        /// </summary>
        public OssAliyunManagementRequestLeafAttributeSetupStream_AuthorFieldDescriptor()
            : base("Author", "Author", "")
        {
        }

        /// <summary>
        /// Display mode for the field
        /// </summary>
        public override Selvorio.MetaStructure.Framework.FieldDisplayMode DisplayMode
        {
            get
            {
                return Selvorio.MetaStructure.Framework.FieldDisplayMode.Hexadecimal;
            }
        }

        /// <summary>
        /// Gets details about the list, if the field is a list
        /// </summary>
        /// <returns>Data about the list</returns> 
        public override IListFieldInfo GetListInfo()
        {
            // Both size arguments are 16, so Author is reported as a list of exactly 16 bytes,
            // whatever AuthorLength holds.
            return new ListFieldInfo<byte>((Int32?)16, (Int32?)16);
        }

        /// <summary>
        /// Gets the value for the specified parent type.
        /// </summary>
        /// <param name="parent">Parent type to get the value for</param>
        /// <returns>The value for the specified parent</returns>
        public override IList<byte> GetValue(OssAliyunManagementRequestLeafAttributeSetupStream parent)
        {
            return parent.Author;
        }

        /// <summary>
        /// Sets the value for the specified parent type.
        /// </summary>
        /// <param name="parent">Parent type to set the value for</param>
        /// <param name="value">The value the field is to be set to</param>
        public override void SetValue(OssAliyunManagementRequestLeafAttributeSetupStream parent, IList<byte> value)
        {
            parent.Author = value;
        }
    }
    #endregion

    #region field descriptor definitions
    /// <summary>
    /// AccessControl is a nested OssAccessControlList. There is no DisplayMode override here, so it
    /// is printed with the framework default.
    /// </summary>
    [Serializable]
    [GuidAttribute("328380ab-006e-4fd2-8184-4dc5c12747ad")]
    internal class OssAliyunManagementRequestLeafAttributeSetupStream_AccessControlFieldDescriptor
        : FieldDescriptor <OssAccessControlList, OssAliyunManagementRequestLeafAttributeSetupStream>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OssAliyunManagementRequestLeafAttributeSetupStream_AccessControlFieldDescriptor"/> class.
        /// </summary>
        public OssAliyunManagementRequestLeafAttributeSetupStream_AccessControlFieldDescriptor()
            : base("AccessControl", "Access control", "")
        {
        }

        /// <summary>
        /// Gets the value for the specified parent type.
        /// </summary>
        /// <param name="parent">Parent type to get the value for</param>
        /// <returns>The value for the specified parent</returns>
        public override OssAccessControlList GetValue(OssAliyunManagementRequestLeafAttributeSetupStream parent)
        {
            return parent.AccessControl;
        }

        /// <summary>
        /// Sets the value for the specified parent type.
        /// </summary>
        /// <param name="parent">Parent type to set the value for</param>
        /// <param name="value">The value the field is to be set to</param>
        public override void SetValue(OssAliyunManagementRequestLeafAttributeSetupStream parent, OssAccessControlList value)
        {
            parent.AccessControl = value;
        }
    }
    #endregion

    #region field descriptor definitions
    /// <summary>
    /// PartSize is a full 64-bit unsigned value; the descriptor passes it through without range
    /// checks.
    /// </summary>
    [Serializable]
    [GuidAttribute("b72cec68-34bf-4ad4-bc05-adc91370f232")]
    internal class OssAliyunManagementRequestLeafAttributeSetupStream_PartSizeFieldDescriptor
        : FieldDescriptor <UInt64, OssAliyunManagementRequestLeafAttributeSetupStream>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OssAliyunManagementRequestLeafAttributeSetupStream_PartSizeFieldDescriptor"/> class.
        /// </summary>
        public OssAliyunManagementRequestLeafAttributeSetupStream_PartSizeFieldDescriptor()
            : base("PartSize", "Part size", "")
        {
        }

        /// <summary>
        /// Gets the value for the specified parent type.
        /// </summary>
        /// <param name="parent">Parent type to get the value for</param>
        /// <returns>The value for the specified parent</returns>
        public override UInt64 GetValue(OssAliyunManagementRequestLeafAttributeSetupStream parent)
        {
            return parent.PartSize;
        }

        /// <summary>
        /// Sets the value for the specified parent type.
        /// </summary>
        /// <param name="parent">Parent type to set the value for</param>
        /// <param name="value">The value the field is to be set to</param>
        public override void SetValue(OssAliyunManagementRequestLeafAttributeSetupStream parent, UInt64 value)
        {
            parent.PartSize = value;
        }
    }
    #endregion

    #region field descriptor definitions
    /// <summary>
    /// StartPosition is also an unsigned 64-bit value passed straight through. Any relation to
    /// PartSize is not checked here.
    /// </summary>
    [Serializable]
    [GuidAttribute("cff8b9c0-4d39-49ef-92e6-0f65fc6d89ea")]
    internal class OssAliyunManagementRequestLeafAttributeSetupStream_StartPositionFieldDescriptor
        : FieldDescriptor <UInt64, OssAliyunManagementRequestLeafAttributeSetupStream>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OssAliyunManagementRequestLeafAttributeSetupStream_StartPositionFieldDescriptor"/> class.
        /// </summary>
        public OssAliyunManagementRequestLeafAttributeSetupStream_StartPositionFieldDescriptor()
            : base("StartPosition", "Start position", "")
        {
        }

        /// <summary>
        /// Gets the value for the specified parent type.
        /// </summary>
        /// <param name="parent">Parent type to get the value for</param>
        /// <returns>The value for the specified parent</returns>
        public override UInt64 GetValue(OssAliyunManagementRequestLeafAttributeSetupStream parent)
        {
            return parent.StartPosition;
        }

        /// <summary>
        /// Sets the value for the specified parent type.
        /// </summary>
        /// <param name="parent">Parent type to set the value for</param>
        /// <param name="value">The value the field is to be set to</param>
        public override void SetValue(OssAliyunManagementRequestLeafAttributeSetupStream parent, UInt64 value)
        {
            parent.StartPosition = value;
        }
    }
    #endregion

}
