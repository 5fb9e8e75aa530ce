using System.Xml;
using System.Xml.Linq;

namespace Obremex.Download.Album.Custom
{
    /// <summary>
    /// 专家版模板：ExpertTemplate\*.xml
    /// &lt;template name="" number=""&gt;&lt;set&gt;专辑链接规则&lt;/set&gt;&lt;image&gt;图片规则&lt;/image&gt;&lt;/template&gt;
    /// </summary>
    public class XmlTemplate : ExpertTemplate
    {
        private string path;

        /// <summary>
        /// 读取模板文件，不是模板时返回 null
        /// </summary>
        public static XmlTemplate LoadFromXml(string path)
        {
            XElement root;
            try
            {
                root = XElement.Load(path);
            }
            catch (XmlException)
            {
                return null;
            }
            if (root.Name != "template")
            {
                return null;
            }

            XmlTemplate t = new XmlTemplate();
            t.path = path;
            t.Name = (string)root.Attribute("name");
            t.Number = (string)root.Attribute("number");
            t.SetRule = (string)root.Element("set");
            t.ImageRule = (string)root.Element("image");
            return t;
        }

        /// <summary>
        /// 规则写回模板文件
        /// </summary>
        public override void Save()
        {
            new XElement("template", new XAttribute("name", Name), new XAttribute("number", Number ?? ""), new XElement("set", SetRule), new XElement("image", ImageRule)).Save(path);
        }
    }
}
