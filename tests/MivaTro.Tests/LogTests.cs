/*
 * Writes through each of Log's three routes and reads back the files left in the doorlog folder
 * beside the executable. The two text logs are daily files that each test deletes first, so its
 * assertions see only its own lines; the instance logger appends to one shared file, so its test
 * searches for a unique message.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MivaTro;
using Xunit;

namespace MivaTro.Tests
{
    public class LogTests
    {
        private static string DailyLog(LogTypeEnum logType)
        {
            // The name is the date as yyyyMMdd, then the enum member's name, then .txt.
            string file = Path.Combine(Application.StartupPath, "doorlog",
                DateTime.Now.ToString("yyyyMMdd") + logType + ".txt");
            File.Delete(file);
            return file;
        }

        [Fact]
        public void WriteOperateLog_AppendsTimeStampedLines()
        {
            string file = DailyLog(LogTypeEnum.OperateLog);

            Log.WriteOperateLog("door opened");
            Log.WriteOperateLog("door closed");

            string[] lines = File.ReadAllLines(file);
            Assert.Equal(2, lines.Length);
            Assert.EndsWith(":door opened", lines[0]);
            Assert.EndsWith(":door closed", lines[1]);
            DateTime time;
            // Stripping the text suffix must leave a parsable time, so each line reads as time,
            // colon, text.
            Assert.True(DateTime.TryParse(lines[0].Substring(0, lines[0].Length - ":door opened".Length), out time));
        }

        [Fact]
        public void WriteExceptionLog_WritesTextAsGiven()
        {
            string file = DailyLog(LogTypeEnum.ExceptionLog);

            Log.WriteExceptionLog("lock jammed");

            Assert.Equal(new[] { "lock jammed" }, File.ReadAllLines(file));
        }

        [Fact]
        public void LogInstance_WritesTaggedLineToLogFile()
        {
            string message = "unlocked " + Guid.NewGuid();

            Log.logInstance.Info(message);

            string file = Path.Combine(Application.StartupPath, "doorlog", "DoorLock.log");
            // ReadWrite sharing lets the read open a file that the logger may still hold for
            // writing.
            using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader reader = new StreamReader(stream))
            {
                string line = Array.Find(reader.ReadToEnd().Split('\n'), l => l.Contains(message));
                Assert.NotNull(line);
                Assert.Contains("DoorLockApp.Logging", line);
            }
        }
    }
}
