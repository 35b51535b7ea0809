/*
 * Reads runs of same-typed values from a binary stream into arrays by calling BinaryReader's
 * single-value readers in a loop. Each overload that takes a separator reads the same run and
 * joins the values into one string. No length prefix is read, so the caller must know how many
 * values follow, just as XBinaryWriter writes them.
 */
using System.Linq;
using System.IO;

namespace XReaderWriter {
    public class XBinaryReader : BinaryReader{
        public XBinaryReader(Stream input) : base(input){ }
        /// <summary>
        /// The reader owns the read-only stream opened here, so disposing the reader closes the
        /// file.
        /// </summary>
        public XBinaryReader(string filePath) : base(File.OpenRead(filePath)) { }

        /// <summary>
        /// ReadSingle runs count times and consumes 4*count bytes. If the stream ends early, the
        /// base reader throws EndOfStreamException. A count of 0 returns an empty array.
        /// </summary>
        public float[] ReadFloats(int count) {
            float[] values = new float[count];
            for (int i = 0; i < values.Length; i++) values[i] = ReadSingle();
            return values;
        }
        /// <summary>
        /// Each value is formatted with ToString under the current culture, so 1.5 and 2 with ", "
        /// give "1.5, 2".
        /// </summary>
        public string ReadFloats(int count, string separator) {
            return string.Join(separator, ReadFloats(count));
        }
        public double[] ReadDoubles(int count) {
            double[] values = new double[count];
            for (int i = 0; i < values.Length; i++) values[i] = ReadDouble();
            return values;
        }
        public string ReadDoubles(int count, string separator) {
            return string.Join(separator, ReadDoubles(count));
        }
        /// <summary>
        /// Unlike the typed readers, the base ReadBytes returns fewer bytes instead of throwing
        /// when the stream ends first.
        /// </summary>
        public string ReadBytes(int count, string separator) {
            return string.Join(separator, ReadBytes(count));
        }
        public short[] ReadShorts(int count) {
            short[] values = new short[count];
            for (int i = 0; i < values.Length; i++) values[i] = ReadInt16();
            return values;
        }
        public string ReadShorts(int count, string separator) {
            return string.Join(separator, ReadShorts(count));
        }
        public int[] ReadInts(int count) {
            int[] values = new int[count];
            for (int i = 0; i < values.Length; i++) values[i] = ReadInt32();
            return values;
        }
        public string ReadInts(int count, string separator) {
            return string.Join(separator, ReadInts(count));
        }
        public long[] ReadLongs(int count) {
            long[] values = new long[count];
            for (int i = 0; i < values.Length; i++) values[i] = ReadInt64();
            return values;
        }
        public string ReadLongs(int count, string separator) {
            return string.Join(separator, ReadLongs(count));
        }
        public uint[] ReadUInts(int count) {
            uint[] values = new uint[count];
            for (int i = 0; i < values.Length; i++) values[i] = ReadUInt32();
            return values;
        }
        public string ReadUInts(int count, string separator) {
            return string.Join(separator, ReadUInts(count));
        }
        /// <summary>
        /// Each string is read with its length prefix, in the format that
        /// BinaryWriter.Write(string) and so WriteStrings produce.
        /// </summary>
        public string[] ReadStrings(int count) {
            string[] values = new string[count];
            for (int i = 0; i < values.Length; i++) values[i] = ReadString();
            return values;
        }
    }
}
