using System.Runtime.CompilerServices;

namespace MelmeRen.Mvc.Controllers.VersionHistory.DataAnnotations.Version
{
    // ReSharper disable once UnusedMember.Global
    [CompilerGenerated]
    internal class NamespaceDoc
    {
    }
}
