/*
 * Flat record of nullable public fields: strings, credit and debit doubles, dates, NoEnreg
 * integers, several flags, and a later group of New and Echeance values. Clone returns an
 * independent member-wise copy, and a new instance starts with all fields null.
 */
using System;

namespace BillingDAO.Tables
{

	public class TableTempImportMP100
	{
	
		public string vszTimNoPoste;
		public string vszTimCodeApplication;
		public Nullable<int> vlTimNoEnreg;
		public string vszTimLibelleLigne;
		/// <summary>
		/// Both amounts are independent doubles and both may be set. Their difference carries
		/// binary rounding: 100.1 - 100 gives 0.09999999999999432.
		/// </summary>
		public Nullable<double> vlfTimMontantCredit;
		public Nullable<double> vlfTimMontantDebit;
		public string vszTimCompteAuxiliaire;
		public string vszTimCompteGeneral;
		public string vszTimCompteAnalytique;
		public string vszTimNumeroPiece;
		/// <summary>
		/// Nothing checks vTimDateEcheance against vTimDatePiece.
		/// </summary>
		public Nullable<DateTime> vTimDatePiece;
		public Nullable<DateTime> vTimDateEcheance;
		public string vszTimMonnaie;
		public string vszTimCodeJournal;
		public string vszTimCompteJournalTresorerie;
		public string vszTimCodeLettrage;
		public string vszTimReferencePiece;
		public string vszTimReferenceTire;
		public string vszTimErreur;
		public Nullable<int> viTimComptabilisation;
		public Nullable<int> viTimTransfertMP100;
		public Nullable<int> vlTimNoEnregFac;
		public Nullable<int> vlTimNoEnregFae;
		public Nullable<int> vlTimGrpNoEnregDos;
		public string vszTimNumeroPieceNoEnregFac;
		public string vszTimFacGuid;
		public string vszTimFaeGuid;
		public string vszTimCodeDossier;
		public string vszTimLibelleDossier;
		public string vszTimModeReglement;
		public string vszTimEtatFacture;
		public Nullable<int> viTimFacVerrouillee;
		public string vszTimCodeEntiteFacturation;
		public string vszTimCodeGroupeFacturation;
		public Nullable<DateTime> vTimFacDateFacture;
		public Nullable<int> viTimFactureANumeroter;
		public Nullable<DateTime> vTimExeDateDebutEntitePcdt;
		public Nullable<DateTime> vTimExeDateFinEntitePcdt;
		/// <summary>
		/// These three flags are separate, so more than one can be set at once. A test of == 1 is
		/// false for both 0 and null.
		/// </summary>
		public Nullable<int> viTimEstCompteAuxiliaire;
		public Nullable<int> viTimEstCompteClient;
		public Nullable<int> viTimEstCompteTVA;
		public Nullable<DateTime> vTimMoisFacture;
		public Nullable<int> viTimGraImprFactureAlimenterTablesCalculeesNumerotation;
		public Nullable<int> viTimGraImprFactureGenererFichierPDFNumerotation;
		public Nullable<DateTime> vTimDateEcheanceNew;
		public string vszTimTypeSEPANew;
		public string vszTimLibelleEcheanceNew;
		public Nullable<double> vlfTimMontantEcheanceNew;
		public string vszTimReferenceEcheanceSepa;
		public Nullable<int> viTimExeSaisieMultiEcheance;
		public Nullable<int> viTimDatasFromEcheancierForCompta;
		/// <summary>
		/// The class does not relate this count to vlfTimMontantEcheanceNew. Dividing a double by a
		/// count of 0 gives Infinity or NaN rather than an exception, and a null count makes the
		/// lifted result null.
		/// </summary>
		public Nullable<int> vlTimNombreEcheancesOfFacture;
		public TableTempImportMP100 Clone()
		{
			return (TableTempImportMP100) MemberwiseClone();
		}
	}
}
