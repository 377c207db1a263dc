// Stand-in for StructureMap 2, which NuGet does not serve: only the members that src/ calls.
using System;
using System.Collections.Generic;
using StructureMap.Configuration.DSL;

namespace StructureMap
{
    /// <summary>
    /// Hands out the default instance of each registered type.
    /// </summary>
    public interface IContainer
    {
        T TryGetInstance<T>();

        object TryGetInstance(Type pluginType);
    }

    /// <summary>
    /// Builds objects from the registrations of one registry; a type with no registration gives null.
    /// </summary>
    public class Container : IContainer
    {
        private readonly Registry _registry;
        private readonly Dictionary<Instance, object> _singletons = new Dictionary<Instance, object>();

        public Container(Registry registry)
        {
            _registry = registry;
        }

        public T TryGetInstance<T>()
        {
            return (T)TryGetInstance(typeof(T));
        }

        public object TryGetInstance(Type pluginType)
        {
            Instance instance;
            if (!_registry.Defaults.TryGetValue(pluginType, out instance))
            {
                return null;
            }

            object built;
            if (instance.IsSingleton && _singletons.TryGetValue(instance, out built))
            {
                return built;
            }

            built = instance.Build(new BuildContext(this, pluginType));
            if (instance.IsSingleton)
            {
                _singletons[instance] = built;
            }

            return built;
        }
    }

    /// <summary>
    /// What a build and its interceptors see of the container.
    /// </summary>
    public interface IContext
    {
        BuildStack BuildStack { get; }
    }

    /// <summary>
    /// The build under way.
    /// </summary>
    public class BuildStack
    {
        internal BuildStack(Type requestedType)
        {
            Current = new BuildFrame(requestedType);
        }

        public BuildFrame Current { get; private set; }
    }

    /// <summary>
    /// One requested type being built.
    /// </summary>
    public class BuildFrame
    {
        internal BuildFrame(Type requestedType)
        {
            RequestedType = requestedType;
        }

        public Type RequestedType { get; private set; }
    }

    internal class BuildContext : IContext
    {
        internal BuildContext(Container container, Type requestedType)
        {
            Container = container;
            BuildStack = new BuildStack(requestedType);
        }

        internal Container Container { get; private set; }

        public BuildStack BuildStack { get; private set; }
    }
}

namespace StructureMap.Interceptors
{
    /// <summary>
    /// Gets each built object and hands out what it returns instead.
    /// </summary>
    public interface InstanceInterceptor
    {
        object Process(object target, IContext context);
    }
}
