using System;
using System.Collections.Generic;
using Utilities;

namespace Selvorio.MetaStructure.Framework
{
	/// <summary>
	/// A helper class that holds a collection of custom type descriptors all together and does all their
	/// initialization maintenance.
	/// </summary>
	public class ElementManagement
	{
		/// <summary>
		/// The element set.
		/// </summary>
		public IElementSet ElementSet { get; private set; }

		/// <summary>
		/// All of the defined custom types, keyed by their C# type.
		/// </summary>
		private Dictionary<Type, ICustomTypeDescriptor> customTypeDescriptors = new Dictionary<Type, ICustomTypeDescriptor>();

		/// <summary>
		/// Gets all of the defined custom type descriptors.
		/// </summary>
		public IEnumerable<ICustomTypeDescriptor> GetAllCustomTypeDescriptors()
		{
			// Returns the live value collection, so it reflects later changes and must not be
			// enumerated while Initialize is running.
			return this.customTypeDescriptors.Values;
		}

		/// <summary>
		/// Attempts to get a type descriptor by its .NET type.  Returns null if the type is not in this collection.
		/// </summary>
		public ICustomTypeDescriptor GetCustomTypeDescriptor(Type dotNetType)
		{
			// Returns null for an unknown type instead of throwing.
			return this.customTypeDescriptors.ContainsKey(dotNetType) ? this.customTypeDescriptors[dotNetType] : null;
		}

		public ElementManagement(IElementSet elemSet)
		{
			if (elemSet == null) { throw new ArgumentNullException(); }
			this.ElementSet = elemSet;

			// Calls a virtual method from the constructor, so an override runs before any
			// constructor body of a derived class.
			this.Initialize();
		}

		/// <summary>
		/// Called by the constructor.
		/// </summary>
		protected virtual void Initialize()
		{
			// add all of the well-known types automatically
			foreach (var type in WellKnownTypeDescriptors.GetAllTypes())
			{
				// Well-known types are added first so that a custom type from the element set with
				// the same .NET type replaces them.
				this.customTypeDescriptors[type] = (ICustomTypeDescriptor)WellKnownTypeDescriptors.GetDescriptor(type);
			}


			// get all of the custom type descriptors out of the element set
			foreach (var ctd in this.ElementSet.GetCustomTypes())
			{
				// A later entry for the same type silently replaces an earlier one; duplicates are
				// not reported.
				this.customTypeDescriptors[ctd.Type] = ctd;
			}
		}
	}
}
