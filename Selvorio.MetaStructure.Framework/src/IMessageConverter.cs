/*
 * Defines converters between message parts: a generic delegate typed on both ends, and a named
 * interface that converts untyped IMessagePart values between its declared input and output types.
 */
using System;

namespace Selvorio.MetaStructure.Framework
{
	public delegate TOutput MessagePartConverter<TInput, TOutput> (TInput source) where TInput : IMessagePart where TOutput : IMessagePart;

	public interface IMessageConverter
	{
		string Name { get; }
        ushort LinkedMessageID { get; }

		Type InputType { get; }
		Type OutputType { get; }

		/// <summary>
		/// Input and output are typed only as IMessagePart, so InputType and OutputType are the
		/// sole record of the concrete types.
		/// </summary>
		IMessagePart Convert (IMessagePart msg);
	}
}
