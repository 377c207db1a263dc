// Stand-in for StructureMap 2, which NuGet does not serve: only the members that src/ calls.
using System;
using System.Collections.Generic;
using System.Linq;
using StructureMap.Interceptors;

namespace StructureMap.Configuration.DSL
{
    /// <summary>
    /// Holds the registrations that a Container builds from; the last registration of a type is its
    /// default.
    /// </summary>
    public class Registry
    {
        internal Dictionary<Type, Instance> Defaults { get; } = new Dictionary<Type, Instance>();

        public CreatePluginFamilyExpression<T> For<T>()
        {
            return new CreatePluginFamilyExpression<T>(this);
        }
    }

    /// <summary>
    /// Registers what the container hands out for T.
    /// </summary>
    public class CreatePluginFamilyExpression<T>
    {
        private readonly Registry _registry;
        private bool _singleton;

        internal CreatePluginFamilyExpression(Registry registry)
        {
            _registry = registry;
        }

        /// <summary>
        /// One object per container for the registration that follows.
        /// </summary>
        public CreatePluginFamilyExpression<T> Singleton()
        {
            _singleton = true;
            return this;
        }

        public SmartInstance<TConcrete> Use<TConcrete>() where TConcrete : T
        {
            return Add(new SmartInstance<TConcrete>());
        }

        public LambdaInstance<T> Use(Func<T> builder)
        {
            return Add(new LambdaInstance<T>(builder));
        }

        private TInstance Add<TInstance>(TInstance instance) where TInstance : Instance
        {
            instance.IsSingleton = _singleton;
            _registry.Defaults[typeof(T)] = instance;
            return instance;
        }
    }

    /// <summary>
    /// One registration: how to build the object.
    /// </summary>
    public abstract class Instance
    {
        internal bool IsSingleton { get; set; }

        internal abstract object Build(BuildContext context);
    }

    /// <summary>
    /// Built by a function.
    /// </summary>
    public class LambdaInstance<T> : Instance
    {
        private readonly Func<T> _builder;

        internal LambdaInstance(Func<T> builder)
        {
            _builder = builder;
        }

        internal override object Build(BuildContext context)
        {
            return _builder();
        }
    }

    /// <summary>
    /// Built through the public constructor of T with the most parameters, then its named setters,
    /// then its interceptor.
    /// </summary>
    public class SmartInstance<T> : Instance
    {
        // A null function stands for the container's default of the type.
        private readonly Dictionary<Type, Func<IContext, object>> _ctorArguments = new Dictionary<Type, Func<IContext, object>>();
        private readonly Dictionary<Type, Func<IContext, object>> _setters = new Dictionary<Type, Func<IContext, object>>();
        private InstanceInterceptor _interceptor;

        public DependencyExpression<T, TArg> Ctor<TArg>()
        {
            return new DependencyExpression<T, TArg>(this, _ctorArguments);
        }

        public DependencyExpression<T, TSetter> Setter<TSetter>()
        {
            return new DependencyExpression<T, TSetter>(this, _setters);
        }

        public SmartInstance<T> InterceptWith(InstanceInterceptor interceptor)
        {
            _interceptor = interceptor;
            return this;
        }

        internal override object Build(BuildContext context)
        {
            var constructor = typeof(T).GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            var parameters = constructor.GetParameters();
            foreach (var argumentType in _ctorArguments.Keys)
            {
                if (parameters.All(p => p.ParameterType != argumentType))
                {
                    throw new InvalidOperationException(string.Format(
                        "No constructor parameter of {0} takes {1}.", typeof(T), argumentType));
                }
            }

            var target = constructor.Invoke(parameters.Select(p => Resolve(_ctorArguments, p.ParameterType, context)).ToArray());
            foreach (var setterType in _setters.Keys)
            {
                var property = typeof(T).GetProperties().Single(p => p.PropertyType == setterType && p.GetSetMethod() != null);
                property.SetValue(target, Resolve(_setters, setterType, context), null);
            }

            return _interceptor == null ? target : _interceptor.Process(target, context);
        }

        private static object Resolve(Dictionary<Type, Func<IContext, object>> dependencies, Type type, BuildContext context)
        {
            Func<IContext, object> builder;
            return dependencies.TryGetValue(type, out builder) && builder != null
                ? builder(context)
                : context.Container.TryGetInstance(type);
        }
    }

    /// <summary>
    /// Says where one constructor argument or setter of a SmartInstance comes from.
    /// </summary>
    public class DependencyExpression<T, TArg>
    {
        private readonly SmartInstance<T> _instance;
        private readonly Dictionary<Type, Func<IContext, object>> _dependencies;

        internal DependencyExpression(SmartInstance<T> instance, Dictionary<Type, Func<IContext, object>> dependencies)
        {
            _instance = instance;
            _dependencies = dependencies;
        }

        public SmartInstance<T> IsTheDefault()
        {
            _dependencies[typeof(TArg)] = null;
            return _instance;
        }

        public SmartInstance<T> Is(Func<IContext, TArg> builder)
        {
            _dependencies[typeof(TArg)] = context => builder(context);
            return _instance;
        }
    }
}
