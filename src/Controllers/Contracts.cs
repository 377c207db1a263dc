/*
 * Empty interfaces, one for each controller class and one for the authentication helper, which are
 * used only as types to register and resolve by.
 */
namespace LiteBlog.Controllers.Contracts
{
    public interface IAuthenticationHelper
    {
    }

    public interface IAdminController
    {
    }

    public interface IArchiveController
    {
    }

    public interface IAuthorController
    {
    }

    public interface ICategoryController
    {
    }

    public interface ICommentController
    {
    }

    public interface IHomeController
    {
    }

    public interface IPageController
    {
    }

    public interface IPostController
    {
    }

    public interface ISkinController
    {
    }

    public interface IScheduleController
    {
    }

    public interface ISettingsController
    {
    }

    public interface ITagController
    {
    }
}
