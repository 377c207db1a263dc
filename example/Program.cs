using System;
using LiteBlog.Components.Contracts;
using LiteBlog.IoC;

namespace LiteBlog.IoC.Example
{
    /// <summary>
    /// Prints the blog's categories, a line each, through the default container.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            foreach (var category in IoCContainer.Resolve<ICategoryComp>().GetCategories())
            {
                Console.WriteLine(category);
            }
        }
    }
}
