/*
 * Models an MPCP report body: a count byte followed by that many queue sets, each of which sizes
 * itself from its own flag bits. FillDynamicFields sets the count from the list size and has to
 * run before packing, because InnerPack writes the stored count rather than QueueSets.Count.
 */
using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
    public class FlLayerMpcpDataReport : FlLayerMpcpData
    {
        public byte NumberOfQueueSets { get; set; }

        public List<MpcpReportQueueSet> QueueSets { get; set; }

        public FlLayerMpcpDataReport()
        {
            QueueSets = new List<MpcpReportQueueSet>();
        }

        public FlLayerMpcpDataReport(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        internal override void FillDynamicFields()
        {
            base.FillDynamicFields();

            NumberOfQueueSets = (byte)QueueSets.Count;
        }

        protected override void InnerPack(IEndianBinaryWriter b)
        {
            b.Write(NumberOfQueueSets);
            foreach (MpcpReportQueueSet s in QueueSets)
                s.Pack(b);
        }

        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            NumberOfQueueSets = b.ReadByte();
            QueueSets.Clear();
            // A count of 0 leaves the list empty.
            for (int i = 0; i < NumberOfQueueSets; i++)
                QueueSets.Add(new MpcpReportQueueSet(b));
        }
    }
}
