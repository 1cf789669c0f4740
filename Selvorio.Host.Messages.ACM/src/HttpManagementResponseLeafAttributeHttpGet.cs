/*
 * Implements the HTTP Get response leaf attribute: the common Leaf byte fixed to HttpGet, followed
 * by a one-byte AcmReturnCode. The constructors pin the classifier and default the return code to
 * Success, and the Leaf override rejects any other classifier, so instances keep HttpGet. Pack,
 * unpack, byte length, equality, description and cloning each add ReturnCode to the base
 * behaviour. The descriptor classes expose ReturnCode as the only specific field.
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
/// /// <para>Structure of HTTP Management Response Leaf Attribute HTTP Get </para>
/// 
/// </summary>
public class HttpManagementResponseLeafAttributeHttpGet : HttpManagementResponseLeafAttribute, IEquatable<HttpManagementResponseLeafAttributeHttpGet>, IHasByteLength {
	private AcmReturnCode returnCode;
	public HttpManagementResponseLeafAttributeHttpGet() {
		returnCode = AcmReturnCode.Success;
		// Sets the base property directly because the override below only validates and never
		// stores.
		base.Leaf = HttpManagementLeaf.HttpGet;
	}
	public HttpManagementResponseLeafAttributeHttpGet(AcmReturnCode returnCode) : this() {
		ReturnCode = returnCode;
	}
	
	public AcmReturnCode ReturnCode {
		get { return returnCode;}
		set {
			// Returns early on an equal value, so PropertyChanged fires only on change.
			if (value == ReturnCode) return;
			returnCode = value;
			OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
		}
	}
	
	public override HttpManagementLeaf Leaf {
		get { return base.Leaf;}
		// Assigning HttpGet again does nothing, and any other value throws; StaticUnpack reaches
		// this class only for HttpGet, so its assignment passes.
		set {
			if (value != HttpManagementLeaf.HttpGet) {
				throw new MetaStructureFrameworkOperationException(
					"Classifier value cannot be changed from HttpGet");
			}
		}
	}
	public virtual bool Equals(HttpManagementResponseLeafAttributeHttpGet other) {
		if ((object)other == null)
			return false;
		return
			base.Equals(other)
			 && ReturnCode.Equals(other.ReturnCode);
	}
	public override bool Equals(HttpManagementResponseLeafAttribute other) {
		// Accepts only this type or a derived one, then compares Leaf and ReturnCode through the
		// typed overload.
		if (((object)other != null) && (typeof(HttpManagementResponseLeafAttributeHttpGet).IsAssignableFrom(other.GetType())))
			return Equals((HttpManagementResponseLeafAttributeHttpGet)other);
		return false;
	}
	// PackableObject
	public override void Pack (IEndianBinaryWriter writer) {
		base.Pack(writer);
		// ReturnCode goes out as one byte after the Leaf byte, making it the second of the two
		// bytes GetByteLength reports.
		writer.Write((byte)ReturnCode);
	}
	
	/// <summary>
	/// The constructor supplies the HttpGet classifier, so only ReturnCode is copied.
	/// </summary>
	public HttpManagementResponseLeafAttributeHttpGet CloneSpecific() {
		return
			new HttpManagementResponseLeafAttributeHttpGet {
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
			// The byte is cast to AcmReturnCode without a range check. A read failure is recorded
			// in the Unpacker under ReturnCode rather than thrown, and ReturnCode then keeps its
			// previous value.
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
internal class _HttpManagementResponseLeafAttributeHttpGet_Descriptor : StructureDescriptor<HttpManagementResponseLeafAttributeHttpGet> {
	public _HttpManagementResponseLeafAttributeHttpGet_Descriptor() : base (
		"HttpManagementResponseLeafAttributeHttpGet", "HTTP Management Response Leaf Attribute HTTP Get", "", null) {}
	
	/// <summary>
	/// Lists ReturnCode as the only specific field; Leaf comes from the base descriptor's common
	/// fields.
	/// </summary>
	public override IEnumerable<IFieldDescriptor> GetFields() {
		return new IFieldDescriptor[] {
new HttpManagementResponseLeafAttributeHttpGet_ReturnCodeFieldDescriptor() };
	}
}
internal class HttpManagementResponseLeafAttributeHttpGet_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, HttpManagementResponseLeafAttributeHttpGet> {
	public HttpManagementResponseLeafAttributeHttpGet_ReturnCodeFieldDescriptor() :
		base ("ReturnCode", "Return Code", "") {}
	public override AcmReturnCode GetValue (HttpManagementResponseLeafAttributeHttpGet parent) {
		return parent.ReturnCode;
	}
	public override void SetValue (HttpManagementResponseLeafAttributeHttpGet parent, AcmReturnCode value) {
		parent.ReturnCode = value;
	}
}
}
