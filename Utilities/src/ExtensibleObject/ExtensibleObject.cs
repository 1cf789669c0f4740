using System;
using System.Linq;
using System.Xml;

namespace Utilities.ExtensibleObject
{
	/// <summary>
	/// Extensible Field attribute behaviors
	/// </summary>
	[Flags]
	public enum ExtensibleFieldBehaviors
	{
		/// <summary>
		/// Field is excluded from all comparison and serialization operations
		/// </summary>
		None = 0,
		/// <summary>
		/// Include this field when comparing two ExtensibleObjects
		/// </summary>
		IncludeInEquality = (1 << 0),
		/// <summary>
		/// Include this field when cloning an object
		/// </summary>
		IncludeInClone = (1 << 1),
		/// <summary>
		/// Include this field in XML serialization
		/// </summary>
		IncludeInXml = (1 << 2),
		/// <summary>
		/// Include this field in byte[] serialization
		/// </summary>
		IncludeInBytes = (1 << 3),

		/// <summary>
		/// Include this field in the Equality, Xml, Bytes and Clone
		/// </summary>
		IncludeInAll = IncludeInEquality | IncludeInClone | IncludeInXml | IncludeInBytes,

		// TreatAs modifiers: These deal with how a member is treated by the ExtensibleObject

		/// <summary>
		/// Disables all copying of this class (clone will make a reference to this object and not a new object)
		/// </summary>
		TreatAsReference = (1 << 4),
	}

	/// <summary>
	/// This interface describes the behavior object that can be edited as part of an ExtensibleObject<T> -based control
	/// The ExtensibleObjectWrapperPanel<T> has the default behavior of serializing this object to the Xml stream.
	/// 
	/// Consumers should place the following Attribute on fields to be serialized:
	/// 
	/// [XmlAttribute("Name")]
	/// 
	/// 
	/// </summary>
	public interface IExtensibleObject: ICloneable
	{
		/// <summary>
		/// Additional information tied to this object
		/// </summary>
		object Tag { get; set; }

		/// <summary>
		/// Save the content of this object to an Xml element context
		/// </summary>
		/// <param name="element"></param>
		void ToXml(XmlElement element);

		/// <summary>
		/// Set the content of this object given an xml element context of an id descriptor
		/// </summary>
		/// <param name="element"></param>
		void FromXml(XmlElement element);

		/// <summary>
		/// Convert the content of this object to a byte array
		/// </summary>
		/// <returns></returns>
		byte[] ToBytes();

		/// <summary>
		/// Replaces the content of this object given a byte array
		/// </summary>
		/// <param name="bytes"></param>
		void FromBytes(byte[] bytes);
	}
}
