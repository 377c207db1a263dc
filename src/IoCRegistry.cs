/*
 * Maps the application's contracts to concrete types for the normal container, covering the XML
 * data layer, the component layer and the controllers. Many component interfaces are wrapped
 * through one shared ObjectInterceptor, so callers get an interface proxy whose methods fill null
 * ResolveAttribute properties before running. Each intercepted component is also registered under
 * its concrete class without interception. Controllers are registered only by concrete class, with
 * their ISettingsComp and ICacheComp properties filled by setter injection.
 */
using Contracts = LiteBlog.Components.Contracts;
using LiteBlog.Controllers;
using LiteBlog.Controllers.Contracts;
using LiteBlog.Components;
using LiteBlog.Components.Contracts;
using LiteBlog.Components.Helpers;
using LiteBlog.Controllers.Helpers;
using LiteBlog.XmlLayer;
using LiteBlog.XmlLayer.Common;
using LiteBlog.XmlLayer.Contracts;
using LiteBlog.XmlLayer.Framework;
using LiteBlog.XmlLayer.Helpers;
using StructureMap.Configuration.DSL;
using StructureMap.Interceptors;

namespace LiteBlog.IoC
{
    /// <summary>
    /// Regular registry for normal conatainer initialization.
    /// </summary>
    internal class IoCRegistry : Registry
    {
        internal IoCRegistry()
        {
            // One interceptor instance, with its proxy generator, is shared by every InterceptWith
            // below. It wraps the built object in a proxy for the requested type, which must
            // therefore be an interface.
            var objectInterceptor = new ObjectInterceptor();

            // XmlLayer
            For<IXmlHelper>().Use<XmlHelper>();
            // Singleton keeps a single data context for the life of this container, while the
            // other registrations here use the container's default lifecycle.
            For<IDataContext>().Singleton().Use<DataContext>();
            For<DraftData>().Use<DraftData>();
            For<IArchiveData>().Use<ArchiveData>();
            For<IBlogData>().Use<BlogData>();
            // BlogData is also registered under its own class so that the BlogData setter on
            // StatData below has a default instance to be filled from.
            For<BlogData>().Use<BlogData>();
            For<ICategoryData>().Use<CategoryData>();
            For<LiteBlog.XmlLayer.Contracts.ICommentData>().Use<CommentData>();
            For<IPageData>().Use<PageData>();
            For<IPostData>().Use<PostData>();
            For<ISettingsData>().Use<SettingsData>();
            // When StatData is built, its BlogData-typed setter property is filled from the
            // default BlogData registration above.
            For<IStatData>().Use<StatData>().Setter<BlogData>().IsTheDefault();
            For<ITagData>().Use<TagData>();

            // LiteBlog.Components
            For<ICacheContext>().Use<CacheContext>();
            For<Contracts::IConfigComp>().Use<ConfigComp>();
            For<Contracts::ICacheComp>().Use<CacheComp>();
            For<Contracts::IArchiveComp>().Use<ArchiveComp>();
            // Concrete registrations like this one build the class without a proxy. Resolving the
            // interface instead returns the intercepted proxy where InterceptWith is used.
            For<ArchiveComp>().Use<ArchiveComp>();
            For<Contracts::IAuthorComp>().Use<AuthorComp>().InterceptWith(objectInterceptor);
            For<AuthorComp>().Use<AuthorComp>();
            // BlogComp gets its PostComp-typed property from the PostComp registration, which
            // itself receives a CategoryComp. Only after that is the whole object wrapped by the
            // interceptor.
            For<Contracts::IBlogComp>().Use<BlogComp>().Setter<PostComp>().IsTheDefault().InterceptWith(objectInterceptor);
            For<BlogComp>().Use<BlogComp>().Setter<PostComp>().IsTheDefault();
            For<Contracts::ICategoryComp>().Use<CategoryComp>().InterceptWith(objectInterceptor);
            For<CategoryComp>().Use<CategoryComp>();
            For<Contracts::ICommentComp>().Use<CommentComp>().InterceptWith(objectInterceptor);
            For<CommentComp>().Use<CommentComp>();
            For<Contracts::IPageComp>().Use<PageComp>().InterceptWith(objectInterceptor);
            For<PageComp>().Use<PageComp>();
            For<Contracts::IPostComp>().Use<PostComp>().Setter<CategoryComp>().IsTheDefault().InterceptWith(objectInterceptor);
            For<PostComp>().Use<PostComp>().Setter<CategoryComp>().IsTheDefault();
            For<Contracts::ISettingsComp>().Use<SettingsComp>();
            For<SettingsComp>().Use<SettingsComp>();
            // BackupComp receives both the settings and config components through setters. It is
            // not intercepted, so MethodInterceptor does not fill any ResolveAttribute properties
            // on it.
            For<Contracts::IBackupComp>().Use<BackupComp>().Setter<Contracts::ISettingsComp>().IsTheDefault().Setter<Contracts::IConfigComp>().IsTheDefault();
            For<Contracts::IStatComp>().Use<StatComp>();
            For<StatComp>().Use<StatComp>();
            For<Contracts::IFeedComp>().Use<FeedComp>();
            For<Contracts::IDocumentComp>().Use<DocumentComp>().Setter<Contracts::IConfigComp>().IsTheDefault();
            For<DocumentComp>().Use<DocumentComp>().Setter<Contracts::IConfigComp>().IsTheDefault();
            For<Contracts::ISiteMapComp>().Use<SiteMapComp>().InterceptWith(objectInterceptor);
            For<SiteMapComp>().Use<SiteMapComp>();
            For<Contracts::ITagComp>().Use<TagComp>().InterceptWith(objectInterceptor);
            For<TagComp>().Use<TagComp>();

            // LiteBlog.Controllers
            For<Controllers.Contracts.IAuthenticationHelper>().Use<AuthenticationHelper>();
            // Controllers are registered by concrete class with no interceptor. Each build sets
            // their ISettingsComp and ICacheComp properties from the default registrations, namely
            // SettingsComp and CacheComp, neither of which is intercepted.
            For<AdminController>()
                .Use<AdminController>()
                .Setter<Contracts::ISettingsComp>().IsTheDefault()
                .Setter<Contracts::ICacheComp>().IsTheDefault();
            For<ArchiveController>()
                .Use<ArchiveController>()
                .Setter<Contracts::ISettingsComp>().IsTheDefault()
                .Setter<Contracts::ICacheComp>().IsTheDefault();
            For<AuthorController>()
                .Use<AuthorController>()
                .Setter<Contracts::ISettingsComp>().IsTheDefault()
                .Setter<Contracts::ICacheComp>().IsTheDefault();
            For<CategoryController>()
                .Use<CategoryController>()
                .Setter<Contracts::ISettingsComp>().IsTheDefault()
                .Setter<Contracts::ICacheComp>().IsTheDefault();
            For<CommentController>()
                .Use<CommentController>()
                .Setter<Contracts::ISettingsComp>().IsTheDefault()
                .Setter<Contracts::ICacheComp>().IsTheDefault();
            For<HomeController>()
                .Use<HomeController>()
                .Setter<Contracts::ISettingsComp>().IsTheDefault()
                .Setter<Contracts::ICacheComp>().IsTheDefault();
            For<PageController>()
                .Use<PageController>()
                .Setter<Contracts::ISettingsComp>().IsTheDefault()
                .Setter<Contracts::ICacheComp>().IsTheDefault();
            For<PostController>()
                .Use<PostController>()
                .Setter<Contracts::ISettingsComp>().IsTheDefault()
                .Setter<Contracts::ICacheComp>().IsTheDefault();
            For<SkinController>()
                .Use<SkinController>()
                .Setter<Contracts::ISettingsComp>().IsTheDefault()
                .Setter<Contracts::ICacheComp>().IsTheDefault();
            For<ScheduleController>()
                .Use<ScheduleController>()
                .Setter<Contracts::ISettingsComp>().IsTheDefault()
                .Setter<Contracts::ICacheComp>().IsTheDefault();
            For<SettingsController>()
                .Use<SettingsController>()
                .Setter<Contracts::ISettingsComp>().IsTheDefault()
                .Setter<Contracts::ICacheComp>().IsTheDefault();
            For<TagController>()
                .Use<TagController>()
                .Setter<Contracts::ISettingsComp>().IsTheDefault()
                .Setter<Contracts::ICacheComp>().IsTheDefault();
        }
    }
}
