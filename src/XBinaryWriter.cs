/*
 * Writes arrays to a binary stream by calling BinaryWriter.Write on each element, with the
 * overload chosen by element type. No count or header is written, so the reader has to know the
 * length in advance, as XBinaryReader's count-based methods expect.
 */
using System.IO;

namespace XReaderWriter {
    public class XBinaryWriter : BinaryWriter{

        public XBinaryWriter(Stream output) : base(output){ }
        /// <summary>
        /// FileMode.Create truncates an existing file. The writer owns and closes this stream.
        /// </summary>
        public XBinaryWriter(string fileName) : base(new FileStream(fileName, FileMode.Create, FileAccess.Write)) { }

        public void WriteShorts(short[] values) {
            for (int i = 0; i < values.Length; i++) Write(values[i]);
        }
        public void WriteInts(int[] values) {
            for (int i = 0; i < values.Length; i++) Write(values[i]);
        }
        public void WriteLongs(long[] values) {
            for (int i = 0; i < values.Length; i++) Write(values[i]);
        }
        public void WriteFloats(float[] values) {
            for (int i = 0; i < values.Length; i++) Write(values[i]);
        }
        public void WriteDoubles(double[] values) {
            for (int i = 0; i < values.Length; i++) Write(values[i]);
        }
        public void WriteUInts(uint[] values) {
            for (int i = 0; i < values.Length; i++) Write(values[i]);
        }
        public void WriteStrings(string[] values) {
            for (int i = 0; i < values.Length; i++) Write(values[i]);
        }
    }
}
