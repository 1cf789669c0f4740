/*
 * Base for ICMPv4 message bodies. Each one starts with type, code and a 16-bit checksum, which
 * Pack and Unpack handle before subclasses add their own fields. UnpackData peeks at the type byte
 * to choose the subclass, and it recognises only echo and echo reply.
 */
using System;
using Utilities;

namespace FrameLib
{
    [TypeDisplayInfoAbstract("ICMPv4 Data", new[] { typeof(FlLayerIcmpV4DataEcho),
                                                    typeof(FlLayerIcmpV4DataEchoReply) })]
    public abstract class FlLayerIcmpV4Data : IEndianWritable
    {
        #region Class Properties
        public FlIcmpV4Type Type { get; set; }
        public byte Code { get; set; }
        public UInt16 Checksum { get; set; }
        #endregion

        #region Class Static Methods
        public static FlLayerIcmpV4Data UnpackData(IEndianBinaryReader b, FlLayerIpv4 ipv4)
        {
            FlIcmpV4Type type = (FlIcmpV4Type)b.ReadByte();
            // Steps back over the peeked byte so the subclass's Unpack rereads the type through
            // the base. This needs a seekable stream.
            b.BaseStream.Position -= 1;
            switch (type)
            {
                case FlIcmpV4Type.Echo:
                    return new FlLayerIcmpV4DataEcho(b, ipv4);
                case FlIcmpV4Type.EchoReply:
                    return new FlLayerIcmpV4DataEchoReply(b, ipv4);
                default:
                    // Any other type stops parsing with an exception rather than returning a
                    // partial object.
                    throw new ApplicationException("Unknown ICMPv4 type " + type.ToString());
            }
        }
        #endregion

        #region Class Methods
        public int Length()
        {
            return FlLengthHelp.Length(this);
        }

        public virtual void Pack(IEndianBinaryWriter b)
        {
            b.Write((byte)(this.Type));
            b.Write(this.Code);
            b.Write(this.Checksum);
        }

        public virtual void Unpack(IEndianBinaryReader b, FlLayerIpv4 ipv4)
        {
            this.Type = (FlIcmpV4Type)b.ReadByte();
            this.Code = (byte)b.ReadByte();
            this.Checksum = b.ReadUInt16();
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this);
        }
        #endregion
    }
}
