namespace CalneLia.MireVan.Business
{
    /// <summary>
    /// Handles acceptance of the CGU: recording the user's choice, showing the file, locking it and
    /// showing the window.
    /// </summary>
    internal interface ICGUManager
    {
        void CGUAccepted();
        void CGURefused();
        void ShowFile(string filePath);

        /// <summary>
        /// Try to lock the CGU file
        /// </summary>
        /// <returns>true if file is locked, false if an error occured during the process</returns>
        bool LockCGUFile();

        /// <summary>
        /// Launch the CGU window
        /// </summary>
        /// <returns>true if form is launch sucessfuly
        /// false in an error occured or operation aborted by user</returns>
        bool LaunchCGUWindow();
    }
}
