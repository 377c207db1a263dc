/*
 * Component classes of the blog, mostly empty, whose public settable properties are filled by a
 * container through setter injection. CategoryComp alone has behaviour: GetCategories passes
 * straight to CategoryData, which has to be set before the call. BlogComp reaches a CategoryComp
 * through its PostComp.
 */
using System.Collections.Generic;
using LiteBlog.Common.Components;
using LiteBlog.Components.Contracts;
using LiteBlog.XmlLayer.Contracts;

namespace LiteBlog.Components
{
    public class ConfigComp : IConfigComp
    {
    }

    public class CacheComp : ICacheComp
    {
    }

    public class ArchiveComp : IArchiveComp
    {
    }

    public class AuthorComp : IAuthorComp
    {
    }

    public class BlogComp : IBlogComp
    {
        /// <summary>
        /// Typed as the concrete PostComp, so what gets filled is a PostComp whose own CategoryComp
        /// the tests also expect to be set.
        /// </summary>
        public PostComp PostComp { get; set; }
    }

    /// <summary>
    /// Categories of the blog, read through ICategoryData, which the proxy fills on first call.
    /// </summary>
    public class CategoryComp : ICategoryComp
    {
        public ICategoryData CategoryData { get; set; }

        /// <summary>
        /// The argument has to match the property's name exactly. If CategoryData is still null
        /// when GetCategories runs, the call below throws NullReferenceException.
        /// </summary>
        [Resolve("CategoryData")]
        public List<string> GetCategories()
        {
            return CategoryData.GetCategories();
        }
    }

    public class CommentComp : ICommentComp
    {
    }

    public class PageComp : IPageComp
    {
    }

    public class PostComp : IPostComp
    {
        public CategoryComp CategoryComp { get; set; }
    }

    public class SettingsComp : ISettingsComp
    {
    }

    public class BackupComp : IBackupComp
    {
        public ISettingsComp SettingsComp { get; set; }

        public IConfigComp ConfigComp { get; set; }
    }

    public class StatComp : IStatComp
    {
    }

    public class FeedComp : IFeedComp
    {
    }

    public class DocumentComp : IDocumentComp
    {
        public IConfigComp ConfigComp { get; set; }
    }

    public class SiteMapComp : ISiteMapComp
    {
    }

    public class TagComp : ITagComp
    {
    }
}
