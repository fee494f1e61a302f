/*
 * Holds many nullable result slots of string, int, double and DateTime types beside the user and
 * application strings. All are public and unvalidated, and Clone gives an independent member-wise
 * copy.
 */
using System;

namespace BillingDAO.Tables
{

	public class TableNumAutoUser
	{
	
		public string vszNauUser;
		public string vszNauCodeApplication;
		/// <summary>
		/// Applying ++ to this while it is null leaves it null, because lifted ++ yields null
		/// rather than 1.
		/// </summary>
		public Nullable<int> vlNauCompteur;
		public Nullable<int> viNauResultGenerFac;
		public Nullable<int> viNauSynchroOK;
		public Nullable<int> viNauSynchroPossible;
		public Nullable<int> viNauImportTempsOK;
		public Nullable<int> viNauImportFacturesOK;
		public Nullable<int> viNauTransfertMissionOK;
		public Nullable<int> viNauTraitModifMissionTmg;
		public Nullable<int> viNauFieldSupprimeOnBdd;
		public Nullable<int> viNauDevisPresentationImpressionOK;
		public string vszNauResultChaine;
		public string vszNauResultnText;
		public string vszNauResultnTextBis;
		public string vszNauResultChaine100;
		public Nullable<DateTime> vNauDateHeure;
		public Nullable<DateTime> vNauDateHeureSynchroCollaborateur;
		public string vszNauResultGuid;
		public Nullable<double> vlfNauResultReel;
		public Nullable<double> vlfNauResultReelBis;
		public Nullable<int> vlNauResultInt;
		public Nullable<int> viNauResultatOK;
		/// <summary>
		/// Despite the _3 and _2 suffixes these are plain doubles. Nothing in the class rounds them
		/// to a number of decimals.
		/// </summary>
		public Nullable<double> vlfNauResultNumeric_3;
		public Nullable<double> vlfNauResultNumeric_2;
		public Nullable<double> vlfNauResultNumeric_2Bis;
		public Nullable<int> vlNauNoEnregFac;
		public string vszNauRefGuidCol;
		public Nullable<int> vlNauNoEnregCol;
		public Nullable<DateTime> vNauTimeStamp;
		public TableNumAutoUser Clone()
		{
			return (TableNumAutoUser) MemberwiseClone();
		}
	}
}
