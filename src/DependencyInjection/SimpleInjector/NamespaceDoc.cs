using System.Runtime.CompilerServices;

namespace MelmeRen.Mvc.DependencyInjection.SimpleInjector
{
    // ReSharper disable once UnusedMember.Global
    [CompilerGenerated]
    internal class NamespaceDoc
    {
    }
}
