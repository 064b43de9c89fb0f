// Stand-in for Microsoft.AspNet.Identity's message service (its package is not served):
// MelmeRen.Mvc only holds one, so it has no members here.
namespace Microsoft.AspNet.Identity
{
    public interface IIdentityMessageService
    {
    }
}
