using Utilities;

namespace FrameLib
{
    /// <summary>
    /// RC4 key descriptor with a 16-byte IV, a 16-byte digest and a Key whose length comes from
    /// KeyLength. The default constructor starts with a 48-byte key.
    /// </summary>
    public class FlLayerEapolKeyDescriptorRC4 : FlLayerEapolKeyDescriptor
    {
        #region Properties

        /// <summary>
        /// The Key Length field indicates the length in bytes of the encrypted key the supplicant
        /// is delivering for use by other clients.
        /// </summary>
        public uint KeyLength { get; set; }

        /// <summary>
        /// Replay counter is a monotonically increasing value that is initialized by the authenticator and used by the 
        /// supplicant to detect replays of EAPOL-Key MAC frames.
        /// </summary>
        public ulong KeyReplayCounter { get; set; }	

        /// <summary>
        /// The Key IV field is used as an Initialization Vector to RC4 to
        /// encrypt the key in the Key field.
        /// </summary>
        public byte[] KeyIv { get; set; }

        /// <summary>
        /// The low 7 bits of the value indicate the index of the key; the most significant bit
        /// is the key index flag.
        /// </summary>
        public byte KeyIndex { get; set; }

        /// <summary>
        /// This field is used to ensure the integrity of the EAPOL-Key MAC frame.
        /// </summary>
        public byte[] KeyMessageDigest { get; set; }


        /// <summary>
        /// The encrypted key. Its length in bytes is given by the Key Length field.
        /// </summary>
        public byte[] Key { get; set; }
        #endregion


        public FlLayerEapolKeyDescriptorRC4()
        {
            KeyType = FlEapolKeyDescriptorType.Rc4;
            KeyIv = new byte[16];
            KeyMessageDigest = new byte[16];
            Key = new byte[48];
        }

        /// <summary>
        /// KeyLength is taken from key, so key must not be null.
        /// </summary>
        public FlLayerEapolKeyDescriptorRC4(ulong replayCounter,
            byte[] keyIv,
            byte keyIndex,
            byte[] keyMessageDigest,
            byte[] key)
            : this()
        {
            Key = key;
            KeyLength = (uint)key.Length;
            KeyIv = keyIv;
            KeyIndex = keyIndex;
            KeyMessageDigest = keyMessageDigest;
            KeyReplayCounter = replayCounter;
        }

        public FlLayerEapolKeyDescriptorRC4(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }


        /// <summary>
        /// Called before packing, so KeyLength always follows the current Key length. Throws if Key
        /// is null.
        /// </summary>
        internal override void FillDynamicFields()
        {
            KeyLength = (uint)Key.Length;
        }


        /// <summary>
        /// KeyLength is written as 2 bytes even though the property is a uint; values above 65535
        /// lose their high bits. The default packs to 1 + 2 + 8 + 16 + 1 + 16 + 48 = 92 bytes.
        /// </summary>
        protected override void InnerPack(IEndianBinaryWriter b)
        {
            b.Write((ushort)KeyLength);
            b.Write(KeyReplayCounter);
            b.Write(KeyIv);
            b.Write(KeyIndex);
            b.Write(KeyMessageDigest);

            if (Key != null)
            {
                b.Write(Key);
            }
        }


        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            KeyLength = b.ReadUInt16();
            KeyReplayCounter = b.ReadUInt64();
            // As in the 802.11 descriptor, the IV and digest sizes come from the arrays set in the
            // constructor.
            KeyIv = b.ReadBytes(KeyIv.Length);
            KeyIndex = b.ReadByte();
            KeyMessageDigest = b.ReadBytes(KeyMessageDigest.Length);
            Key = new byte[KeyLength];
            Key = (byte[])b.ReadBytes((int)KeyLength);
        }
    }
}
