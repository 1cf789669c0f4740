/*
 * Implements the HTTP Post response leaf attribute: the common Leaf byte fixed to HttpPost,
 * followed by a one-byte AcmReturnCode. The constructors pin the classifier and default the return
 * code to Success, and the Leaf override throws on any other classifier, so instances keep
 * HttpPost. Pack, unpack, byte length, equality, description and cloning each extend the base
 * behaviour with ReturnCode. The descriptor classes publish ReturnCode as the only field specific
 * to this leaf.
 */
using System;
using Utilities;
using System.ComponentModel;
using Selvorio.Host.Messages;
using Selvorio.MetaStructure.Framework;
using System.Text;
using System.Collections.Generic;
using System.Linq;

namespace Selvorio.Host.Messages.ACM
{
/// <summary>
/// /// <para>Structure of HTTP Management Response Leaf Attribute HTTP Post </para>
/// 
/// </summary>
public class HttpManagementResponseLeafAttributeHttpPost : HttpManagementResponseLeafAttribute, IEquatable<HttpManagementResponseLeafAttributeHttpPost>, IHasByteLength {
	private AcmReturnCode returnCode;
	public HttpManagementResponseLeafAttributeHttpPost() {
		returnCode = AcmReturnCode.Success;
		// Uses the base property directly because this class's Leaf override never stores a value.
		base.Leaf = HttpManagementLeaf.HttpPost;
	}
	public HttpManagementResponseLeafAttributeHttpPost(AcmReturnCode returnCode) : this() {
		ReturnCode = returnCode;
	}
	
	public AcmReturnCode ReturnCode {
		get { return returnCode;}
		set {
			// Equal values return early, so listeners see PropertyChanged only for a real change.
			if (value == ReturnCode) return;
			returnCode = value;
			OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
		}
	}
	
	public override HttpManagementLeaf Leaf {
		get { return base.Leaf;}
		// Reassigning HttpPost is a no-op; any other value throws
		// MetaStructureFrameworkOperationException, and StaticUnpack only builds this class for
		// HttpPost, so its assignment passes.
		set {
			if (value != HttpManagementLeaf.HttpPost) {
				throw new MetaStructureFrameworkOperationException(
					"Classifier value cannot be changed from HttpPost");
			}
		}
	}
	public virtual bool Equals(HttpManagementResponseLeafAttributeHttpPost other) {
		if ((object)other == null)
			return false;
		return
			base.Equals(other)
			 && ReturnCode.Equals(other.ReturnCode);
	}
	public override bool Equals(HttpManagementResponseLeafAttribute other) {
		// Matches when the runtime type is this class or derives from it; an HttpGet response with
		// the same ReturnCode still compares unequal.
		if (((object)other != null) && (typeof(HttpManagementResponseLeafAttributeHttpPost).IsAssignableFrom(other.GetType())))
			return Equals((HttpManagementResponseLeafAttributeHttpPost)other);
		return false;
	}
	// PackableObject
	public override void Pack (IEndianBinaryWriter writer) {
		base.Pack(writer);
		// Leaf byte first through the base, then ReturnCode as one byte, for the 1 + 1 = 2 bytes
		// GetByteLength reports.
		writer.Write((byte)ReturnCode);
	}
	
	/// <summary>
	/// The classifier comes from the constructor, so only ReturnCode is copied into the new
	/// instance.
	/// </summary>
	public HttpManagementResponseLeafAttributeHttpPost CloneSpecific() {
		return
			new HttpManagementResponseLeafAttributeHttpPost {
				ReturnCode = ReturnCode
			};
	}
	
	protected override int GetSpecificByteLength() {
		int length = 0;
		length += 1;//ReturnCode
		return length;
	}
	
	int IHasByteLength.IGetByteLength() { return GetByteLength(); }
	
	public override void WriteDescription(StringBuilder builder, string indent) {
		base.WriteDescription(builder, indent);
		PrintField ("Return Code", ReturnCode, builder, indent);
	}
	
	protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
		Unpacker unpacker = new Unpacker();
		try {
			// Casts the byte to AcmReturnCode with no range check; if the read fails, the
			// exception is recorded under ReturnCode and the property keeps its prior value.
			ReturnCode = (AcmReturnCode)reader.ReadByte();
		} catch (Exception exception) {
			unpacker.HandleException(exception, "ReturnCode", reader.BaseStream);
		}
		return unpacker.Result;
	}
	
	public override object Clone() {
		return this.CloneSpecific();
	}
}
internal class _HttpManagementResponseLeafAttributeHttpPost_Descriptor : StructureDescriptor<HttpManagementResponseLeafAttributeHttpPost> {
	public _HttpManagementResponseLeafAttributeHttpPost_Descriptor() : base (
		"HttpManagementResponseLeafAttributeHttpPost", "HTTP Management Response Leaf Attribute HTTP Post", "", null) {}
	
	/// <summary>
	/// Builds a new array with ReturnCode as the only specific field; Leaf is supplied by the base
	/// descriptor's common fields.
	/// </summary>
	public override IEnumerable<IFieldDescriptor> GetFields() {
		return new IFieldDescriptor[] {
new HttpManagementResponseLeafAttributeHttpPost_ReturnCodeFieldDescriptor() };
	}
}
internal class HttpManagementResponseLeafAttributeHttpPost_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, HttpManagementResponseLeafAttributeHttpPost> {
	public HttpManagementResponseLeafAttributeHttpPost_ReturnCodeFieldDescriptor() :
		base ("ReturnCode", "Return Code", "") {}
	public override AcmReturnCode GetValue (HttpManagementResponseLeafAttributeHttpPost parent) {
		return parent.ReturnCode;
	}
	public override void SetValue (HttpManagementResponseLeafAttributeHttpPost parent, AcmReturnCode value) {
		parent.ReturnCode = value;
	}
}
}
