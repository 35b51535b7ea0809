using System.Linq;
using System.IO;

namespace XReaderWriter {
    public class XBinaryReader : BinaryReader{
        public XBinaryReader(Stream input) : base(input){ }
        public XBinaryReader(string filePath) : base(File.OpenRead(filePath)) { }

        public float[] ReadFloats(int count) {
            float[] tmp = new float[count];
            for (int i = 0; i < tmp.Length; i++) tmp[i] = ReadSingle();
            return tmp;
        }
        public string ReadFloats(int count, string separator) {
            return string.Join(separator, ReadFloats(count));
        }
        public double[] ReadDoubles(int count) {
            double[] tmp = new double[count];
            for (int i = 0; i < tmp.Length; i++) tmp[i] = ReadDouble();
            return tmp;
        }
        public string ReadDoubles(int count, string separator) {
            return string.Join(separator, ReadDoubles(count));
        }
        public string ReadBytes(int count, string separator) {
            return string.Join(separator, ReadBytes(count));
        }
        public short[] ReadShorts(int count) {
            short[] tmp = new short[count];
            for (int i = 0; i < tmp.Length; i++) tmp[i] = ReadInt16();
            return tmp;
        }
        public string ReadShorts(int count, string separator) {
            return string.Join(separator, ReadShorts(count));
        }
        public int[] ReadInts(int count) {
            int[] tmp = new int[count];
            for (int i = 0; i < tmp.Length; i++) tmp[i] = ReadInt32();
            return tmp;
        }
        public string ReadInts(int count, string separator) {
            return string.Join(separator, ReadInts(count));
        }
        public long[] ReadLongs(int count) {
            long[] tmp = new long[count];
            for (int i = 0; i < tmp.Length; i++) tmp[i] = ReadInt64();
            return tmp;
        }
        public string ReadLongs(int count, string separator) {
            return string.Join(separator, ReadLongs(count));
        }
        public uint[] ReadUInts(int count) {
            uint[] tmp = new uint[count];
            for (int i = 0; i < tmp.Length; i++) tmp[i] = ReadUInt32();
            return tmp;
        }
        public string ReadUInts(int count, string separator) {
            return string.Join(separator, ReadUInts(count));
        }
        public string[] ReadStrings(int count) {
            string[] tmp = new string[count];
            for (int i = 0; i < tmp.Length; i++) tmp[i] = ReadString();
            return tmp;
        }
    }
}
