namespace BillingDAO.Forms
{
    /// <summary>
    /// Filter index given to the open-file dialog: 1 is the file type the caller names.
    /// </summary>
    internal enum EnumGettingAFileDirectory
    {
        PathForFile = 1
    }
}
