/*
 * Holds an LLC header and an optional STP or SNAP payload, chosen on parse from the service access
 * points. STP is the only payload that is parsed and packed little-endian, through its own
 * in-memory reader or writer. Every other payload shares the caller's stream. This frame's
 * FillDynamicFields only forwards to the payload; the LLC layer itself is not filled.
 */
using System.IO;
using Utilities;

namespace FrameLib
{
    public class FlFrameLlc : FlFrameBase
    {
        public FlLayerLlc Llc { get { return layer as FlLayerLlc; } }

        public FlFrameStp Stp
        {
            get { return Payload as FlFrameStp; }
            set { Payload = value; }
        }

        public FlFrameSnap Snap
        {
            get { return Payload as FlFrameSnap; }
            set { Payload = value; }
        }

        public FlFrameLlc() { layer = new FlLayerLlc();}
        public FlFrameLlc(FlLayerLlc llc) { layer = llc; }
        public FlFrameLlc(IEndianBinaryReader b) : this() { Unpack(b);}

        /// <summary>
        /// LLC text, a newline, then the payload's text, or an empty string when there is no
        /// payload.
        /// </summary>
        public override string ToString() 
        {
            var payString = Payload == null ? "" : Payload.ToString();
            return Llc.ToString() + "\n" + payString;
        }

        public override void FillDynamicFields()
        {
            if (Payload != null)
                Payload.FillDynamicFields();
        }
      
        internal override void Pack(IEndianBinaryWriter b) 
        {
            Llc.Pack(b);
            if (Payload != null)
            {
                //STP must be packed as little endian 
                if (Payload is FlFrameStp)
                {
                    // Packs STP into a separate little-endian buffer, then copies those bytes into
                    // the outer writer, so the outer writer's byte order is not affected.
                    MemoryStream packReader = new MemoryStream();
                    EndianBinaryWriter packWriter = new EndianBinaryWriter(packReader, Endianness.LittleEndian);
                    Payload.Pack(packWriter);
                    packWriter.Close();
                    b.Write(packReader.ToArray());
                }
                else
                    Payload.Pack(b);          
            }
        }

        internal override void Unpack(IEndianBinaryReader b)
        {
            Llc.Unpack(b);
            // Saved so that payload failures rewind to just after the LLC header.
            SavePosition(b);

            // A throw from either payload parser rewinds to the saved position, with Payload still
            // unset.
            try
            {   // Upack the next field.  If there is an error, we know there is no payload then note it and return
                // STP needs both destination and source to be the STP access point; a mismatch
                // between the two matches neither branch.
                if (Llc.Dest == LlcServiceAccessPoint.Stp && Llc.Source == LlcServiceAccessPoint.Stp)
                {
                    // Copies every remaining byte into a little-endian reader, because the STP
                    // layer is read in that byte order.
                    int position = (int)b.BaseStream.Position;
                    var bytes = b.ReadBytes((int)(b.BaseStream.Length-b.BaseStream.Position));

                    MemoryStream reader = new MemoryStream(bytes);
                    EndianBinaryReader newReader = new EndianBinaryReader(reader, Endianness.LittleEndian);
                    Stp = new FlFrameStp(newReader);
                    // Re-seeks the outer stream to the original position plus what STP consumed;
                    // e.g. with 60 bytes left and STP reading 35, the outer stream ends 35 bytes
                    // past the LLC header, leaving 25 for the caller.
                    b.BaseStream.Position = position + reader.Position;
                }
                else if (Llc.Dest == LlcServiceAccessPoint.Snap && Llc.Source == LlcServiceAccessPoint.Snap)
                    Snap = new FlFrameSnap(b);
                else
                {   
                    //No valid format perhaps it is the TkEthPayload which is handled in eth to determine if there is no payload

                }
            }
            catch (IOException ) { ReloadPosition(b); }
            catch (System.ApplicationException ) { ReloadPosition(b);}
  
        }       
       
    }
}
