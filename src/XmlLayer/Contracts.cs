/*
 * Data-layer interfaces. ICategoryData is the only one with a member.
 */
using System.Collections.Generic;

namespace LiteBlog.XmlLayer.Contracts
{
    public interface IArchiveData
    {
    }

    public interface IBlogData
    {
    }

    /// <summary>
    /// Categories stored in Categories.xml.
    /// </summary>
    public interface ICategoryData
    {
        /// <summary>
        /// CategoryData answers with the text of each Category child of the root of Categories.xml,
        /// in document order.
        /// </summary>
        List<string> GetCategories();
    }

    public interface ICommentData
    {
    }

    public interface IPageData
    {
    }

    public interface IPostData
    {
    }

    public interface ISettingsData
    {
    }

    public interface IStatData
    {
    }

    public interface ITagData
    {
    }
}
