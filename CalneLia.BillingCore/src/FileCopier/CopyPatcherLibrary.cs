using System.Collections.Generic;
using CalneLia.BillingCore.FileCopier.Enums;

namespace CalneLia.BillingCore.FileCopier
{
    /// <summary>
    /// Shared message lists of a copy run. The copy threads add to them, so every access is
    /// locked.
    /// </summary>
    public class CopyPatcherLibrary
    {
        private readonly object lockMessages = new object();
        private List<CopyMessageLogger> Messages { get; set; }
        private List<CopyMessageLogger> MessagesError { get; set; }
        public EnumSetReadOnlyFalse EnumSetReadOnlyFalse { get; set; }
        public int NumberOfMessages { get; set; }

        /// <summary>
        /// A library with its own empty message lists.
        /// </summary>
        public CopyPatcherLibrary()
            : this(new List<CopyMessageLogger>(), new List<CopyMessageLogger>(), EnumSetReadOnlyFalse.False)
        {
        }

        public CopyPatcherLibrary(List<CopyMessageLogger> messages, List<CopyMessageLogger> messagesError, EnumSetReadOnlyFalse enumSetReadOnlyFalse)
        {
            this.Messages = messages;
            this.MessagesError = messagesError;
            this.EnumSetReadOnlyFalse = enumSetReadOnlyFalse;
            this.NumberOfMessages = 0;
        }

        /// <summary>
        /// Adds a message; an ErrorFormat message also goes to the error list.
        /// </summary>
        public void AddMessage(CopyMessageLogger copyMessageLogger)
        {
            lock (lockMessages)
            {
                this.Messages.Add(copyMessageLogger);
                if (copyMessageLogger.EnumTypeLogger == EnumTypeLogger.ErrorFormat)
                {
                    this.MessagesError.Add(copyMessageLogger);
                }
                this.NumberOfMessages += 1;
            }
        }

        /// <summary>
        /// Takes over the messages one file copy collected.
        /// </summary>
        public void AddMessages(FileOrigDest fileOrigDest)
        {
            foreach (CopyMessageLogger m in fileOrigDest.Messages)
            {
                this.AddMessage(m);
            }
        }

        public void SetNewListMessages(List<CopyMessageLogger> messages)
        {
            lock (lockMessages)
            {
                this.Messages = messages;
            }
        }
    }
}
