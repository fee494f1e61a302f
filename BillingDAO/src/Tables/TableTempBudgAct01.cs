/*
 * Wide flat record of nullable public fields mixing code and label strings, NoEnreg integers with
 * matching RefGuid strings, flags, dates, minute counts and double totals. The only logic is
 * Clone, which returns a member-wise copy, and a new instance has every field null.
 */
using System;

namespace BillingDAO.Tables
{

	public class TableTempBudgAct01
	{
	
		public string vszTbaNoPoste;
		public Nullable<int> vlTbaNoEnreg;
		public string vszTbaCodeApplication;
		public string vszTbaCodeEntite;
		public string vszTbaCodeGroupe;
		public string vszTbaCodeDossier;
		public string vszTbaCodeMission;
		public string vszTbaCodeMillesime;
		public string vszTbaCodeProduit;
		public string vszTbaTypeProduit;
		public string vszTbaCodeCollabo;
		public string vszTbaCodeRespDossier;
		public string vszTbaCodeExpComptSign;
		public string vszTbaCodePeriodicite;
		/// <summary>
		/// The nine NoEnreg integers line up suffix by suffix with the nine RefGuid strings that
		/// follow them: Mbu, Bua, Tag, Mis, Pam, Anp, Bag, Tac, Prd. Nothing keeps each pair
		/// consistent.
		/// </summary>
		public Nullable<int> vlTbaNoEnregMbu;
		public Nullable<int> vlTbaNoEnregBua;
		public Nullable<int> vlTbaNoEnregTag;
		public Nullable<int> vlTbaNoEnregMis;
		public Nullable<int> vlTbaNoEnregPam;
		public Nullable<int> vlTbaNoEnregAnp;
		public Nullable<int> vlTbaNoEnregBag;
		public Nullable<int> vlTbaNoEnregTac;
		public Nullable<int> vlTbaNoEnregPrd;
		public string vszTbaRefGuidMbu;
		public string vszTbaRefGuidBua;
		public string vszTbaRefGuidTag;
		public string vszTbaRefGuidMis;
		public string vszTbaRefGuidPam;
		public string vszTbaRefGuidAnp;
		public string vszTbaRefGuidBag;
		public string vszTbaRefGuidTac;
		public string vszTbaRefGuidPrd;
		/// <summary>
		/// There are seven separate Periodicite flags rather than one value, so several can be
		/// non-zero at once. The class does not make them exclusive.
		/// </summary>
		public Nullable<int> viTbaMbuPeriodicitePonctuelle;
		public Nullable<int> viTbaMbuPeriodiciteHebdomadaire;
		public Nullable<int> viTbaMbuPeriodiciteMensuelle;
		public Nullable<int> viTbaMbuPeriodiciteTrimestrielle;
		public Nullable<int> viTbaMbuPeriodiciteSemestrielle;
		public Nullable<int> viTbaMbuPeriodiciteAnnuelle;
		public Nullable<int> viTbaMbuPeriodiciteDefinieAutomatiquement;
		public string vszTbaLibellePeriodicite;
		public string vszTbaLibelleMission;
		public string vszTbaLibelleEntite;
		public string vszTbaLibelleGroupe;
		public string vszTbaLibelleDossier;
		public string vszTbaLibelleProduit;
		public string vszTbaLibelleCollabo;
		public string vszTbaLibelleRespDossier;
		public string vszTbaLibelleExpComptSign;
		public string vszTbaLibelleMissionMillesime;
		public string vszTbaAnpLibelle;
		/// <summary>
		/// These two date pairs and the Calc pair further down are neither ordered nor derived by
		/// the class. Each stays null until it is assigned.
		/// </summary>
		public Nullable<DateTime> vTbaDateDebFrm;
		public Nullable<DateTime> vTbaDateFinFrm;
		public Nullable<DateTime> vTbaDateDebBua;
		public Nullable<DateTime> vTbaDateFinBua;
		/// <summary>
		/// These totals are doubles, while the Tag and Tac minute counts below are ints. Mixing
		/// them promotes to double: an int 90 plus 30.5 gives 120.5, and null on either side gives
		/// null.
		/// </summary>
		public Nullable<double> vlfTbaNbreMinutesBua;
		public Nullable<double> vlfTbaDureeMinutesTotal;
		public Nullable<double> vlfTbaHeureDecimaleTotal;
		public Nullable<int> vlTbaQuantiemeBua;
		public Nullable<int> vlTbaNoPeriode;
		public string vszTbaOrigData;
		public Nullable<int> viTbaDateDecaleeWithCongesPayes;
		public Nullable<int> viTbaActiviteNonFacturable;
		public Nullable<int> viTbaActiviteNonPrevue;
		public Nullable<DateTime> vTbaDateDebBuaCalc;
		public Nullable<DateTime> vTbaDateFinBuaCalc;
		public Nullable<DateTime> vTbaDateProdFact;
		public Nullable<DateTime> vTbaDatePourCumul;
		/// <summary>
		/// These values are doubles, so sums carry binary rounding, and one unset operand makes a
		/// lifted total null.
		/// </summary>
		public Nullable<double> vlfTbaPrixVenteTotalProBua;
		public Nullable<double> vlfTbaMontantFacture;
		public Nullable<double> vlfTbaPrixRevientTotalProBua;
		public Nullable<double> vlfTbaPrixVenteUnitaireProBua;
		public Nullable<double> vlfTbaPrixRevientUnitaireProBua;
		public Nullable<int> vlTbaNbreMinutesTag;
		public Nullable<int> viTbaTagFait;
		public Nullable<int> viTbaTagSaisieTemps;
		public Nullable<int> vlTbaNbreMinutesTac;
		public Nullable<int> viTbaTacFait;
		public Nullable<int> viTbaTacSaisieTemps;
		public Nullable<DateTime> vTbaPamDate;
		public string vszTbaPamCodeCollabo;
		public string vszTbaPamLibelleCollabo;
		/// <summary>
		/// These flags are Nullable&lt;int&gt;, so == 1 is false for both 0 and null, and a null
		/// flag behaves like 0 in such a test.
		/// </summary>
		public Nullable<int> viTbaActiviteReporteeSurLeMoisDossier;
		public Nullable<int> viTbaActiviteReporteeSurLeMoisMission;
		public Nullable<int> vlTbaCouleurProduit;
		public string vszTbaTypeGestionBudgetMission;
		public Nullable<int> viTbaAnpFait;
		public Nullable<int> viTbaAnpSaisieTemps;
		public Nullable<int> viTbaAnpNonVisible;
		public TableTempBudgAct01 Clone()
		{
			return (TableTempBudgAct01) MemberwiseClone();
		}
	}
}
