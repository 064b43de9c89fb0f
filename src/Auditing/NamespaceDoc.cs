using System.Runtime.CompilerServices;

namespace MelmeRen.Mvc.Auditing
{
    // ReSharper disable once UnusedMember.Global
    [CompilerGenerated]
    internal class NamespaceDoc
    {
    }
}
