/*
 * Holds one process-wide StructureMap container behind static methods. The static constructor
 * fills it from IoCRegistry, BuildContainer can swap in a test registry, and both Resolve
 * overloads read whichever container was set last.
 */
using StructureMap;

namespace LiteBlog.IoC
{
    public enum ContainerType
    {
        Default,
        ControllerTests,
        XmlLayerTests
    }

    public class IoCContainer
    {
        private static IContainer _container;

        /// <summary>
        /// Replaces the shared container, so instances resolved earlier keep their old
        /// dependencies. An enum value outside the three cases leaves the current container in
        /// place.
        /// </summary>
        public static void BuildContainer(ContainerType containerType)
        {
            switch (containerType)
            {
                case ContainerType.Default:
                    _container = new Container(new IoCRegistry());
                    break;

                case ContainerType.ControllerTests:
                    _container = new Container(new RegistryForControllerTests());
                    break;

                case ContainerType.XmlLayerTests:
                    _container = new Container(new RegistryForXmlLayerTests());
                    break;
            }
        }

        static IoCContainer()
        {
            _container = new Container(new IoCRegistry());
        }

        public static T Resolve<T>()
        {
            return _container.TryGetInstance<T>();
        }

        public static object Resolve(System.Type t)
        {
            return _container.TryGetInstance(t);
        }
    }
}
