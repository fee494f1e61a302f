/*
 * Validates a parsed query, opens a session keyed by auth0, then starts the executable beside the
 * application with quoted arguments. After starting it, the method waits for that session's file
 * to appear. The other members read the same session info by auth0, to check whether the program
 * runs and to get its HTTP port.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Win32;
using CalneLia.Core.Services;

namespace SmartClient.GeSfa
{
	public class ProgramManager
	{
		SessionService sessionService = new SessionService();

		private readonly string programPath = Path.Combine(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory), "MireVan.exe");
		private readonly string workingDir  = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);

		public bool IsProgramRunning(string auth0) => sessionService.GetSessionInfo(auth0).IsSessionAlreadyRunning;

		public bool Launch(GeSfaQuery sfaQuery)
		{
			// Wake-up links must also carry a business id; both forms need a tenant, auth0 and
			// user id, and any missing value throws.
			if (sfaQuery.IsWakeUpAction)
			{
				if (string.IsNullOrEmpty(sfaQuery.TenantId))
				{
					throw new Exception("Impossible de lancer le programme.\n\nAucun cabinet Client Management n'est spécifié.");
				}
				if (string.IsNullOrEmpty(sfaQuery.BusinessId))
				{
					throw new Exception("Impossible de lancer le programme.\n\nAucune société Client Management n'est spécifiée.");
				}
				if (string.IsNullOrEmpty(sfaQuery.Auth0))
				{
					throw new Exception("Impossible de lancer le programme.\n\nParamètre auth0 manquant.");
				}
				if (string.IsNullOrEmpty(sfaQuery.OrgUserId))
				{
					throw new Exception("Impossible de lancer le programme.\n\nParamètre userId manquant.");
				}
			}
			else
			{
				if (string.IsNullOrEmpty(sfaQuery.TenantId))
				{
					throw new Exception("Impossible de lancer le programme.\n\nAucun cabinet n'est spécifié.");
				}
				if (string.IsNullOrEmpty(sfaQuery.Auth0))
				{
					throw new Exception("Impossible de lancer le programme.\n\nParamètre auth0 manquant.");
				}
				if (string.IsNullOrEmpty(sfaQuery.OrgUserId))
				{
					throw new Exception("Impossible de lancer le programme.\n\nParamètre userId manquant.");
				}
			}
			// The session is registered under the auth0 value before the process starts; the wait
			// loop below looks up its file through the same key.
			sessionService.StartSession(sfaQuery.Auth0);

			var proc = new Process
			{
				StartInfo = { FileName = programPath}
			};
			var sb = new StringBuilder();
			sb.Append("-auth0 " + QuoteArgument(sfaQuery.Auth0) + " ");
			sb.Append("-userID " + QuoteArgument(sfaQuery.OrgUserId) + " ");
			if (!string.IsNullOrEmpty(sfaQuery.TenantId))
			{
				sb.Append("-tenantID " + QuoteArgument(sfaQuery.TenantId) + " ");
			}
			if (!string.IsNullOrEmpty(sfaQuery.ClientId))
			{
				sb.Append("-ermClientID " + QuoteArgument(sfaQuery.ClientId) + " ");
			}
			if (!string.IsNullOrEmpty(sfaQuery.BusinessId))
			{
				sb.Append("-businessID " + QuoteArgument(sfaQuery.BusinessId) + " ");
			}
			proc.StartInfo.Arguments = sb.ToString();

			proc.StartInfo.WorkingDirectory = workingDir;
			proc.Start();

			// This polls 300 times at 100 ms, about 30 seconds in all, and returns false if the
			// session file never appears. The started process is left running in that case.
			for (var i = 300; i > 0; i--)
			{
				Thread.Sleep(100);
				if (File.Exists(sessionService.GetSessionInfo(sfaQuery.Auth0).SessionFile))
				{
					return true;
				}
			}

			return false;
		}

		public int? GetHttpPortFromSession(string auth0) => sessionService.GetSessionInfo(auth0).SessionHttpPort;

		private static string QuoteArgument(string value)
		{
			// Backslashes before a quote are doubled and the quote is escaped, so a\"b becomes
			// a\\\"b. Trailing backslashes are doubled so the closing quote stays literal: C:\dir\
			// becomes "C:\dir\\".
			var escaped = Regex.Replace(value, @"(\\*)""", "$1$1\\\"");
			escaped = Regex.Replace(escaped, @"(\\+)$", "$1$1");
			return "\"" + escaped + "\"";
		}
	}
}
