/*
 * Defines the FluentValidation rules for an address: digits-only house number, required street and
 * city, length limits, and a five-digit postcode pattern.
 */
using FluentValidation;
using CalneLia.SfaConnector.Models;

namespace CalneLia.SfaConnector.Validators
{
    internal class AddressValidator : AbstractValidator<Address>
    {
        public AddressValidator()
        {
            RuleFor(x => x.HouseNumber).Matches("^[0-9]*$")
                .When(x => !string.IsNullOrEmpty(x.HouseNumber)).WithMessage("Numéro invalide : Il doit être composé de chiffres");
            RuleFor(x => x.Address1).NotEmpty().WithMessage("Adresse requise")
                .MaximumLength(255).WithMessage("Adresse invalide : 255 caractères maximum");
            RuleFor(x => x.Address2).MaximumLength(255).WithMessage("Complément d'adresse invalide : 255 caractères maximum");
            // The first two digits must be 01–98 and are followed by three more digits, so "75001"
            // passes while "00123", "99000" and "7500" fail.
            RuleFor(x => x.PostCode).Matches("^(?:0[1-9]|[1-8]\\d|9[0-8])\\d{3}$").WithMessage("Code postal invalide : Il doit être composé de chiffres");
            RuleFor(x => x.City).NotEmpty().WithMessage("Ville requise")
                .MaximumLength(255).WithMessage("Ville invalide : 255 caractères maximum");
        }
    }
}
