/*
 * xUnit tests that round-trip typed arrays through XBinaryWriter and XBinaryReader, check reads
 * returned as joined text, and exercise XFile.Copy and XFile.GetFilePaths. Each test instance
 * creates a fresh folder under the temp path with a unique name in its constructor and deletes
 * that folder recursively in Dispose, so tests share no files.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace XReaderWriter.Tests {
    public class XReaderWriterTests : IDisposable {
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public XReaderWriterTests() { Directory.CreateDirectory(dir); }
        /// <summary>
        /// The current directory is reset first because one test moves it into the folder, which
        /// would otherwise be the working directory while it is being deleted.
        /// </summary>
        public void Dispose() { Environment.CurrentDirectory = Path.GetTempPath(); Directory.Delete(dir, true); }

        [Fact]
        public void WrittenArraysAreReadBack() {
            string path = Path.Combine(dir, "data.bin");
            using (var writer = new XBinaryWriter(path)) {
                writer.WriteShorts(new short[] { -1, 2 });
                writer.WriteInts(new[] { 1, -200000 });
                writer.WriteLongs(new[] { 5000000000L });
                writer.WriteFloats(new[] { 1.5f });
                writer.WriteDoubles(new[] { 0.25, -1e100 });
                writer.WriteUInts(new[] { 4000000000u });
                // An empty string and a non-ASCII character are included to check that both
                // round-trip unchanged.
                writer.WriteStrings(new[] { "a", "", "héllo" });
            }
            using (var reader = new XBinaryReader(path)) {
                Assert.Equal(new short[] { -1, 2 }, reader.ReadShorts(2));
                Assert.Equal(new[] { 1, -200000 }, reader.ReadInts(2));
                Assert.Equal(new[] { 5000000000L }, reader.ReadLongs(1));
                Assert.Equal(new[] { 1.5f }, reader.ReadFloats(1));
                Assert.Equal(new[] { 0.25, -1e100 }, reader.ReadDoubles(2));
                Assert.Equal(new[] { 4000000000u }, reader.ReadUInts(1));
                Assert.Equal(new[] { "a", "", "héllo" }, reader.ReadStrings(3));
            }
        }

        [Fact]
        public void ArraysAreReadAsJoinedText() {
            var stream = new MemoryStream();
            var writer = new XBinaryWriter(stream);
            // Raw bytes go in first, so ReadBytes below starts at offset zero.
            writer.Write(new byte[] { 7, 8, 9 });
            writer.WriteFloats(new[] { 3f, -4f });
            writer.WriteInts(new[] { 1, 2, 3 });
            // The stream is rewound so the reader starts at the first byte written rather than at
            // the end.
            stream.Position = 0;
            var reader = new XBinaryReader(stream);
            // Each read joins its values with the given separator, so the bytes 7, 8, 9 come back
            // as "7,8,9" and the floats 3 and -4 come back as "3 -4".
            Assert.Equal("7,8,9", reader.ReadBytes(3, ","));
            Assert.Equal("3 -4", reader.ReadFloats(2, " "));
            Assert.Equal("1; 2; 3", reader.ReadInts(3, "; "));
        }

        [Fact]
        public void CopyMakesFoldersAndCopiesEveryBuffer() {
            string source = Path.Combine(dir, "source.bin");
            // Each value is i*7 truncated to a byte, so for example i=40 gives 280, stored as 24.
            byte[] data = Enumerable.Range(0, 20000).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(source, data);
            // Neither new nor sub exists beforehand, so the copy has to create both folders.
            string dest = Path.Combine(dir, "new", "sub", "copy.bin");
            var bar = new ProgressBar();

            XFile.Copy(source, dest, bar);

            Assert.Equal(data, File.ReadAllBytes(dest));
            // After the copy finishes, the progress bar is expected to read 0 again.
            Assert.Equal(0, bar.Value);

            // A destination with no folder part is resolved against the current directory, which
            // is why the result is read from dir.
            Environment.CurrentDirectory = dir;
            XFile.Copy(source, "plain.bin", bar);
            Assert.Equal(data, File.ReadAllBytes(Path.Combine(dir, "plain.bin")));
        }

        [Fact]
        public void CopyWithoutOverwriteLeavesExistingFile() {
            string source = Path.Combine(dir, "source.bin");
            string dest = Path.Combine(dir, "dest.bin");
            File.WriteAllText(source, "new");
            File.WriteAllText(dest, "old");

            // With overwrite set to false and an existing destination, Copy must throw
            // ArgumentException, and the following line checks that the old content survives.
            Assert.Throws<ArgumentException>(() => XFile.Copy(source, dest, false, new ProgressBar()));
            Assert.Equal("old", File.ReadAllText(dest));
        }

        [Fact]
        public void GetFilePathsListsSubfolders() {
            Directory.CreateDirectory(Path.Combine(dir, "a", "b"));
            string[] expected = { Path.Combine(dir, "top.txt"), Path.Combine(dir, "a", "b", "deep.txt") };
            foreach (string path in expected) File.WriteAllText(path, "x");

            // Both sides are sorted because enumeration order isn't asserted, only that the
            // top-level file and the file two levels down both appear.
            Assert.Equal(expected.OrderBy(p => p), XFile.GetFilePaths(dir).OrderBy(p => p));
        }
    }
}
