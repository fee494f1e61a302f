namespace CalneLia.BusinessCloud.Organisation.Models;

/// <summary>
/// Who may read or write a setting; the numbers are those the service sends.
/// </summary>
public enum SettingsReadWriteMode
{
    Owner = 0,
    Account = 1,
    Any = 2
}
