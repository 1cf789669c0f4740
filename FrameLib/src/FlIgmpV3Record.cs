/*
 * Represents one IGMPv3 group record, in wire order: type byte, aux length byte, 16-bit source
 * count, group address, the source addresses, then the aux bytes. The constructor derives both
 * counts from the arrays it is given. The count properties can still be set on their own, and Pack
 * writes them as stored. Unpack reuses Group and the two lists, and the counts it reads decide how
 * many addresses and bytes follow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace FrameLib
{
    public class FlIgmpV3Record : IEndianPackable
    {
        public FlIgmpV3RecordType RecordType { get; set; }
        public byte AuxDataLength { get; set; }
        public ushort SourceCount { get; set; }
        public IpAddress Group { get; set; }
        public List<IpAddress> Sources { get; private set; }
        public List<byte> AuxData { get; set; }

        public FlIgmpV3Record()
            :
            this(FlIgmpV3RecordType.IsInclude, new IpAddress(), new IpAddress[0], new byte[0])
        {
        }

        public FlIgmpV3Record(FlIgmpV3RecordType type, IpAddress grp, IpAddress[] sources, byte[] auxData)
        {
            RecordType = type;
            this.Group = grp;
            // The length is a plain byte count cast to byte, so 256 aux bytes record a length of
            // 0.
            AuxDataLength = (byte)(auxData.Length);
            AuxData = new List<byte>();
            AuxData.AddRange(auxData);
            SourceCount = (ushort)sources.Length;
            // The list is a new container, but the IpAddress objects in it are the caller's.
            Sources = new List<IpAddress>(sources);
        }

        public FlIgmpV3Record(IEndianBinaryReader b) 
            :
            this()
        {
            this.Unpack(b);
        }

        public void Pack(IEndianBinaryWriter b)
        {
            b.Write((byte)RecordType);
            b.Write(AuxDataLength);
            b.Write(SourceCount);
            Group.Pack(b);
            foreach (IpAddress address in Sources)
                address.Pack(b);
            b.Write(AuxData.ToArray());
        }

        public void Unpack(IEndianBinaryReader b)
        {
            // Clearing first means a reused record holds only the sources read by this call.
            Sources.Clear();
            RecordType = (FlIgmpV3RecordType)b.ReadByte();
            AuxDataLength = b.ReadByte();
            SourceCount = b.ReadUInt16();
            Group.Unpack(b);
            // The count read from the stream drives the loop, e.g. a count of 2 reads two
            // addresses before the aux bytes.
            for (int i = 0; i < SourceCount; ++i)
            {
                Sources.Add(new IpAddress(b));
            }
            AuxData.Clear();
            // Here AuxDataLength counts bytes, e.g. 4 reads four bytes.
            AuxData.AddRange(b.ReadBytes(AuxDataLength));
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this);
        }

        public override bool Equals(object obj)
        {
            FlIgmpV3Record record = obj as FlIgmpV3Record;
            if (record != null)
            {
                // Sources are compared ignoring order. Group uses ==, which for a class is
                // reference equality unless IpAddress overloads it.
                return RecordType == record.RecordType
                    && AuxDataLength == record.AuxDataLength
                    && AuxData.SequenceEqual<byte>(record.AuxData)
                    && Group == record.Group
                    && SourceCount == record.SourceCount
                    && ListOps.UnorderedEquals(Sources, record.Sources);
            }
            return false;
        }

        public override int GetHashCode()
        {
            // The hash comes from the printed form rather than from the fields Equals compares.
            return ToString().GetHashCode();
        }
    }
}
