// Stand-in for the audit user interface of the maker's auditing library, which no registry
// serves.
namespace MelmeRen.Auditing
{
    public interface IAuditUser
    {
        string UserId();
    }
}
