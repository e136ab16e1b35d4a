/*
 * Exercises Logger against the real log file under the application base directory. It covers
 * appending timestamped lines, returning false on a locked file, throwing when the file is absent,
 * and returning only the last 10240 bytes.
 */
using System;
using System.IO;
using Xunit;

namespace rms2
{
    // One class, so xunit runs these one at a time on the log file they share.
    public class LoggerTests
    {
        private static string sFile = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Log\\rms_runtime_logger.txt";

        [Fact]
        public void WriteAppendsTimestampedLines()
        {
            File.Delete(sFile);
            Assert.True(Logger.Write("first"));
            Assert.True(Logger.Write("second"));
            // A new log starts with the UTF-8 BOM that Write's encoding puts first.
            string line = @"<\d{4}-\d\d-\d\d \d\d:\d\d:\d\d>  ";
            Assert.Matches("^\uFEFF" + line + "first\r?\n" + line + "second\r?\n$", Logger.ReadTail());
        }

        [Fact]
        public void WriteReturnsFalseWhenTheLogIsLocked()
        {
            // FileShare.None makes Logger's own open fail until this handle is disposed.
            using (File.Open(sFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.False(Logger.Write("locked"));
            }
        }

        [Fact]
        public void ReadTailThrowsWithoutLog()
        {
            File.Delete(sFile);
            Assert.Throws<FileNotFoundException>(() => Logger.ReadTail());
        }

        [Fact]
        public void ReadTailReturnsLast10240Bytes()
        {
            File.WriteAllText(sFile, new string('x', 20000));
            Logger.Write("last");
            string all = File.ReadAllText(sFile);
            string tail = Logger.ReadTail();
            // 20000 ASCII x's plus one line exceed 10240, so the tail is a strict suffix, and
            // characters equal bytes here.
            Assert.Equal(all.Substring(all.Length - 10240), tail);
            Assert.EndsWith(">  last" + Environment.NewLine, tail);
        }
    }
}
