/*
 * Writes a JSON listing of the XML templates found in two folders. CreateFileJsonListTemplates
 * opens the root object and the $resources array, and ListerModelesTemplates fills the array with
 * one entry per template. WriteEndJsonFile then closes the array, appends $totalResults, and
 * copies the text from the in-memory StringBuilder to the target file in code page 1252.
 * PathListeModelesJsonLocal and PathListeModelesJsonGlobal must both be set before the call,
 * because both folders are read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CalneLia.Tools.Invoice.Model
{
	public class ListTemplatesJson
	{
		public const string LibelleTotalResultsJson = "$totalResults";
		public const string LibelleResourcesJson = "$resources";
		public const string LibelleDescriptorJson = "$descriptor";
		const string LibelleUrlJson = "$url";
		const string LibelleKeyJson = "$key";
		const string UrlForListeModelesFacture = "/sdata/coalascript/PilDev/Facture/modeles";
		const string NameAttributForXmlOrJsonFile = "file";

		private string PathFileNameListeModelesJson { get; set; }
		public string PathListeModelesJsonLocal { get; set; }
		public string PathListeModelesJsonGlobal { get; set; }

		/// <summary>
		/// Maps each lower-cased template name without extension to its full file path; the first
		/// folder to supply a name wins.
		/// </summary>
		private Dictionary<string, string> DicoTemplates;

		private StringBuilder StringBuilder { get; set; }
		private StringWriter StringWriter { get; set; }
		private StreamWriter StreamWriter { get; set; }

		private JsonTextWriter JsonTextWriter { get; set; }
		private int NbreOccurences { get; set; }

		public ListTemplatesJson(string pathFileNameListeModelesJson)
		{
			this.PathFileNameListeModelesJson = pathFileNameListeModelesJson;
		}

		private void AddFragmentLineJsonFactureJson(string fieldName, string valueToAdd)
		{
			JsonTextWriter.WritePropertyName(fieldName);
			JsonTextWriter.WriteValue(valueToAdd);
		}
		private void AddFragmentLineJsonFactureJson(string fieldName, int valueToAdd)
		{
			JsonTextWriter.WritePropertyName(fieldName);
			JsonTextWriter.WriteValue(valueToAdd);
		}
		/// <summary>
		/// WriteEnd closes the open $resources array, so $totalResults lands after it in the root
		/// object. The file receives text only here, once the JSON is complete.
		/// </summary>
		private void WriteEndJsonFile()
		{
			JsonTextWriter.WriteEnd();
			AddFragmentLineJsonFactureJson(LibelleTotalResultsJson, NbreOccurences);
			JsonTextWriter.WriteEndObject();
			JsonTextWriter.Close();
			StreamWriter.Write(StringWriter.GetStringBuilder().ToString());
			StreamWriter.Close();
			StringWriter.Close();
		}

		/// <summary>
		/// Adds the folder's files whose extension is exactly ".xml"; the check is case-sensitive,
		/// so "Modele.XML" is skipped. A name already present is kept, so reading the local folder
		/// before the global one lets local copies take precedence.
		/// </summary>
		private void listerModelesInGlobalOrLocal(bool local)
		{
			string path;

			if (local)
				path = this.PathListeModelesJsonLocal;
			else
				path = this.PathListeModelesJsonGlobal;

			string[] files = Directory.GetFiles(path);
			foreach (string file in files)
			{
				FileInfo finfo = new FileInfo(file);
				if (finfo.Extension == ".xml")
				{
					string fileName = Path.GetFileNameWithoutExtension(finfo.Name).ToLower();
					if (!this.DicoTemplates.TryGetValue(fileName, out string files2))
						this.DicoTemplates.Add(fileName, file);
				}
			}
		}
		/// <summary>
		/// Example: the local folder holds Facture.xml and the global folder holds facture.xml and
		/// Avoir.xml. The keys are "facture" (with the local path) and "avoir", giving two entries
		/// and $totalResults 2. Each entry's $url embeds its key, for example modeles('avoir').
		/// </summary>
		private void ListerModelesTemplates()
		{
			listerModelesInGlobalOrLocal(true);
			listerModelesInGlobalOrLocal(false);

			foreach(KeyValuePair < string, string> kv in this.DicoTemplates)
			{
				JsonTextWriter.WriteStartObject();
				AddFragmentLineJsonFactureJson(LibelleUrlJson, UrlForListeModelesFacture + "('" + kv.Key + "')");
				AddFragmentLineJsonFactureJson(LibelleKeyJson, kv.Key);
				AddFragmentLineJsonFactureJson(NameAttributForXmlOrJsonFile, kv.Value);
				JsonTextWriter.WriteEndObject();
				NbreOccurences += 1;
			}
		}
		/// <summary>
		/// Resets the counter and the dictionary, so the same instance can run again. The target
		/// file is opened for overwrite before any folder is read.
		/// </summary>
		public void CreateFileJsonListTemplates()
		{
			NbreOccurences = 0;
			this.DicoTemplates = new Dictionary<string, string>();
			this.StringBuilder = new StringBuilder();
			this.StringWriter = new StringWriter(this.StringBuilder);
			this.StreamWriter = new StreamWriter(this.PathFileNameListeModelesJson, false, Encoding.GetEncoding(1252));

			JsonTextWriter = new JsonTextWriter(this.StringWriter);
			JsonTextWriter.Formatting = Formatting.Indented;
			JsonTextWriter.WriteStartObject();

			AddFragmentLineJsonFactureJson(LibelleDescriptorJson, "Liste des modèles");
			JsonTextWriter.WritePropertyName(LibelleResourcesJson);
			JsonTextWriter.WriteStartArray();
			
			ListerModelesTemplates();
			WriteEndJsonFile();
		}
	}
}
