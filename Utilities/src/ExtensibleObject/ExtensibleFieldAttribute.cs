using System;

namespace Utilities.ExtensibleObject
{
	/// <summary>
	/// Tells how a member of an extensible object is treated.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
	public class ExtensibleFieldAttribute : Attribute
	{
		public ExtensibleFieldBehaviors Behaviors { get; private set; }

		public ExtensibleFieldAttribute(ExtensibleFieldBehaviors behaviors)
		{
			Behaviors = behaviors;
		}
	}
}
