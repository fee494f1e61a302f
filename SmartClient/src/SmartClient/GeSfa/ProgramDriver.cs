using SmartClient.GeSfa.Commands;
using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace SmartClient.GeSfa
{
	public class ProgramDriver
	{	// Méthode pour envoyer la commande en fonction des paramètres de l'URL du SFA
	/// <summary>
	/// A client id selects the open-company command, otherwise the tenant-level open-entity command
	/// is sent.
	/// </summary>
	public Task<string> SendCommand(int httpPort, GeSfaQuery geSfaQuery)
	{
		if (!string.IsNullOrWhiteSpace(geSfaQuery.ClientId))
		{
			return SendCommand(httpPort, new OpenCompanyCommand(geSfaQuery));
		}
		return SendCommand(httpPort, new OpenEntityCommand(geSfaQuery));
	}

		// Méthode pour effectuer un appel HTTP POST
		private async Task<string> SendCommand(int httpPort, object command)
		{
				// Préparer l'URL cible
				string url = $"http://127.0.0.1:{httpPort}/ui-command";

			// Préparer le contenu JSON de la requête
			string jsonContent = JsonSerializer.Serialize(command);

			// Créer un client HTTP
			using (HttpClient client = new HttpClient())
			{

				// Ajouter les en-têtes nécessaires, si besoin
				client.DefaultRequestHeaders.Accept.Add(
					new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

				// Créer le contenu de la requête HTTP
				StringContent content = new StringContent(jsonContent, Encoding.UTF8, "application/json");

				// Effectuer l'appel POST
				HttpResponseMessage response = await client.PostAsync(url, content);

				// Vérifier la réponse
				if (response.IsSuccessStatusCode)
				{
					Console.WriteLine("La requête a été traitée avec succès.");
				}
				else
				{
					Console.WriteLine($"Erreur lors de la requête : {response.StatusCode} - {response.ReasonPhrase}");
				}
			}
			return "ok";
		}
	}
}
