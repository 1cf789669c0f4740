/*
 * Models the HTTP Set TLS Verify request leaf attribute, whose only field of its own is a one-byte
 * VerifyServer value written after the base fields. The constructor pins the classifier to
 * HttpSetTlsVerify, and the overridden Leaf setter refuses any other value, so an instance keeps
 * that classifier. Packing, unpacking, byte length, description, equality and cloning each add
 * VerifyServer on top of the base behaviour. The descriptor classes publish that one field for
 * generic access.
 */
namespace Selvorio.Host.Messages.ACM {
using Selvorio.MetaStructure.Framework;
using Selvorio.Host.Messages;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System;
using Utilities;
using System.ComponentModel;

/// <summary>
/// /// <para>Structure of HTTP Management Request Leaf Attribute HTTP Set TLS Verify </para>
/// 
/// </summary>
public class HttpManagementRequestLeafAttributeHttpSetTlsVerify : HttpManagementRequestLeafAttribute, IEquatable<HttpManagementRequestLeafAttributeHttpSetTlsVerify>, IHasByteLength {
	private byte verifyServer;
	public HttpManagementRequestLeafAttributeHttpSetTlsVerify() {
		// Writes through the base setter directly because this class's Leaf override only
		// validates and never stores a value.
		verifyServer = 0;
		base.Leaf = HttpManagementLeaf.HttpSetTlsVerify;
	}
	public HttpManagementRequestLeafAttributeHttpSetTlsVerify(byte verifyServer) : this() {
		VerifyServer = verifyServer;
	}
	
	public byte VerifyServer {
		get { return verifyServer;}
		set {
			// Returns early on an equal value, so PropertyChanged fires only on a real change.
			if (value == VerifyServer) return;
			verifyServer = value;
			OnPropertyChanged(new PropertyChangedEventArgs("VerifyServer"));
		}
	}
	
	public override HttpManagementLeaf Leaf {
		get { return base.Leaf;}
		// Assigning HttpSetTlsVerify again is a no-op, while any other value, such as HttpPost,
		// raises MetaStructureFrameworkOperationException and leaves the stored classifier
		// untouched.
		set {
			if (value != HttpManagementLeaf.HttpSetTlsVerify) {
				throw new MetaStructureFrameworkOperationException(
					"Classifier value cannot be changed from HttpSetTlsVerify");
			}
		}
	}
	public virtual bool Equals(HttpManagementRequestLeafAttributeHttpSetTlsVerify other) {
		if ((object)other == null)
			return false;
		return
			base.Equals(other)
			 && VerifyServer.Equals(other.VerifyServer);
	}
	public override bool Equals(HttpManagementRequestLeafAttribute other) {
		// Accepts the argument when its runtime type is this class or derives from it, then
		// compares through the typed overload; any other leaf type, or null, compares unequal.
		if (((object)other != null) && (typeof(HttpManagementRequestLeafAttributeHttpSetTlsVerify).IsAssignableFrom(other.GetType())))
			return Equals((HttpManagementRequestLeafAttributeHttpSetTlsVerify)other);
		return false;
	}
	// PackableObject
	public override void Pack (IEndianBinaryWriter writer) {
		// Base fields go first, then VerifyServer as a single byte, matching the one byte counted
		// by GetSpecificByteLength.
		base.Pack(writer);
		writer.Write(VerifyServer);
	}
	
	/// <summary>
	/// The new instance gets its classifier from the constructor, so only VerifyServer needs
	/// copying.
	/// </summary>
	public HttpManagementRequestLeafAttributeHttpSetTlsVerify CloneSpecific() {
		return
			new HttpManagementRequestLeafAttributeHttpSetTlsVerify {
				VerifyServer = VerifyServer
			};
	}
	
	protected override int GetSpecificByteLength() {
		int length = 0;
		length += 1;//VerifyServer
		return length;
	}
	
	int IHasByteLength.IGetByteLength() { return GetByteLength(); }
	
	public override void WriteDescription(StringBuilder builder, string indent) {
		base.WriteDescription(builder, indent);
		PrintField ("Verify Server", VerifyServer, builder, indent);
	}
	
	/// <summary>
	/// Reads only the VerifyServer byte. A read failure is handed to the Unpacker under that field
	/// name instead of propagating, and the returned result carries it to the caller.
	/// </summary>
	protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
		Unpacker unpacker = new Unpacker();
		try {
			VerifyServer = reader.ReadByte();
		} catch (Exception exception) {
			unpacker.HandleException(exception, "VerifyServer", reader.BaseStream);
		}
		return unpacker.Result;
	}
	
	public override object Clone() {
		return this.CloneSpecific();
	}
}
internal class _HttpManagementRequestLeafAttributeHttpSetTlsVerify_Descriptor : StructureDescriptor<HttpManagementRequestLeafAttributeHttpSetTlsVerify> {
	public _HttpManagementRequestLeafAttributeHttpSetTlsVerify_Descriptor() : base (
		"HttpManagementRequestLeafAttributeHttpSetTlsVerify", "HTTP Management Request Leaf Attribute HTTP Set TLS Verify ", "", null) {}
	
	/// <summary>
	/// Lists VerifyServer as the structure's only field, building a new descriptor array on each
	/// call.
	/// </summary>
	public override IEnumerable<IFieldDescriptor> GetFields() {
		return new IFieldDescriptor[] {
new HttpManagementRequestLeafAttributeHttpSetTlsVerify_VerifyServerFieldDescriptor() };
	}
}
internal class HttpManagementRequestLeafAttributeHttpSetTlsVerify_VerifyServerFieldDescriptor : FieldDescriptor<byte, HttpManagementRequestLeafAttributeHttpSetTlsVerify> {
	public HttpManagementRequestLeafAttributeHttpSetTlsVerify_VerifyServerFieldDescriptor() :
		base ("VerifyServer", "Verify Server", "") {}
	public override byte GetValue (HttpManagementRequestLeafAttributeHttpSetTlsVerify parent) {
		return parent.VerifyServer;
	}
	public override void SetValue (HttpManagementRequestLeafAttributeHttpSetTlsVerify parent, byte value) {
		parent.VerifyServer = value;
	}
}
}
