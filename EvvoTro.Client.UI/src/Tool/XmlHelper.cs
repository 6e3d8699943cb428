/*
 * Reads and writes single string values in a small XML file whose root has one child element per
 * key. Both methods lock on the same object, so within this process a save never overlaps a read.
 * Each call loads the whole file, and each save writes all of it back.
 */
using System.IO;
using System.Xml.Linq;

namespace EvvoTro.Client.UI.Tool
{
    /// <summary>
    /// 用户配置文件（User.xml）读写：根节点下每个键一个子节点
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// 界面线程和检测线程都会读写同一文件
        /// </summary>
        private static readonly object sync = new object();

        /// <summary>
        /// 读取键值，文件或键不存在时为空字符串
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <param name="key">键</param>
        public static string GetXmlValue(string path, string key)
        {
            lock (sync)
            {
                if (!File.Exists(path))
                {
                    return string.Empty;
                }
                // Throws if the file exists but is not well-formed XML.
                XElement node = XDocument.Load(path).Root.Element(key);
                return node == null ? string.Empty : node.Value;
            }
        }

        /// <summary>
        /// 保存键值，文件、根节点和键不存在时创建
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        public static void SetXmlValue(string path, string key, string value)
        {
            lock (sync)
            {
                // A missing file starts with a root named User. An existing file keeps its own
                // root name.
                XDocument doc = File.Exists(path) ? XDocument.Load(path) : new XDocument(new XElement("User"));
                // SetElementValue adds the child or replaces its value. A null value would remove
                // the element, so null is stored as an empty string instead.
                doc.Root.SetElementValue(key, value ?? string.Empty);
                doc.Save(path);
            }
        }
    }
}
