// Stand-in for Microsoft.AspNet.Identity's IIdentity extensions (its package is not served):
// only GetUserId, which reads the identity's NameIdentifier claim.
using System.Security.Claims;
using System.Security.Principal;

namespace Microsoft.AspNet.Identity
{
    public static class IdentityExtensions
    {
        public static string GetUserId(this IIdentity identity)
        {
            return (identity as ClaimsIdentity)?.FindFirst(ClaimTypes.NameIdentifier)?.Value;
        }
    }
}
