using System;
using System.IO;

namespace LiteBlog.XmlLayer.Framework
{
    /// <summary>
    /// Where the blog's XML files are.
    /// </summary>
    public interface IDataContext
    {
        string DataPath { get; }
    }

    /// <summary>
    /// The App_Data folder beside the running program.
    /// </summary>
    public class DataContext : IDataContext
    {
        public string DataPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data"); }
        }
    }
}
