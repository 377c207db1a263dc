/*
 * Factories of Moq IXmlHelper objects for the data classes that take one in their constructor.
 * Each GetMock call makes a new mock. The category mock is the only one that is set up to answer
 * Load.
 */
using System.Xml.Linq;
using LiteBlog.XmlLayer.Common;
using Moq;

namespace LiteBlog.XmlLayer.Mocks
{
    public static class ArchiveDataMock
    {
        public static IXmlHelper GetMock()
        {
            return Mock.Of<IXmlHelper>();
        }
    }

    /// <summary>
    /// Answers Categories.xml with canned categories, so CategoryData runs without the file.
    /// </summary>
    public static class CategoryDataMock
    {
        public static IXmlHelper GetMock()
        {
            var categories = new XElement("Categories",
                new XElement("Category", "Mocked One"),
                new XElement("Category", "Mocked Two"));

            // Only Load("Categories.xml") returns this element, and it returns the same instance
            // every time. Any other file name gets Moq's default, so CategoryData reads ["Mocked
            // One", "Mocked Two"].
            return Mock.Of<IXmlHelper>(h => h.Load("Categories.xml") == categories);
        }
    }

    public static class DraftDataMock
    {
        public static IXmlHelper GetMock()
        {
            return Mock.Of<IXmlHelper>();
        }
    }

    public static class SettingsDataMock
    {
        public static IXmlHelper GetMock()
        {
            return Mock.Of<IXmlHelper>();
        }
    }

    public static class TagDataMock
    {
        public static IXmlHelper GetMock()
        {
            return Mock.Of<IXmlHelper>();
        }
    }
}
