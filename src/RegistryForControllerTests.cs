/*
 * Builds a container for controller tests in which the component contracts resolve to Moq mocks
 * and each controller is resolved through its interface. Controllers get their ISettingsComp and
 * ICacheComp properties from those mocks by setter injection and are then wrapped by the shared
 * ObjectInterceptor. MethodInterceptor fills ResolveAttribute properties through the static
 * IoCContainer, so these mocks reach such properties only after
 * IoCContainer.BuildContainer(ContainerType.ControllerTests) has made this registry the active
 * one.
 */
namespace LiteBlog.IoC
{
    using LiteBlog.Controllers;
    using LiteBlog.Common.Components;
    using LiteBlog.Components.Contracts;
    using LiteBlog.Controllers.Contracts;
    using Moq;
    using StructureMap.Configuration.DSL;
    using StructureMap.Interceptors;
    using Contracts = LiteBlog.Components.Contracts;
    using IAuthenticationHelper = LiteBlog.Controllers.Contracts.IAuthenticationHelper;

    /// <summary>
    /// Dependency mocking (using Moq) for LiteBlog.Controllers unit tests.
    /// </summary>
    internal class RegistryForControllerTests : Registry
    {
        internal RegistryForControllerTests()
        {
            // Shared by every controller registration below. Its proxy takes the requested type,
            // so registering controllers by interface gives it the interface it needs.
            var objectInterceptor = new ObjectInterceptor();

            // LiteBlog.Components
            For<ISettingsComp>().Use(() => Mock.Of<ISettingsComp>());
            For<ICacheComp>().Use(() => Mock.Of<ICacheComp>());
            For<IStatComp>().Use(() => Mock.Of<IStatComp>());
            For<IPageComp>().Use(() => Mock.Of<IPageComp>());
            For<IFeedComp>().Use(() => Mock.Of<IFeedComp>());
            For<IBlogComp>().Use(() => Mock.Of<IBlogComp>());
            For<IPostComp>().Use(() => Mock.Of<IPostComp>());
            For<IPageComp>().Use(() => Mock.Of<IPageComp>());
            For<IAuthorComp>().Use(() => Mock.Of<IAuthorComp>());
            For<IArchiveComp>().Use(() => Mock.Of<IArchiveComp>());
            For<IBackupComp>().Use(() => Mock.Of<IBackupComp>());
            For<ICategoryComp>().Use(() => Mock.Of<ICategoryComp>());
            For<ITagComp>().Use(() => Mock.Of<ITagComp>());
            For<ICommentComp>().Use(() => Mock.Of<ICommentComp>());
            For<IDocumentComp>().Use(() => Mock.Of<IDocumentComp>());
            For<ISiteMapComp>().Use(() => Mock.Of<ISiteMapComp>());

            // LiteBlog.Controllers
            For<IAuthenticationHelper>().Use(() => Mock.Of<IAuthenticationHelper>());
            // Each controller is built as its concrete class and gets the mocked settings and
            // cache components through its setters. It is then returned as an interface proxy
            // whose calls first fill null ResolveAttribute properties.
            For<IAdminController>()
                .Use<AdminController>()
                .Setter<ISettingsComp>().IsTheDefault()
                .Setter<ICacheComp>().IsTheDefault()
                .InterceptWith(objectInterceptor);
            For<IArchiveController>()
                .Use<ArchiveController>()
                .Setter<ISettingsComp>().IsTheDefault()
                .Setter<ICacheComp>().IsTheDefault()
                .InterceptWith(objectInterceptor);
            For<IAuthorController>()
                .Use<AuthorController>()
                .Setter<ISettingsComp>().IsTheDefault()
                .Setter<ICacheComp>().IsTheDefault()
                .InterceptWith(objectInterceptor);
            For<ICategoryController>()
                .Use<CategoryController>()
                .Setter<ISettingsComp>().IsTheDefault()
                .Setter<ICacheComp>().IsTheDefault()
                .InterceptWith(objectInterceptor);
            For<ICommentController>()
                .Use<CommentController>()
                .Setter<ISettingsComp>().IsTheDefault()
                .Setter<ICacheComp>().IsTheDefault()
                .InterceptWith(objectInterceptor);
            For<IHomeController>()
                .Use<HomeController>()
                .Setter<ISettingsComp>().IsTheDefault()
                .Setter<ICacheComp>().IsTheDefault()
                .InterceptWith(objectInterceptor);
            For<IPageController>()
                .Use<PageController>()
                .Setter<ISettingsComp>().IsTheDefault()
                .Setter<ICacheComp>().IsTheDefault()
                .InterceptWith(objectInterceptor);
            For<IPostController>()
                .Use<PostController>()
                .Setter<ISettingsComp>().IsTheDefault()
                .Setter<ICacheComp>().IsTheDefault()
                .InterceptWith(objectInterceptor);
            For<ISkinController>()
                .Use<SkinController>()
                .Setter<ISettingsComp>().IsTheDefault()
                .Setter<ICacheComp>().IsTheDefault()
                .InterceptWith(objectInterceptor);
            For<IScheduleController>()
                .Use<ScheduleController>()
                .Setter<ISettingsComp>().IsTheDefault()
                .Setter<ICacheComp>().IsTheDefault()
                .InterceptWith(objectInterceptor);
            For<ISettingsController>()
                .Use<SettingsController>()
                .Setter<ISettingsComp>().IsTheDefault()
                .Setter<ICacheComp>().IsTheDefault()
                .InterceptWith(objectInterceptor);
            // The last controller follows the same pattern. A new controller needs its interface
            // listed here for the proxy, whereas the default registry lists it only by class.
            For<ITagController>()
                .Use<TagController>()
                .Setter<ISettingsComp>().IsTheDefault()
                .Setter<ICacheComp>().IsTheDefault()
                .InterceptWith(objectInterceptor);
        }
    }
}
