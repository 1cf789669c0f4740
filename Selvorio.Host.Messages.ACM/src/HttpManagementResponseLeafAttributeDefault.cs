/*
 * Implements the catch-all response leaf attribute that StaticUnpack builds for any leaf value
 * without a dedicated subclass. It adds no fields, so packing, description and byte length reduce
 * to the common Leaf byte, and unpacking reads nothing further.
 */
using System;
using Utilities;
using Selvorio.Host.Messages;
using Selvorio.MetaStructure.Framework;
using System.Text;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
/// <summary>
/// /// <para>Structure of HTTP Management Response Leaf Attribute Default </para>
/// 
/// </summary>
public class HttpManagementResponseLeafAttributeDefault : HttpManagementResponseLeafAttribute, IEquatable<HttpManagementResponseLeafAttributeDefault>, IHasByteLength {
	/// <summary>
	/// Unlike the other subclasses, this one does not override Leaf, so the value can be replaced
	/// afterwards, as StaticUnpack does with the byte it read.
	/// </summary>
	public HttpManagementResponseLeafAttributeDefault() {
		Leaf = HttpManagementLeaf.HttpGet;
	}
	public virtual bool Equals(HttpManagementResponseLeafAttributeDefault other) {
		if ((object)other == null)
			return false;
		return
			base.Equals(other);
	}
	public override bool Equals(HttpManagementResponseLeafAttribute other) {
		if (((object)other != null) && (typeof(HttpManagementResponseLeafAttributeDefault).IsAssignableFrom(other.GetType())))
			return Equals((HttpManagementResponseLeafAttributeDefault)other);
		return false;
	}
	// PackableObject
	public override void Pack (IEndianBinaryWriter writer) {
		base.Pack(writer);
	}
	
	/// <summary>
	/// Copies Leaf explicitly because the constructor resets it to HttpGet, while a Default
	/// instance may carry any leaf value.
	/// </summary>
	public HttpManagementResponseLeafAttributeDefault CloneSpecific() {
		return
			new HttpManagementResponseLeafAttributeDefault {
				Leaf = this.Leaf
			};
	}
	
	protected override int GetSpecificByteLength() {
		int length = 0;
		return length;
	}
	
	int IHasByteLength.IGetByteLength() { return GetByteLength(); }
	
	public override void WriteDescription(StringBuilder builder, string indent) {
		base.WriteDescription(builder, indent);
	}
	
	/// <summary>
	/// Consumes no bytes and returns an empty result, so the total packed length stays 1.
	/// </summary>
	protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
		Unpacker unpacker = new Unpacker();
		return unpacker.Result;
	}
	
	public override object Clone() {
		return this.CloneSpecific();
	}
}
internal class _HttpManagementResponseLeafAttributeDefault_Descriptor : StructureDescriptor<HttpManagementResponseLeafAttributeDefault> {
	public _HttpManagementResponseLeafAttributeDefault_Descriptor() : base (
		"HttpManagementResponseLeafAttributeDefault", "HTTP Management Response Leaf Attribute Default", "", null) {}
	
	/// <summary>
	/// Publishes no fields of its own; Leaf is covered by the common fields of the base descriptor.
	/// </summary>
	public override IEnumerable<IFieldDescriptor> GetFields() {
		return new IFieldDescriptor[] {
 };
	}
}
}
