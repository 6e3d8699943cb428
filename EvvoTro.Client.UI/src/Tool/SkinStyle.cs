/*
 * Describes one skin entry that XmlSerializer fills from XML attributes; each attribute name,
 * including the spelling backgroud, must match the XML exactly, or that property stays null.
 */
using System.Xml.Serialization;

namespace EvvoTro.Client.UI.Tool
{
    /// <summary>
    /// 主题下的一款皮肤：背景图和内页背景图（以"/"开头的程序内资源路径）
    /// </summary>
    public class SkinStyle
    {
        [XmlAttribute("key")]
        public string key { get; set; }

        [XmlAttribute("name")]
        public string name { get; set; }

        [XmlAttribute("backgroud")]
        public string backgroud { get; set; }

        [XmlAttribute("insidepage")]
        public string insidepage { get; set; }
    }
}
