/*
 * Measures a packable object's encoded size by packing it into a scratch memory stream and
 * returning the stream length.
 */
using Utilities;
using System.IO;

namespace FrameLib
{
    public static class FlLengthHelp
    {
        public static int Length(IEndianWritable packable)
        {
            MemoryStream ms = new MemoryStream();
            IEndianBinaryWriter bw = new EndianBinaryWriter(ms, Endianness.LittleEndian);
            packable.Pack(bw);

            return (int)ms.Length;
        }
    }
}
