/*
 * Checks a string as an email address with FluentValidation, which requires it to pass both the
 * built-in EmailAddress rule and a parse by System.Net.Mail.MailAddress.
 */
using FluentValidation;
using System;
using System.Net.Mail;

namespace CalneLia.MireVan.Validators
{
    /// <summary>
    /// Validateur des Adress Mail avec FluentValidation
    /// </summary>
    internal class EmailValidator : AbstractValidator<string>
    {
        public EmailValidator()
        {
            RuleFor(email => email).EmailAddress().Must(IsValidMailAddress);
        }

        private bool IsValidMailAddress(string email)
        {
            // Null or empty input fails here, because MailAddress would throw ArgumentException
            // instead of the FormatException caught below.
            if (!string.IsNullOrEmpty(email))
            {
                try
                {
                    var addr = new MailAddress(email);

                    return true;
                }
                catch (FormatException)
                {
                    return false;
                }
            }

            return false;
        }
    }
}
