/*
 * Writes an int, a double and a string array to sample.bin in the folder named by the first
 * argument, then reads them back in the same order and prints them. It then copies the file into a
 * copies subfolder with a progress bar and prints each path that XFile.GetFilePaths returns for
 * the folder.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace XReaderWriter.Example {
    class Program {
        static int Main(string[] args) {
            // Without a folder argument, the program prints usage and exits with code 1.
            if (args.Length == 0) {
                Console.Error.WriteLine("usage: Example FOLDER");
                return 1;
            }
            string file = Path.Combine(args[0], "sample.bin");
            using (XBinaryWriter writer = new XBinaryWriter(file)) {
                writer.WriteInts(new[] { 1, 2, 3 });
                writer.WriteDoubles(new[] { 0.5, 1.25 });
                writer.WriteStrings(new[] { "alpha", "beta" });
            }
            // Reads use the same order and element counts as the writes above, so each read lines
            // up with what was written.
            using (XBinaryReader reader = new XBinaryReader(file)) {
                Console.WriteLine(reader.ReadInts(3, ", "));
                Console.WriteLine(reader.ReadDoubles(2, ", "));
                foreach (string text in reader.ReadStrings(2)) Console.WriteLine(text);
            }
            XFile.Copy(file, Path.Combine(args[0], "copies", "sample.bin"), new ProgressBar());
            foreach (string path in XFile.GetFilePaths(args[0])) Console.WriteLine(path);
            return 0;
        }
    }
}
