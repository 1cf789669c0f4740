/*
 * Models a packet as a singly linked chain of frames, each wrapping one protocol layer object and
 * pointing down to the frame it carries. Setting a payload through the Payload setter also links
 * the child back to this frame as its parent. Subclasses use that parent link to reach an
 * enclosing header when filling dynamic fields. Serialisation runs top-down: ToBytes calls the
 * virtual Pack on this frame, and container subclasses pack their payload after their own header.
 * Parsing subclasses save the stream position after their header so that a failed payload parse
 * can rewind to it.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Utilities;

namespace FrameLib
{
    public abstract class FlFrameBase
    {
        protected FlLayer layer = null;
        private FlFrameBase parent = null;
        private FlFrameBase payload = null;
        /// <summary>
        /// -1 means SavePosition has not run yet; ReloadPosition throws while the field holds that
        /// value.
        /// </summary>
        private long savedPosition = -1;

        protected FlFrameBase() { }

        /// <summary>
        /// Reads exactly length bytes from reader, advancing it past them, and wraps them in a new
        /// big-endian reader whose stream starts at 0, so a payload parser only sees that slice.
        /// </summary>
        protected static IEndianBinaryReader CreateSubStream(IEndianBinaryReader reader, int length)
        {
            var subBytes = new MemoryStream(reader.ReadBytes(length));
            IEndianBinaryReader subReader = new EndianBinaryReader(subBytes, Endianness.BigEndian);
            return subReader;
        }

        protected FlFrameBase Parent { get { return parent; } }

        protected FlFrameBase Payload
        {
            get
            {
                return payload;
            }
            set
            {
                payload = value;
                // Assigning null only clears the link; a non-null child gets this frame as its
                // parent, which the UDP and ICMPv6 frames cast to reach their IP header.
                if (value != null)
                    payload.parent = this;
            }
        }

        /// <summary>
        /// Drops the child reference directly, without going through the setter and without
        /// touching that child's parent.
        /// </summary>
        public void ClearPayload() { payload=null; }

        public FlFrameBase GetPayload() { return Payload; }

        public void SetPayload(FlFrameBase payload) { Payload = payload; }

        /// <summary>
        /// Walks only the chain below this frame, so this frame's own layer is excluded; e.g. an
        /// Ipv4 frame carrying Udp carrying BootP returns the Udp and BootP layers, in that order.
        /// </summary>
        public FlLayer[] GetPayloads()
        {
            var payloads = new List<FlLayer>();
            for (var curPayload = payload; curPayload != null; curPayload = curPayload.payload)
                payloads.Add(curPayload.layer);
            
            return payloads.ToArray();
        }

        /// <summary>
        /// Looks at this frame's layer, then each payload's, and returns the first one assignable
        /// to T, or null when none is.
        /// </summary>
        public T GetLayer<T>() where T : FlLayer
        {
            return GetFrameLayers().Select(f => f.layer).OfType <T>().FirstOrDefault();
        }

        /// <summary>
        /// True only if every requested type equals the exact runtime type of some layer in the
        /// chain; a subclass of a requested type does not match, and an empty argument list returns
        /// true.
        /// </summary>
        public bool HasLayers(params System.Type[] layerTypes)
        {
            var layers = GetFrameLayers().Select(f => f.layer.GetType());
 
            foreach(var t in layerTypes)
                if (!layers.Contains(t))        
                    return false;

            return true;
        } 
       

        /// <summary>
        /// Recurses down the chain joining layer type names with "FlLayer" removed; e.g.
        /// FlLayerIpv4 over FlLayerUdp gives "Ipv4 Udp " with a trailing space.
        /// </summary>
        public string GetProtocolString()
        {
            var retVal = layer.GetType().Name.Replace("FlLayer","") + " ";
            if (payload != null)
                retVal += payload.GetProtocolString();
            return retVal;
        }

        /// <summary>
        /// Packs the whole chain into a big-endian memory buffer; the bytes are taken with ToArray
        /// after Close, which MemoryStream still allows on a closed stream.
        /// </summary>
        public byte[] ToBytes()
        {
            using (MemoryStream toBytesStream = new MemoryStream())
            using (EndianBinaryWriter toBytesWriter = new EndianBinaryWriter(toBytesStream, Endianness.BigEndian))
            {
                Pack(toBytesWriter);
                toBytesWriter.Close();
                return toBytesStream.ToArray();
            }

        }

        protected void SavePosition(IEndianBinaryReader b)
        {
            savedPosition = b.BaseStream.Position;
        }

        protected void ReloadPosition(IEndianBinaryReader b)
        {
            if (savedPosition == -1)
                throw new System.ApplicationException("You never saved a position so we cannot reload it");

            b.BaseStream.Position = savedPosition;
        }

        /// <summary>
        /// Returns this frame followed by every nested payload, top to bottom; GetLayer and
        /// HasLayers both build on this list.
        /// </summary>
        internal FlFrameBase[] GetFrameLayers()
        {
            List<FlFrameBase> frameLayers = new List<FlFrameBase>();
            frameLayers.Add(this);
            for (var curPayload = payload; curPayload != null; curPayload = curPayload.payload)
                frameLayers.Add(curPayload);

            return frameLayers.ToArray();
        }

        /// <summary>
        /// The default Pack and Unpack do nothing, so a subclass that does not override them writes
        /// or reads no bytes.
        /// </summary>
        internal virtual void Pack(IEndianBinaryWriter b) { }

        internal virtual void Unpack(IEndianBinaryReader b) { }

        abstract public void FillDynamicFields();

    }
}
