/*
 * Defines two HTTP management request leaf attributes, one carrying a POST request and one
 * carrying a piece of a TLS certificate file, plus descriptor classes that give named, typed
 * access to their fields. Each class fixes its Leaf classifier in the constructor and rejects any
 * other value afterwards. Pack writes the base fields and then each field in a fixed order, with
 * each byte list preceded by a ushort count taken from the list. UnpackClassifiedFields reads that
 * same order back, and GetSpecificByteLength adds up the same sizes, so a field added or moved in
 * one of these three methods must be changed in the other two and in GetFields.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Property setters raise PropertyChanged only when the value actually changes. The list and
	/// header setters swap in a new instance and reject null, so these members are never null.
	/// </summary>
	public class HttpManagementRequestLeafAttributeHttpPost : HttpManagementRequestLeafAttribute, System.IEquatable<HttpManagementRequestLeafAttributeHttpPost>, Utilities.IHasByteLength
	{
		#region Data members
		private byte timeOut;
		/// <summary>
		/// UrlData has no length field of its own: UrlLength is computed from it on every read and
		/// written as its prefix.
		/// </summary>
		private System.Collections.Generic.IList<byte> urlData;
		private byte contentType;
		private HttpPostOtherHeaders otherHeaders;
		private System.Collections.Generic.IList<byte> body;
		#endregion

		#region Constructors

		/// <summary>
		/// Fields are set directly here, so no PropertyChanged events fire. base.Leaf is assigned
		/// last and bypasses the overriding Leaf setter below, which only validates.
		/// </summary>
		public HttpManagementRequestLeafAttributeHttpPost()
		{
			timeOut = 0;
			urlData = new Selvorio.MetaStructure.Framework.BoundedList<byte>();
			contentType = 0;
			otherHeaders = new HttpPostOtherHeaders();
			body = new Selvorio.MetaStructure.Framework.BoundedList<byte>();

			base.Leaf = HttpManagementLeaf.HttpPost;
		}

		/// <summary>
		/// Chains to the parameterless constructor so the lists and headers exist before AddRange
		/// appends to them. Scalars go through the setters, so a value that differs from the
		/// defaults raises PropertyChanged during construction.
		/// </summary>
		public HttpManagementRequestLeafAttributeHttpPost(byte timeOut, System.Collections.Generic.IEnumerable<byte> urlData, byte contentType, HttpPostOtherHeaders otherHeaders, System.Collections.Generic.IEnumerable<byte> body) : this()
		{
			TimeOut = timeOut;
			Utilities.ListOps.AddRange(UrlData, urlData);
			ContentType = contentType;
			OtherHeaders = otherHeaders;
			Utilities.ListOps.AddRange(Body, body);
		}

		/// <summary>
		/// Same as the IEnumerable overload, but the body bytes can be given inline, for example
		/// new HttpManagementRequestLeafAttributeHttpPost(5, url, 1, headers, 0x41, 0x42) gives
		/// Body.Count 2.
		/// </summary>
		public HttpManagementRequestLeafAttributeHttpPost(byte timeOut, System.Collections.Generic.IEnumerable<byte> urlData, byte contentType, HttpPostOtherHeaders otherHeaders, params byte[] body) : this()
		{
			TimeOut = timeOut;
			Utilities.ListOps.AddRange(UrlData, urlData);
			ContentType = contentType;
			OtherHeaders = otherHeaders;
			Utilities.ListOps.AddRange(Body, body);
		}
		#endregion

		#region Properties

		public byte TimeOut
		{
			get
			{
				return timeOut;
			}
			set
			{
				// Comparing with the current value first means assigning the same byte again
				// raises no event.
				if (value == TimeOut)
					return;
				timeOut = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TimeOut"));
			}
		}

		// UrlData length field
		public ushort UrlLength
		{
			get
			{
				// The count is cast to ushort, so the prefix Pack writes matches the list only
				// while the list holds at most 65535 bytes.
				return (ushort)UrlData.Count;
			}
		}

		public System.Collections.Generic.IList<byte> UrlData
		{
			get
			{
				return urlData;
			}
			set
			{
				// Assigning the same list instance again does nothing. Any other list, including
				// an equal copy, replaces the reference and raises PropertyChanged.
				if (object.ReferenceEquals(value, UrlData))
					return;
				if (value == null)
					throw new System.ArgumentNullException();
				urlData = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UrlData"));
			}
		}

		public byte ContentType
		{
			get
			{
				return contentType;
			}
			set
			{
				if (value == ContentType)
					return;
				contentType = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ContentType"));
			}
		}

		public HttpPostOtherHeaders OtherHeaders
		{
			get
			{
				return otherHeaders;
			}
			set
			{
				if (object.ReferenceEquals(value, OtherHeaders))
					return;
				if (value == null)
					throw new System.ArgumentNullException();
				otherHeaders = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OtherHeaders"));
			}
		}

		// Body length field
		public ushort BodyLength
		{
			get
			{
				// Same ushort rule as UrlLength: the prefix written for Body matches the list only
				// up to 65535 bytes.
				return (ushort)Body.Count;
			}
		}

		public System.Collections.Generic.IList<byte> Body
		{
			get
			{
				return body;
			}
			set
			{
				if (object.ReferenceEquals(value, Body))
					return;
				if (value == null)
					throw new System.ArgumentNullException();
				body = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Body"));
			}
		}

		/// <summary>
		/// The classifier is fixed to HttpPost. Setting HttpPost again is accepted and changes
		/// nothing, and any other value throws, so a POST attribute cannot be turned into another
		/// leaf.
		/// </summary>
		public override HttpManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				if (value != HttpManagementLeaf.HttpPost)
					throw new Selvorio.MetaStructure.Framework.MetaStructureFrameworkOperationException
						("Classifier value cannot be changed from HttpPost");
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Runs base.Equals first, then compares scalars by value and both byte lists element by
		/// element with SequenceEqual, so two instances with different list objects but the same
		/// bytes are equal.
		/// </summary>
		public virtual bool Equals(HttpManagementRequestLeafAttributeHttpPost other)
		{
			if ((object)other == null)
				return false;
			return base.Equals(other)
				&& TimeOut.Equals(other.TimeOut)
				&& System.Linq.Enumerable.SequenceEqual(UrlData, other.UrlData)
				&& ContentType.Equals(other.ContentType)
				&& OtherHeaders.Equals(other.OtherHeaders)
				&& System.Linq.Enumerable.SequenceEqual(Body, other.Body);
		}

		public override bool Equals(HttpManagementRequestLeafAttribute other)
		{
			// Accepts other only when its runtime type is this class or derives from it. Any other
			// leaf type returns false before the cast, so the cast cannot fail.
			if ((object)other == null || !typeof(HttpManagementRequestLeafAttributeHttpPost).IsAssignableFrom(other.GetType()))
				return false;
			return Equals((HttpManagementRequestLeafAttributeHttpPost)other);
		}

		/// <summary>
		/// The base fields go first, then TimeOut, the URL prefix and bytes, ContentType, the
		/// headers, and the body prefix and bytes. UnpackClassifiedFields reads in exactly this
		/// order.
		/// </summary>
		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			writer.Write(TimeOut);
			// The prefix is taken from the list at write time, so it always agrees with the bytes
			// written after it, within the ushort range.
			writer.Write(UrlLength);
			for (int index = 0; index < UrlData.Count; index++)
				writer.Write(UrlData[index]);
			writer.Write(ContentType);
			OtherHeaders.Pack(writer);
			writer.Write(BodyLength);
			for (int index = 0; index < Body.Count; index++)
				writer.Write(Body[index]);
		}

		/// <summary>
		/// Builds a fresh instance, so Leaf is already HttpPost. The lists go through ListOps.Clone
		/// and the headers through their own Clone, instead of the original references being
		/// assigned.
		/// </summary>
		public HttpManagementRequestLeafAttributeHttpPost CloneSpecific()
		{
			HttpManagementRequestLeafAttributeHttpPost result = new HttpManagementRequestLeafAttributeHttpPost();
			result.TimeOut = TimeOut;
			result.UrlData = Utilities.ListOps.Clone(UrlData);
			result.ContentType = ContentType;
			result.OtherHeaders = OtherHeaders.Clone();
			result.Body = Utilities.ListOps.Clone(Body);
			return result;
		}

		/// <summary>
		/// Adds up the same fields Pack writes. Example: a 3-byte URL, a 2-byte body and headers of
		/// H bytes give 1 + 2 + 3 + 1 + H + 2 + 2 = 11 + H.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			int length = 0;
			length += sizeof(byte);// TimeOut
			length += sizeof(ushort); // UrlLength
			length += UrlData.Count * sizeof(byte); // UrlData
			length += sizeof(byte);// ContentType
			// The headers report their own length through IHasByteLength, because their size
			// depends on their contents.
			length += ((IHasByteLength)OtherHeaders).IGetByteLength();
			length += sizeof(ushort); // BodyLength
			length += Body.Count * sizeof(byte); // Body
			return length;
		}

		/// <summary>
		/// Explicit interface implementation that forwards to the base GetByteLength, so callers
		/// holding only IHasByteLength get the same figure.
		/// </summary>
		int IHasByteLength.IGetByteLength()
		{
			return GetByteLength();
		}

		#region Printing methods

		/// <summary>
		/// Prints the base description first, then one line per field in wire order, including the
		/// derived length fields.
		/// </summary>
		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
			PrintableBase.PrintField("Time Out", TimeOut, builder, indent, FieldDisplayMode.Minimal);
			PrintableBase.PrintField("URL Length", UrlLength, builder, indent, FieldDisplayMode.Minimal);
			PrintableBase.PrintField("URL Data", UrlData, builder, indent, FieldDisplayMode.Minimal);
			PrintableBase.PrintField("Content Type", ContentType, builder, indent, FieldDisplayMode.Minimal);
			PrintableBase.PrintField("Other Headers", OtherHeaders, builder, indent, FieldDisplayMode.Minimal);
			PrintableBase.PrintField("Body Length", BodyLength, builder, indent, FieldDisplayMode.Minimal);
			PrintableBase.PrintField("Body", Body, builder, indent, FieldDisplayMode.Minimal);
		}
		#endregion
		#region Unpacking methods

		/// <summary>
		/// Each field is read inside its own try block, and any exception goes to
		/// unpacker.HandleException together with the field name and the stream. The method returns
		/// whatever result the unpacker has collected.
		/// </summary>
		protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
			try
			{
				TimeOut = reader.ReadByte();
			}
			catch (Exception ex) { unpacker.HandleException(ex, "TimeOut", reader.BaseStream); }
			// Starts at 0, so if reading the prefix fails and HandleException returns, the loop
			// below reads no URL bytes.
			ushort logicalLengthUrlLength = 0;
			try
			{
				logicalLengthUrlLength = reader.ReadUInt16();
			}
			catch (Exception ex) { unpacker.HandleException(ex, "UrlLength", reader.BaseStream); }
			try
			{
				// Clearing first stops bytes from an earlier unpack on the same instance from
				// being kept. The loop then reads one byte at a time until the count reaches the
				// prefix. If the stream ends partway, the bytes already read stay in the list.
				UrlData.Clear();
				while (UrlData.Count < logicalLengthUrlLength)
				{
					byte item;
					item = reader.ReadByte();
					UrlData.Add(item);
				}
			}
			catch (Exception ex) { unpacker.HandleException(ex, "UrlData", reader.BaseStream); }
			try
			{
				ContentType = reader.ReadByte();
			}
			catch (Exception ex) { unpacker.HandleException(ex, "ContentType", reader.BaseStream); }
			try
			{
				// The existing headers object unpacks itself in place from the current stream
				// position.
				OtherHeaders.Unpack(reader);
			}
			catch (Exception ex) { unpacker.HandleException(ex, "OtherHeaders", reader.BaseStream); }
			ushort logicalLengthBodyLength = 0;
			try
			{
				logicalLengthBodyLength = reader.ReadUInt16();
			}
			catch (Exception ex) { unpacker.HandleException(ex, "BodyLength", reader.BaseStream); }
			try
			{
				Body.Clear();
				while (Body.Count < logicalLengthBodyLength)
				{
					byte item;
					item = reader.ReadByte();
					Body.Add(item);
				}
			}
			catch (Exception ex) { unpacker.HandleException(ex, "Body", reader.BaseStream); }
			// Returned after every field has been tried, not at the first failure.
			return unpacker.Result;

		}
		#endregion

		/// <summary>
		/// Clone() returns CloneSpecific's result as object, so a caller needs a cast to get the
		/// typed instance.
		/// </summary>
		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion

	}

	#region Generated class descriptors
	/// <summary>
	/// Lists the field descriptors in the same order as Pack and UnpackClassifiedFields use.
	/// </summary>
	internal class _HttpManagementRequestLeafAttributeHttpPost_Descriptor : StructureDescriptor<HttpManagementRequestLeafAttributeHttpPost>
	{
		public _HttpManagementRequestLeafAttributeHttpPost_Descriptor() : base("HttpManagementRequestLeafAttributeHttpPost", "HTTP Management Request Leaf Attribute HTTP Post", "")
		{
		}

		/// <summary>
		/// A new array and new descriptor instances are created on each call.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<Selvorio.MetaStructure.Framework.IFieldDescriptor> GetFields()
		{
			return new Selvorio.MetaStructure.Framework.IFieldDescriptor[]
			{
				new HttpManagementRequestLeafAttributeHttpPost_TimeOutFieldDescriptor(),
				new HttpManagementRequestLeafAttributeHttpPost_UrlLengthFieldDescriptor(),
				new HttpManagementRequestLeafAttributeHttpPost_UrlDataFieldDescriptor(),
				new HttpManagementRequestLeafAttributeHttpPost_ContentTypeFieldDescriptor(),
				new HttpManagementRequestLeafAttributeHttpPost_OtherHeadersFieldDescriptor(),
				new HttpManagementRequestLeafAttributeHttpPost_BodyLengthFieldDescriptor(),
				new HttpManagementRequestLeafAttributeHttpPost_BodyFieldDescriptor()
			};
		}

	}
	internal class HttpManagementRequestLeafAttributeHttpPost_TimeOutFieldDescriptor : FieldDescriptor<byte, HttpManagementRequestLeafAttributeHttpPost>
	{
		public HttpManagementRequestLeafAttributeHttpPost_TimeOutFieldDescriptor()
			: base("TimeOut", "Time Out", "")
		{
		}

		public override byte GetValue(HttpManagementRequestLeafAttributeHttpPost parent)
		{
			return parent.TimeOut;
		}

		public override void SetValue(HttpManagementRequestLeafAttributeHttpPost parent, byte value)
		{
			parent.TimeOut = value;
		}
	}
	internal class HttpManagementRequestLeafAttributeHttpPost_UrlLengthFieldDescriptor : FieldDescriptor<ushort, HttpManagementRequestLeafAttributeHttpPost>
	{
		public HttpManagementRequestLeafAttributeHttpPost_UrlLengthFieldDescriptor()
			: base("UrlLength", "URL Length", "")
		{
		}

		/// <summary>
		/// UrlLength is derived from UrlData.Count, so this descriptor reports that the field
		/// cannot be set and provides no SetValue.
		/// </summary>
		public override bool CanSetValue
		{
			get
			{
				return false;
			}
		}

		public override ushort GetValue(HttpManagementRequestLeafAttributeHttpPost parent)
		{
			return parent.UrlLength;
		}


	}
	internal class HttpManagementRequestLeafAttributeHttpPost_UrlDataFieldDescriptor : FieldDescriptor<System.Collections.Generic.IList<byte>, HttpManagementRequestLeafAttributeHttpPost>
	{
		public HttpManagementRequestLeafAttributeHttpPost_UrlDataFieldDescriptor()
			: base("UrlData", "URL Data", "")
		{
		}

		public override Selvorio.MetaStructure.Framework.IListFieldInfo GetListInfo()
		{
			// Links the URL byte list to its length field through the UrlLength descriptor, so
			// generic code can find which field holds the list's count.
			return new Selvorio.MetaStructure.Framework.ListFieldInfo<byte>(null, null, new HttpManagementRequestLeafAttributeHttpPost_UrlLengthFieldDescriptor());
		}

		public override System.Collections.Generic.IList<byte> GetValue(HttpManagementRequestLeafAttributeHttpPost parent)
		{
			return parent.UrlData;
		}

		/// <summary>
		/// Goes through the UrlData setter, so null throws ArgumentNullException and the same
		/// instance is ignored.
		/// </summary>
		public override void SetValue(HttpManagementRequestLeafAttributeHttpPost parent, System.Collections.Generic.IList<byte> value)
		{
			parent.UrlData = value;
		}
	}
	internal class HttpManagementRequestLeafAttributeHttpPost_ContentTypeFieldDescriptor : FieldDescriptor<byte, HttpManagementRequestLeafAttributeHttpPost>
	{
		public HttpManagementRequestLeafAttributeHttpPost_ContentTypeFieldDescriptor()
			: base("ContentType", "Content Type", "")
		{
		}

		public override byte GetValue(HttpManagementRequestLeafAttributeHttpPost parent)
		{
			return parent.ContentType;
		}

		public override void SetValue(HttpManagementRequestLeafAttributeHttpPost parent, byte value)
		{
			parent.ContentType = value;
		}
	}
	internal class HttpManagementRequestLeafAttributeHttpPost_OtherHeadersFieldDescriptor : FieldDescriptor<HttpPostOtherHeaders, HttpManagementRequestLeafAttributeHttpPost>
	{
		public HttpManagementRequestLeafAttributeHttpPost_OtherHeadersFieldDescriptor()
			: base("OtherHeaders", "Other Headers", "")
		{
		}

		public override HttpPostOtherHeaders GetValue(HttpManagementRequestLeafAttributeHttpPost parent)
		{
			return parent.OtherHeaders;
		}

		public override void SetValue(HttpManagementRequestLeafAttributeHttpPost parent, HttpPostOtherHeaders value)
		{
			parent.OtherHeaders = value;
		}
	}
	/// <summary>
	/// Read-only for the same reason as the URL length descriptor: the value is always Body.Count.
	/// </summary>
	internal class HttpManagementRequestLeafAttributeHttpPost_BodyLengthFieldDescriptor : FieldDescriptor<ushort, HttpManagementRequestLeafAttributeHttpPost>
	{
		public HttpManagementRequestLeafAttributeHttpPost_BodyLengthFieldDescriptor()
			: base("BodyLength", "Body Length", "")
		{
		}

		public override bool CanSetValue
		{
			get
			{
				return false;
			}
		}

		public override ushort GetValue(HttpManagementRequestLeafAttributeHttpPost parent)
		{
			return parent.BodyLength;
		}


	}
	internal class HttpManagementRequestLeafAttributeHttpPost_BodyFieldDescriptor : FieldDescriptor<System.Collections.Generic.IList<byte>, HttpManagementRequestLeafAttributeHttpPost>
	{
		public HttpManagementRequestLeafAttributeHttpPost_BodyFieldDescriptor()
			: base("Body", "Body", "")
		{
		}

		public override Selvorio.MetaStructure.Framework.IListFieldInfo GetListInfo()
		{
			// Pairs the Body list with its BodyLength count field, just as URL data is paired with
			// UrlLength.
			return new Selvorio.MetaStructure.Framework.ListFieldInfo<byte>(null, null, new HttpManagementRequestLeafAttributeHttpPost_BodyLengthFieldDescriptor());
		}

		public override System.Collections.Generic.IList<byte> GetValue(HttpManagementRequestLeafAttributeHttpPost parent)
		{
			return parent.Body;
		}

		public override void SetValue(HttpManagementRequestLeafAttributeHttpPost parent, System.Collections.Generic.IList<byte> value)
		{
			parent.Body = value;
		}
	}
	#endregion

	/// <summary>
	/// Carries one packet of a certificate file: the two type enums, the file's total length, the
	/// packet count, this packet's index and its payload bytes. Its structure and lifecycle match
	/// the POST attribute above.
	/// </summary>
	public class HttpManagementRequestLeafAttributeHttpSetTlsCertification : HttpManagementRequestLeafAttribute, System.IEquatable<HttpManagementRequestLeafAttributeHttpSetTlsCertification>, Utilities.IHasByteLength
	{
		#region Data members
		private AcmHttpsCertificationType httpsCertificationType;
		private AcmCertificationFileType httpsCertificationFileType;
		private ushort fileTotalLength;
		private byte packetTotalNumber;
		private byte currentPacketIndex;
		private System.Collections.Generic.IList<byte> payloadContent;
		#endregion

		#region Constructors

		public HttpManagementRequestLeafAttributeHttpSetTlsCertification()
		{
			// Defaults are set on the fields directly, so no events fire. base.Leaf is assigned
			// directly to get past the validating override.
			httpsCertificationType = AcmHttpsCertificationType.CaCertification;
			httpsCertificationFileType = AcmCertificationFileType.Crt;
			fileTotalLength = 0;
			packetTotalNumber = 0;
			currentPacketIndex = 0;
			payloadContent = new Selvorio.MetaStructure.Framework.BoundedList<byte>();

			base.Leaf = HttpManagementLeaf.HttpSetTlsCertification;
		}

		/// <summary>
		/// Chains to the parameterless constructor first so PayloadContent exists before AddRange
		/// appends to it. Setters raise PropertyChanged only for values that differ from the
		/// defaults.
		/// </summary>
		public HttpManagementRequestLeafAttributeHttpSetTlsCertification(AcmHttpsCertificationType httpsCertificationType, AcmCertificationFileType httpsCertificationFileType, ushort fileTotalLength, byte packetTotalNumber, byte currentPacketIndex, System.Collections.Generic.IEnumerable<byte> payloadContent) : this()
		{
			HttpsCertificationType = httpsCertificationType;
			HttpsCertificationFileType = httpsCertificationFileType;
			FileTotalLength = fileTotalLength;
			PacketTotalNumber = packetTotalNumber;
			CurrentPacketIndex = currentPacketIndex;
			Utilities.ListOps.AddRange(PayloadContent, payloadContent);
		}

		/// <summary>
		/// Params overload, so the payload bytes can be given inline after the five header values.
		/// </summary>
		public HttpManagementRequestLeafAttributeHttpSetTlsCertification(AcmHttpsCertificationType httpsCertificationType, AcmCertificationFileType httpsCertificationFileType, ushort fileTotalLength, byte packetTotalNumber, byte currentPacketIndex, params byte[] payloadContent) : this()
		{
			HttpsCertificationType = httpsCertificationType;
			HttpsCertificationFileType = httpsCertificationFileType;
			FileTotalLength = fileTotalLength;
			PacketTotalNumber = packetTotalNumber;
			CurrentPacketIndex = currentPacketIndex;
			Utilities.ListOps.AddRange(PayloadContent, payloadContent);
		}
		#endregion

		#region Properties

		public AcmHttpsCertificationType HttpsCertificationType
		{
			get
			{
				return httpsCertificationType;
			}
			set
			{
				if (value == HttpsCertificationType)
					return;
				httpsCertificationType = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("HttpsCertificationType"));
			}
		}

		public AcmCertificationFileType HttpsCertificationFileType
		{
			get
			{
				return httpsCertificationFileType;
			}
			set
			{
				if (value == HttpsCertificationFileType)
					return;
				httpsCertificationFileType = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("HttpsCertificationFileType"));
			}
		}

		/// <summary>
		/// Stored and sent as given: the code here never checks FileTotalLength, PacketTotalNumber
		/// or CurrentPacketIndex against one another or against the payload size.
		/// </summary>
		public ushort FileTotalLength
		{
			get
			{
				return fileTotalLength;
			}
			set
			{
				if (value == FileTotalLength)
					return;
				fileTotalLength = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FileTotalLength"));
			}
		}

		public byte PacketTotalNumber
		{
			get
			{
				return packetTotalNumber;
			}
			set
			{
				if (value == PacketTotalNumber)
					return;
				packetTotalNumber = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PacketTotalNumber"));
			}
		}

		public byte CurrentPacketIndex
		{
			get
			{
				return currentPacketIndex;
			}
			set
			{
				if (value == CurrentPacketIndex)
					return;
				currentPacketIndex = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CurrentPacketIndex"));
			}
		}

		// PayloadContent length field
		public ushort PayloadLength
		{
			get
			{
				// Cast to ushort, so the prefix written by Pack matches PayloadContent only while
				// it holds at most 65535 bytes.
				return (ushort)PayloadContent.Count;
			}
		}

		public System.Collections.Generic.IList<byte> PayloadContent
		{
			get
			{
				return payloadContent;
			}
			set
			{
				// Assigning the same list instance again is ignored. Null throws, so
				// PayloadContent is never null.
				if (object.ReferenceEquals(value, PayloadContent))
					return;
				if (value == null)
					throw new System.ArgumentNullException();
				payloadContent = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PayloadContent"));
			}
		}

		/// <summary>
		/// Fixed to HttpSetTlsCertification. Setting that value again is accepted and does nothing,
		/// and any other value throws.
		/// </summary>
		public override HttpManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				if (value != HttpManagementLeaf.HttpSetTlsCertification)
					throw new Selvorio.MetaStructure.Framework.MetaStructureFrameworkOperationException
						("Classifier value cannot be changed from HttpSetTlsCertification");
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Fields are compared in wire order after base.Equals, with the payload compared byte by
		/// byte.
		/// </summary>
		public virtual bool Equals(HttpManagementRequestLeafAttributeHttpSetTlsCertification other)
		{
			if ((object)other == null)
				return false;
			return base.Equals(other)
				&& HttpsCertificationType.Equals(other.HttpsCertificationType)
				&& HttpsCertificationFileType.Equals(other.HttpsCertificationFileType)
				&& FileTotalLength.Equals(other.FileTotalLength)
				&& PacketTotalNumber.Equals(other.PacketTotalNumber)
				&& CurrentPacketIndex.Equals(other.CurrentPacketIndex)
				&& System.Linq.Enumerable.SequenceEqual(PayloadContent, other.PayloadContent);
		}

		public override bool Equals(HttpManagementRequestLeafAttribute other)
		{
			// Only this type or a derived type can pass, so any other leaf attribute compares
			// unequal instead of causing a failed cast.
			if ((object)other == null || !typeof(HttpManagementRequestLeafAttributeHttpSetTlsCertification).IsAssignableFrom(other.GetType()))
				return false;
			return Equals((HttpManagementRequestLeafAttributeHttpSetTlsCertification)other);
		}

		/// <summary>
		/// Writes the base fields, then each enum as a single byte, the ushort file length, the
		/// packet count and index, then the payload prefix and bytes.
		/// </summary>
		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			// The enum is written as one byte, so only the low byte of its underlying value
			// reaches the stream.
			writer.Write((byte)HttpsCertificationType);
			writer.Write((byte)HttpsCertificationFileType);
			writer.Write(FileTotalLength);
			writer.Write(PacketTotalNumber);
			writer.Write(CurrentPacketIndex);
			writer.Write(PayloadLength);
			for (int index = 0; index < PayloadContent.Count; index++)
				writer.Write(PayloadContent[index]);
		}

		/// <summary>
		/// Creates a new instance with the correct Leaf, copies the scalars through the setters,
		/// and passes the payload through ListOps.Clone.
		/// </summary>
		public HttpManagementRequestLeafAttributeHttpSetTlsCertification CloneSpecific()
		{
			HttpManagementRequestLeafAttributeHttpSetTlsCertification result = new HttpManagementRequestLeafAttributeHttpSetTlsCertification();
			result.HttpsCertificationType = HttpsCertificationType;
			result.HttpsCertificationFileType = HttpsCertificationFileType;
			result.FileTotalLength = FileTotalLength;
			result.PacketTotalNumber = PacketTotalNumber;
			result.CurrentPacketIndex = CurrentPacketIndex;
			result.PayloadContent = Utilities.ListOps.Clone(PayloadContent);
			return result;
		}

		/// <summary>
		/// Matches Pack: 1 + 1 + 2 + 1 + 1 + 2 bytes of fixed fields plus the payload. For example,
		/// a 100-byte payload gives 8 + 100 = 108.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			int length = 0;
			length += sizeof(byte);// HttpsCertificationType
			length += sizeof(byte);// HttpsCertificationFileType
			length += sizeof(ushort);// FileTotalLength
			length += sizeof(byte);// PacketTotalNumber
			length += sizeof(byte);// CurrentPacketIndex
			length += sizeof(ushort); // PayloadLength
			length += PayloadContent.Count * sizeof(byte); // PayloadContent
			return length;
		}

		int IHasByteLength.IGetByteLength()
		{
			return GetByteLength();
		}

		#region Printing methods

		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
			PrintableBase.PrintField("HTTPS certification type", HttpsCertificationType, builder, indent, FieldDisplayMode.Minimal);
			PrintableBase.PrintField("Https Certification File Type", HttpsCertificationFileType, builder, indent, FieldDisplayMode.Minimal);
			PrintableBase.PrintField("File Total Length", FileTotalLength, builder, indent, FieldDisplayMode.Minimal);
			PrintableBase.PrintField("Packet Total number", PacketTotalNumber, builder, indent, FieldDisplayMode.Minimal);
			PrintableBase.PrintField("Current Packet Index", CurrentPacketIndex, builder, indent, FieldDisplayMode.Minimal);
			PrintableBase.PrintField("Payload Length", PayloadLength, builder, indent, FieldDisplayMode.Minimal);
			PrintableBase.PrintField("Payload Content", PayloadContent, builder, indent, FieldDisplayMode.Minimal);
		}
		#endregion
		#region Unpacking methods

		/// <summary>
		/// Reads in the same order Pack writes. A failure on one field goes to the unpacker, and
		/// the next field is then tried.
		/// </summary>
		protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
			try
			{
				// The byte is cast to the enum without a range check, so a byte that matches no
				// named member is still stored as it is.
				HttpsCertificationType = (AcmHttpsCertificationType)reader.ReadByte();
			}
			catch (Exception ex) { unpacker.HandleException(ex, "HttpsCertificationType", reader.BaseStream); }
			try
			{
				HttpsCertificationFileType = (AcmCertificationFileType)reader.ReadByte();
			}
			catch (Exception ex) { unpacker.HandleException(ex, "HttpsCertificationFileType", reader.BaseStream); }
			try
			{
				FileTotalLength = reader.ReadUInt16();
			}
			catch (Exception ex) { unpacker.HandleException(ex, "FileTotalLength", reader.BaseStream); }
			try
			{
				PacketTotalNumber = reader.ReadByte();
			}
			catch (Exception ex) { unpacker.HandleException(ex, "PacketTotalNumber", reader.BaseStream); }
			try
			{
				CurrentPacketIndex = reader.ReadByte();
			}
			catch (Exception ex) { unpacker.HandleException(ex, "CurrentPacketIndex", reader.BaseStream); }
			// Stays 0 if the prefix read fails, so PayloadContent is then left empty.
			ushort logicalLengthPayloadLength = 0;
			try
			{
				logicalLengthPayloadLength = reader.ReadUInt16();
			}
			catch (Exception ex) { unpacker.HandleException(ex, "PayloadLength", reader.BaseStream); }
			try
			{
				// The payload is rebuilt from scratch. Its final Count equals the prefix unless
				// the stream runs out first.
				PayloadContent.Clear();
				while (PayloadContent.Count < logicalLengthPayloadLength)
				{
					byte item;
					item = reader.ReadByte();
					PayloadContent.Add(item);
				}
			}
			catch (Exception ex) { unpacker.HandleException(ex, "PayloadContent", reader.BaseStream); }
			return unpacker.Result;

		}
		#endregion

		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion

	}

	/// <summary>
	/// Field order here matches the wire order used by Pack and UnpackClassifiedFields.
	/// </summary>
	internal class _HttpManagementRequestLeafAttributeHttpSetTlsCertification_Descriptor : StructureDescriptor<HttpManagementRequestLeafAttributeHttpSetTlsCertification>
	{
		public _HttpManagementRequestLeafAttributeHttpSetTlsCertification_Descriptor() : base("HttpManagementRequestLeafAttributeHttpSetTlsCertification", "HTTP Management Request Leaf Attribute HTTP Set TLS Certification", "")
		{
		}

		/// <summary>
		/// Returns new descriptor objects on each call, listed in serialization order.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<Selvorio.MetaStructure.Framework.IFieldDescriptor> GetFields()
		{
			return new Selvorio.MetaStructure.Framework.IFieldDescriptor[]
			{
				new HttpManagementRequestLeafAttributeHttpSetTlsCertification_HttpsCertificationTypeFieldDescriptor(),
				new HttpManagementRequestLeafAttributeHttpSetTlsCertification_HttpsCertificationFileTypeFieldDescriptor(),
				new HttpManagementRequestLeafAttributeHttpSetTlsCertification_FileTotalLengthFieldDescriptor(),
				new HttpManagementRequestLeafAttributeHttpSetTlsCertification_PacketTotalNumberFieldDescriptor(),
				new HttpManagementRequestLeafAttributeHttpSetTlsCertification_CurrentPacketIndexFieldDescriptor(),
				new HttpManagementRequestLeafAttributeHttpSetTlsCertification_PayloadLengthFieldDescriptor(),
				new HttpManagementRequestLeafAttributeHttpSetTlsCertification_PayloadContentFieldDescriptor()
			};
		}

	}
	/// <summary>
	/// Get and set go through the class properties, so setting a value raises PropertyChanged when
	/// it differs.
	/// </summary>
	internal class HttpManagementRequestLeafAttributeHttpSetTlsCertification_HttpsCertificationTypeFieldDescriptor : FieldDescriptor<AcmHttpsCertificationType, HttpManagementRequestLeafAttributeHttpSetTlsCertification>
	{
		public HttpManagementRequestLeafAttributeHttpSetTlsCertification_HttpsCertificationTypeFieldDescriptor()
			: base("HttpsCertificationType", "HTTPS certification type", "")
		{
		}

		public override AcmHttpsCertificationType GetValue(HttpManagementRequestLeafAttributeHttpSetTlsCertification parent)
		{
			return parent.HttpsCertificationType;
		}

		public override void SetValue(HttpManagementRequestLeafAttributeHttpSetTlsCertification parent, AcmHttpsCertificationType value)
		{
			parent.HttpsCertificationType = value;
		}
	}
	internal class HttpManagementRequestLeafAttributeHttpSetTlsCertification_HttpsCertificationFileTypeFieldDescriptor : FieldDescriptor<AcmCertificationFileType, HttpManagementRequestLeafAttributeHttpSetTlsCertification>
	{
		public HttpManagementRequestLeafAttributeHttpSetTlsCertification_HttpsCertificationFileTypeFieldDescriptor()
			: base("HttpsCertificationFileType", "Https Certification File Type", "")
		{
		}

		public override AcmCertificationFileType GetValue(HttpManagementRequestLeafAttributeHttpSetTlsCertification parent)
		{
			return parent.HttpsCertificationFileType;
		}

		public override void SetValue(HttpManagementRequestLeafAttributeHttpSetTlsCertification parent, AcmCertificationFileType value)
		{
			parent.HttpsCertificationFileType = value;
		}
	}
	/// <summary>
	/// FileTotalLength can be set freely. Unlike PayloadLength, it is stored data and not derived
	/// from a list.
	/// </summary>
	internal class HttpManagementRequestLeafAttributeHttpSetTlsCertification_FileTotalLengthFieldDescriptor : FieldDescriptor<ushort, HttpManagementRequestLeafAttributeHttpSetTlsCertification>
	{
		public HttpManagementRequestLeafAttributeHttpSetTlsCertification_FileTotalLengthFieldDescriptor()
			: base("FileTotalLength", "File Total Length", "")
		{
		}

		public override ushort GetValue(HttpManagementRequestLeafAttributeHttpSetTlsCertification parent)
		{
			return parent.FileTotalLength;
		}

		public override void SetValue(HttpManagementRequestLeafAttributeHttpSetTlsCertification parent, ushort value)
		{
			parent.FileTotalLength = value;
		}
	}
	/// <summary>
	/// Reads and writes PacketTotalNumber through the property, so the usual PropertyChanged
	/// behaviour applies.
	/// </summary>
	internal class HttpManagementRequestLeafAttributeHttpSetTlsCertification_PacketTotalNumberFieldDescriptor : FieldDescriptor<byte, HttpManagementRequestLeafAttributeHttpSetTlsCertification>
	{
		public HttpManagementRequestLeafAttributeHttpSetTlsCertification_PacketTotalNumberFieldDescriptor()
			: base("PacketTotalNumber", "Packet Total number", "")
		{
		}

		public override byte GetValue(HttpManagementRequestLeafAttributeHttpSetTlsCertification parent)
		{
			return parent.PacketTotalNumber;
		}

		public override void SetValue(HttpManagementRequestLeafAttributeHttpSetTlsCertification parent, byte value)
		{
			parent.PacketTotalNumber = value;
		}
	}
}
