/*
 * Supplies the user id used for auditing, taken from the identity of the current HTTP request.
 */
using System.Runtime.CompilerServices;
using System.Web;
using Microsoft.AspNet.Identity;
using MelmeRen.Auditing;

namespace MelmeRen.Mvc.Auditing
{
    public class MvcAuditUser : IAuditUser
    {
        public string UserId()
        {
            var context = HttpContext.Current;

            // The null-conditional chain returns null when there is no current request, user or
            // identity.
            return context?.User?.Identity?.GetUserId();
        }
    }
}
