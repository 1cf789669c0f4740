using System;

namespace Selvorio.Comm.SerialPort {
    public class CircBuf {
        byte[] lineBuf;
        int lineBufStart = 0;
        /// <summary>
        /// Start stays below the buffer length and end follows it; the physical slot is their sum modulo the buffer length.
        /// </summary>
        int lineBufEnd = 0; // past-the-end position of the last record

        public int MaxSize { get { return lineBuf.Length; } }

        public int Count { get { return lineBufEnd - lineBufStart; } }

        public byte this[int i] {
            get {
                return this.lineBuf[(lineBufStart + i) % lineBuf.Length];
            }
            private set {
                this.lineBuf[(lineBufStart + i) % lineBuf.Length] = value;
            }
        }

        public CircBuf(int bufSize) {
            this.lineBuf = new byte[bufSize];
        }

        /// <summary>
        /// The byte is written before the size check, so the exception fires once Count reaches
        /// MaxSize and that byte is dropped again; usable capacity is MaxSize minus one.
        /// </summary>
        public void Add(byte b) {
            this[this.Count] = b;
            lineBufEnd = lineBufEnd + 1;
            if (this.Count == MaxSize) {
                lineBufEnd = lineBufEnd - 1;
                throw new IndexOutOfRangeException(" > " + MaxSize + " added");
            }
        }

        /// <summary>
        /// Does not check Count, so calling it on an empty buffer returns a stale byte and makes
        /// Count negative.
        /// </summary>
        public byte Out() {
            var b = this[0];
            lineBufStart = lineBufStart + 1;
            if (lineBufStart >= lineBuf.Length) {
                lineBufStart -= lineBuf.Length;
                lineBufEnd -= lineBuf.Length;
            }
            return b;
        }
    }
}
