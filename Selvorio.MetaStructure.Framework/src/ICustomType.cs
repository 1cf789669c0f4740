using System;

namespace Selvorio.MetaStructure.Framework
{
	/// <summary>
	/// Marks a class that a custom type descriptor (structure, classified structure, enum) describes.
	/// </summary>
	public interface ICustomType : ICloneable
	{
	}
}
