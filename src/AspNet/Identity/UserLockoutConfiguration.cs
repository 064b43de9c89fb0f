using System;

namespace MelmeRen.Mvc.AspNet.Identity
{
    public class UserLockoutConfiguration
    {
        /// <summary>
        /// With these defaults, five failed attempts lock an account for five minutes, and lockout
        /// is enabled for newly created users.
        /// </summary>
        public UserLockoutConfiguration()
        {
            UserLockoutEnabledByDefault = true;
            DefaultAccountLockoutTimeSpan = TimeSpan.FromMinutes(5);
            MaxFailedAccessAttemptsBeforeLockout = 5;
        }
        
        /// <summary>
        /// Default value used for the user manager's UserLockoutEnabledByDefault.
        /// </summary>
        public bool UserLockoutEnabledByDefault { get; set; }
        
        /// <summary>
        /// Default value used for the user manager's DefaultAccountLockoutTimeSpan.
        /// </summary>
        public TimeSpan DefaultAccountLockoutTimeSpan { get; set; }

        /// <summary>
        /// Default value used for the user manager's MaxFailedAccessAttemptsBeforeLockout.
        /// </summary>
        public int MaxFailedAccessAttemptsBeforeLockout { get; set; }
    }
}
