using System;
using System.Globalization;
using CalneLia.MireVan.Settings;

namespace CalneLia.MireVan.Services
{
    /// <summary>The collaborator's settings the program reads: modules shown, last news read, ...</summary>
    public class UserSettingsService
    {
        private const string NewsFeedLastReadDate = "NewsFeedLastReadDate";
        private readonly SettingsManager settingsManager;

        public UserSettingsService(SettingsManager settingsManager)
        {
            this.settingsManager = settingsManager;
        }

        public string GetValue(string name)
        {
            return settingsManager.GetValue(name);
        }

        public void SetValue(string name, string value)
        {
            settingsManager.SetValue(name, value);
        }

        /// <summary>A module is shown unless its setting says "false".</summary>
        public bool GetModuleVisibility(string moduleName)
        {
            return !string.Equals(settingsManager.GetValue(moduleName), "false", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>When the collaborator last read the news feed; null when never.</summary>
        public DateTime? GetNewsFeedLastReadDate()
        {
            var value = settingsManager.GetValue(NewsFeedLastReadDate);
            return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var date) ? date : (DateTime?)null;
        }

        public void SetNewsFeedLastReadDate(DateTime date)
        {
            settingsManager.SetValue(NewsFeedLastReadDate, date.ToString("o", CultureInfo.InvariantCulture));
        }
    }
}
