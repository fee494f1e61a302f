/*
 * Sets up a log4net repository per log file and writes every level to that file through a
 * FileAppender. Initialize must run before any logging method, since they all forward to the
 * logger it stores. Repositories are keyed by the file's full path, so two Logger objects on the
 * same file share one repository and one appender rather than opening the file twice.
 */
using System;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace CalneLia.MireVan.Business
{
    /// <summary>
    /// ILogger over log4net: each Initialize opens a logger of its own that appends to the given
    /// file (its folder is made if missing).
    /// </summary>
#pragma warning disable 618
    public class Logger : ILogger
    {
        /// <summary>
        /// Null until Initialize runs; every method below dereferences it.
        /// </summary>
        private ILog logger4Net;

        public void Initialize(string logFile)
        {
            // GetDirectoryName of the full path yields the folder; CreateDirectory makes it with
            // any missing parents and leaves it as is when it exists.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(logFile)));
            var repositoryName = "MireVan." + Path.GetFullPath(logFile);
            // log4net throws when asked to create a repository under a name already in use, so an
            // existing repository with this name is reused.
            var repository = LogManager.GetAllRepositories() is var all && Array.Exists(all, r => r.Name == repositoryName)
                ? LogManager.GetRepository(repositoryName)
                : LogManager.CreateRepository(repositoryName);
            var hierarchy = (Hierarchy)repository;
            // The Configured flag keeps a second Initialize on the same file from adding another
            // appender, which would write each line twice.
            if (!hierarchy.Configured)
            {
                var layout = new PatternLayout("%date %-5level %message%newline");
                layout.ActivateOptions();
                // MinimalLock holds the file only while each entry is written, so other processes
                // can open it between writes.
                var appender = new FileAppender { File = logFile, AppendToFile = true, Layout = layout, LockingModel = new FileAppender.MinimalLock() };
                appender.ActivateOptions();
                hierarchy.Root.AddAppender(appender);
                hierarchy.Root.Level = log4net.Core.Level.All;
                hierarchy.Configured = true;
            }
            this.logger4Net = LogManager.GetLogger(repositoryName, typeof(Logger));
        }

        public void Debug(string message) => this.logger4Net.Debug(message);

        public void DebugFormat(string format, params object[] args) => this.logger4Net.DebugFormat(format, args);

        public void Info(string message) => this.logger4Net.Info(message);

        public void InfoFormat(string format, params object[] args) => this.logger4Net.InfoFormat(format, args);

        public void Warn(string message) => this.logger4Net.Warn(message);

        public void WarnFormat(string format, params object[] args) => this.logger4Net.WarnFormat(format, args);

        public void Error(string message, Exception exp) => this.logger4Net.Error(message, exp);

        public void Error(string message) => this.logger4Net.Error(message);

        public void ErrorFormat(string format, params object[] args) => this.logger4Net.ErrorFormat(format, args);

        public void Fatal(string message, Exception exp) => this.logger4Net.Fatal(message, exp);

        public void Fatal(string message) => this.logger4Net.Fatal(message);

        public void FatalFormat(string format, params object[] args) => this.logger4Net.FatalFormat(format, args);
    }
#pragma warning restore 618
}
