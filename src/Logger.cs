/*
 * Appends timestamped lines to one fixed log file under the application's Log folder and echoes
 * each line to the console. ReadTail reads back the last part of that same file. Write creates the
 * folder if needed, opens the file, writes one line and closes it on every call, so no handle
 * stays open between calls.
 */
using System;
using System.IO;

namespace rms2
{
    class Logger
    {
        /// <summary>
        /// Built once when the type is first used, from the application base folder and a
        /// backslash-separated relative path.
        /// </summary>
        private static string sFile = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Log\\rms_runtime_logger.txt";
        public static string ReadTail()
        {
            // FileMode.Open throws if the log does not exist yet. FileShare.ReadWrite lets the
            // read proceed while another handle has the file open for writing.
            using (FileStream fs = File.Open(sFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // Caps the tail at 10240 bytes. A 3000-byte file is read in full, and a 50000-byte
                // file is read from offset 39760.
                long tailLength = Math.Min(fs.Length, 1024 * 10);
                fs.Seek(-tailLength, SeekOrigin.End);
                byte[] arryBuffer = new byte[tailLength];
                int readCount = fs.Read(arryBuffer, 0, (int)tailLength);
                // Decodes only the bytes actually returned by Read, which may be fewer than the
                // buffer holds.
                return System.Text.Encoding.UTF8.GetString(arryBuffer, 0, readCount);
            }
        }

        public static bool Write(string FileContent)	//写入文本文件
        {
            StreamWriter FileWriter = null;
            string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Log\\";
            try
            {
                if (!Directory.Exists(path))
                {
                    // directory doesnt exists, create it if you need.
                    Directory.CreateDirectory(path);
                }

                // Both branches create the file when it is missing, and the true flag appends to
                // an existing file.
                if (File.Exists(sFile))
                {
                    FileWriter = new StreamWriter(sFile, true, System.Text.Encoding.GetEncoding("UTF-8"));
                }
                else
                {
                    FileWriter = new StreamWriter(sFile, false, System.Text.Encoding.GetEncoding("UTF-8"));
                }
                string strDateLine = DateTime.Now.ToString("yyyy-MM-dd HH:mm:sss");
                string strLog = "<" + strDateLine + ">  " + FileContent;
                FileWriter.WriteLine(strLog);

                Console.WriteLine(strLog);
            }
            catch (IOException ex)
            {
                // Only IOException is caught here, and other exceptions propagate to the caller
                // after the finally block runs.
                Console.WriteLine(ex.ToString());
                return false;
            }
            finally
            {
                // The writer is still null if the failure happened before it was constructed.
                if (FileWriter != null)
                {
                    FileWriter.Close();
                }

            }
            return true;
        }
    }
}
