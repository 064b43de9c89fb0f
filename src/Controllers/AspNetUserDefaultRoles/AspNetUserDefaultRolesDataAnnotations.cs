using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;

namespace MelmeRen.Mvc.Controllers.AspNetUserDefaultRoles
{
    /// <summary>
    /// The default roles a new ASP.NET user will belong.
    /// </summary>
    public class AspNetUserDefaultRolesDataAnnotations
    {
        // The data annotation will enfore these constraints improving
        // the confidentiality and integrity of your application.

        ///////////////////////////////////////////////////////////////
        // [AspNetUserDefaultRoles].[RoleId]                                            //
        ///////////////////////////////////////////////////////////////
        /// <summary>
        /// Metadata about the [dbo].[AspNetUserDefaultRoles].[RoleId] column.
        /// </summary>
        public class RoleId
        {
            /// <summary>
            /// Length limit for RoleId values; keep it equal to the RoleId column width so
            /// validation rejects what the database could not store.
            /// </summary>
            public const int MaxLength = 128;
        }
    }
}
