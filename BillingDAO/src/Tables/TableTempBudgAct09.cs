/*
 * Public nullable fields with codes, labels, NoEnreg integers, matching RefGuid strings in the
 * same suffix order, and a set of Pam values. Clone copies them into an independent object.
 */
using System;

namespace BillingDAO.Tables
{

	public class TableTempBudgAct09
	{
	
		public string vszTbmNoPoste;
		public Nullable<int> vlTbmNoEnreg;
		public string vszTbmCodeApplication;
		/// <summary>
		/// This is a plain integer. The class holds no reference to any other object, so matching
		/// instances by this value is left to whoever reads it.
		/// </summary>
		public Nullable<int> vlTbmNoEnregTba;
		public string vszTbmCodeDossier;
		public string vszTbmCodeProduit;
		public string vszTbmLibelleProduit;
		public Nullable<int> vlTbmCouleurProduit;
		public Nullable<int> vlTbmQuantiemeBua;
		public Nullable<int> vlTbmNoEnregMis;
		public Nullable<int> vlTbmNoEnregBua;
		public Nullable<int> vlTbmNoEnregBag;
		public Nullable<int> vlTbmNoEnregPam;
		public Nullable<int> vlTbmNoEnregMbu;
		public Nullable<int> vlTbmNoEnregPrd;
		public string vszTbmRefGuidMis;
		public string vszTbmRefGuidBua;
		public string vszTbmRefGuidBag;
		public string vszTbmRefGuidPam;
		public string vszTbmRefGuidMbu;
		public string vszTbmRefGuidPrd;
		public string vszTbmTypeGestionBudgetMission;
		public string vszTbmLibellePeriodicite;
		public Nullable<int> vlTbmPamNombreMinutes;
		public string vszTbmPamEtat;
		public Nullable<DateTime> vTbmPamDate;
		public string vszTbmPamCodeCollabo;
		public string vszTbmPamLibelleCollabo;
		/// <summary>
		/// This date and the two Report strings are separate from vTbmPamDate and its strings, and
		/// nothing copies or compares them.
		/// </summary>
		public Nullable<DateTime> vTbmPamDateReport;
		public string vszTbmPamCodeCollaboReport;
		public string vszTbmPamLibelleCollaboReport;
		public Nullable<int> vlTbmPamNoEnregPam;
		public TableTempBudgAct09 Clone()
		{
			return (TableTempBudgAct09) MemberwiseClone();
		}
	}
}
