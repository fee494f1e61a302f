/*
 * Converts infrastructure-layer setting records into domain setting models that derive from
 * BaseSetting. Each static From overload builds a new instance and copies the key, value, owner,
 * schema and audit fields one to one. Read and write modes are converted with a plain enum cast.
 * C# does not check such a cast, so a mode value outside SettingsReadWriteMode comes through as an
 * undefined member instead of failing here. AccountSetting accepts three source shapes with
 * identical field lists, and ProductSubscriptionSetting accepts one.
 */
using System;

namespace CalneLia.BusinessCloud.Organisation.Models;

public class AccountSetting : BaseSetting
{
    /// <summary>
    /// Identifier of the account the setting belongs to, copied unchanged by every From overload.
    /// </summary>
    public Guid AccountId { get; set; }


    /// <summary>
    /// The three overloads differ only in their parameter type, so a field added to BaseSetting has
    /// to be mapped in each of them, or settings built through the missed overload keep that
    /// field's default.
    /// </summary>
    internal static AccountSetting From(Infrastructure.AccountSettings4 accountSettings)
    {
        return new AccountSetting
        {
            AccountId = accountSettings.AccountId,
            Key = accountSettings.Key,
            Value = accountSettings.Value,
            OwnerId = accountSettings.OwnerId,
            ReadMode = (SettingsReadWriteMode)accountSettings.ReadMode,
            WriteMode = (SettingsReadWriteMode)accountSettings.WriteMode,
            Schema = accountSettings.Schema,
            CreatedAt = accountSettings.CreatedAt,
            CreatedBy = accountSettings.CreatedBy,
            UpdatedAt = accountSettings.UpdatedAt,
            UpdatedBy = accountSettings.UpdatedBy
        };
    }

    internal static AccountSetting From(Infrastructure.AccountSettings5 accountSettings)
    {
        return new AccountSetting
        {
            AccountId = accountSettings.AccountId,
            Key = accountSettings.Key,
            Value = accountSettings.Value,
            OwnerId = accountSettings.OwnerId,
            ReadMode = (SettingsReadWriteMode)accountSettings.ReadMode,
            WriteMode = (SettingsReadWriteMode)accountSettings.WriteMode,
            Schema = accountSettings.Schema,
            CreatedAt = accountSettings.CreatedAt,
            CreatedBy = accountSettings.CreatedBy,
            UpdatedAt = accountSettings.UpdatedAt,
            UpdatedBy = accountSettings.UpdatedBy
        };
    }
    
    internal static AccountSetting From(Infrastructure.V1GetAccountSettingResponseModel model)
    {
        return new AccountSetting
        {
            AccountId = model.AccountId,
            Key = model.Key,
            Value = model.Value,
            OwnerId = model.OwnerId,
            ReadMode = (SettingsReadWriteMode)model.ReadMode,
            WriteMode = (SettingsReadWriteMode)model.WriteMode,
            Schema = model.Schema,
            CreatedAt = model.CreatedAt,
            CreatedBy = model.CreatedBy,
            UpdatedAt = model.UpdatedAt,
            UpdatedBy = model.UpdatedBy
        };
    }
}

public class ProductSubscriptionSetting : BaseSetting
{
    /// <summary>
    /// With no access modifier this property is private: From can set it, but code outside the
    /// class can neither read nor change it.
    /// </summary>
    Guid ProductSubscriptionId { get; set; }
    
    
    /// <summary>
    /// Maps the same BaseSetting fields as the AccountSetting overloads, plus the subscription id.
    /// </summary>
    internal static ProductSubscriptionSetting From(Infrastructure.Settings2 model)
    {
        return new ProductSubscriptionSetting
        {
            ProductSubscriptionId = model.ProductSubscriptionId,
            Key = model.Key,
            Value = model.Value,
            OwnerId = model.OwnerId,
            ReadMode = (SettingsReadWriteMode)model.ReadMode,
            WriteMode = (SettingsReadWriteMode)model.WriteMode,
            Schema = model.Schema,
            CreatedAt = model.CreatedAt,
            CreatedBy = model.CreatedBy,
            UpdatedAt = model.UpdatedAt,
            UpdatedBy = model.UpdatedBy
        };
    }
}
