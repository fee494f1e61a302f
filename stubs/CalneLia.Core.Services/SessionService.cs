// Stand-in for the maker's the maker's CalneLia.Core.Services library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Core.Services
{
    /// <summary>
    /// The program sessions, one a sign-in (auth0) value: a session file (the process id and HTTP
    /// port, one a line) in the temp folder's calnelia/sessions folder, written by the running program.
    /// </summary>
    public class SessionService
    {
        public static string SessionsFolder
        {
            get
            {
                var dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "calnelia", "sessions");
                System.IO.Directory.CreateDirectory(dir);
                return dir;
            }
        }

        private static string FileName(string auth0, string extension)
        {
            var name = new string((auth0 ?? "").Select(c => char.IsLetterOrDigit(c) ? c : '_').ToArray());
            return System.IO.Path.Combine(SessionsFolder, name + extension);
        }

        public SessionInfo GetSessionInfo(string auth0)
        {
            var info = new SessionInfo { SessionFile = FileName(auth0, ".session") };
            if (System.IO.File.Exists(info.SessionFile))
            {
                var lines = System.IO.File.ReadAllLines(info.SessionFile);
                int pid, port;
                if (lines.Length > 0 && int.TryParse(lines[0], out pid))
                {
                    try
                    {
                        info.IsSessionAlreadyRunning = !System.Diagnostics.Process.GetProcessById(pid).HasExited;
                    }
                    catch (ArgumentException)
                    {
                        info.IsSessionAlreadyRunning = false;
                    }
                }
                if (lines.Length > 1 && int.TryParse(lines[1], out port))
                {
                    info.SessionHttpPort = port;
                }
            }
            return info;
        }

        /// <summary>Registers a session about to start: its stale session file is removed.</summary>
        public void StartSession(string auth0)
        {
            var info = GetSessionInfo(auth0);
            if (!info.IsSessionAlreadyRunning && System.IO.File.Exists(info.SessionFile))
            {
                System.IO.File.Delete(info.SessionFile);
            }
            System.IO.File.WriteAllText(FileName(auth0, ".start"), DateTime.Now.ToString("o"));
        }

        /// <summary>Written by the running program: its process id and HTTP port.</summary>
        public void StoreSession(string auth0, int processId, int? httpPort)
        {
            System.IO.File.WriteAllLines(FileName(auth0, ".session"), new[] { processId.ToString(), httpPort?.ToString() ?? "" });
        }
    }
}
