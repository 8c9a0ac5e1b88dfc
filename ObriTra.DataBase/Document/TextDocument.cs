/*
 * Keeps a daily text log. Every read, write, delete and move resolves the file as FilePath joined
 * with FileName plus today's date in yyyy-MM-dd form and ".txt", so each calendar day uses a new
 * file. Writes append one timestamped line, and reads return only the first line of today's file.
 * The static overloads rebuild the same path from their arguments, so callers can log without
 * creating an instance.
 */
using System;
using System.IO;
using System.Text;

namespace ObriTra.DataBase.Document
{
    /// <summary>
    /// 模块名;TextDocument;
    ///
    /// 创建时间;2019-05-29 10:15:05;
    /// 
    /// 描述;文本文档;
    /// 
    /// </summary>
    public class TextDocument
    {
        #region 变量/属性

        /// <summary>
        /// 所在父级路径
        /// </summary>
        public string FilePath { get; set; }
        /// <summary>
        /// 文档名称
        /// </summary>
        public string FileName { get; set; }

        #endregion
        #region 初始化

        /// <summary>
        /// 构造函数
        /// </summary>
        public TextDocument(string FilePath, string FileName)
        {
            this.FilePath = FilePath;
            this.FileName = FileName;
        }

        #endregion
        #region 公开方法

        /// <summary>
        /// 获取文件的完整路径
        /// </summary>
        /// <returns></returns>
        public string GetFilePath()
        {
            // No separator is added, so FileName "run" gives "run" directly followed by the
            // yyyy-MM-dd text and ".txt". The date is read on every call, so calls just before and
            // just after midnight resolve to different files.
            return System.IO.Path.Combine(FilePath, FileName+DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
        }

        /// <summary>
        /// 读取日志文件
        /// </summary>
        public bool ReadFile(out string Content)
        {
            // The folder is created first because a FileStream can create a missing file but not a
            // missing folder.
            if (!Directory.Exists(FilePath))
            {
                Directory.CreateDirectory(FilePath);
            }
            // OpenOrCreate leaves an empty file behind when today's log does not exist yet.
            // FileShare.ReadWrite lets a writer keep appending while this reads.
            FileStream stream = new FileStream(GetFilePath(), FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite);
            StreamReader streamReader = new StreamReader(stream, Encoding.Default);
            // ReadLine returns null for an empty file, so the result is false for a new log, an
            // empty log and a blank first line alike.
            Content = streamReader.ReadLine();
            streamReader.Close();
            stream.Close();
            return !string.IsNullOrEmpty(Content);
        }

        /// <summary>
        /// 静态方法读取日志文件
        /// </summary>
        public static bool ReadFile(string FilePath,string FileName,out string Content)
        {
            if (!Directory.Exists(FilePath))
            {
                Directory.CreateDirectory(FilePath);
            }
            // Same dated path as GetFilePath, rebuilt from the arguments because there is no
            // instance.
            FileStream stream = new FileStream(System.IO.Path.Combine(FilePath, FileName + DateTime.Now.ToString("yyyy-MM-dd") + ".txt"), FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite);
            StreamReader streamReader = new StreamReader(stream, Encoding.Default);
            Content = streamReader.ReadLine();
            streamReader.Close();
            stream.Close();
            return !string.IsNullOrEmpty(Content);
        }

        /// <summary>
        /// 写入文本执行日志
        /// </summary>
        /// <param name="Content">写入日志内容</param>
        public bool WriteFile(string Content)
        {
            try
            {
                if (!Directory.Exists(FilePath))
                {
                    Directory.CreateDirectory(FilePath);
                }
                // The timestamp and its trailing space come first, so Content "started" is written
                // as "yyyy-MM-dd HH:mm:ss started".
                Content = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + Content;
                // Append mode creates today's file if it is missing and writes at its end, so
                // earlier lines are kept.
                FileStream stream = new FileStream(GetFilePath(), FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                StreamWriter streamWriter = new StreamWriter(stream, Encoding.Default);
                streamWriter.WriteLine(Content);
                streamWriter.Flush();
                streamWriter.Close();
                stream.Close();
                return true;
            }
            catch (Exception)
            {
                // Any failure, such as a folder that cannot be created, is reported only as false
                // and the exception is discarded.
                return false;
            }
        }

        /// <summary>
        /// 静态方法写入文本执行日志
        /// </summary>
        /// <param name="Content">写入日志内容</param>
        public static bool WriteFile(string FilePath, string FileName, string Content)
        {
            try
            {
                if (!Directory.Exists(FilePath))
                {
                    Directory.CreateDirectory(FilePath);
                }
                Content = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + Content;
                // Same dated path rule as GetFilePath, built here from the arguments.
                FileStream stream = new FileStream(System.IO.Path.Combine(FilePath, FileName + DateTime.Now.ToString("yyyy-MM-dd") + ".txt"), FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                StreamWriter streamWriter = new StreamWriter(stream, Encoding.Default);
                streamWriter.WriteLine(Content);
                streamWriter.Flush();
                streamWriter.Close();
                stream.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 删除日志文件
        /// </summary>
        /// <returns></returns>
        public bool DeleteFile()
        {
            // Only today's file is checked, so logs from earlier days are left alone and the
            // result is false when today's file does not exist.
            if (File.Exists(GetFilePath()))
            {
                File.Delete(GetFilePath());
                return true;
            }

            return false;
        }

        /// <summary>
        /// 转移保存文件的位置
        /// </summary>
        /// <param name="NewFilePath">新的保存位置</param>
        /// <returns></returns>
        public bool MoveFile(string NewFilePath)
        {
            if (File.Exists(GetFilePath()))
            {
                // NewFilePath is the full destination file name, not a folder. File.Move throws if
                // that file already exists, and the exception reaches the caller. A later write
                // today creates a new file at the old path.
                File.Move(GetFilePath(),NewFilePath);
                return true;
            }

            return false;
        }

        #endregion
    }
}
