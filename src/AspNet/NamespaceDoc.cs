using System.Runtime.CompilerServices;

namespace MelmeRen.Mvc.AspNet
{
    // ReSharper disable once UnusedMember.Global
    [CompilerGenerated]
    internal class NamespaceDoc
    {
    }
}
