using Microsoft.AspNet.Identity;

namespace MelmeRen.Mvc.AspNet.Identity
{
    /// <summary>
    /// Holds configurable values for 2FA code provided through Email.
    /// </summary>
    public class TwoFactorProviderEmailCodeConfiguration
    {
        /// <summary>
        /// The subject and body defaults are set here, while EmailService stays null until a caller
        /// assigns one.
        /// </summary>
        public TwoFactorProviderEmailCodeConfiguration()
        {
            Subject = "Security Code";
            // BodyFormat is used as a composite format string, so it must keep the {0} token and
            // any literal braces have to be doubled.
            BodyFormat = "Your security code is {0}.";
        }

        /// <summary>
        /// Email Service used by TwoFactorAuthentication.
        /// </summary>
        public IIdentityMessageService EmailService { get; set; }
        
        /// <summary>
        /// Subject line of Message.  Default = "Security Code";
        /// </summary>
        /// <example>Your Subject</example>
        public string Subject { get; set; }
        
        /// <summary>
        /// Body of the Email that contains a {0} token to inject the security code.  Default = "Your security code is {0}.";
        /// </summary>
        /// <example>A security code has been sent to the email address you have on file.</example>
        public string BodyFormat { get; set; }
    }
}
