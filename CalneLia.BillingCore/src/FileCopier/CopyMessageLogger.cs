using CalneLia.BillingCore.FileCopier.Enums;

namespace CalneLia.BillingCore.FileCopier
{
    /// <summary>
    /// One message of a copy run: its text, the file or folder it is about and its level.
    /// </summary>
    public class CopyMessageLogger
    {
        public string Message { get; set; }
        public string PathFileName { get; set; }
        public EnumTypeLogger EnumTypeLogger { get; set; }

        public CopyMessageLogger(string message, string pathFileName, EnumTypeLogger enumTypeLogger)
        {
            this.Message = message;
            this.PathFileName = pathFileName;
            this.EnumTypeLogger = enumTypeLogger;
        }

        /// <summary>
        /// Level, text and path on one line, as written to the copy log.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(this.PathFileName))
            {
                return string.Format("{0}\t{1}", this.EnumTypeLogger, this.Message);
            }
            return string.Format("{0}\t{1}\t{2}", this.EnumTypeLogger, this.Message, this.PathFileName);
        }
    }
}
