/*
 * GZip-compresses a string's UTF-8 bytes into a byte array and reverses the process, copying
 * between streams through a 4096-byte buffer loop.
 */
using System.IO.Compression;
using System.IO;
using System.Text;

namespace Utilities
{
    public static class Zip
    {
        public static byte[] CompressString(string data)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(data);

            using (MemoryStream asMemoryStream = new MemoryStream(bytes))
            {
                using (MemoryStream asOutput = new MemoryStream())
                {
                    // The GZipStream must be disposed before ToArray below, because disposal
                    // writes its remaining compressed data and footer to asOutput.
                    using (GZipStream asZip = new GZipStream(asOutput, CompressionMode.Compress))
                    {
                        CopyTo(asMemoryStream, asZip);
                    }

                    return asOutput.ToArray();
                }
            }
        }

        public static string DecompressString(byte[] bytes)
        {
            using (MemoryStream asMemoryStream = new MemoryStream(bytes))
            {
                using (MemoryStream asOutput = new MemoryStream())
                {
                    using (GZipStream asZip = new GZipStream(asMemoryStream, CompressionMode.Decompress))
                    {
                        CopyTo(asZip, asOutput);
                    }

                    // Bytes are decoded as UTF-8, matching CompressString.
                    return Encoding.UTF8.GetString(asOutput.ToArray());
                }
            }
        }

        private static void CopyTo(Stream src, Stream dest)
        {
            byte[] bytes = new byte[4096];
            int cnt;

            // Read returns 0 only at end of stream, and partial reads are written with their
            // actual count.
            while ((cnt = src.Read(bytes, 0, bytes.Length)) != 0)
            {
                dest.Write(bytes, 0, cnt);
            }
        }
    }
}
