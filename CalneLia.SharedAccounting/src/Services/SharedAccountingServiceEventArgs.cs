using System;

namespace CalneLia.SharedAccounting.Services
{
    /// <summary>
    /// Company code and period code of the period a shared accounting operation ran on.
    /// </summary>
    public class SharedAccountingServiceEventArgs : EventArgs
    {
        public SharedAccountingServiceEventArgs(string code, string periodCode)
        {
            Code = code;
            PeriodCode = periodCode;
        }

        public string Code { get; }

        public string PeriodCode { get; }
    }
}
