/*
 * Checks that Logger writes through log4net configured from the entry exe's .config file. The test
 * runner is not that exe, so the test emits a small host exe into the test bin folder with a
 * matching config. It runs the host in a separate AppDomain, where WriteFromHost logs two lines,
 * then reads the log file back.
 */
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using CalneLia.BillingCore.FileCopier.IntLogger;
using Xunit;

namespace Tests.BillingCore
{
    public class LoggerTests
    {
        /// <summary>
        /// Runs in the host domain below, whose entry assembly the Logger reads its config by.
        /// </summary>
        public static void WriteFromHost()
        {
            // Initialize receives the path set as domain data; the config's %property{logFile}
            // must resolve to it for the appender to write there.
            Logger logger = new Logger();
            logger.Initialize(AppDomain.CurrentDomain.GetData("logFile").ToString());
            logger.Info("copy started");
            logger.ErrorFormat("copy of {0} failed", "a.txt");
            // Shutdown closes the appenders, so the file is complete and released before the outer
            // test reads it.
            log4net.LogManager.Shutdown();
        }

        [Fact]
        public void WritesItsLogFileWithTheExeConfiguration()
        {
            // The Logger configures log4net from "<entry exe>.exe.config": a small host exe is made for it.
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string name = "LoggerHost" + Guid.NewGuid().ToString("N");
            // Saved into the bin folder so the child domain, based there, loads both the host and
            // this test assembly.
            AssemblyBuilder host = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(name), AssemblyBuilderAccess.Save, bin);
            TypeBuilder type = host.DefineDynamicModule(name, name + ".exe").DefineType("Program", TypeAttributes.Public);
            MethodBuilder main = type.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), Type.EmptyTypes);
            ILGenerator il = main.GetILGenerator();
            // Main only calls WriteFromHost, so the logging runs with the host as entry assembly.
            il.Emit(OpCodes.Call, typeof(LoggerTests).GetMethod(nameof(WriteFromHost)));
            il.Emit(OpCodes.Ret);
            type.CreateType();
            host.SetEntryPoint(main);
            host.Save(name + ".exe");
            // Named after the exe, which is where the Logger looks for its config; %level %message
            // gives lines such as "INFO copy started".
            File.WriteAllText(Path.Combine(bin, name + ".exe.config"),
                "<configuration><configSections><section name=\"log4net\" type=\"log4net.Config.Log4NetConfigurationSectionHandler, log4net\"/></configSections>" +
                "<log4net><appender name=\"file\" type=\"log4net.Appender.FileAppender\"><file type=\"log4net.Util.PatternString\" value=\"%property{logFile}\"/>" +
                "<layout type=\"log4net.Layout.PatternLayout\"><conversionPattern value=\"%level %message%newline\"/></layout></appender>" +
                "<root><level value=\"ALL\"/><appender-ref ref=\"file\"/></root></log4net></configuration>");
            string logFile = Path.Combine(Path.GetTempPath(), "Logger-" + Path.GetRandomFileName() + ".log");

            // ApplicationBase is the bin folder, which holds the exe, its config and the
            // referenced assemblies.
            AppDomain domain = AppDomain.CreateDomain(name, null, new AppDomainSetup { ApplicationBase = bin });
            try
            {
                domain.SetData("logFile", logFile);
                domain.ExecuteAssembly(Path.Combine(bin, name + ".exe"));
            }
            finally
            {
                // Unloading first releases the loaded exe so the files can be deleted.
                AppDomain.Unload(domain);
                File.Delete(Path.Combine(bin, name + ".exe"));
                File.Delete(Path.Combine(bin, name + ".exe.config"));
            }

            string log = File.ReadAllText(logFile);
            Assert.Contains("INFO copy started", log);
            Assert.Contains("ERROR copy of a.txt failed", log);
        }
    }
}
