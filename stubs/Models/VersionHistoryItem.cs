// Stand-in for the version history entity of the maker's model library, which no registry
// serves: MelmeRen.Mvc names only its type.
namespace MelmeRen.Models
{
    public class VersionHistoryItem
    {
    }
}
