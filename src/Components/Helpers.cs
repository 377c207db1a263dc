/*
 * An empty cache-context contract and its empty implementation.
 */
namespace LiteBlog.Components.Helpers
{
    public interface ICacheContext
    {
    }

    public class CacheContext : ICacheContext
    {
    }
}
