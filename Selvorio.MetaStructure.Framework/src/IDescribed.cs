namespace Selvorio.MetaStructure.Framework
{
	/// <summary>
	/// Naming shared by every descriptor; ShortName is the key used for lookups by name.
	/// </summary>
	public interface IDescribed
    {
		/// <summary>
		/// A short name or alias for the element.
		/// </summary>
		string ShortName { get; }

		/// <summary>
		/// A long name or more descriptive name for the element.
		/// </summary>
		string LongName { get; }

		/// <summary>
		/// A detailed description of the element.
		/// </summary>
		string Description { get; }
    }
}
