/*
 * Validates a practice form by requiring a name and an address, then checking that address with
 * the address validator's own rules.
 */
using FluentValidation;
using CalneLia.SfaConnector.Models;

namespace CalneLia.SfaConnector.Validators
{
    internal class PracticeInfosValidator : AbstractValidator<PracticeInfo>
    {
        public PracticeInfosValidator()
        {
            // NotEmpty rejects null, empty and whitespace-only names.
            RuleFor(x => x.Name).NotEmpty().WithMessage("Nom requis");
            // The address follows the French rules of AddressValidator.
            RuleFor(x => x.Address).NotNull().WithMessage("Adresse requise").SetValidator(new AddressValidator());
        }
    }
}
