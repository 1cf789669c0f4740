/*
 * Models PPPoE tags as a four-byte header, a 16-bit type and a 16-bit Length, followed by Length
 * value bytes, with one subclass per tag kind. UnpackTag peeks at the type, rewinds, and lets the
 * matching subclass read the whole tag through its reader constructor. That constructor's Unpack
 * calls the base Unpack for the header and then reads Length value bytes. String tags keep their
 * value as UTF-8 bytes and byte tags keep it as a list. In both, assigning the value through its
 * property is what keeps Length equal to the number of value bytes Pack writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;

namespace FrameLib
{
    [TypeDisplayInfoAbstract("PPPOE Tag",
        typeof(FlPppoeTagAccessConcentratorCookie),
        typeof(FlPppoeTagAccessConcentratorName),
        typeof(FlPppoeTagAccessConcentratorSystemError),
        typeof(FlPppoeTagEndOfList),
        typeof(FlPppoeTagGenericError),
        typeof(FlPppoeTagHostUnique),
        typeof(FlPppoeTagRelaySessionId),
        typeof(FlPppoeTagServiceName),
        typeof(FlPppoeTagServiceNameError),
        typeof(FlPppoeTagVendorSpecific)
        )]
    public abstract class FlPppoeTag:IEndianPackable
    {
        /// <summary>
        /// Called by the discovery layer once per tag while reading; every branch returns a tag, so
        /// an unexpected type does not stop the read here.
        /// </summary>
        public static FlPppoeTag UnpackTag(IEndianBinaryReader b)
        {
            FlPppoeTagType type = (FlPppoeTagType)b.ReadUInt16();
            // Rewinding the two bytes just read puts the stream back at the tag start, because
            // each subclass reads the type again in its own Unpack; this needs a seekable stream.
            b.BaseStream.Position -= 2;

            switch (type)
            {
                case FlPppoeTagType.EndOfList:
                    return new FlPppoeTagEndOfList(b);
                case FlPppoeTagType.ServiceName:
                    return new FlPppoeTagServiceName(b);
                case FlPppoeTagType.AccessConcentratorName:
                    return new FlPppoeTagAccessConcentratorName(b);
                case FlPppoeTagType.HostUnique:
                    return new FlPppoeTagHostUnique(b);
                case FlPppoeTagType.AccessConcentratorCookie:
                    return new FlPppoeTagAccessConcentratorCookie(b);
                case FlPppoeTagType.VendorSpecific:
                    return new FlPppoeTagVendorSpecific(b);
                case FlPppoeTagType.RelaySessionId:
                    return new FlPppoeTagRelaySessionId(b);
                case FlPppoeTagType.ServiceNameError:
                    return new FlPppoeTagServiceNameError(b);
                case FlPppoeTagType.AccessConcentratorSystemError:
                    return new FlPppoeTagAccessConcentratorSystemError(b);
                case FlPppoeTagType.GenericError:
                    return new FlPppoeTagGenericError(b);
                default:
                    // Other types keep their type, length and value bytes as they came, as a
                    // vendor-specific tag does, so the rest of the packet is still read.
                    return new FlPppoeTagVendorSpecific(b);
            }
        }

        public FlPppoeTagType Type { get; set; }
        /// <summary>
        /// Counts only the value bytes after the four-byte header, and each subclass's Unpack reads
        /// exactly this many.
        /// </summary>
        public ushort Length {get;set;}

        public FlPppoeTag():this(FlPppoeTagType.EndOfList, 0)
        {
        }

        public FlPppoeTag(FlPppoeTagType type, ushort length)
        {
            Type = type;
            Length = length;
        }

        /// <summary>
        /// Unpack is virtual, so when this constructor runs for a subclass, the subclass override
        /// executes before the subclass constructor body.
        /// </summary>
        public FlPppoeTag(IEndianBinaryReader b)
        {
            Unpack(b);
        }

        public virtual void Pack(IEndianBinaryWriter b)
        {
            b.Write((ushort)Type);
            b.Write(Length);
        }
        /// <summary>
        /// Reads the header only; each subclass calls this first and then reads its Length value
        /// bytes, so the header must come before the value.
        /// </summary>
        public virtual void Unpack(IEndianBinaryReader b)
        {
            Type = (FlPppoeTagType)b.ReadUInt16();
            Length = b.ReadUInt16();
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this);
        }

        /// <summary>
        /// Delegates to FlLengthHelp; the discovery layer subtracts this value per tag when reading
        /// and adds it up when filling its Length.
        /// </summary>
        public int GetLength()
        {
            return FlLengthHelp.Length(this);
        }
    }



    /// <summary>
    /// A tag with no value, so a tag from the default constructor packs as just the header with
    /// Length 0.
    /// </summary>
    public class FlPppoeTagEndOfList:FlPppoeTag
    {
        public FlPppoeTagEndOfList():base(FlPppoeTagType.EndOfList, 0)
        {
        }

        /// <summary>
        /// Reader constructors like this one chain to the parameterless base constructor, which
        /// sets EndOfList and 0, and Unpack then replaces both from the stream.
        /// </summary>
        public FlPppoeTagEndOfList(IEndianBinaryReader b)
        {
            Unpack(b);
        }
    }

    public class FlPppoeTagServiceName:FlPppoeTag
    {
        public FlPppoeTagServiceName():base(FlPppoeTagType.ServiceName, 0)
        {
        }

        /// <summary>
        /// Chains to the default constructor so Type is ServiceName before the Name setter sets
        /// Length.
        /// </summary>
        public FlPppoeTagServiceName(string name)
            :this()
        {
            Name = name;
        }

        public FlPppoeTagServiceName(IEndianBinaryReader b)
        {
            Unpack(b);
        }

        

        private byte[] name = new byte[0];
        public string Name
        {
            get
            {
                byte[] bytes = this.name;

                // UTF-8 never gives more characters than bytes, so this buffer is large enough.
                // Only the decoded characters are used, so unused space is left out of the result.
                char[] chars = new char[bytes.Length];

                System.Text.Decoder d = Encoding.UTF8.GetDecoder();
                int count = d.GetChars(bytes, 0, bytes.Length, chars, 0);

                return new string(chars, 0, count);
            }
            set
            {
                this.name = System.Text.Encoding.UTF8.GetBytes(value.ToCharArray());
                // Length follows the encoded byte count, not the character count: the name "é" is
                // two UTF-8 bytes, so Length is 2. A null value throws at ToCharArray, and more
                // than 65535 bytes wraps in the cast.
                Length = (ushort)name.Length;
            }
        }
        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            // Only the stored bytes are written, so Pack and Unpack carry the value through
            // unchanged even when the bytes are not valid UTF-8.
            b.Write(this.name);
        }
        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            // The value is kept as raw bytes, and decoding happens only when Name is read.
            this.name = b.ReadBytes(Length);
        }
    }

    public class FlPppoeTagAccessConcentratorName : FlPppoeTag
    {
        /// <summary>
        /// A new tag gets the name "Unset" rather than an empty value, so its Length starts at 5.
        /// </summary>
        public FlPppoeTagAccessConcentratorName():this("Unset")
        {
        }

        private byte[] name = new byte[0];

        public FlPppoeTagAccessConcentratorName(string name)
            :base(FlPppoeTagType.AccessConcentratorName,0)
        {
            Name = name;
        }

        public FlPppoeTagAccessConcentratorName(IEndianBinaryReader b)
        {
            Unpack(b);
        }
        public string Name
        {
            get
            {
                byte[] bytes = this.name;

                char[] chars = new char[bytes.Length];

                System.Text.Decoder d = Encoding.UTF8.GetDecoder();
                int count = d.GetChars(bytes, 0, bytes.Length, chars, 0);

                return new string(chars, 0, count);
            }
            set
            {
                this.name = System.Text.Encoding.UTF8.GetBytes(value.ToCharArray());
                Length = (ushort)name.Length;
            }
        }
        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.name);
        }
        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            this.name = b.ReadBytes(Length);
        }
    }

    public class FlPppoeTagHostUnique : FlPppoeTag
    {
        public FlPppoeTagHostUnique():this(new List<byte>())
        {
            
        }

        private List<byte> data = new List<byte>();
        public List<byte> Data
        {
            get { return this.data; }
            // Length follows only assignment of Data. The list is stored without copying, and
            // adding to it through the getter leaves Length unchanged until Data is assigned
            // again.
            set { this.data = value; Length = (ushort)data.Count; }
        }

        public FlPppoeTagHostUnique(List<byte> data)
            : base(FlPppoeTagType.HostUnique, 0)
        {
            Data = data;
        }

        public FlPppoeTagHostUnique(IEndianBinaryReader b)
        {
            this.Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.data.ToArray());
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);

            // The current list is refilled in place, so a list the caller assigned through Data
            // also changes.
            this.data.Clear();
            this.data.AddRange(b.ReadBytes(Length));
        }
    }

    public class FlPppoeTagAccessConcentratorCookie : FlPppoeTag
    {
        public FlPppoeTagAccessConcentratorCookie()
            : this(new List<byte>())
        {

        }

        private List<byte> data = new List<byte>();
        public List<byte> Data
        {
            get { return this.data; }
            // Same rule as the host-unique tag: Length is updated only when a list is assigned
            // here.
            set { this.data = value; Length = (ushort)data.Count; }
        }

        public FlPppoeTagAccessConcentratorCookie(List<byte> data)
            : base(FlPppoeTagType.AccessConcentratorCookie, 0)
        {
            Data = data;
        }

        public FlPppoeTagAccessConcentratorCookie(IEndianBinaryReader b)
        {
            this.Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.data.ToArray());
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);

            this.data.Clear();
            this.data.AddRange(b.ReadBytes(Length));
        }
    }

    public class FlPppoeTagVendorSpecific : FlPppoeTag
    {
        public FlPppoeTagVendorSpecific()
            : this(new List<byte>())
        {

        }

        private List<byte> data = new List<byte>();
        public List<byte> Data
        {
            get { return this.data; }
            set { this.data = value; Length = (ushort)data.Count; }
        }

        public FlPppoeTagVendorSpecific(List<byte> data)
            : base(FlPppoeTagType.VendorSpecific, 4)
        {
            // A tag built from an empty list carries four zero bytes and Length 4; Length is set
            // directly because this branch does not assign Data.
            if (data.Count == 0)
            {
                for (int i = 0; i < 4; i++)
                {
                    this.data.Add(0);
                }

                this.Length = (ushort)this.data.Count;
            }
            else
                Data = data;
        }

        public FlPppoeTagVendorSpecific(IEndianBinaryReader b)
        {
            this.Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.data.ToArray());
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);

            this.data.Clear();
            // For a tag read through UnpackTag's fallback, this keeps the unknown tag's value
            // bytes, so packing it again reproduces them.
            this.data.AddRange(b.ReadBytes(Length));
        }
    }

    public class FlPppoeTagRelaySessionId : FlPppoeTag
    {
        public FlPppoeTagRelaySessionId()
            : this(new byte[12])
        {

        }

        private List<byte> data = new List<byte>();
        public List<byte> Data
        {
            get { return this.data; }
            set { this.data = value; Length = (ushort)data.Count; }
        }

        public FlPppoeTagRelaySessionId(byte[] data)
            : base(FlPppoeTagType.RelaySessionId, 12)
        {
            // Only a 12-byte value is accepted here, as in the default of 12 zero bytes, and other
            // sizes throw; the Data setter can give a different length afterwards.
            if (data.Length != 12)
            {
                throw new ApplicationException("Data length must be 12 bytes.  If invalid length is desired then provide the data after construction.");
            }
            else
            {
                // The bytes are copied into this tag's own list, and the base constructor has
                // already set Length to 12.
                this.data.AddRange(data);
            }
        }

        public FlPppoeTagRelaySessionId(IEndianBinaryReader b)
        {
            this.Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.data.ToArray());
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            this.data.Clear();
            // Unpack accepts whatever Length the stream carries, not only 12.
            this.data.AddRange(b.ReadBytes(Length));
        }
    }

    public class FlPppoeTagAccessConcentratorSystemError : FlPppoeTag
    {
        /// <summary>
        /// An empty message encodes to no bytes, so a default tag has Length 0.
        /// </summary>
        public FlPppoeTagAccessConcentratorSystemError()
            : this("")
        {
        }

        private byte[] error = new byte[0];

        public FlPppoeTagAccessConcentratorSystemError(string error)
            : base(FlPppoeTagType.AccessConcentratorSystemError, 0)
        {
            Error = error;
        }

        public FlPppoeTagAccessConcentratorSystemError(IEndianBinaryReader b)
        {
            Unpack(b);
        }
        public string Error
        {
            get
            {
                // Invalid UTF-8 bytes decode to replacement characters rather than throwing,
                // because the standard UTF8 decoder replaces bad sequences.
                byte[] bytes = this.error;

                char[] chars = new char[bytes.Length];

                System.Text.Decoder d = Encoding.UTF8.GetDecoder();
                int count = d.GetChars(bytes, 0, bytes.Length, chars, 0);

                return new string(chars, 0, count);
            }
            set
            {
                this.error = System.Text.Encoding.UTF8.GetBytes(value.ToCharArray());
                // As with the name tags, Length counts UTF-8 bytes and is updated only through
                // this setter.
                Length = (ushort)error.Length;
            }
        }
        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.error);
        }
        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            this.error = b.ReadBytes(Length);
        }
    }

    public class FlPppoeTagServiceNameError : FlPppoeTag
    {
        public FlPppoeTagServiceNameError()
            : this("")
        {
        }

        private byte[] error = new byte[0];

        /// <summary>
        /// Same layout and Length rule as the system-error tag; only the Type set by the
        /// constructor differs.
        /// </summary>
        public FlPppoeTagServiceNameError(string error)
            : base(FlPppoeTagType.ServiceNameError, 0)
        {
            Error = error;
        }

        public FlPppoeTagServiceNameError(IEndianBinaryReader b)
        {
            Unpack(b);
        }
        public string Error
        {
            get
            {
                byte[] bytes = this.error;

                char[] chars = new char[bytes.Length];

                System.Text.Decoder d = Encoding.UTF8.GetDecoder();
                int count = d.GetChars(bytes, 0, bytes.Length, chars, 0);

                return new string(chars, 0, count);
            }
            set
            {
                this.error = System.Text.Encoding.UTF8.GetBytes(value.ToCharArray());
                Length = (ushort)error.Length;
            }
        }
        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.error);
        }
        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            this.error = b.ReadBytes(Length);
        }
    }

    public class FlPppoeTagGenericError : FlPppoeTag
    {
        public FlPppoeTagGenericError()
            : this("")
        {
        }

        private byte[] error = new byte[0];

        /// <summary>
        /// Same layout and Length rule as the other error tags; only the Type set by the
        /// constructor differs.
        /// </summary>
        public FlPppoeTagGenericError(string error)
            : base(FlPppoeTagType.GenericError, 0)
        {
            Error = error;
        }

        public FlPppoeTagGenericError(IEndianBinaryReader b)
        {
            Unpack(b);
        }
        public string Error
        {
            get
            {
                byte[] bytes = this.error;

                char[] chars = new char[bytes.Length];

                System.Text.Decoder d = Encoding.UTF8.GetDecoder();
                int count = d.GetChars(bytes, 0, bytes.Length, chars, 0);

                return new string(chars, 0, count);
            }
            set
            {
                this.error = System.Text.Encoding.UTF8.GetBytes(value.ToCharArray());
                Length = (ushort)error.Length;
            }
        }
        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.error);
        }
        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            this.error = b.ReadBytes(Length);
        }
    }
}
