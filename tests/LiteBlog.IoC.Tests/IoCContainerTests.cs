/*
 * These tests check what each registry that BuildContainer selects by ContainerType hands out
 * through IoCContainer.Resolve. Every test rebuilds the container first, so the outcome does not
 * depend on which test ran before it. The Default registry is expected to give Castle proxies with
 * their setters filled, while the test registries are expected to give Moq objects.
 */
using System.Collections.Generic;
using Castle.DynamicProxy;
using LiteBlog.Components;
using LiteBlog.Components.Contracts;
using LiteBlog.Controllers;
using LiteBlog.Controllers.Contracts;
using LiteBlog.XmlLayer;
using LiteBlog.XmlLayer.Contracts;
using LiteBlog.XmlLayer.Framework;
using Moq;
using Xunit;

namespace LiteBlog.IoC.Tests
{
    /// <summary>
    /// The container is static, so every test builds the registry it uses; one class keeps them
    /// from running at the same time.
    /// </summary>
    public class IoCContainerTests
    {
        /// <summary>
        /// Castle proxies implement IProxyTargetAccessor. The assert fails the test when the object
        /// is not a proxy, and otherwise the helper returns the wrapped component so its properties
        /// can be read directly.
        /// </summary>
        private static T TargetOf<T>(object proxy)
        {
            return (T)Assert.IsAssignableFrom<IProxyTargetAccessor>(proxy).DynProxyGetTarget();
        }

        [Fact]
        public void DefaultRegistry_ProxiesComponentsAndFillsTheirSetters()
        {
            IoCContainer.BuildContainer(ContainerType.Default);

            var blogComp = TargetOf<BlogComp>(IoCContainer.Resolve<IBlogComp>());
            Assert.NotNull(blogComp.PostComp.CategoryComp);

            var backupComp = Assert.IsType<BackupComp>(IoCContainer.Resolve<IBackupComp>());
            Assert.IsType<SettingsComp>(backupComp.SettingsComp);
            Assert.IsType<ConfigComp>(backupComp.ConfigComp);
        }

        [Fact]
        public void DefaultRegistry_SharesDataContextAndWiresDataAndControllers()
        {
            IoCContainer.BuildContainer(ContainerType.Default);

            Assert.Same(IoCContainer.Resolve<IDataContext>(), IoCContainer.Resolve<IDataContext>());
            Assert.NotNull(Assert.IsType<StatData>(IoCContainer.Resolve<IStatData>()).BlogData);

            var controller = IoCContainer.Resolve<PostController>();
            Assert.NotNull(controller.SettingsComp);
            Assert.NotNull(controller.CacheComp);
            // The container gives null for any type without a registration, so IPostController is
            // expected to be unregistered here even though PostController resolves.
            Assert.Null(IoCContainer.Resolve<IPostController>());
        }

        [Fact]
        public void DefaultRegistry_CategoryCompReadsAppDataCategories()
        {
            IoCContainer.BuildContainer(ContainerType.Default);

            var categories = IoCContainer.Resolve<ICategoryComp>().GetCategories();

            // This reads App_Data/Categories.xml beside the test binary, so the file has to hold
            // exactly these three Category elements in this order.
            Assert.Equal(new[] { "General", "Programming", "Travel" }, categories);
        }

        [Fact]
        public void DefaultRegistry_KeepsAPropertySetBeforeTheCall()
        {
            IoCContainer.BuildContainer(ContainerType.Default);
            var categoryComp = IoCContainer.Resolve<ICategoryComp>();
            // The property is set on the proxy's target before the first call. The test expects
            // the Resolve-driven fill to leave an already set property alone.
            TargetOf<CategoryComp>(categoryComp).CategoryData =
                Mock.Of<ICategoryData>(d => d.GetCategories() == new List<string> { "Set Earlier" });

            Assert.Equal(new[] { "Set Earlier" }, categoryComp.GetCategories());
        }

        [Fact]
        public void ControllerTestsRegistry_ProxiesControllersOverMoqStubs()
        {
            IoCContainer.BuildContainer(ContainerType.ControllerTests);

            var controller = TargetOf<PostController>(IoCContainer.Resolve<IPostController>());

            Assert.NotNull(Mock.Get(controller.SettingsComp));
            Assert.NotNull(Mock.Get(controller.CacheComp));
            Assert.NotNull(Mock.Get(IoCContainer.Resolve<ICategoryComp>()));
        }

        [Fact]
        public void XmlLayerTestsRegistry_BuildsDataOverCannedMocks()
        {
            IoCContainer.BuildContainer(ContainerType.XmlLayerTests);

            Assert.Equal(new[] { "Mocked One", "Mocked Two" }, IoCContainer.Resolve<CategoryData>().GetCategories());
            // The same object comes back twice, so DraftData is expected to be a singleton in this
            // registry.
            Assert.Same(IoCContainer.Resolve<DraftData>(), IoCContainer.Resolve<DraftData>());
            Assert.NotNull(Mock.Get(IoCContainer.Resolve<StatData>().BlogData));
        }

        [Fact]
        public void BuildContainer_KeepsTheContainerForAValueOutsideTheEnum()
        {
            IoCContainer.BuildContainer(ContainerType.XmlLayerTests);

            // 99 matches no ContainerType member. The test expects this call to leave the
            // XmlLayerTests container in place, which is why PostCommentData still resolves
            // afterwards.
            IoCContainer.BuildContainer((ContainerType)99);

            Assert.NotNull(IoCContainer.Resolve<PostCommentData>());
        }
    }
}
