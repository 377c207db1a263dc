/*
 * Sets up the XML data layer for its unit tests by feeding several data classes test helpers
 * through their IXmlHelper constructor argument. IXmlHelper itself resolves to a Moq mock with no
 * setups for everything else.
 */
namespace LiteBlog.IoC
{
    using LiteBlog.XmlLayer;
    using LiteBlog.XmlLayer.Common;
    using LiteBlog.XmlLayer.Contracts;
    using LiteBlog.XmlLayer.Framework;
    using LiteBlog.XmlLayer.Mocks;
    using Moq;
    using StructureMap.Configuration.DSL;

    /// <summary>
    /// Dependency mocking (using Moq) for LiteBlog.XmlLayer unit tests.
    /// </summary>
    internal class RegistryForXmlLayerTests : Registry
    {
        internal RegistryForXmlLayerTests()
        {
            var objectInterceptor = new ObjectInterceptor();

            // XmlLayer
            For<IXmlHelper>().Use(() => Mock.Of<IXmlHelper>());
            For<IDataContext>().Singleton().Use<DataContext>();
            // Ctor<IXmlHelper>().Is supplies that constructor argument from the lambda each time
            // ArchiveData is built, overriding the IXmlHelper mock registered above.
            For<ArchiveData>().Use<ArchiveData>().Ctor<IXmlHelper>().Is(c => ArchiveDataMock.GetMock());
            For<IBlogData>().Use<BlogData>();
            For<CategoryData>().Use<CategoryData>().Ctor<IXmlHelper>().Is(c => CategoryDataMock.GetMock());
            For<ICommentData>().Use<CommentData>();
            For<IPageData>().Use<PageData>();
            For<PostData>().Use<PostData>();
            For<PostCommentData>().Use<PostCommentData>();
            // As a singleton, DraftData and the helper passed to it are created once and shared by
            // every resolve from this container.
            For<DraftData>().Singleton().Use<DraftData>().Ctor<IXmlHelper>().Is(c => DraftDataMock.GetMock());
            For<SettingsData>().Use<SettingsData>().Ctor<IXmlHelper>().Is(context => SettingsDataMock.GetMock());
            For<StatData>().Use<StatData>().Setter<BlogData>().Is(context => Mock.Of<BlogData>());
            For<TagData>().Use<TagData>().Ctor<IXmlHelper>().Is(c => TagDataMock.GetMock());
        }
    }
}
