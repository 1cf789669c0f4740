/*
 * Identifies a port by a MAC address and a 16-bit port number, with text parsing and formatting,
 * endian binary packing and unpacking, value equality, hashing and ordering. ToString writes the
 * MAC text, a colon and the port in hexadecimal, which Parse reads back; the string constructor
 * instead reads the port part as a PortLabels member.
 */
using System;
using System.Globalization;

namespace Utilities
{
    /// <summary>
    /// The attribute and IGetByteLength both report 8 bytes, which must match what Pack writes: the
    /// MAC followed by two bytes for the port.
    /// </summary>
    [FixedByteLength(8)]
    public class PortLabel : IEndianPackable, IEndianWritable, IEndianReadable, ICloneable, IComparable, IComparable<PortLabel>, IEquatable<PortLabel>, IHasByteLength
    {
        public MacAddress portMac = MacAddress.Default;
        public UInt16 portLabel;
        public static PortLabel Default { get { return new PortLabel(MacAddress.Default, 0); } }
        public static PortLabel Parse(string str)
        {
            var ar = str.Split(':');
            // Takes only the first two colon-separated fields: the MAC text and the port in
            // hexadecimal, so a port field of "1A" gives 26.
            return new PortLabel(MacAddress.Parse(ar[0]), ushort.Parse(ar[1], NumberStyles.HexNumber));
        }

        public static PortLabel GetOltNniLabel(MacAddress oltMac, UInt16 eponCount, byte nni)
        {
            // NNI ports are numbered after the EPON ports: with 8 EPONs, NNI 2 gets port 10. The
            // cast wraps sums above 65535.
            return new PortLabel(oltMac, (ushort)(eponCount + nni));
        }

        public static PortLabel GetOltEponLabel(MacAddress oltMac, byte epon)
        {
            return new PortLabel(oltMac, epon);
        }

        public static bool operator ==(PortLabel a, PortLabel b)
        {
            // Both operands are cast to object so the null checks do not call these operators
            // again and recurse.
            if ((object)a == null && (object)b == null)
            {
                return true;
            }
            else if ((object)a == null || (object)b == null)
            {
                return false;
            }
            else
            {
                return a.Equals(b);
            }
        }
        public static bool operator !=(PortLabel a, PortLabel b)
        {
            if ((object)a == null && (object)b == null)
            {
                return false;
            }
            else if ((object)a == null || (object)b == null)
            {
                return true;
            }
            else
            {
                return !a.Equals(b);
            }
        }
        public MacAddress MacAddress { get { return portMac; } set { portMac = value; } }
        public UInt16 PortNumber { get { return portLabel; } set { portLabel = value; } }

        public PortLabel() : this(MacAddress.Default, 0)
        {
        }

        public PortLabel(MacAddress m, UInt16 p)
        {
            this.portLabel = p;
            this.portMac = m;
        }

        public PortLabel(IEndianBinaryReader b)
        {
            portMac = new MacAddress(b);
            portLabel = b.ReadUInt16();
        }

        public PortLabel(string formatStr)
        {
            portMac = new MacAddress(formatStr.Substring(0, formatStr.IndexOf(":")));
            string portLabelStr = formatStr.Substring(formatStr.IndexOf(":") + 1);
            // Enum.Parse accepts either a PortLabels member name or a decimal number, unlike
            // Parse, which reads hexadecimal.
            portLabel = (UInt16)Enum.Parse(typeof(PortLabels), portLabelStr);
        }


        public void Pack(IEndianBinaryWriter b)
        {
            portMac.Pack(b);
            b.Write(portLabel);
        }

        public void Unpack(IEndianBinaryReader b)
        {
            portMac.Unpack(b);
            portLabel = b.ReadUInt16();
        }

        public override string ToString()
        {
            // Hexadecimal in upper case with no padding, so port 26 prints as "1A".
            return portMac.ToString() + ":" + portLabel.ToString("X");
        }

        public override bool Equals(object obj)
        {
            PortLabel other = obj as PortLabel;
            return Equals(other);
        }

        public override int GetHashCode()
        {
            // The hash comes from the same text that shows the MAC and port, so two labels with
            // equal text hash alike.
            return ToString().GetHashCode();
        }

        public PortLabel Clone()
        {
            return new PortLabel(portMac.Clone(), portLabel);
        }

        public int CompareTo(PortLabel other)
        {
            if (other != null)
            {
                // Orders by MAC first and uses the port number only to break ties.
                int ret = portMac.CompareTo(other.portMac);
                if (ret == 0)
                {
                    ret = portLabel.CompareTo(other.portLabel);
                }
                return ret;
            }
            // A null argument, or through the object overload any non-PortLabel, returns -1,
            // placing this instance first.
            return -1;
        }

        public bool Equals(PortLabel other)
        {
            // The null test goes through the overloaded != operator, which casts to object and so
            // does not recurse into Equals.
            return other != null && this.portMac.Equals(other.portMac) && this.portLabel.Equals(other.portLabel);
        }

        public int CompareTo(object obj)
        {
            PortLabel other = obj as PortLabel;
            return CompareTo(other);
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        int IHasByteLength.IGetByteLength()
        {
            return 8;
        }
    }
}
