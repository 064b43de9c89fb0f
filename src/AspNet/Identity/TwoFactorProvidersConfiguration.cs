/*
 * Groups the phone-code and email-code two-factor settings. The constructor creates both, so
 * neither property starts null and each starts with its own default message text.
 */
using Microsoft.AspNet.Identity;

namespace MelmeRen.Mvc.AspNet.Identity
{
    /// <summary>
    /// Specify implementations of Message ServicesUsed by TwoFactorAuthentication
    /// </summary>
    public class TwoFactorProvidersConfiguration
    {
        public TwoFactorProvidersConfiguration()
        {
            PhoneCode = new TwoFactorProviderPhoneCodeConfiguration();
            EmailCode = new TwoFactorProviderEmailCodeConfiguration();
        }

        /// <summary>
        /// The private setters mean callers change settings on these objects rather than replacing
        /// them.
        /// </summary>
        public TwoFactorProviderPhoneCodeConfiguration PhoneCode { get; private set; }
        public TwoFactorProviderEmailCodeConfiguration EmailCode { get; private set; }
    }
}
