using System.Runtime.CompilerServices;

namespace MelmeRen.Mvc.Controllers.VersionHistory.DataAnnotations.ReleaseDate
{
    // ReSharper disable once UnusedMember.Global
    [CompilerGenerated]
    internal class NamespaceDoc
    {
    }
}
