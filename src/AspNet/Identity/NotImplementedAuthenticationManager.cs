/*
 * Implements OWIN's IAuthenticationManager with every property accessor and method throwing
 * NotImplementedException, so any use of this instance fails at once. It can be passed where an
 * IAuthenticationManager instance is required but the code paths taken never touch it. The class
 * holds no state.
 */
using System;
using System.Collections.Generic;
using System.Security.Claims;
using System.Threading.Tasks;

using Microsoft.Owin.Security;

namespace MelmeRen.Mvc.AspNet.Identity
{
    /// <summary>
    /// This class is a stub that specifies the implementation as not implemented.
    /// </summary>
    /// <remarks>Some operations require an implementation of IAuthenticationManager, but
    /// do not require it to actually implement anything, e.g. <see cref="Microsoft.AspNet.Identity.SecurityStampValidator"/>.</remarks>
    public class NotImplementedAuthenticationManager : IAuthenticationManager
    {
        /// <summary>
        /// Both accessors throw, so this instance cannot even record a challenge for a later
        /// response.
        /// </summary>
        public AuthenticationResponseChallenge AuthenticationResponseChallenge
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public AuthenticationResponseGrant AuthenticationResponseGrant
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public AuthenticationResponseRevoke AuthenticationResponseRevoke
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Reading User throws rather than returning null, so code that inspects the principal
        /// through this manager gets an exception.
        /// </summary>
        public ClaimsPrincipal User
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// This method is not async, so the exception is thrown at the call itself rather than
        /// returned in a faulted task for the caller to await.
        /// </summary>
        public Task<IEnumerable<AuthenticateResult>> AuthenticateAsync(string[] authenticationTypes)
        {
            throw new NotImplementedException();
        }

        public Task<AuthenticateResult> AuthenticateAsync(string authenticationType)
        {
            throw new NotImplementedException();
        }

        public void Challenge(params string[] authenticationTypes)
        {
            throw new NotImplementedException();
        }

        public void Challenge(AuthenticationProperties properties, params string[] authenticationTypes)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The predicate is never invoked, because the throw happens before any filtering.
        /// </summary>
        public IEnumerable<AuthenticationDescription> GetAuthenticationTypes(Func<AuthenticationDescription, bool> predicate)
        {
            throw new NotImplementedException();
        }

        public IEnumerable<AuthenticationDescription> GetAuthenticationTypes()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Even an empty identities array throws, because the params array is never examined.
        /// </summary>
        public void SignIn(params ClaimsIdentity[] identities)
        {
            throw new NotImplementedException();
        }

        public void SignIn(AuthenticationProperties properties, params ClaimsIdentity[] identities)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Sign-out fails the same way for any list of authentication types, including an empty
        /// one.
        /// </summary>
        public void SignOut(params string[] authenticationTypes)
        {
            throw new NotImplementedException();
        }

        public void SignOut(AuthenticationProperties properties, params string[] authenticationTypes)
        {
            throw new NotImplementedException();
        }
    }
}
