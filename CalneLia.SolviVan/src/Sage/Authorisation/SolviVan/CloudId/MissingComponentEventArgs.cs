using System;

namespace Sage.Authorisation.SolviVan.CloudId
{
    /// <summary>A component the sign-in window needs (e.g. the embedded browser) is not installed.</summary>
    public class MissingComponentEventArgs : EventArgs
    {
        public MissingComponentEventArgs(string component)
        {
            Component = component;
        }

        public string Component { get; }
    }
}
