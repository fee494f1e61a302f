/*
 * Converts infrastructure user-setting records into UserSetting, which adds the owning user's id
 * to the shared BaseSetting fields. Its two From overloads take different source types and copy
 * the same field list. In both, read and write modes go through an unchecked enum cast.
 */
using System;

namespace CalneLia.BusinessCloud.Organisation.Models;

public class UserSetting : BaseSetting
{
    /// <summary>
    /// Identifier of the user the setting belongs to, copied unchanged from either source type.
    /// </summary>
    public Guid UserId { get; set; }

    /// <summary>
    /// An out-of-range ReadMode or WriteMode is not rejected here; it arrives as an undefined
    /// SettingsReadWriteMode value.
    /// </summary>
    internal static UserSetting From(Infrastructure.UserSettings4 userSettings)
    {
        return new UserSetting
        {
            UserId = userSettings.UserId,
            Key = userSettings.Key,
            Value = userSettings.Value,
            OwnerId = userSettings.OwnerId,
            ReadMode = (SettingsReadWriteMode)userSettings.ReadMode,
            WriteMode = (SettingsReadWriteMode)userSettings.WriteMode,
            Schema = userSettings.Schema,
            CreatedAt = userSettings.CreatedAt,
            CreatedBy = userSettings.CreatedBy,
            UpdatedAt = userSettings.UpdatedAt,
            UpdatedBy = userSettings.UpdatedBy
        };
    }

    /// <summary>
    /// Mirrors the other overload field for field, so a new BaseSetting field needs mapping in
    /// both, or settings from one source type keep that field's default.
    /// </summary>
    internal static UserSetting From(Infrastructure.UserSettings6 userSettings)
    {
        return new UserSetting
        {
            UserId = userSettings.UserId,
            Key = userSettings.Key,
            Value = userSettings.Value,
            OwnerId = userSettings.OwnerId,
            ReadMode = (SettingsReadWriteMode)userSettings.ReadMode,
            WriteMode = (SettingsReadWriteMode)userSettings.WriteMode,
            Schema = userSettings.Schema,
            CreatedAt = userSettings.CreatedAt,
            CreatedBy = userSettings.CreatedBy,
            UpdatedAt = userSettings.UpdatedAt,
            UpdatedBy = userSettings.UpdatedBy
        };
    }
}
