using System.Runtime.CompilerServices;

namespace MelmeRen.Mvc.DependencyInjection
{
    // ReSharper disable once UnusedMember.Global
    [CompilerGenerated]
    internal class NamespaceDoc
    {
    }
}
