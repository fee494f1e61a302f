using FluentValidation;
using CalneLia.SfaConnector.Models;

namespace CalneLia.SfaConnector.Validators
{
    internal class SfaParametersValidator : AbstractValidator<SfaParameters>
    {
        public SfaParametersValidator()
        {
            // Users created from the cloud take this profile, so one is required.
            RuleFor(x => x.DefaultUserProfile).NotEmpty().WithMessage("Profil requis");
        }
    }
}
