/*
 * Checks StringValidation with good and bad samples, including null and empty. It then writes one
 * message through each LogHelper level and looks for that message in the level's file under log in
 * the base directory.
 */
using System.IO;
using PrintSystem.AppCode.Log;
using PrintSystem.AppCode.Utilities;
using Xunit;

namespace PrintSystem.Tests
{
    public class ValidationAndLogTests
    {
        [Fact]
        public void ValidationsAcceptGoodAndRefuseBadText()
        {
            Assert.True("zhang.san@example.com.cn".IsEmail());
            Assert.False("zhang.san@".IsEmail());
            Assert.True("13812345678".IsMobileNo());
            Assert.False("23812345678".IsMobileNo());
            Assert.False("1381234567".IsMobileNo());
            Assert.True("18612345678".IsLtMobileNo());
            Assert.False("13812345678".IsLtMobileNo());
            Assert.True("192.168.1.254".IsIPAddress());
            Assert.False("192.168.1.256".IsIPAddress());
            // Null and empty text give false without throwing.
            Assert.False(((string)null).IsEmail());
            Assert.False("".IsIPAddress());
        }

        [Fact]
        public void EachLoggerWritesToItsOwnFile()
        {
            LogHelper.error("错误消息");
            LogHelper.info("普通消息");
            LogHelper.trace("跟踪消息");
            // The error line holds the calling class and method names, so LogHelper.error finds
            // its caller by itself.
            Assert.Contains(LogLines("error.log"), l => l.Contains("类名:ValidationAndLogTests 方法名:EachLoggerWritesToItsOwnFile 信息:错误消息"));
            Assert.Contains(LogLines("info.log"), l => l.Contains("Info - 普通消息"));
            Assert.Contains(LogLines("trace.log"), l => l.Contains("Trace - 跟踪消息"));
        }

        static string[] LogLines(string file)
        {
            // Flush waits up to 1000 ms so that buffered appenders have written the messages
            // before the files are read.
            log4net.LogManager.Flush(1000);
            string path = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "log", file);
            // FileShare.ReadWrite lets the file open while log4net still holds it for writing.
            using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd().Split('\n');
        }
    }
}
