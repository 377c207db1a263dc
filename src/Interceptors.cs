using Castle.DynamicProxy;
using LiteBlog.Common.Components;
using StructureMap.Interceptors;

namespace LiteBlog.IoC
{
    /// <summary>
    /// Default initialization (using reflection) of all properties with ResolveAttribute in compontent classes.
    /// </summary>
    internal class MethodInterceptor : IInterceptor
    {
        /// <summary>
        /// Runs before every call made through a component proxy. ResolveAttribute is read from the
        /// target method, so each marked property is filled lazily, just before the method that
        /// needs it.
        /// </summary>
        public void Intercept(IInvocation invocation)
        {
            /* Resolve all properties with ResolveAttribute in component classes. */
            var attributes = invocation.MethodInvocationTarget.GetCustomAttributes(typeof(ResolveAttribute), true);
            var instance = invocation.InvocationTarget;

            if (attributes != null &&
                attributes.Length > 0)
            {
                foreach (var attribute in attributes)
                {
                    var propertyToResolve = (attribute as ResolveAttribute).PropertyName;
                    // GetProperty returns null when no public property has the named name, and the
                    // next line then throws, so each attribute must name a real public property.
                    var propertyInfo = instance.GetType().GetProperty(propertyToResolve);

                    // Only empty properties are filled, so a value set earlier, for instance a
                    // mock in a test, is kept.
                    if (propertyInfo.GetValue(instance, null) == null)
                    {
                        // A type with no registration resolves to null, which leaves the property
                        // empty and is checked again on the next call.
                        var resolvedInstance = IoCContainer.Resolve(propertyInfo.PropertyType);

                        propertyInfo.SetValue(instance, resolvedInstance, null);
                    }
                }
            }

            // Proceed must come last so the target method sees the filled properties.
            invocation.Proceed();
        }
    }

    /// <summary>
    /// Entry point for MethodInterceptor (see above). Wraps the built instance in an
    /// interface proxy of the requested type.
    /// </summary>
    internal class ObjectInterceptor : InstanceInterceptor
    {
        private ProxyGenerator generator = new ProxyGenerator();
        private MethodInterceptor interceptor = new MethodInterceptor();

        public object Process(object target, StructureMap.IContext context)
        {
            // The proxy is built for the type that was asked for, so this interceptor fits only
            // registrations keyed by an interface; CreateInterfaceProxyWithTarget throws for a
            // class type.
            var returnType = context.BuildStack.Current.RequestedType;
            return generator.CreateInterfaceProxyWithTarget(returnType, target, interceptor);
        }
    }
}
