/*
 * Defines the abstract base of HTTP management response leaf attributes: a one-byte Leaf
 * classifier written first, followed by fields that each concrete subclass adds. StaticUnpack
 * reads that classifier byte, picks the matching subclass, or the Default one for an unmatched
 * value, and lets that subclass read its own fields. ValidatedUnpack instead reads both parts into
 * an existing instance. Byte length is split the same way, one common byte plus a
 * subclass-specific count. The descriptor classes expose Leaf as the classifier and map each leaf
 * value to its subclass, mirroring the dispatch in StaticUnpack.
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
/// /// <para>Structure of HTTP Management Response Leaf Attribute </para>
/// 
/// </summary>
public abstract class HttpManagementResponseLeafAttribute : PackableNotifyBase, IHasByteLength, IEquatable<HttpManagementResponseLeafAttribute> {
	private HttpManagementLeaf leaf;
	/// <summary>
	/// Starts as HttpGet; the subclass constructors replace this with their own classifier.
	/// </summary>
	public HttpManagementResponseLeafAttribute() {
		leaf = HttpManagementLeaf.HttpGet;
	}
	
	public virtual HttpManagementLeaf Leaf {
		get { return leaf;}
		set {
			// Equal values return early, so PropertyChanged is raised only on a real change.
			if (value == Leaf) return;
			leaf = value;
			OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
		}
	}
	
	/// <summary>
	/// Declares big-endian order; every field written in this file is one byte, so the order
	/// matters only for wider fields a subclass adds.
	/// </summary>
	protected override Endianness GetEndianness() {
		return Endianness.BigEndian;
	}
	public virtual bool Equals(HttpManagementResponseLeafAttribute other) {
		if ((object)other == null)
			return false;
		return
			Leaf.Equals(other.Leaf)
		;
	}
	// PackableObject
	public override void Pack (IEndianBinaryWriter writer) {
		// Writes the classifier as one byte before any subclass data, the layout StaticUnpack
		// expects when it reads the first byte.
		writer.Write((byte)Leaf);
	}
	
	/// <summary>
	/// Reads the common Leaf byte, then the subclass fields, and merges both results. On a subclass
	/// whose Leaf setter rejects a different value, the thrown exception is caught in
	/// UnpackCommonFields and recorded as a Leaf error.
	/// </summary>
	public override ValidatedUnpackResult ValidatedUnpack (IEndianBinaryReader reader) {
		ValidatedUnpackResult unpackResult = UnpackCommonFields(ref reader);
		unpackResult.Append(UnpackClassifiedFields(reader));
		return unpackResult;
	}
	
	protected ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader) {
		Unpacker unpacker = new Unpacker();
		try {
			// The raw byte is cast without a range check, so an undefined leaf number is passed to
			// the setter as is.
			Leaf = (HttpManagementLeaf)reader.ReadByte();
		} catch (Exception exception) {
			unpacker.HandleException(exception, "Leaf", reader.BaseStream);
		}
		return unpacker.Result;
	}
	protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);
	/// <summary>
	/// Dispatches on the first byte; for example, a stream starting with the HttpPost value yields
	/// an HttpManagementResponseLeafAttributeHttpPost, which then reads its ReturnCode byte, so 2
	/// bytes are consumed in all.
	/// </summary>
	public static HttpManagementResponseLeafAttribute StaticUnpack(IEndianBinaryReader reader) {
		Unpacker unpacker = new Unpacker();
		// Stays HttpGet if the leaf byte cannot be read, so the HttpGet branch still runs and
		// tries to read its field after the error has been recorded.
		var leaf_UnpackValue = HttpManagementLeaf.HttpGet;
		try {
			leaf_UnpackValue = (HttpManagementLeaf)reader.ReadByte();
		} catch (Exception exception) {
			unpacker.HandleException(exception, "Leaf", reader.BaseStream);
		}
		try {
			if (leaf_UnpackValue == HttpManagementLeaf.HttpGet) {
				var specificType = new HttpManagementResponseLeafAttributeHttpGet();
				// Assigning the same classifier passes the subclass Leaf check without throwing.
				specificType.Leaf = leaf_UnpackValue;
				unpacker.Result.Append(specificType.UnpackClassifiedFields(reader));
				return specificType;
			}
			if (leaf_UnpackValue == HttpManagementLeaf.HttpPost) {
				var specificType = new HttpManagementResponseLeafAttributeHttpPost();
				specificType.Leaf = leaf_UnpackValue;
				unpacker.Result.Append(specificType.UnpackClassifiedFields(reader));
				return specificType;
			}
			if (leaf_UnpackValue == HttpManagementLeaf.HttpSetTlsCertification) {
				var specificType = new HttpManagementResponseLeafAttributeHttpSetTlsCertification();
				specificType.Leaf = leaf_UnpackValue;
				unpacker.Result.Append(specificType.UnpackClassifiedFields(reader));
				return specificType;
			}
			if (leaf_UnpackValue == HttpManagementLeaf.HttpSetTlsVerify) {
				var specificType = new HttpManagementResponseLeafAttributeHttpSetTlsVerify();
				specificType.Leaf = leaf_UnpackValue;
				unpacker.Result.Append(specificType.UnpackClassifiedFields(reader));
				return specificType;
			}
			// Any leaf value not matched above, including undefined numbers, falls to the Default
			// subclass, which reads no further bytes and keeps the raw leaf value.
			var specificTypeBase = new HttpManagementResponseLeafAttributeDefault();
			specificTypeBase.Leaf = leaf_UnpackValue;
			unpacker.Result.Append(specificTypeBase.UnpackClassifiedFields(reader));
			return specificTypeBase;
		} finally {
			unpacker.Result.ThrowExceptionIfError();
		}
	}
	public abstract object Clone();
	
	public override void WriteDescription(StringBuilder builder, string indent) {
		PrintField ("Leaf", Leaf, builder, indent);
	}
	
	/// <summary>
	/// One byte for Leaf; an HttpGet response, for example, totals 1 + 1 = 2 bytes through
	/// GetByteLength.
	/// </summary>
	protected int GetCommonByteLength() {
		int length = 0;
		length += 1;//Leaf
		return length;
	}
	protected abstract int GetSpecificByteLength();
	
	public int GetByteLength() { return GetCommonByteLength() + GetSpecificByteLength(); }
	int IHasByteLength.IGetByteLength() { return GetByteLength(); }
}
internal class _HttpManagementResponseLeafAttribute_Descriptor : ClassifiedStructureDescriptor<HttpManagementResponseLeafAttribute, HttpManagementLeaf>, ICanGetSubStructurees {
	public _HttpManagementResponseLeafAttribute_Descriptor() : base (
		"HttpManagementResponseLeafAttribute", "HTTP Management Response Leaf Attribute", "", null, new HttpManagementResponseLeafAttribute_LeafFieldDescriptor()) {
	}
	
	public override IEnumerable<IFieldDescriptor> GetCommonFields() {
		return new IFieldDescriptor[] { new HttpManagementResponseLeafAttribute_LeafFieldDescriptor() };
	}
	
	/// <summary>
	/// Default is registered without a classifier value as the catch-all, and the other four map
	/// leaf values to the same subclasses StaticUnpack chooses, so both lists must be kept in step
	/// when a leaf is added.
	/// </summary>
	public override IEnumerable<SubStructureDescriptor<HttpManagementLeaf>> GetSubStructures() {
		return new SubStructureDescriptor<HttpManagementLeaf>[] {
			new SubStructureDescriptor<HttpManagementLeaf>(typeof(HttpManagementResponseLeafAttributeDefault)),
			new SubStructureDescriptor<HttpManagementLeaf>(typeof(HttpManagementResponseLeafAttributeHttpGet), HttpManagementLeaf.HttpGet),
			new SubStructureDescriptor<HttpManagementLeaf>(typeof(HttpManagementResponseLeafAttributeHttpPost), HttpManagementLeaf.HttpPost),
			new SubStructureDescriptor<HttpManagementLeaf>(typeof(HttpManagementResponseLeafAttributeHttpSetTlsCertification), HttpManagementLeaf.HttpSetTlsCertification),
			new SubStructureDescriptor<HttpManagementLeaf>(typeof(HttpManagementResponseLeafAttributeHttpSetTlsVerify), HttpManagementLeaf.HttpSetTlsVerify)
		};
	}
	IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures() { return GetSubStructures(); }
}
internal class HttpManagementResponseLeafAttribute_LeafFieldDescriptor : FieldDescriptor<HttpManagementLeaf, HttpManagementResponseLeafAttribute> {
	public HttpManagementResponseLeafAttribute_LeafFieldDescriptor() :
		base ("Leaf", "Leaf", "") {}
	public override HttpManagementLeaf GetValue (HttpManagementResponseLeafAttribute parent) {
		return parent.Leaf;
	}
	public override void SetValue (HttpManagementResponseLeafAttribute parent, HttpManagementLeaf value) {
		parent.Leaf = value;
	}
}
}
