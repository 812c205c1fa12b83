using System;
using System.Text;
using System.IO;

namespace PrintSystem.AppCode
{
    /// <summary>
    /// Static helpers for writing and reading whole text files. The FileStream pair always uses
    /// UTF-8; the StreamReader/StreamWriter pair uses Encoding.Default, the system ANSI code page,
    /// so text written by one pair may not read back correctly through the other.
    /// </summary>
    public class FileReadAndWrite
    {
        /// <summary>
        /// Instance constructor does nothing; all members are static.
        /// </summary>
        public FileReadAndWrite() { }

        #region 二进制文件流对象FileStream

        /// <summary>
        /// 方法一：使用FileStream对象实现写文件
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="filename"></param>
        public static void FileStreamWriteFile(string msg, string filename)
        {
            // Any failure is rethrown with throw e, which resets the stack trace to this method.
            try
            {
                byte[] byData;
                char[] charData;
                // A null msg throws here, before the file is opened.
                charData = msg.ToCharArray();
                // The buffer is sized from the exact UTF-8 byte count, so it holds the whole
                // message with no trailing zeros.
                byData = new byte[Encoding.UTF8.GetByteCount(charData)];
                //把字符数组的数据提取到字节数组，字符按UTF8编码转换
                Encoder encoder = Encoding.UTF8.GetEncoder();
                // flush is true so the encoder emits everything it holds.
                encoder.GetBytes(charData, 0, charData.Length, byData, 0, true);

                // FileMode.Create truncates an existing file, so the new content always replaces
                // the old rather than appending. using closes the stream when a write fails too.
                using (FileStream fs = new FileStream(filename, FileMode.Create))
                {
                    // On a freshly created file the position is already zero.
                    fs.Seek(0, SeekOrigin.Begin);
                    //开始写入
                    fs.Write(byData, 0, byData.Length);
                    //清空缓冲区、关闭流
                    fs.Close();
                }
            }
            catch (Exception e)
            {
                //抛出异常
                throw e;
            }
        }
        /// <summary>
        /// 方法二：使用FileStream对象实现读文件
        /// </summary>
        /// <param name="filePath"></param>
        public static String FileStreamReadFile(string filePath)
        {
            // The buffers are sized from the file, so the whole file is read and decoded.
            byte[] byData;
            char[] charData;
            try
            {
                // The stream is closed only on the success path; an exception after opening leaves
                // it open until collected.
                FileStream fs = new FileStream(filePath, FileMode.Open);
                byData = new byte[fs.Length];
                //设置开始位置
                fs.Seek(0, SeekOrigin.Begin);
                //开始读取
                fs.Read(byData, 0, byData.Length);
                Decoder decoder = Encoding.UTF8.GetDecoder();
                charData = new char[decoder.GetCharCount(byData, 0, byData.Length)];
                decoder.GetChars(byData, 0, byData.Length, charData, 0);
                fs.Close();
            }
            catch (Exception e)
            {
                //抛出异常
                throw e;
            }
            return new string(charData).TrimEnd('\0');
        }
        #endregion

        #region 文本文件读写类StreamReader和StreamWriter

        /// <summary>
        /// 方法一：写入文件
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="filename"></param>
        public static void StreamWriterWriteFile(string msg, string filename)
        {
            // append is false, so the file is overwritten. The writer is created outside the try,
            // so a bad path or a locked file throws to the caller instead of being logged; using
            // closes it when a write fails too.
            using (StreamWriter sw = new StreamWriter(filename, false, Encoding.Default))
            {
                try
                {
                    //开始写入
                    sw.Write(msg);
                    //清空缓冲区
                    //关闭流
                    sw.Close();
                }
                catch
                {
                    // A write failure is logged and then thrown on, so the caller knows the file was
                    // not written.
                    Log.LogHelper.error("文件写入失败");
                    throw;
                }
            }
        }

        /// <summary>
        /// 方法二：读文件
        /// </summary>
        /// <param name="filePath"></param>
        public static String StreamReaderReadFile(string filePath)
        {
            // Returns an empty string on any failure, so a missing file and an empty file look the
            // same to the caller.
            string mystr = "";
            try
            {
                // Encoding.Default means the system ANSI code page, matching
                // StreamWriterWriteFile.
                StreamReader fs = new StreamReader(filePath, Encoding.Default);
                mystr = fs.ReadToEnd();
                fs.Close();
            }
            catch
            {
            }
            return mystr;
        }
        #endregion


    }
}
