/*
 * Carries everything written for one property element of a class descriptor: the element name,
 * naming texts, behaviour flags, the type label and, for list properties, the table layout
 * settings. Initialize must run before use, because it creates the Items list that the writer
 * iterates. It also sets defaults, with Affiche the only flag that starts true. BaliseName, Nom,
 * Intitule and TypeVariable are not set by Initialize; the code that classifies each property
 * fills them.
 */
using System.Collections.Generic;

namespace CalneLia.Tools.Invoice.Model.Descriptors
{
	// Constantes placees sur chaque variable selon son type : balise et type dans fichier XML correspondant
	public class DescrVariableXml
	{
		/// <summary>
		/// Element name chosen from the property type, for instance VariableDate or VariableListe.
		/// </summary>
		public string BaliseName { get; set; }
		public string Nom { get; set; } 
		public string Intitule { get; set; } 
		public bool LibelleCalcule { get; set; } 
		public bool Affiche { get; set; }
		public bool ASaisir { get; set; }
		public bool EstTransparent { get; set; }
		public bool InitDef { get; set; }
		public bool Historique { get; set; }
		public bool Ephemere { get; set; }
		public bool Invalidante { get; set; }
		public bool Remanente { get; set; }
		public bool MasquePourSData { get; set; }
		public string TypeVariable { get; set; }
		public string Classe { get; set; }
		public string Commentaire { get; set; } 
		public string Format { get; set; } 
		public string Bulle { get; set; } 
		public string TypeDocument { get; set; } 

		// Attributes for table or list
		public bool VariableLigneDeTableau { get; set; } 
		public bool VariableMonnaie { get; set; }
		public bool VariableListe { get; set; }

		// Special attributes for class used in table
		public string NomClasseListe { get; set; }
		/// <summary>
		/// Written as a plain number rather than a 1/0 flag, and only when VariableListe is true.
		/// </summary>
		public int NbLignesVisibles { get; set; }
		public bool TitreAffiche { get; set; } 
		public bool AvecTotaux { get; set; } 
		public bool Extensible { get; set; } 
		public bool Deplaceable { get; set; } 
		public bool AvecAjoutAutoEnFin { get; set; } 
		public bool AvecComplement { get; set; } 
		public bool AvecFiltres { get; set; } 

		/// <summary>
		/// Child Item values, filled with the member names of enum properties and left empty
		/// otherwise.
		/// </summary>
		public List<string> Items { get; set; }

		public void Initialize()
		{
			this.LibelleCalcule = false;
			this.Affiche = true;
			this.ASaisir = false;
			this.EstTransparent = false;
			this.InitDef = false;
			this.Historique = false;
			this.Ephemere = false;
			this.Invalidante = false;
			this.Remanente = false;
			this.MasquePourSData = false;
			this.Commentaire = string.Empty;
			this.Format = string.Empty;
			this.Bulle = string.Empty;
			this.TypeDocument = string.Empty;
			this.VariableLigneDeTableau = false;
			this.VariableMonnaie = false;
			this.VariableListe = false;
			this.NomClasseListe = string.Empty;
			this.Classe = string.Empty;
			this.NbLignesVisibles = 0;
			this.TitreAffiche = false;
			this.AvecTotaux = false;
			this.Extensible = false;
			this.Deplaceable = false;
			this.AvecAjoutAutoEnFin = false;
			this.AvecComplement = false;
			this.AvecFiltres = false;

			Items = new List<string>();
		}
	}
}
