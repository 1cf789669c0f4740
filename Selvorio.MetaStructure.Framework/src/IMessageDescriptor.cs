/*
 * Describes one message by its ID, request and response types, method name and option flags, and
 * adds converter lists for each direction and several views of its fields.
 */
using System;
using System.Collections.Generic;

namespace Selvorio.MetaStructure.Framework
{
	public interface IMessageDescriptor : IDescribed
	{
		ushort MessageID { get; }
		Type RequestType { get; }
		Type ResponseType { get; }
		string MethodName { get; }
		bool IsGetMessage { get; }
		MessageOptions Options { get; }

		/// <summary>
		/// Each entry implements IMessageConverter, so each Convert call takes and returns an
		/// IMessagePart.
		/// </summary>
		IEnumerable<IMessageConverter> RequestConverters { get; }
		IEnumerable<IMessageConverter> ResponseConverters { get; }

		IEnumerable<IFieldDescriptor> GetAllFields ();
		IEnumerable<IFieldDescriptor> GetIDFields ();
		IEnumerable<IFieldDescriptor> GetRequestFields ();
		IEnumerable<IFieldDescriptor> GetResponseFields ();
	}
}
