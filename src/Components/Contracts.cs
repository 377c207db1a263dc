/*
 * Interfaces that components are registered and resolved under. ICategoryComp is the only one that
 * declares a member.
 */
using System.Collections.Generic;

namespace LiteBlog.Components.Contracts
{
    public interface IConfigComp
    {
    }

    public interface ICacheComp
    {
    }

    public interface IArchiveComp
    {
    }

    public interface IAuthorComp
    {
    }

    public interface IBlogComp
    {
    }

    /// <summary>
    /// Categories of the blog.
    /// </summary>
    public interface ICategoryComp
    {
        /// <summary>
        /// CategoryComp returns the very list its ICategoryData gives, in that list's order,
        /// without copying it.
        /// </summary>
        List<string> GetCategories();
    }

    public interface ICommentComp
    {
    }

    public interface IPageComp
    {
    }

    public interface IPostComp
    {
    }

    public interface ISettingsComp
    {
    }

    public interface IBackupComp
    {
    }

    public interface IStatComp
    {
    }

    public interface IFeedComp
    {
    }

    public interface IDocumentComp
    {
    }

    public interface ISiteMapComp
    {
    }

    public interface ITagComp
    {
    }
}
