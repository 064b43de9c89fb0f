using System.Runtime.CompilerServices;

namespace MelmeRen.Mvc.Models.DataAnnotations.AspNetUserDefaultRoleDataAnnotations
{
    // ReSharper disable once UnusedMember.Global
    [CompilerGenerated]
    internal class NamespaceDoc
    {
    }
}
