/*
 * Copies a file in fixed-size chunks while advancing a WinForms progress bar, and lists every file
 * under a directory tree. Copy first creates missing destination folders. It then copies whole
 * buffers, stepping the bar after each, copies the leftover tail, and resets the bar. The shorter
 * overloads default to an 8192-byte buffer and to overwriting. GetFilePaths walks depth-first,
 * adding each directory's files before those of its subdirectories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace XReaderWriter {
    public class XFile {
        public static void Copy(string sourcePath, string destPath, bool overwrite, int bufferSize, ProgressBar progressBar) {
            
            if (!overwrite && File.Exists(destPath)) {
                throw new ArgumentException("File already exists.");
            }
            // Builds each backslash-separated prefix of the destination folder and creates those
            // longer than the root. For example, C:\a\b gives C:, C:\a and C:\a\b, and C: is
            // skipped because it is shorter than the root C:\.
            string[] directories = Path.GetDirectoryName(destPath).Split(new[] { '\\' });
            for (int i = 1; i <= directories.Length; i++) {
                if(string.Join("\\", directories, 0, i).Length > Path.GetPathRoot(destPath).Length && !Directory.Exists(string.Join("\\", directories, 0, i))) Directory.CreateDirectory(string.Join("\\", directories, 0, i));
            }

            FileStream inStream = new FileStream(sourcePath, FileMode.Open, FileAccess.Read);
            FileStream outStream = new FileStream(destPath, FileMode.Create);

            long inLength = new FileInfo(sourcePath).Length;
            // A file smaller than the buffer is copied as one buffer of its own size. An empty
            // file gets a buffer size of 1, so the division below cannot divide by zero and
            // bufferNum becomes 0.
            if (inLength < bufferSize) bufferSize = (int)Math.Max(inLength, 1);
            long bufferNum = inLength / bufferSize;

            //process bar 
            if (bufferNum > 0) progressBar.Step = progressBar.Maximum / (int)bufferNum; 

            // After each full buffer, pending window messages are allowed to run so the bar
            // repaints during the copy.
            for (int i = 0; i < bufferNum; i++) {
                byte[] buffer = new byte[bufferSize];
                inStream.Read(buffer, 0, bufferSize);
                outStream.Write(buffer, 0, bufferSize);
                progressBar.PerformStep();// instead of progressBar1.Value++; see msdn

                /*
                 * PerformStep() instead of progressBar1.Value++; see msdn
                 * progressBar1.Value++; get slow if Minimum and Maximum are relative big number
                 */
                System.Windows.Forms.Application.DoEvents();
            }

            // The tail is whatever the full buffers did not cover. For example, a 20000-byte file
            // with 8192-byte buffers leaves 3616 bytes.
            int count = (int)(inLength - inStream.Position);
            if (count > 0) {
                byte[] buffer = new byte[count];
                inStream.Read(buffer, 0, count);
                outStream.Write(buffer, 0, count);
            }
            inStream.Close();
            outStream.Flush();
            outStream.Close();

            progressBar.Value = 0;
        }
        public static void Copy(string sourcePath, string destPath, bool overwrite, ProgressBar progressBar) {
            Copy(sourcePath, destPath, overwrite, 8192, progressBar);
        }
        public static void Copy(string sourcePath, string destPath, ProgressBar progressBar) {
            Copy(sourcePath, destPath, true, 8192, progressBar);
        }

        public static string[] GetFilePaths(string directory) {
            List<string> filePaths = new List<string>();
            addFilePaths(directory, ref filePaths);
            return filePaths.ToArray();
        }
        static void addFilePaths(string dir, ref List<string> filePaths) {
            filePaths.AddRange(Directory.GetFiles(dir));
            foreach (var subdir in Directory.GetDirectories(dir))
                addFilePaths(subdir, ref filePaths);
        }
    }
}
