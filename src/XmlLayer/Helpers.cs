using System.IO;
using System.Xml.Linq;
using LiteBlog.XmlLayer.Common;
using LiteBlog.XmlLayer.Framework;

namespace LiteBlog.XmlLayer.Helpers
{
    /// <summary>
    /// Loads XML files from the data folder of the IDataContext.
    /// </summary>
    public class XmlHelper : IXmlHelper
    {
        private readonly IDataContext _dataContext;

        public XmlHelper(IDataContext dataContext)
        {
            _dataContext = dataContext;
        }

        public XElement Load(string fileName)
        {
            return XElement.Load(Path.Combine(_dataContext.DataPath, fileName));
        }
    }
}
