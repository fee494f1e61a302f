using System;

namespace CalneLia.MireVan.Events
{
    /// <summary>A request to bring the program to the front on its SFA page.</summary>
    public class SfaWakeUpEventArgs : EventArgs
    {
    }
}
