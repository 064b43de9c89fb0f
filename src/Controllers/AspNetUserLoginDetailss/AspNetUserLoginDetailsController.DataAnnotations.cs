using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using MelmeRen.Mvc.Models;

namespace MelmeRen.Mvc.Controllers.AspNetUserLoginDetailss
{
    /// <summary>
    /// Metadata about the e-mail and host recorded for a user's login.
    /// </summary>
    public class AspNetUserLoginDetailsDataAnnotations
    {
        // The data annotation will enfore these constraints improving
        // the confidentiality and integrity of your application.

        ///////////////////////////////////////////////////////////////
        // [AspNetUserLoginDetails].[UserId]                          //
        ///////////////////////////////////////////////////////////////
        /// <summary>
        /// Metadata about the [dbo].[AspNetUserLoginDetails].[UserId] column.
        /// </summary>
        public class UserId
        {
            /// <summary>
            /// UserId is the key of this table, so a row holds at most one e-mail and host per
            /// user; 128 characters keeps it in step with other user id columns.
            /// </summary>
            public const int MaxLength = 128;
        }


        ///////////////////////////////////////////////////////////////
        // [AspNetUserLoginDetails].[Email]                          //
        ///////////////////////////////////////////////////////////////
        /// <summary>
        /// Metadata about the [dbo].[AspNetUserLoginDetails].[Email] column.
        /// </summary>
        public class Email
        {
            /// <summary>
            /// Limits e-mail to 255 characters; changing it also changes the MaxLength validation
            /// on the entity, which reads this constant.
            /// </summary>
            public const int MaxLength = 255;
        }


        ///////////////////////////////////////////////////////////////
        // [AspNetUserLoginDetails].[Host]                            //
        ///////////////////////////////////////////////////////////////
        /// <summary>
        /// Metadata about the [dbo].[AspNetUserLoginDetails].[Host] column.
        /// </summary>
        public class Host
        {
            /// <summary>
            /// Limits host to 255 characters; the entity's MaxLength attribute reads this constant,
            /// so edit here rather than on the entity.
            /// </summary>
            public const int MaxLength = 255;
        }
    }
}
