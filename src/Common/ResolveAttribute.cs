using System;

namespace LiteBlog.Common.Components
{
    /// <summary>
    /// Names a property of the component that MethodInterceptor fills from the container before
    /// the marked method runs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class ResolveAttribute : Attribute
    {
        public ResolveAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; private set; }
    }
}
