using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using MelmeRen.Mvc.Controllers.AspNetUserLoginDetailss;

namespace MelmeRen.Mvc.Models
{

    /// <summary>
    /// The e-mail and host recorded for a user's login.
    /// </summary>
    [Table(Name = "AspNetUserLoginDetails")]
    public class AspNetUserLoginDetails
    {
        ///////////////////////////////////////////////////////////////
        // UserId [dbo].[AspNetUserLoginDetails].[UserId]             //
        ///////////////////////////////////////////////////////////////
        /// <summary>
        /// λ = [AspNetUserLoginDetailsDataAnnotations.cs]
        /// Metadata about the [dbo].[AspNetUserLoginDetails].[UserId] column.
        /// </summary>
        [MaxLength(AspNetUserLoginDetailsDataAnnotations.UserId.MaxLength), Key]
        public String UserId
        {
            // Holds the key; Key marks it as the primary key and MaxLength caps it at the length
            // set in the annotations class.
            get;
            set;
        }

        ///////////////////////////////////////////////////////////////
        // Email [dbo].[AspNetUserLoginDetails].[Email]               //
        ///////////////////////////////////////////////////////////////
        /// <summary>
        /// λ = [AspNetUserLoginDetailsDataAnnotations.cs]
        /// Metadata about the [dbo].[AspNetUserLoginDetails].[Email] column.
        /// </summary>
        [MaxLength(AspNetUserLoginDetailsDataAnnotations.Email.MaxLength)]
        public String Email
        {
            // May be longer than the column only until validation runs; MaxLength caps it at 255.
            get;
            set;
        }

        ///////////////////////////////////////////////////////////////
        // Host [dbo].[AspNetUserLoginDetails].[Host]                 //
        ///////////////////////////////////////////////////////////////
        /// <summary>
        /// λ = [AspNetUserLoginDetailsDataAnnotations.cs]
        /// Metadata about the [dbo].[AspNetUserLoginDetails].[Host] column.
        /// </summary>
        [MaxLength(AspNetUserLoginDetailsDataAnnotations.Host.MaxLength)]
        public String Host
        {
            // Capped at 255 characters by the shared annotations constant.
            get;
            set;
        }
    }
}
