/*
 * An authentication helper with no members, implementing IAuthenticationHelper.
 */
using LiteBlog.Controllers.Contracts;

namespace LiteBlog.Controllers.Helpers
{
    public class AuthenticationHelper : IAuthenticationHelper
    {
    }
}
