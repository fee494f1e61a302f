using System;
using SmartClient.GeSfa;

namespace SmartClient
{
	static class Program
	{
		// Le schéma de lien que le programme principal enregistre pour ce lanceur (SfaService.CheckSfaProtocol).
		private const string protocol = "sagege://";

		/// <summary>
		/// Le lien reçu en argument : la commande part vers le programme déjà ouvert pour cet
		/// utilisateur (auth0), sinon le programme principal est lancé.
		/// </summary>
		static int Main(string[] args)
		{
			if (args.Length != 1)
			{
				Console.WriteLine("Usage: SmartClient.exe " + protocol + "...");
				return 1;
			}
			try
			{
				var geSfaQuery = new GeSfaQuery(protocol, args[0]);
				var programManager = new ProgramManager();
				if (programManager.IsProgramRunning(geSfaQuery.Auth0))
				{
					var httpPort = programManager.GetHttpPortFromSession(geSfaQuery.Auth0);
					if (httpPort.HasValue)
					{
						new ProgramDriver().SendCommand(httpPort.Value, geSfaQuery).GetAwaiter().GetResult();
					}
					return 0;
				}
				return programManager.Launch(geSfaQuery) ? 0 : 1;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				return 1;
			}
		}
	}
}
