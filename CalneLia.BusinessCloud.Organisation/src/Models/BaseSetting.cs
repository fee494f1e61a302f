/*
 * An abstract holder of the key, value, access modes, schema and audit fields, with plain
 * properties and no behaviour of its own.
 */
using System;

namespace CalneLia.BusinessCloud.Organisation.Models;

/// <summary>
/// Fields shared by the account, user and product-subscription settings.
/// </summary>
public abstract class BaseSetting
{
    public string Key { get; set; }

    public string Value { get; set; }

    public Guid OwnerId { get; set; }

    /// <summary>
    /// ReadMode and WriteMode are enum-typed here, while the generated JSON models carry the same
    /// values as plain ints.
    /// </summary>
    public SettingsReadWriteMode ReadMode { get; set; }

    public SettingsReadWriteMode WriteMode { get; set; }

    public string Schema { get; set; }

    public DateTimeOffset CreatedAt { get; set; }

    public string CreatedBy { get; set; }

    public DateTimeOffset? UpdatedAt { get; set; }

    public string UpdatedBy { get; set; }
}
