/*
 * Controller classes with no logic of their own, each deriving from BaseController and
 * implementing its matching empty interface. The two component properties they share are public
 * and settable so that a container can fill them after construction. A test expects both
 * properties to be set when PostController is resolved by its class.
 */
using LiteBlog.Components.Contracts;
using LiteBlog.Controllers.Contracts;

namespace LiteBlog.Controllers
{
    /// <summary>
    /// The components that every controller receives by setter injection.
    /// </summary>
    public abstract class BaseController
    {
        /// <summary>
        /// This stays null until something sets it, and nothing here checks for null.
        /// </summary>
        public ISettingsComp SettingsComp { get; set; }

        public ICacheComp CacheComp { get; set; }
    }

    public class AdminController : BaseController, IAdminController
    {
    }

    public class ArchiveController : BaseController, IArchiveController
    {
    }

    public class AuthorController : BaseController, IAuthorController
    {
    }

    public class CategoryController : BaseController, ICategoryController
    {
    }

    public class CommentController : BaseController, ICommentController
    {
    }

    public class HomeController : BaseController, IHomeController
    {
    }

    public class PageController : BaseController, IPageController
    {
    }

    public class PostController : BaseController, IPostController
    {
    }

    public class SkinController : BaseController, ISkinController
    {
    }

    public class ScheduleController : BaseController, IScheduleController
    {
    }

    public class SettingsController : BaseController, ISettingsController
    {
    }

    public class TagController : BaseController, ITagController
    {
    }
}
