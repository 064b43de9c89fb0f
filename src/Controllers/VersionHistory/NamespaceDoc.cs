using System.Runtime.CompilerServices;

namespace MelmeRen.Mvc.Controllers.VersionHistory
{
    // ReSharper disable once UnusedMember.Global
    [CompilerGenerated]
    internal class NamespaceDoc
    {
    }
}
