using System;

namespace CalneLia.MireVan.Events
{
    /// <summary>An application of a company to open, with its arguments.</summary>
    public class OpeningCompanyApplicationEventArgs : EventArgs
    {
        public OpeningCompanyApplicationEventArgs(string code, CompanyApplication application, params object[] arguments)
        {
            Code = code;
            Application = application;
            Arguments = arguments;
        }

        public string Code { get; }

        public CompanyApplication Application { get; }

        public object[] Arguments { get; }

        /// <summary>Whether the main window first shows the company of the application.</summary>
        public bool SynchronizeMireVan { get; set; } = true;
    }
}
