/*
 * Combines packing, validated unpacking, byte length, cloning and description into one contract
 * for a message part that carries a message ID.
 */
using System;
using Utilities;

namespace Selvorio.MetaStructure.Framework
{
	public interface IMessagePart
        : IBytePackable, IEndianPackable, IValidatedUnpackable, IHasByteLength, ICloneable, IGetDescription
	{
		ushort MessageID { get; }
	}
}
