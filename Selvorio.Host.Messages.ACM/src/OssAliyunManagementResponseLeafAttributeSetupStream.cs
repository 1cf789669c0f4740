/*
 * Models the SetupStream response leaf: a one-byte return code and a one-byte stream id that
 * follow whatever the base class packs. Pack, UnpackClassifiedFields and GetSpecificByteLength
 * must agree on the layout, which is ReturnCode then StreamId, one byte each, two bytes in total.
 * The property setters raise change notifications only when a value actually changes. The internal
 * descriptor classes expose the two fields by name, with get and set delegates, for generic
 * tooling. A separate enum descriptor maps OssContentType byte values 0 to 99 to file-extension
 * names, with a MIME type as each entry's description.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Its classifier is fixed to SetupStream. Two instances are equal when the base comparison
    /// succeeds and both ReturnCode and StreamId match.
    /// </summary>
    public class OssAliyunManagementResponseLeafAttributeSetupStream : OssAliyunManagementResponseLeafAttribute, IEquatable<OssAliyunManagementResponseLeafAttributeSetupStream>, IHasByteLength
    {
        /// <summary>
        /// Starts as Success in the default constructor. Pack casts it to a byte and unpack casts a
        /// byte back, so only values that fit in one byte survive a round trip.
        /// </summary>
        private AcmReturnCode returnCode;
        /// <summary>
        /// Starts at 0 and is carried on the wire as a single raw byte, so the whole range 0 to 255
        /// is accepted.
        /// </summary>
        private byte streamId;
        /// <summary>
        /// Assigns the backing fields directly, so construction raises no change notifications. It
        /// writes base.Leaf rather than Leaf because this class's Leaf setter only validates and
        /// never stores anything; without this line the classifier would keep whatever default the
        /// base gives it.
        /// </summary>
        public OssAliyunManagementResponseLeafAttributeSetupStream()
        {
            returnCode = AcmReturnCode.Success;
            streamId = 0;
            base.Leaf = OssAliyunManagementLeaf.SetupStream;
        }
        /// <summary>
        /// Chaining to this() first sets the classifier and the defaults. The property setters then
        /// run and raise notifications only for values that differ from those defaults: (Success,
        /// 0) raises none, while (Success, 5) raises one for StreamId.
        /// </summary>
        public OssAliyunManagementResponseLeafAttributeSetupStream(
            AcmReturnCode returnCode,
            byte streamId)
            : this()
        {
            ReturnCode = returnCode;
            StreamId = streamId;
        }

        public AcmReturnCode ReturnCode
        {
            get
            {
                return returnCode;
            }
            set
            {
                // Comparing with the current value and returning early stops redundant
                // PropertyChanged events, for example when unpacking writes back the same value.
                if (value == ReturnCode)
                {
                    return;
                }

                returnCode = value;
                // The event name is a string literal, so it has to be renamed by hand if the
                // property is renamed, or listeners keyed on "ReturnCode" stop matching.
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }
        public byte StreamId
        {
            get
            {
                return streamId;
            }
            set
            {
                // The same early-return guard as ReturnCode: setting 7 twice raises a single
                // StreamId notification.
                if (value == StreamId)
                {
                    return;
                }

                streamId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StreamId"));
            }
        }

        /// <summary>
        /// The getter defers to the value stored by the base class. The setter accepts SetupStream
        /// only as a no-op, because the constructor has already stored it. Any other value throws
        /// MetaStructureFrameworkOperationException, so generic code can never reclassify this
        /// leaf.
        /// </summary>
        public override OssAliyunManagementLeaf Leaf
        {
            get { return base.Leaf; }
            set
            {
                if (value != OssAliyunManagementLeaf.SetupStream)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetupStream");
                }
            }
        }

        /// <summary>
        /// Null gives false. The base comparison is called non-virtually to check the inherited
        /// state, then both local fields must be equal; all three checks must pass, and the
        /// &amp;&amp; chain stops at the first mismatch.
        /// </summary>
        public virtual bool Equals(OssAliyunManagementResponseLeafAttributeSetupStream other)
        {
            if (other == null)
            {
                return false;
            }

            return base.Equals(other) &&
                ReturnCode.Equals(other.ReturnCode) &&
                StreamId.Equals(other.StreamId);
        }

        /// <summary>
        /// Bridges the base-typed Equals to the typed overload. Null, or any object whose runtime
        /// type is neither this class nor derived from it, gives false before the cast, so the cast
        /// cannot throw.
        /// </summary>
        public override bool Equals(OssAliyunManagementResponseLeafAttribute other)
        {
            if (other == null ||
                !typeof (OssAliyunManagementResponseLeafAttributeSetupStream).IsAssignableFrom(other.GetType()))
            {
                return false;
            }

            return this.Equals((OssAliyunManagementResponseLeafAttributeSetupStream) other);
        }

        /// <summary>
        /// Field order is the wire contract: base fields first, then one byte for ReturnCode, then
        /// one byte for StreamId. UnpackClassifiedFields reads the two local bytes in the same
        /// order, and GetSpecificByteLength counts them as 2. All three must change together.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);

            // The explicit byte cast keeps the return code to one byte, matching the single
            // ReadByte in UnpackClassifiedFields.
            writer.Write((byte)ReturnCode);
            writer.Write(StreamId);
        }

        /// <summary>
        /// Builds a fresh instance through the default constructor, so the SetupStream classifier
        /// is set there. Only ReturnCode and StreamId are copied explicitly, and they go through
        /// the setters, so the new object raises notifications for values that differ from the
        /// defaults.
        /// </summary>
        public OssAliyunManagementResponseLeafAttributeSetupStream CloneSpecific()
        {
            var result = new OssAliyunManagementResponseLeafAttributeSetupStream();

            result.ReturnCode = ReturnCode;
            result.StreamId = StreamId;

            return result;
        }

        /// <summary>
        /// Counts only the bytes this class adds, one for ReturnCode and one for StreamId, for a
        /// total of 2. If a field is added to Pack, its size must be added here too.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int result = 0;
            result += 1;
            result += 1;
            return result;
        }

        /// <summary>
        /// An explicit interface implementation that forwards to the inherited GetByteLength.
        /// Callers holding only IHasByteLength get the same total as direct callers.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        /// <summary>
        /// Appends the base description first and then the two local fields, in wire order, using
        /// their display labels. Callers therefore see inherited fields before "Return Code" and
        /// "Stream Id".
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);

            PrintField("Return Code", ReturnCode,  builder, indent, FieldDisplayMode.Default);
            PrintField("Stream Id", StreamId,  builder, indent, FieldDisplayMode.Default);
       }

        /// <summary>
        /// Reads the two bytes in Pack order. Each read sits in its own try block, so a failure on
        /// ReturnCode is recorded and the StreamId read is still attempted. For example, with one
        /// byte left, ReturnCode is read, StreamId's read throws, and HandleException records the
        /// error under "StreamId" together with the stream. The unpacker's accumulated Result is
        /// returned instead of an exception being raised.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();
            try
            {
                // Casting a byte to the enum does not check that the value is a defined member, so
                // any byte from 0 to 255 is accepted. Assigning through the property raises a
                // notification when the value differs.
                ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (Exception exception)
            {
                // The field name passed here is what identifies the failing field in the unpack
                // result, so it should match the property name.
                unpacker.HandleException(exception, "ReturnCode", reader.BaseStream);
            }

            try
            {
                // Read after ReturnCode, mirroring the order in which Pack writes the two bytes.
                StreamId = reader.ReadByte();
            }
            catch (Exception exception)
            {
                unpacker.HandleException(exception, "StreamId", reader.BaseStream);
            }


            return unpacker.Result;
        }

        /// <summary>
        /// Satisfies the object-returning Clone contract by delegating to CloneSpecific, so both
        /// clone paths produce identical copies.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
    /// <summary>
    /// Describes the structure to generic tooling by name, display name and empty description. The
    /// null length-field info means no length field is declared here.
    /// </summary>
    internal class _OssAliyunManagementResponseLeafAttributeSetupStream_Descriptor : StructureDescriptor<OssAliyunManagementResponseLeafAttributeSetupStream>
    {
        public _OssAliyunManagementResponseLeafAttributeSetupStream_Descriptor()
            : base("OssAliyunManagementResponseLeafAttributeSetupStream", /*%DISPLAYNAME%*/"OSS Aliyun Management Response Leaf Attribute Setup stream", /*%DESCRIPTION%*/"", (ILengthFieldInfo)null)
        {

        }

        /// <summary>
        /// Builds a new two-element array on each call. The order, ReturnCode then StreamId,
        /// matches the wire order used by Pack.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
            new OssAliyunManagementResponseLeafAttributeSetupStream_ReturnCodeFieldDescriptor(),
            new OssAliyunManagementResponseLeafAttributeSetupStream_StreamIdFieldDescriptor()};
        }
    }
    /// <summary>
    /// Gives generic code typed access to ReturnCode by name. It holds no state of its own and only
    /// forwards to the parent instance.
    /// </summary>
    internal class OssAliyunManagementResponseLeafAttributeSetupStream_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, OssAliyunManagementResponseLeafAttributeSetupStream>
    {
        public OssAliyunManagementResponseLeafAttributeSetupStream_ReturnCodeFieldDescriptor()
            : base("ReturnCode", /*%DISPLAYNAME%*/"Return Code", /*%DESCRIPTION%*/"")
        {
        }

        public override AcmReturnCode GetValue(OssAliyunManagementResponseLeafAttributeSetupStream parent)
        {
            // Reads the property, so the result is whatever the parent currently holds, for
            // example Success on a freshly constructed instance.
            return parent.ReturnCode;
        }

        public override void SetValue(OssAliyunManagementResponseLeafAttributeSetupStream parent, AcmReturnCode value)
        {
            // Assigns through the property rather than the field, so the same change-only
            // notification rule applies to edits made through this descriptor.
            parent.ReturnCode = value;
        }
    }
    /// <summary>
    /// Gives the same kind of name-based accessor for StreamId, typed as a raw byte.
    /// </summary>
    internal class OssAliyunManagementResponseLeafAttributeSetupStream_StreamIdFieldDescriptor : FieldDescriptor<byte, OssAliyunManagementResponseLeafAttributeSetupStream>
    {
        public OssAliyunManagementResponseLeafAttributeSetupStream_StreamIdFieldDescriptor()
            : base("StreamId", /*%DISPLAYNAME%*/"Stream Id", /*%DESCRIPTION%*/"")
        {
        }

        public override byte GetValue(OssAliyunManagementResponseLeafAttributeSetupStream parent)
        {
            return parent.StreamId;
        }

        public override void SetValue(OssAliyunManagementResponseLeafAttributeSetupStream parent, byte value)
        {
            // Goes through the StreamId setter, so assigning the value already held raises no
            // notification.
            parent.StreamId = value;
        }
    }

    /// <summary>
    /// Describes the OssContentType enum, whose underlying type is byte, for tooling that lists and
    /// labels its members. The IGetEntries interface lets callers get the entries without knowing
    /// the byte type parameter.
    /// </summary>
    internal class _OssContentType_Descriptor : EnumDescriptor<OssContentType, byte>, IGetEntries
    {
        public _OssContentType_Descriptor()
            : base("OssContentType", /*%DISPLAYNAME%*/"oss content type", /*%DESCRIPTION%*/"", /*%UNKNOWNRESPECTRESERVEDRANGE%*/false)
        {
        }

        /// <summary>
        /// Returns 100 entries with values 0 to 99 in ascending order, each entry's value one more
        /// than the previous. Each entry holds the code name, a lowercase entry name and a MIME
        /// type as its description. Several extensions share one MIME type: Html, Htm and Shtml (0
        /// to 2) are all text/html, and Bin through Msm (64 to 74) are all
        /// application/octet-stream. So the description cannot identify a value; only the byte can.
        /// Extensions that begin with a digit carry a T_ prefix (T_7z, T_3gpp, T_3gp) because C#
        /// identifiers cannot start with a digit. The last entry, Null at 99, uses "NULL" as both
        /// its name and its description.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[] {
            new EnumEntryDescriptor<byte>("Html", /*%ENTRYNAME%*/@"html", /*%ENTRYDESCRIPTION%*/@"text/html", 0, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Htm", /*%ENTRYNAME%*/@"htm", /*%ENTRYDESCRIPTION%*/@"text/html", 1, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Shtml", /*%ENTRYNAME%*/@"shtml", /*%ENTRYDESCRIPTION%*/@"text/html", 2, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Css", /*%ENTRYNAME%*/@"css", /*%ENTRYDESCRIPTION%*/@"text/css", 3, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Xml", /*%ENTRYNAME%*/@"xml", /*%ENTRYDESCRIPTION%*/@"text/xml", 4, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Gif", /*%ENTRYNAME%*/@"gif", /*%ENTRYDESCRIPTION%*/@"image/gif", 5, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Jpeg", /*%ENTRYNAME%*/@"jpeg", /*%ENTRYDESCRIPTION%*/@"image/jpeg", 6, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Jpg", /*%ENTRYNAME%*/@"jpg", /*%ENTRYDESCRIPTION%*/@"image/jpeg", 7, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Js", /*%ENTRYNAME%*/@"js", /*%ENTRYDESCRIPTION%*/@"application/x-javascript", 8, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Atom", /*%ENTRYNAME%*/@"atom", /*%ENTRYDESCRIPTION%*/@"application/atom+xml", 9, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Rss", /*%ENTRYNAME%*/@"rss", /*%ENTRYDESCRIPTION%*/@"application/rss+xml", 10, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Mml", /*%ENTRYNAME%*/@"mml", /*%ENTRYDESCRIPTION%*/@"text/mathml", 11, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Txt", /*%ENTRYNAME%*/@"txt", /*%ENTRYDESCRIPTION%*/@"text/plain", 12, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Jad", /*%ENTRYNAME%*/@"jad", /*%ENTRYDESCRIPTION%*/@"text/vnd.sun.j2me.app-descriptor", 13, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Wml", /*%ENTRYNAME%*/@"wml", /*%ENTRYDESCRIPTION%*/@"text/vnd.wap.wml", 14, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Htc", /*%ENTRYNAME%*/@"htc", /*%ENTRYDESCRIPTION%*/@"text/x-component", 15, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Png", /*%ENTRYNAME%*/@"png", /*%ENTRYDESCRIPTION%*/@"image/png", 16, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Tif", /*%ENTRYNAME%*/@"tif", /*%ENTRYDESCRIPTION%*/@"image/tiff", 17, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Tiff", /*%ENTRYNAME%*/@"tiff", /*%ENTRYDESCRIPTION%*/@"image/tiff", 18, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Wbmp", /*%ENTRYNAME%*/@"wbmp", /*%ENTRYDESCRIPTION%*/@"image/vnd.wap.wbmp", 19, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Ico", /*%ENTRYNAME%*/@"ico", /*%ENTRYDESCRIPTION%*/@"image/x-icon", 20, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Jng", /*%ENTRYNAME%*/@"jng", /*%ENTRYDESCRIPTION%*/@"image/x-jng", 21, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Bmp", /*%ENTRYNAME%*/@"bmp", /*%ENTRYDESCRIPTION%*/@"image/x-ms-bmp", 22, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Svg", /*%ENTRYNAME%*/@"svg", /*%ENTRYDESCRIPTION%*/@"image/svg+xml", 23, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Svgz", /*%ENTRYNAME%*/@"svgz", /*%ENTRYDESCRIPTION%*/@"image/svg+xml", 24, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Webp", /*%ENTRYNAME%*/@"webp", /*%ENTRYDESCRIPTION%*/@"image/webp", 25, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Jar", /*%ENTRYNAME%*/@"jar", /*%ENTRYDESCRIPTION%*/@"application/java-archive", 26, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("War", /*%ENTRYNAME%*/@"war", /*%ENTRYDESCRIPTION%*/@"application/java-archive", 27, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Ear", /*%ENTRYNAME%*/@"ear", /*%ENTRYDESCRIPTION%*/@"application/java-archive", 28, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Hqx", /*%ENTRYNAME%*/@"hqx", /*%ENTRYDESCRIPTION%*/@"application/mac-binhex40", 29, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Doc", /*%ENTRYNAME%*/@"doc", /*%ENTRYDESCRIPTION%*/@"application/msword", 30, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Pdf", /*%ENTRYNAME%*/@"pdf", /*%ENTRYDESCRIPTION%*/@"application/pdf", 31, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Ps", /*%ENTRYNAME%*/@"ps", /*%ENTRYDESCRIPTION%*/@"application/postscript", 32, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Eps", /*%ENTRYNAME%*/@"eps", /*%ENTRYDESCRIPTION%*/@"application/postscript", 33, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Ai", /*%ENTRYNAME%*/@"ai", /*%ENTRYDESCRIPTION%*/@"application/postscript", 34, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Rtf", /*%ENTRYNAME%*/@"rtf", /*%ENTRYDESCRIPTION%*/@"application/rtf", 35, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Xls", /*%ENTRYNAME%*/@"xls", /*%ENTRYDESCRIPTION%*/@"application/vnd.ms-excel", 36, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Ppt", /*%ENTRYNAME%*/@"ppt", /*%ENTRYDESCRIPTION%*/@"application/vnd.ms-powerpoint", 37, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Wmlc", /*%ENTRYNAME%*/@"wmlc", /*%ENTRYDESCRIPTION%*/@"application/vnd.wap.wmlc", 38, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Kml", /*%ENTRYNAME%*/@"kml", /*%ENTRYDESCRIPTION%*/@"application/vnd.google-earth.kml+xml", 39, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Kmz", /*%ENTRYNAME%*/@"kmz", /*%ENTRYDESCRIPTION%*/@"application/vnd.google-earth.kmz", 40, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("T_7z", /*%ENTRYNAME%*/@"t_7z", /*%ENTRYDESCRIPTION%*/@"application/x-7z-compressed", 41, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Cco", /*%ENTRYNAME%*/@"cco", /*%ENTRYDESCRIPTION%*/@"application/x-cocoa", 42, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Jardiff", /*%ENTRYNAME%*/@"jardiff", /*%ENTRYDESCRIPTION%*/@"application/x-java-archive-diff", 43, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Jnlp", /*%ENTRYNAME%*/@"jnlp", /*%ENTRYDESCRIPTION%*/@"application/x-java-jnlp-file", 44, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Run", /*%ENTRYNAME%*/@"run", /*%ENTRYDESCRIPTION%*/@"application/x-makeself", 45, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Pl", /*%ENTRYNAME%*/@"pl", /*%ENTRYDESCRIPTION%*/@"application/x-perl", 46, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Pm", /*%ENTRYNAME%*/@"pm", /*%ENTRYDESCRIPTION%*/@"application/x-perl", 47, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Prc", /*%ENTRYNAME%*/@"prc", /*%ENTRYDESCRIPTION%*/@"application/x-pilot", 48, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Pdb", /*%ENTRYNAME%*/@"pdb", /*%ENTRYDESCRIPTION%*/@"application/x-pilot", 49, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Rar", /*%ENTRYNAME%*/@"rar", /*%ENTRYDESCRIPTION%*/@"application/x-rar-compressed", 50, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Rpm", /*%ENTRYNAME%*/@"rpm", /*%ENTRYDESCRIPTION%*/@"application/x-redhat-package-manager", 51, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Sea", /*%ENTRYNAME%*/@"sea", /*%ENTRYDESCRIPTION%*/@"application/x-sea", 52, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Swf", /*%ENTRYNAME%*/@"swf", /*%ENTRYDESCRIPTION%*/@"application/x-shockwave-flash", 53, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Sit", /*%ENTRYNAME%*/@"sit", /*%ENTRYDESCRIPTION%*/@"application/x-stuffit", 54, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Tcl", /*%ENTRYNAME%*/@"tcl", /*%ENTRYDESCRIPTION%*/@"application/x-tcl", 55, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Tk", /*%ENTRYNAME%*/@"tk", /*%ENTRYDESCRIPTION%*/@"application/x-tcl", 56, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Der", /*%ENTRYNAME%*/@"der", /*%ENTRYDESCRIPTION%*/@"application/x-x509-ca-cert", 57, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Pem", /*%ENTRYNAME%*/@"pem", /*%ENTRYDESCRIPTION%*/@"application/x-x509-ca-cert", 58, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Crt", /*%ENTRYNAME%*/@"crt", /*%ENTRYDESCRIPTION%*/@"application/x-x509-ca-cert", 59, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Xpi", /*%ENTRYNAME%*/@"xpi", /*%ENTRYDESCRIPTION%*/@"application/x-xpinstall", 60, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Xhtml", /*%ENTRYNAME%*/@"xhtml", /*%ENTRYDESCRIPTION%*/@"application/xhtml+xml", 61, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Zip", /*%ENTRYNAME%*/@"zip", /*%ENTRYDESCRIPTION%*/@"application/zip", 62, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Wgz", /*%ENTRYNAME%*/@"wgz", /*%ENTRYDESCRIPTION%*/@"application/x-nokia-widget", 63, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Bin", /*%ENTRYNAME%*/@"bin", /*%ENTRYDESCRIPTION%*/@"application/octet-stream", 64, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Exe", /*%ENTRYNAME%*/@"exe", /*%ENTRYDESCRIPTION%*/@"application/octet-stream", 65, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Dll", /*%ENTRYNAME%*/@"dll", /*%ENTRYDESCRIPTION%*/@"application/octet-stream", 66, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Deb", /*%ENTRYNAME%*/@"deb", /*%ENTRYDESCRIPTION%*/@"application/octet-stream", 67, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Dmg", /*%ENTRYNAME%*/@"dmg", /*%ENTRYDESCRIPTION%*/@"application/octet-stream", 68, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Eot", /*%ENTRYNAME%*/@"eot", /*%ENTRYDESCRIPTION%*/@"application/octet-stream", 69, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Iso", /*%ENTRYNAME%*/@"iso", /*%ENTRYDESCRIPTION%*/@"application/octet-stream", 70, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Img", /*%ENTRYNAME%*/@"img", /*%ENTRYDESCRIPTION%*/@"application/octet-stream", 71, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Msi", /*%ENTRYNAME%*/@"msi", /*%ENTRYDESCRIPTION%*/@"application/octet-stream", 72, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Msp", /*%ENTRYNAME%*/@"msp", /*%ENTRYDESCRIPTION%*/@"application/octet-stream", 73, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Msm", /*%ENTRYNAME%*/@"msm", /*%ENTRYDESCRIPTION%*/@"application/octet-stream", 74, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Mid", /*%ENTRYNAME%*/@"mid", /*%ENTRYDESCRIPTION%*/@"audio/midi", 75, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Midi", /*%ENTRYNAME%*/@"midi", /*%ENTRYDESCRIPTION%*/@"audio/midi", 76, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Kar", /*%ENTRYNAME%*/@"kar", /*%ENTRYDESCRIPTION%*/@"audio/midi", 77, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Mp3", /*%ENTRYNAME%*/@"mp3", /*%ENTRYDESCRIPTION%*/@"audio/mpeg", 78, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Ogg", /*%ENTRYNAME%*/@"ogg", /*%ENTRYDESCRIPTION%*/@"audio/ogg", 79, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("M4a", /*%ENTRYNAME%*/@"m4a", /*%ENTRYDESCRIPTION%*/@"audio/x-m4a", 80, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Ra", /*%ENTRYNAME%*/@"ra", /*%ENTRYDESCRIPTION%*/@"audio/x-realaudio", 81, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("T_3gpp", /*%ENTRYNAME%*/@"t_3gpp", /*%ENTRYDESCRIPTION%*/@"video/3gpp", 82, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("T_3gp", /*%ENTRYNAME%*/@"t_3gp", /*%ENTRYDESCRIPTION%*/@"video/3gpp", 83, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Mp4", /*%ENTRYNAME%*/@"mp4", /*%ENTRYDESCRIPTION%*/@"video/mp4", 84, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Mpeg", /*%ENTRYNAME%*/@"mpeg", /*%ENTRYDESCRIPTION%*/@"video/mpeg", 85, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Mpg", /*%ENTRYNAME%*/@"mpg", /*%ENTRYDESCRIPTION%*/@"video/mpeg", 86, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Mov", /*%ENTRYNAME%*/@"mov", /*%ENTRYDESCRIPTION%*/@"video/quicktime", 87, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Webm", /*%ENTRYNAME%*/@"webm", /*%ENTRYDESCRIPTION%*/@"video/webm", 88, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Flv", /*%ENTRYNAME%*/@"flv", /*%ENTRYDESCRIPTION%*/@"video/x-flv", 89, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("M4v", /*%ENTRYNAME%*/@"m4v", /*%ENTRYDESCRIPTION%*/@"video/x-m4v", 90, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Mng", /*%ENTRYNAME%*/@"mng", /*%ENTRYDESCRIPTION%*/@"video/x-mng", 91, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Asx", /*%ENTRYNAME%*/@"asx", /*%ENTRYDESCRIPTION%*/@"video/x-ms-asf", 92, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Asf", /*%ENTRYNAME%*/@"asf", /*%ENTRYDESCRIPTION%*/@"video/x-ms-asf", 93, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Wmv", /*%ENTRYNAME%*/@"wmv", /*%ENTRYDESCRIPTION%*/@"video/x-ms-wmv", 94, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Avi", /*%ENTRYNAME%*/@"avi", /*%ENTRYDESCRIPTION%*/@"video/x-msvideo", 95, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Ts", /*%ENTRYNAME%*/@"ts", /*%ENTRYDESCRIPTION%*/@"video/MP2T", 96, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("M3u8", /*%ENTRYNAME%*/@"m3u8", /*%ENTRYDESCRIPTION%*/@"application/x-mpegURL", 97, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Apk", /*%ENTRYNAME%*/@"apk", /*%ENTRYDESCRIPTION%*/@"application/vnd.android.package-archive", 98, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Null", /*%ENTRYNAME%*/@"NULL", /*%ENTRYDESCRIPTION%*/@"NULL", 99, EnumEntryOptions.None)};
        }

        /// <summary>
        /// An explicit interface implementation that returns the same entries. It compiles because
        /// IEnumerable is covariant, so the sequence of EnumEntryDescriptor of byte converts to a
        /// sequence of IEnumEntryDescriptor without copying.
        /// </summary>
        System.Collections.Generic.IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
        {
            return GetEntries();
        }
    }
}
