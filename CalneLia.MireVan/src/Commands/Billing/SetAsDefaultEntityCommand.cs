/*
 * Saves the given entity code through the injected settings service when executed, and does
 * nothing for a null or empty code.
 */
using CalneLia.MireVan.Services;

namespace CalneLia.MireVan.Commands.Billing
{
    /// <summary>Makes the entity the one the outstanding screen opens on (user setting "defaultCabinet").</summary>
    public class SetAsDefaultEntityCommand : CommandBase<string>
    {
        public SetAsDefaultEntityCommand(UserSettingsService userSettingsService)
        {
            UserSettingsService = userSettingsService;
        }

        private UserSettingsService UserSettingsService { get; }

        public override void Execute(string entityCode)
        {
            // Skipping a null or empty code leaves any stored default as it was, not replaced by a
            // blank value.
            if (!string.IsNullOrEmpty(entityCode))
            {
                UserSettingsService.SetValue("defaultCabinet", entityCode);
            }
        }
    }
}
