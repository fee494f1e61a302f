using System;

namespace CalneLia.MireVan.Events
{
    /// <summary>A company or entity to open or close in the main window.</summary>
    public class OpeningFormEventArgs : EventArgs
    {
        public OpeningFormEventArgs(string code, bool openInitialContext)
        {
            Code = code;
            OpenInitialContext = openInitialContext;
        }

        public string Code { get; }

        /// <summary>Whether the company's default application opens after the company.</summary>
        public bool OpenInitialContext { get; }
    }
}
