using Microsoft.AspNet.Identity;

namespace MelmeRen.Mvc.AspNet.Identity
{
    /// <summary>
    /// Holds configurable values for 2FA code provided through a Phone number.
    /// </summary>
    public class TwoFactorProviderPhoneCodeConfiguration
    {
        public TwoFactorProviderPhoneCodeConfiguration()
        {
            // MessageFormat keeps a {0} placeholder for the code; SmsService is left null until a
            // caller sets it.
            MessageFormat = "Your security code is {0}.";
        }

        /// <summary>
        /// SMS Service used by TwoFactorAuthentication.
        /// </summary>
        public IIdentityMessageService SmsService { get; set; }

        /// <summary>
        /// Body of the message that contains a {0} token to inject the security code.  Default = "Your security code is {0}.";
        /// </summary>
        /// <example>A security code has been sent to the phone number you have on file.</example>
        public string MessageFormat { get; set; }
    }
}
