using System;
using Utilities;

namespace Selvorio.MetaStructure.Framework
{
	/// <summary>
	/// Base class for descriptors of custom types.
	/// </summary>
	/// <typeparam name="TType">The .NET type being described.</typeparam>
	public abstract class CustomTypeDescriptor<TType> : ICustomTypeDescriptor
	{
		public string ShortName { get; private set; }
		public string LongName { get; private set; }
		public string Description { get; private set; }

		/// <summary>
		/// Defaults to no options; derived descriptors override this to advertise their own
		/// behaviour.
		/// </summary>
		public virtual CustomTypeOptions Options
		{
			get { return CustomTypeOptions.None; }
		}

		/// <summary>
		/// Reports the described .NET type from the generic argument, so one descriptor instance
		/// always stands for exactly one TType.
		/// </summary>
		Type ICustomTypeDescriptor.Type { get { return typeof(TType); } }

		public CustomTypeDescriptor(string shortName, string longName, string description)
		{
			this.ShortName = shortName;
			this.LongName = longName;
			this.Description = description;
		}
	}
}
