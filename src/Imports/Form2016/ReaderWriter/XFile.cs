using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace XReaderWriter {
    public class XFile {
        public static void Copy(string sourcePath, string destPath, bool overwrite, int bufferSize, ProgressBar tmp_pb) {
            
            if (!overwrite && File.Exists(destPath)) {
                throw new ArgumentException("File already exists.");
            }
            string[] directories = Path.GetDirectoryName(destPath).Split(new[] { '\\' });
            for (int i = 1; i <= directories.Length; i++) {
                if(string.Join("\\", directories, 0, i).Length > Path.GetPathRoot(destPath).Length && !Directory.Exists(string.Join("\\", directories, 0, i))) Directory.CreateDirectory(string.Join("\\", directories, 0, i));
            }

            FileStream inStream = new FileStream(sourcePath, FileMode.Open, FileAccess.Read);
            FileStream outStream = new FileStream(destPath, FileMode.Create);

            long inLength = new FileInfo(sourcePath).Length;
            if (inLength < bufferSize) bufferSize = (int)Math.Max(inLength, 1);
            long bufferNum = inLength / bufferSize;

            //process bar 
            if (bufferNum > 0) tmp_pb.Step = tmp_pb.Maximum / (int)bufferNum; 

            for (int i = 0; i < bufferNum; i++) {
                byte[] buffer = new byte[bufferSize];
                inStream.Read(buffer, 0, bufferSize);
                outStream.Write(buffer, 0, bufferSize);
                tmp_pb.PerformStep();// instead of progressBar1.Value++; see msdn

                /*
                 * PerformStep() instead of progressBar1.Value++; see msdn
                 * progressBar1.Value++; get slow if Minimum and Maximum are relative big number
                 */
                System.Windows.Forms.Application.DoEvents();
            }

            int count = (int)(inLength - inStream.Position);
            if (count > 0) {
                byte[] buffer = new byte[count];
                inStream.Read(buffer, 0, count);
                outStream.Write(buffer, 0, count);
            }
            inStream.Close();
            outStream.Flush();
            outStream.Close();

            tmp_pb.Value = 0;
        }
        public static void Copy(string sourcePath, string destPath, bool overwrite, ProgressBar tmp_pb) {
            Copy(sourcePath, destPath, overwrite, 8192, tmp_pb);
        }
        public static void Copy(string sourcePath, string destPath, ProgressBar tmp_pb) {
            Copy(sourcePath, destPath, true, 8192, tmp_pb);
        }

        public static string[] GetFilePaths(string directory) {
            List<string> tmp = new List<string>();
            getDirs(directory, ref tmp);
            return tmp.ToArray();
        }
        static void getDirs(string dir, ref List<string> filesPaths) {
            filesPaths.AddRange(Directory.GetFiles(dir));
            foreach (var subdir in Directory.GetDirectories(dir))
                getDirs(subdir, ref filesPaths);
        }
    }
}
