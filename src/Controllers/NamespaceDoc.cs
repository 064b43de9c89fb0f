using System.Runtime.CompilerServices;

namespace MelmeRen.Mvc.Controllers
{
    // ReSharper disable once UnusedMember.Global
    [CompilerGenerated]
    internal class NamespaceDoc
    { }
}
