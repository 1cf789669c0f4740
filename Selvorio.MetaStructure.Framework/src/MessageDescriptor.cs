/*
 * Holds the fixed metadata for one message kind: the constructor records the request and response
 * types, the ID, the names, the description and the method name, and none of them can change
 * afterwards. The overridable members default to no options, no converters and no fields, so a
 * subclass overrides only what its message actually has.
 */
using System;
using System.Collections.Generic;

namespace Selvorio.MetaStructure.Framework
{
    public abstract class MessageDescriptor
        : IMessageDescriptor
    {
        /// <summary>
        /// Subclasses override this to declare options; otherwise MessageOptions.None is returned.
        /// </summary>
        public virtual MessageOptions Options
        {
            get
            {
                return MessageOptions.None;
            }
        }

        /// <summary>
        /// The yield break gives callers an empty sequence rather than null when no converters are
        /// overridden.
        /// </summary>
        public virtual IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                yield break;
            }
        }

        public virtual IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                yield break;
            }
        }

        public System.Type RequestType
        {
            get;
            // The private setters mean these values are set only by the constructor.
            private set;
        }
        public System.Type ResponseType
        {
            get;
            private set;
        }

        public ushort MessageID
        {
            get;
            private set;
        }

        public string ShortName
        {
            get;
            private set;
        }

        public string LongName
        {
            get;
            private set;
        }

        public string Description
        {
            get;
            private set;
        }

        public string MethodName
        {
            get;
            private set;
        }

        public bool IsGetMessage
        {
            get;
            private set;
        }

        public MessageDescriptor(Type requestType, Type responseType,
            ushort messageID, string shortName, string longName, string description, string methodName)
        {
            RequestType = requestType;
            ResponseType = responseType;
            MessageID = messageID;
            ShortName = shortName;
            LongName = longName;
            Description = description;

            MethodName = methodName;

            // This is worked out once, here: a null name gives false, and "get" also gives false
            // because the comparison is case-sensitive.
            IsGetMessage = MethodName != null && MethodName == "Get";
        }

        /// <summary>
        /// Like the other field getters, this returns an empty sequence unless a subclass supplies
        /// the fields.
        /// </summary>
        public virtual IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield break;
        }

        public virtual IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield break;
        }

        public virtual IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield break;
        }

        public virtual IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield break;
        }
    }
}
