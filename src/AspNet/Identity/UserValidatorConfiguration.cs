using Microsoft.AspNet.Identity;

namespace MelmeRen.Mvc.AspNet.Identity
{
    public class UserValidatorConfiguration
    {
        public UserValidatorConfiguration()
        {
            // Usernames may contain non-alphanumeric characters by default, which lets an email
            // address serve as a username, while each email must be unique.
            AllowOnlyAlphanumericUserNames = false;
            RequireUniqueEmail = true;
        }
        
        /// <summary>
        /// Specify whether Usernames should only allow alphanumeric values for <see cref="UserValidator{TUser}"/>.  
        /// Default is False, no restrictions.
        /// </summary>
        public bool AllowOnlyAlphanumericUserNames { get; set; }

        /// <summary>
        /// Specify whether email should be unique for this application.
        /// </summary>
        public bool RequireUniqueEmail { get; set; }
    }
}
