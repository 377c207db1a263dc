using System.Collections.Generic;
using System.Linq;
using LiteBlog.XmlLayer.Common;
using LiteBlog.XmlLayer.Contracts;

namespace LiteBlog.XmlLayer
{
    /// <summary>
    /// A data class that reads its XML file through the IXmlHelper it is given.
    /// </summary>
    public abstract class XmlData
    {
        protected XmlData(IXmlHelper xmlHelper)
        {
            XmlHelper = xmlHelper;
        }

        protected IXmlHelper XmlHelper { get; private set; }
    }

    public class ArchiveData : XmlData, IArchiveData
    {
        public ArchiveData(IXmlHelper xmlHelper) : base(xmlHelper)
        {
        }
    }

    /// <summary>
    /// Not sealed, with a parameterless constructor, so that Moq can make one.
    /// </summary>
    public class BlogData : IBlogData
    {
    }

    /// <summary>
    /// Reads the categories from Categories.xml.
    /// </summary>
    public class CategoryData : XmlData, ICategoryData
    {
        public CategoryData(IXmlHelper xmlHelper) : base(xmlHelper)
        {
        }

        public List<string> GetCategories()
        {
            return XmlHelper.Load("Categories.xml").Elements("Category").Select(e => e.Value).ToList();
        }
    }

    public class CommentData : ICommentData
    {
    }

    public class DraftData : XmlData
    {
        public DraftData(IXmlHelper xmlHelper) : base(xmlHelper)
        {
        }
    }

    public class PageData : IPageData
    {
    }

    public class PostData : IPostData
    {
    }

    public class PostCommentData
    {
    }

    public class SettingsData : XmlData, ISettingsData
    {
        public SettingsData(IXmlHelper xmlHelper) : base(xmlHelper)
        {
        }
    }

    public class StatData : IStatData
    {
        public BlogData BlogData { get; set; }
    }

    public class TagData : XmlData, ITagData
    {
        public TagData(IXmlHelper xmlHelper) : base(xmlHelper)
        {
        }
    }
}
