/*
 * Nullable public fields, nearly all strings, copied member-wise by Clone. Each string is stored
 * as given, with no format or length check.
 */
using System;

namespace BillingDAO.Tables
{

	public class TableTempRIB
	{
	
		public string vszTirNoPoste;
		public string vszTirCodeApplication;
		public Nullable<int> vlTirNoEnreg;
		public string vszTirCodeBanqueDossier;
		public string vszTirCodeGuichetDossier;
		public string vszTirNumeroCompteDossier;
		public string vszTirCleRIBDossier;
		public string vszTirNomBanqueDossier;
		public string vszTirAdresseBanqueDossier;
		public string vszTirClefIBANDossier;
		public string vszTirCodePaysIBANDossier;
		public string vszTirCodeBICDossier;
		public string vszTirNumeroNationalEmetteurDossier;
		/// <summary>
		/// The formatted and unformatted forms are separate fields, and changing one does not
		/// update the other.
		/// </summary>
		public string vszTirIBANDossierFormate;
		public string vszTirIBANDossierNonFormate;
		public string vszTirCodePaysAdresseDossier;
		public string vszTirAdresseDossier;
		public string vszTirInformationsBancaires;
		public string vszTirNumeroMandatSEPA;
		public Nullable<DateTime> vTirDateSignatureSEPA;
		public string vszTirMotifPrelevementSepa;
		/// <summary>
		/// This flag is Nullable&lt;int&gt;, and GetValueOrDefault() treats null as 0.
		/// </summary>
		public Nullable<int> viTirMandatSepaPonctuel;
		public string vszTirLfaLibelle;
		public Nullable<int> vlTirNoEnregPsl;
		public Nullable<int> vlTirNoEnregPse;
		public TableTempRIB Clone()
		{
			return (TableTempRIB) MemberwiseClone();
		}
	}
}
