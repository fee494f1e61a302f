/*
 * Wraps a log4net logger behind ILogger. Initialize publishes the log file path as a global
 * property, loads log4net settings from the entry executable's config file, and obtains the
 * logger. Every other method forwards its arguments unchanged to the log4net method of the same
 * level.
 */
using log4net;
using log4net.Config;
using System;
using System.IO;
using System.Reflection;
namespace CalneLia.BillingCore.FileCopier.IntLogger
{
    public class Logger : ILogger
    {
        /// <summary>
        /// Null until Initialize runs, so any logging call made before it throws a
        /// NullReferenceException.
        /// </summary>
        private ILog logger4Net;
        public void Initialize(string logFile)
        {
            // For an entry assembly at C:\app\Copier.exe this gives "Copier", so the settings are
            // read from Copier.exe.config.
            string nameExe = Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location);
            // Set before configuring so that a configuration referring to the logFile property
            // sees this path.
            GlobalContext.Properties["logFile"] = logFile;
            // ConfigureAndWatch also reloads the settings whenever this file changes.
            XmlConfigurator.ConfigureAndWatch(new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, nameExe + ".exe.config")));
            this.logger4Net = LogManager.GetLogger(typeof(Logger));
        }

        public void Debug(string message)
        {
            this.logger4Net.Debug(message);
        }

        public void DebugFormat(string format, params object[] args)
        {
            this.logger4Net.DebugFormat(format, args);
        }

        public void Error(string message)
        {
            this.logger4Net.Error(message);
        }

        public void Error(string message, Exception exp)
        {
            this.logger4Net.Error(message, exp);
        }

        public void ErrorFormat(string format, params object[] args)
        {
            this.logger4Net.ErrorFormat(format, args);
        }

        public void Fatal(string message)
        {
            this.logger4Net.Fatal(message);
        }

        public void Fatal(string message, Exception exp)
        {
            this.logger4Net.Fatal(message, exp);
        }

        public void FatalFormat(string format, params object[] args)
        {
            this.logger4Net.FatalFormat(format, args);
        }

        public void Info(string message)
        {
            this.logger4Net.Info(message);
        }

        public void InfoFormat(string format, params object[] args)
        {
            this.logger4Net.InfoFormat(format, args);
        }

        public void Warn(string message)
        {
            this.logger4Net.Warn(message);
        }
        public void WarnFormat(string format, params object[] args)
        {
            this.logger4Net.WarnFormat(format, args);
        }
    }
}
