using Microsoft.AspNet.Identity;

namespace MelmeRen.Mvc.AspNet.Identity
{
    public class PasswordValidatorConfiguration
    {
        /// <summary>
        /// These defaults are applied at construction; a caller can override any of them afterwards
        /// through the setters before they are handed to the validator.
        /// </summary>
        public PasswordValidatorConfiguration()
        {
            // Update the PasswordValidator properties to meet your own application requirements.
            RequiredLength = 6;
            // With all four character rules on and a length of 6, a password such as "Ab1!xy"
            // passes while "abc123" fails for lacking an uppercase letter and a symbol.
            RequireNonLetterOrDigit = true;
            RequireDigit = true;
            RequireLowercase = true;
            RequireUppercase = true;
        }
        
        /// <summary>
        /// Specify a minimum password length for <see cref="PasswordValidator"/>.  By default (RequiredLength = 6; value in framework code).
        /// </summary>
        public int RequiredLength { get; set; }

        /// <summary>
        /// Specify whether passwords require a non-letter or digit character, as determined by IsLetterOrDigit()
        /// for <see cref="PasswordValidator"/>. By default (RequireNonLetterOrDigit = true; value in framework code). 
        /// </summary>
        public bool RequireNonLetterOrDigit { get; set; }

        /// <summary>
        /// Specify whether passwords require a digit between 0-9 for <see cref="PasswordValidator"/>.  By default (RequireDigit = true; value in framework code).
        /// </summary>
        public bool RequireDigit { get; set; }

        /// <summary>
        /// Specify whether passwords require a lowercase character for <see cref="PasswordValidator"/>.  By default (RequireLowercase = true; value in framework code).
        /// </summary>
        public bool RequireLowercase { get; set; }

        /// <summary>
        /// Specify whether passwords require a uppercase character for <see cref="PasswordValidator"/>.  By default (RequireUppercase = true; value in framework code).
        /// </summary>
        public bool RequireUppercase { get; set; }
    }
}
