using System;
using Utilities;

namespace Selvorio.MetaStructure.Framework
{
	/// <summary>
	/// A custom type that packs to bytes, unpacks with validation, describes itself and knows its
	/// byte length. It has no members of its own.
	/// </summary>
	public interface IPackableType
		: ICustomType, ICloneable, IGetDescription, IBytePackable, IEndianPackable, IValidatedUnpackable, IHasByteLength
	{
	}
}
