using System.Xml.Linq;

namespace LiteBlog.XmlLayer.Common
{
    /// <summary>
    /// Reads the blog's XML files.
    /// </summary>
    public interface IXmlHelper
    {
        XElement Load(string fileName);
    }
}
