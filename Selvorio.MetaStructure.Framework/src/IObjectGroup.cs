/*
 * Describes an object group that can be packed to bytes, serialized as key-value pairs, cloned and
 * described, and that carries its group type, names, IDs and key.
 */
using System;
using Utilities;

namespace Selvorio.MetaStructure.Framework
{
	public interface IObjectGroup
        : IKvpSerializable, IBytePackable, IEndianPackable, IValidatedUnpackable, ICloneable, IGetDescription
	{
		ObjectGroupType GroupType { get; }
		String GroupName { get; }
		String ObjectName { get; }
        byte ObjectId { get; }
		UInt16 SubgroupId { get; }

		/// <summary>
		/// PresenceMask can be set, while FullPresenceMask is read-only; both are 64-bit.
		/// </summary>
		UInt64 PresenceMask { get; set; }
        UInt64 FullPresenceMask { get; }

        IObjectGroupKey Key { get; }
	}
}
