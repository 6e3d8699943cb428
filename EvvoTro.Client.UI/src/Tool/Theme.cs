/*
 * XML-serializable theme: key, folder and name become attributes of the Theme element, and the
 * skins nest under a Skins element.
 */
using System.Xml.Serialization;

namespace EvvoTro.Client.UI.Tool
{
    [XmlRoot("Theme")]
    public class Theme
    {
        // 加这个特性，序列化后是叫Skins的数组。因为序列化时，没有加节点。所以用默认的名称。
        [XmlArray("Skins")]
        public SkinStyle[] Skins { get; set; }

        [XmlAttribute("key")]
        public string key { get; set; }

        [XmlAttribute("folder")]
        public string folder { get; set; }

        [XmlAttribute("name")]
        public string name { get; set; }
    }
}
