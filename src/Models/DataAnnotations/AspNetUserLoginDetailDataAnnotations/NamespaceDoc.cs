using System.Runtime.CompilerServices;

namespace MelmeRen.Mvc.Models.DataAnnotations.AspNetUserLoginDetailDataAnnotations
{
    // ReSharper disable once UnusedMember.Global
    [CompilerGenerated]
    internal class NamespaceDoc
    {
    }
}
