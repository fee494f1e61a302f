/*
 * Key and value string pair for a setting, filled only through From from infrastructure
 * Settings10, since both setters are private.
 */
namespace CalneLia.BusinessCloud.Erm.Models
{
    public class SettingModel
    {
        #region Properties

        public string Key { get; private set; }

        public string Value { get; private set; }

        #endregion

        #region Methods

        internal static SettingModel From(CalneLia.BusinessCloud.Erm.Infrastructure.Settings10 setting)
            => new SettingModel
            {
                Key = setting.Key,
                Value = setting.Value
            };

        #endregion
    }
}
