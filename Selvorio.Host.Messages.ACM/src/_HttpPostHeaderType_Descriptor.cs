/*
 * Describes the HttpPostHeaderType enumeration for the metadata framework as a byte-backed enum
 * with 46 entries. Each entry pairs the code name with a display name in hyphenated HTTP header
 * spelling, plus an empty description, a byte value and no options. The byte values run
 * consecutively in list order, from 0 for Allow to 45 for WwwAuthenticate. Allow is also the
 * default header type that HttpPostHeaderList starts with, and HttpPostHeaderList writes the
 * header type as a single byte. GetEntries and the explicit IGetEntries method both hand out a
 * freshly built list.
 */
using System;
namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Typed over HttpPostHeaderType with byte as the stored width. It also implements IGetEntries,
	/// so callers can enumerate the entries without knowing the generic arguments.
	/// </summary>
	internal class _HttpPostHeaderType_Descriptor : global::Selvorio.MetaStructure.Framework.EnumDescriptor<global::Selvorio.Host.Messages.ACM.HttpPostHeaderType, byte>, global::Selvorio.MetaStructure.Framework.IGetEntries
	{
		/// <summary>
		/// Gives the internal name, the display name, an empty description and false as the final
		/// argument.
		/// </summary>
		public _HttpPostHeaderType_Descriptor()
			: base("HttpPostHeaderType", "Http Post Header Type", "", false)
		{
		}

		/// <summary>
		/// Builds a new array of new entry objects on every call, so each caller gets its own copy
		/// of the list.
		/// </summary>
		public override global::System.Collections.Generic.IEnumerable<global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>> GetEntries()
		{
			// Display names differ from code names where HTTP uses hyphens or different casing,
			// such as ContentMd5 shown as Content-MD5 and Etag as ETag. A header type byte read by
			// HttpPostHeaderList.ValidatedUnpack is cast without a range check, so a byte outside
			// 0 to 45 gets no entry here. A new entry needs the next unused byte, 46, to keep the
			// values unique and consecutive.
			return new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>[]
			{
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("Allow", "Allow", "", (byte)0, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("ContentEncoding", "Content-Encoding", "", (byte)1, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("ContentLanguage", "Content-Language", "", (byte)2, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("ContentLength", "Content-Length", "", (byte)3, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("ContentLocation", "Content-Location", "", (byte)4, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("ContentMd5", "Content-MD5", "", (byte)5, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("ContentRange", "Content-Range", "", (byte)6, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("ContentType", "Content-Type", "", (byte)7, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("Expires", "Expires", "", (byte)8, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("LastModified", "Last-Modified", "", (byte)9, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("CacheControl", "Cache-Control", "", (byte)10, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("Connection", "Connection", "", (byte)11, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("Date", "Date", "", (byte)12, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("Pragma", "Pragma", "", (byte)13, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("TransferEncoding", "Transfer-Encoding", "", (byte)14, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("Update", "Update", "", (byte)15, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("Trailer", "Trailer", "", (byte)16, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("Via", "Via", "", (byte)17, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("Accept", "Accept", "", (byte)18, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("AcceptCharset", "Accept-Charset", "", (byte)19, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("AcceptEncoding", "Accept-Encoding", "", (byte)20, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("AcceptLanguage", "Accept-Language", "", (byte)21, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("Authorization", "Authorization", "", (byte)22, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("Expect", "Expect", "", (byte)23, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("From", "From", "", (byte)24, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("Host", "Host", "", (byte)25, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("IfModifiedSince", "If-Modified-Since", "", (byte)26, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("IfMatch", "If-Match", "", (byte)27, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("IfNoneMatch", "If-None-Match", "", (byte)28, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("IfRange", "If-Range", "", (byte)29, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("IfUnmodifiedSince", "If-Unmodified-Since", "", (byte)30, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("MaxForwards", "Max-Forwards", "", (byte)31, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("ProxyAuthorization", "Proxy-Authorization", "", (byte)32, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("Range", "Range", "", (byte)33, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("Referrer", "Referrer", "", (byte)34, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("TE", "TE", "", (byte)35, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("UserAgent", "User-Agent", "", (byte)36, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("AcceptRanges", "Accept-Ranges", "", (byte)37, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("Age", "Age", "", (byte)38, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("Etag", "ETag", "", (byte)39, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("Location", "Location", "", (byte)40, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("RetryAfter", "Retry-After", "", (byte)41, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("Server", "Server", "", (byte)42, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("Vary", "Vary", "", (byte)43, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("Warning", "Warning", "", (byte)44, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None),
				new global::Selvorio.MetaStructure.Framework.EnumEntryDescriptor<byte>("WwwAuthenticate", "WWW-Authenticate", "", (byte)45, global::Selvorio.MetaStructure.Framework.EnumEntryOptions.None)
			};
		}

		/// <summary>
		/// Returns the typed entries as an IEnumEntryDescriptor sequence by calling GetEntries.
		/// This relies on IEnumerable covariance over the entry class, so no copy is made.
		/// </summary>
		global::System.Collections.Generic.IEnumerable<global::Selvorio.MetaStructure.Framework.IEnumEntryDescriptor> global::Selvorio.MetaStructure.Framework.IGetEntries.IGetEntries()
		{
			return this.GetEntries();
		}
	}
}
