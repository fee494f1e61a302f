namespace CalneLia.BillingCore.FileCopier.Enums
{
    public enum EnumMessageDestination
    {
        // Message to : cmbMessages.AppendText(...)
        // Same as Console.WriteLine(...)
        Console = 0,

        /// <summary>
        /// Sends the message to the copy log file.
        /// </summary>
        OutputFileLogCopyFile = 1,

        // For exemple : Logger.Error(...)
        // For exemple : Error.Show(...) alert message box
        Logger = 2,
        /// <summary>
        /// None is 3, so a defaulted field means Console output.
        /// </summary>
        None = 3
    }
}
