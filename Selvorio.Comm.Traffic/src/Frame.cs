/*
 * Wraps a mutable byte array as an Ethernet frame and reads or writes header fields in place at
 * fixed offsets: destination MAC at 0–5, source MAC at 6–11, EtherType at 12–13, the first VLAN
 * tag's priority and ID at 14–15, a second EtherType at 16–17 and a second tag at 18–19. The Setup
 * methods build on these accessors, and their order of calls matters because the VLAN ID setters
 * read the current priority back out of the array. No accessor checks the length, so each one
 * needs the array to reach its offset or indexing throws.
 */
using System;
using Utilities;

namespace Selvorio.Comm.Traffic
{
    public class Frame : IPacket
    {
        private byte[] frameData;
        private CaptureStatistics captureStats;
        public byte[] FrameData { get { return frameData; } set { frameData = value; } }
        /// <summary>
        /// Set on captured frames; the capture log calls read its Delta, so it must be non-null
        /// there.
        /// </summary>
        public CaptureStatistics CaptureStats { get { return captureStats; } set { captureStats = value; } }

        public MacAddress SourceMac
        {
            get
            {
                byte[] sa = new byte[6];
                for (int i = 0; i < sa.Length; i++)
                {
                    sa[i] = FrameData[i + 6];
                }
                return new MacAddress(sa);
            }
            set
            {
                // Writes as many bytes as ToBytes returns, starting at offset 6, so a six-byte
                // address fills bytes 6 to 11.
                byte[] val = value.ToBytes();
                for (int i = 0; i < val.Length; i++)
                {
                    FrameData[i + 6] = val[i];
                }
            }
        }

        public MacAddress DestMac
        {
            get
            {
                var out_data = new byte[6];
                for (int i = 0; i < out_data.Length; i++)
                    out_data[i] = FrameData[i];
                return new MacAddress(out_data);
            }
            set
            {
                var data = value.ToBytes();
                for (int i = 0; i < data.Length; i++)
                    FrameData[i] = data[i];

            }
        }

        public enum ProtocalTypes : ushort
        {
            IP = 0x0800,
            VLAN = 0x8100,
            EAPOL = 0x888E,
            // Some switches use the pre 802.1X non-standard EAPOL ethertype
            LegacyEAPOL = 0x8180,
            Loopback = 0x9000,
            OAM = 0x8809,
            MPCP = 0x8808,
            ARP = 0x0806,
            // IPV6 (or Link Layer Discovery Protocol, LLDP)
            IPV6 = 0x86DD,
            PppoeSession = 0x8864
        }

        public ProtocalTypes Protocal
        {
            get
            {
                // EtherType is big-endian: bytes 0x81 0x00 give 0x8100, which is VLAN. A value
                // missing from the enum still casts and comes back as a bare number.
                int etherType = (FrameData[12] << 8);
                etherType += FrameData[13];
                return (ProtocalTypes)(ushort)etherType;
            }
            set
            {
                ushort val = (ushort)value;
                // Splits the value into a high byte and a low byte, high byte first, so IP
                // (0x0800) writes 0x08 then 0x00.
                byte valhi = (byte)(val >> 8);
                byte vallo = (byte)(val & 0xFF);
                FrameData[12] = valhi;
                FrameData[13] = vallo;
            }
        }

        public ProtocalTypes Protocal2
        {
            get
            {
                // The same big-endian read one tag deeper. It holds the inner EtherType only when
                // an outer tag is present.
                int etherType = (FrameData[16] << 8);
                etherType += FrameData[17];
                return (ProtocalTypes)(ushort)etherType;
            }
            set
            {
                ushort val = (ushort)value;
                byte valhi = (byte)(val >> 8);
                byte vallo = (byte)(val & 0xFF);
                FrameData[16] = valhi;
                FrameData[17] = vallo;
            }
        }

        public byte TOS
        {
            get
            {
                // Top three bits of byte 15, which SetupIP fills with tos << 5. This only holds a
                // TOS on an untagged IP frame; on a tagged frame byte 15 is the low VLAN ID byte.
                return (byte)(FrameData[15] >> 5);
            }
        }

        public byte COS
        {
            get
            {
                byte cos;

                cos = FrameData[14];
                // Priority is the top three bits of the first tag byte: 0xA0 >> 5 gives 5.
                cos = (byte)(cos >> 5);
                return cos;
            }
            set
            {
                byte cos;
                cos = FrameData[14];
                // Keeps the low nibble, which holds the VLAN ID's top four bits, and ORs value
                // into bits 7 to 5. For example, byte 0x03 with value 5 gives 0xA3. Bits of a
                // value over 7 land past the byte and are dropped by the cast.
                cos = (byte)(cos & 0x0F);
                cos = (byte)(cos | ((byte)value << 5));
                FrameData[14] = cos;
            }
        }

        public byte COS2
        {
            get
            {
                byte cos;

                // Same layout as COS, applied to the inner tag at byte 18.
                cos = FrameData[18];
                cos = (byte)(cos >> 5);
                return cos;
            }
            set
            {
                byte cos;
                cos = FrameData[18];
                cos = (byte)(cos & 0x0F);
                cos = (byte)(cos | ((byte)value << 5));
                FrameData[18] = cos;
            }
        }

        public UInt16 VlanID
        {
            get
            {
                // Masks the 12-bit ID out of bytes 14 and 15: bytes 0x60 0x64 give 100, and the
                // priority of 3 is ignored.
                UInt16 vlanID = (UInt16)((FrameData[14] << 8 | FrameData[15]) & 0x0FFF);
                return vlanID;
            }

            set
            {
                // Marks the frame as tagged, then rebuilds byte 14 from the current priority plus
                // the ID's high bits. The ID should stay within 0 to 4095, because any higher bits
                // are ORed into the priority bits. For example, COS 3 and ID 100 write 0x60 then
                // 0x64.
                Protocal = ProtocalTypes.VLAN;
                var prioByte = (byte)(COS << 5);
                var cfiVlanHiBits = (byte)(value >> 8);
                prioByte |= cfiVlanHiBits;
                var vlanLoByte = (byte)(value & 0xff);
                FrameData[14] = prioByte;
                FrameData[15] = vlanLoByte;

            }
        }

        public UInt16 VlanID2
        {
            get
            {
                UInt16 vlanID = (UInt16)((FrameData[18] << 8 | FrameData[19]) & 0x0FFF);
                return vlanID;
            }

            set
            {
                // Unlike VlanID, this does not set the inner EtherType; SetupDoubleVLAN sets
                // Protocal2 before calling it.
                var prioByte = (byte)(COS2 << 5);
                var cfiVlanHiBits = (byte)(value >> 8);
                prioByte |= cfiVlanHiBits;
                var vlanLoByte = (byte)(value & 0xff);
                FrameData[18] = prioByte;
                FrameData[19] = vlanLoByte;

            }
        }

        public bool HasVLANTag
        {
            get
            {
                // Only the outer EtherType at bytes 12 and 13 is checked.
                if (this.Protocal == ProtocalTypes.VLAN)
                    return true;
                else
                    return false;
            }
        }
        public bool HasVLANTag2
        {
            get
            {
                if (this.Protocal2 == ProtocalTypes.VLAN)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Creates a 60-byte packet with the given addresses.
        /// </summary>
        public Frame(MacAddress sa, MacAddress da)
            : this(60)
        {
            // Both MAC setters need at least 12 bytes, which the 60-byte array provides; all other
            // bytes stay zero.
            SourceMac = sa;
            DestMac = da;
        }

        public Frame(MacAddress sa, MacAddress da, ushort vlanId)
            : this(60)
        {
            SourceMac = sa;
            DestMac = da;
            // A vlanId of 0 leaves the frame untagged; any other value gets a tag with priority 0.
            if (vlanId != 0)
                SetupVLAN(0, vlanId);
        }

        public Frame(byte[] data)
        {
            // Copies byte by byte, so later changes to data do not reach this frame.
            FrameData = new byte[data.Length];
            for (int i = 0; i < data.Length; i++)
                FrameData[i] = data[i];
        }

        public Frame(int frameSize)
        {
            FrameData = new byte[frameSize];
        }

        public byte[] ToBytes()
        {
            // Returns the live array, not a copy, so changes a caller makes to it alter the frame.
            return FrameData;
        }

        public override string ToString()
        {
            return util.WriteBytes(FrameData);
        }

        public void RandomizeAll(Random r)
        {
            for (int i = 0; i < FrameData.Length; i++)
            {
                // Next(255) has an exclusive upper bound, so each byte gets a value from 0 to 254.
                // MAC and EtherType bytes are overwritten as well.
                FrameData[i] = (byte)(r.Next(255));
            }
        }

        public void AllFives()
        {
            for (int i = 0; i < FrameData.Length; i++)
            {
                FrameData[i] = 0x55;
            }
        }

        public void SetupIP(byte tos)
        {
            // Writes the IPv4 version and header-length byte 0x45 right after the EtherType, then
            // puts tos into the top three bits of the next byte, so tos 5 gives 0xA0. The rest of
            // the IP header is left as it was.
            this.Protocal = ProtocalTypes.IP;
            this.FrameData[14] = 0x45;
            this.FrameData[15] = (byte)(tos << 5);
        }

        public void SetupVLAN(byte cos, int vlanid)
        {
            // The VlanID setter reads COS back from byte 14, so COS must be written first for the
            // new priority to survive.
            this.Protocal = ProtocalTypes.VLAN;
            this.COS = cos;
            this.VlanID = (ushort)vlanid;
        }

        public void SetupDoubleVLAN(byte cos1, int vlanid1, byte cos2, int vlanid2)
        {
            // The outer tag goes in bytes 12 to 15 and the inner tag in bytes 16 to 19, each
            // priority written before its ID for the same reason as in SetupVLAN. Bytes from 20 on
            // are not touched.
            this.Protocal = ProtocalTypes.VLAN;
            this.COS = cos1;
            this.VlanID = (ushort)vlanid1;

            this.Protocal2 = ProtocalTypes.VLAN;
            this.COS2 = cos2;
            this.VlanID2 = (ushort)vlanid2;
        }

        public void SetupVLANAndIP(byte tos, byte cos, int vlanid)
        {
            this.SetupVLAN(cos, vlanid);
            // After the tag, the inner EtherType is set to IP by hand, and the IPv4 start bytes
            // sit four bytes later than in SetupIP. The TOS getter still reads byte 15, so it does
            // not see this tos.
            ushort val = (ushort)ProtocalTypes.IP;
            byte valhi = (byte)(val >> 8);
            byte vallo = (byte)(val & 0xFF);
            FrameData[16] = valhi;
            FrameData[17] = vallo;
            this.FrameData[18] = 0x45;
            this.FrameData[19] = (byte)(tos << 5);
        }
    }
}
