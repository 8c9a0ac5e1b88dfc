/*
 * Saves one object per file as XML with XmlSerializer, in the FilePath subfolder of the
 * application's base directory. Reading a missing file writes a newly constructed default object
 * there and reports false, so the first run creates the file that later reads use. The instance
 * and static overloads follow the same path rule and the same create-then-serialize steps. Every
 * exception is turned into a false result.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace ObriTra.DataBase.Document
{
    /// <summary>
    /// 模块名;XmlDocument;
    ///
    /// 创建时间;2019-05-29 10:15:50;
    /// 
    /// 描述;Xml文档;
    /// 
    /// </summary>
    public class XmlDocument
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
        public XmlDocument(string FilePath, string FileName)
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
            // Path.Combine drops the earlier parts when a later one is rooted, so an absolute
            // FilePath or FileName overrides the base directory.
            return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FilePath, FileName);
        }

        /// <summary>
        /// 读取Xml文件对象
        /// </summary>
        public bool ReadFile<T>(out T t) where T : class, new()
        {
            try
            {
                //文件不存在
                if (!File.Exists(GetFilePath()))
                {
                    // The default object is both returned to the caller and written out, so t is
                    // usable even though the result is false. Whether that write succeeded does
                    // not change the result.
                    t = new T();
                    this.WriteFile<T>(t);
                    return false;
                }

                using (TextReader textReader = new StreamReader(GetFilePath()))
                {
                    XmlSerializer xml = new XmlSerializer(typeof(T));
                    // "as T" gives null instead of throwing when the result is not a T, while
                    // malformed XML throws and ends in the catch.
                    t = xml.Deserialize(textReader) as T;
                    textReader.Close();
                    return true;
                }
            }
            catch (Exception)
            {
                // On an exception the out value is null, unlike the missing-file case, which
                // returns a default object.
                t = null;
                return false;
            }
        }

        /// <summary>
        /// 读取Xml文件对象
        /// </summary>
        public static bool ReadFile<T>(string FilePath, string FileName, out T t) where T : class, new()
        {
            try
            {
                //文件不存在
                if (!File.Exists(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FilePath, FileName)))
                {
                    t = new T();
                    WriteFile<T>(FilePath, FileName, t);
                    return false;
                }

                using (TextReader textReader = new StreamReader(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FilePath, FileName)))
                {
                    XmlSerializer xml = new XmlSerializer(typeof(T));
                    t = xml.Deserialize(textReader) as T;
                    textReader.Close();
                    return true;
                }
            }
            catch (Exception)
            {
                t = null;
                return false;
            }
        }

        /// <summary>
        /// 写入文件
        /// </summary>
        public bool WriteFile<T>(T t) where T : class
        {
            try
            {
                // Only the FilePath folder under the base directory is created, so any subfolder
                // written inside FileName must already exist.
                if (!Directory.Exists(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FilePath)))
                {
                    Directory.CreateDirectory(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FilePath));
                }
                // StreamWriter overwrites an existing file, so the serialized object replaces the
                // whole previous content.
                using (TextWriter writer = new StreamWriter(GetFilePath()))
                {
                    // Serializing by the runtime type rather than T writes a derived object with
                    // all its members. A null t throws here and the method returns false.
                    XmlSerializer xml = new XmlSerializer(t.GetType());
                    xml.Serialize(writer, t);
                    writer.Close();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 强制写入文件
        /// </summary>
        public static bool WriteFile<T>(string FilePath, string FileName, T t) where T : class
        {
            try
            {
                if (!Directory.Exists(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FilePath)))
                {
                    Directory.CreateDirectory(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FilePath));
                }
                using (TextWriter writer = new StreamWriter(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FilePath, FileName)))
                {
                    XmlSerializer xml = new XmlSerializer(t.GetType());
                    xml.Serialize(writer, t);
                    writer.Close();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion
    }
}
