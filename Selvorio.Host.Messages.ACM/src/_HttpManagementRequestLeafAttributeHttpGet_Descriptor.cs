/*
 * Describes the HTTP Get request structure to the metadata framework, with field descriptors for
 * TimeOut, UrlLength and Url in the order Pack writes them. Each descriptor reads or writes
 * through the structure's properties, so their null checks and change notifications still apply,
 * and UrlLength is exposed only for reading.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections;
using System.Collections.Generic;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Descriptor for the fields in <see cref="HttpManagementRequestLeafAttributeHttpGet"/>.
    /// </summary>
    internal class _HttpManagementRequestLeafAttributeHttpGet_Descriptor : StructureDescriptor<HttpManagementRequestLeafAttributeHttpGet>
    {
        public _HttpManagementRequestLeafAttributeHttpGet_Descriptor()
            : base("HttpManagementRequestLeafAttributeHttpGet", "HTTP Management Request Leaf Attribute HTTP Get", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Order matches the wire layout: one TimeOut byte, a two-byte URL count, then that
            // many URL bytes; for a 10-byte URL the specific length is 1 + 2 + 10 = 13.
            return new IFieldDescriptor[]
            {
                  new HttpManagementRequestLeafAttributeHttpGet_TimeOutFieldDescriptor(),
                  new HttpManagementRequestLeafAttributeHttpGet_UrlLengthFieldDescriptor(),
                  new HttpManagementRequestLeafAttributeHttpGet_UrlFieldDescriptor(),
            };
        }
    }

    internal class HttpManagementRequestLeafAttributeHttpGet_TimeOutFieldDescriptor : FieldDescriptor<byte, HttpManagementRequestLeafAttributeHttpGet>
    {
        public HttpManagementRequestLeafAttributeHttpGet_TimeOutFieldDescriptor()
            : base("TimeOut", "Time Out", "")
        {
        }

        public override byte GetValue(HttpManagementRequestLeafAttributeHttpGet parent)
        {
            return parent.TimeOut;
        }

        public override void SetValue(HttpManagementRequestLeafAttributeHttpGet parent, byte value)
        {
            parent.TimeOut = value;
        }
    }

    internal class HttpManagementRequestLeafAttributeHttpGet_UrlLengthFieldDescriptor : FieldDescriptor<ushort, HttpManagementRequestLeafAttributeHttpGet>
    {
        public HttpManagementRequestLeafAttributeHttpGet_UrlLengthFieldDescriptor()
            : base("UrlLength", "URL Length", "")
        {
        }
        /// <summary>
        /// UrlLength has no setter on the structure and is always Url.Count cast to ushort, so this
        /// descriptor offers no SetValue.
        /// </summary>
        public override bool CanSetValue
        {
            get { return false; }
        }

        public override ushort GetValue(HttpManagementRequestLeafAttributeHttpGet parent)
        {
            return parent.UrlLength;
        }
    }

    internal class HttpManagementRequestLeafAttributeHttpGet_UrlFieldDescriptor : FieldDescriptor<IList<byte>, HttpManagementRequestLeafAttributeHttpGet>
    {
        public HttpManagementRequestLeafAttributeHttpGet_UrlFieldDescriptor()
            : base("Url", "URL", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Points the Url list at a UrlLength descriptor as its count field.
            return new ListFieldInfo<byte>(null, null, new HttpManagementRequestLeafAttributeHttpGet_UrlLengthFieldDescriptor());
        }

        public override IList<byte> GetValue(HttpManagementRequestLeafAttributeHttpGet parent)
        {
            return parent.Url;
        }

        public override void SetValue(HttpManagementRequestLeafAttributeHttpGet parent, IList<byte> value)
        {
            // Assigns the list itself, not a copy; a null value makes the Url setter throw
            // ArgumentNullException.
            parent.Url = value;
        }
    }
}
