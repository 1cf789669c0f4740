/*
 * Represents a PPPoE discovery header followed by its tag list. Pack writes the header fields and
 * then each tag in list order. Unpack reads the header and then reads tags until Length bytes are
 * used up. FillDynamicFields sets Length to the sum of the tags' GetLength values, so call it once
 * the tag list is final and before packing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace FrameLib
{
    public class FlLayerPppoeDiscovery : FlLayer
    {
        public FlPppoeVat Vat {get; set;}
        public FlPppoeCode Code {get; set;}
        public ushort SessionId {get; set;}
        public ushort Length {get;set;}

        public List<FlPppoeTag> Tags { get; private set; }

        public FlLayerPppoeDiscovery()
        {
            Vat = new FlPppoeVat();
            Tags = new List<FlPppoeTag>();
        }

        public FlLayerPppoeDiscovery(IEndianBinaryReader b)
            : this()
        {
            this.Unpack(b);
        }

        #region Overrides

        public override void Pack(IEndianBinaryWriter b)
        {
            Vat.Pack(b);
            b.Write((byte)Code);
            b.Write(SessionId);
            b.Write(Length);

            foreach (FlPppoeTag tag in Tags)
            {
                tag.Pack(b);
            }
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            Vat.Unpack(b);
            Code = (FlPppoeCode)b.ReadByte();
            SessionId = b.ReadUInt16();
            Length = b.ReadUInt16();

            // Each tag's GetLength is subtracted. For example, Length 12 with tags of 8 and 4 ends
            // exactly at 0, while a tag that runs past the end drives the count below zero, which
            // ends the loop and raises the exception below.
            int remaining = Length;
            Tags.Clear();
            while (remaining > 0)
            {
                Tags.Add(FlPppoeTag.UnpackTag(b));

                remaining -= Tags.Last().GetLength();
            }

            if (remaining != 0)
                throw new ApplicationException("Length does not match length of combined options");
        }

        #endregion

        public void FillDynamicFields()
        {
            int len = 0;
            foreach (FlPppoeTag tag in Tags)
            {
                len += tag.GetLength();
            }

            Length = (ushort)len;
        }
    }
}
