using System;

namespace Utilities
{
	/// <summary>
	/// A defined conversion between one type to another
	/// </summary>
	/// <typeparam name="T">The target type</typeparam>
	/// <remarks>ConvertTo is one way conversion, ConvertFrom is the virtual mirror of ConvertTo</remarks>
	public interface IConvertible<T>
	{
		/// <summary>
		/// Take the values in the current instance and copy them into a new T instance
		/// </summary>
		T Convert();

		/// <summary>
		/// Take the values in <paramref name="obj"/> and copy them into the current instance
		/// </summary>
		/// <param name="obj"></param>
		void ConvertBack(T obj);
	}
}
