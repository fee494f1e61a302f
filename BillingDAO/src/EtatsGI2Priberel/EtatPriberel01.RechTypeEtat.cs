/*
 * Turns the report name in strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL into
 * settings on the clsReportViewer01 object carried by the ref argument. Nothing is returned, so
 * every effect reaches the caller through that argument. Some cases write only gszTypeEtat. Most
 * first call one or more helpers of the partial class (RensPeriodeDateDebutFin,
 * RensTitreEtatForTempPlannColl02, RensSousTitreEtatWithModeValorisation,
 * RensSousTitreEtatPerPcdteDateDebutFinForCompCA), then set the titles, the RDLC layout name and a
 * query string built by a ClassesDAO.RenvQryTablesTempo01 method from strArg and an application
 * code. Because the helpers run before the direct assignments, a direct assignment to the same
 * field wins, while cases that append to gszSousTitreEtat build on what the helper left.
 */
using System.Windows.Forms;


using BillingDAO.ConstantsTypes;

namespace BillingDAO.EtatsGI2Priberel
{
    public partial class EtatPriberel01
    {
        /// <summary>
        /// Fills clsReportViewer01 for the report named by szNameForFilePdfEtatPRIBEREL. Depending on
        /// the case, it sets the report type, the RDLC file, the window title, the report title,
        /// the subtitle, the period and the query. There is no default branch. An unknown name, or
        /// a null one, matches no case and changes nothing. No case clears a field it does not
        /// assign, so a flag, subtitle, layout or query left by an earlier report stays in place
        /// unless the case overwrites it.
        /// </summary>
        private void RechTypeEtat(ref StruTbaTbq strTbaTbqArg)
		{
			// Matching is exact, ordinal and case-sensitive, so a value such as "budgetsdestemps"
			// or one with a trailing space selects nothing. The #region names around the cases are
			// only editor labels and in several places differ from the case strings, for example
			// DossiersCompteClientSans against "DossiersSansCompteClient". Only the case string
			// decides which branch runs, so renaming a region has no effect.
			switch (strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL)
			{
					#region	BudgetsDesTemps

				// This case and the short ones after it write only gszTypeEtat. The layout name,
				// window title, report title, subtitle and query are not touched, so they keep
				// whatever value the viewer object already held when RechTypeEtat was called. For
				// these names, those values must be supplied elsewhere if the viewer needs them.
				case "BudgetsDesTemps":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct04_01";
					break;

					#endregion

					#region	ActivitesBudgeteesNonRealisees

				// Another type-only case: "ActivitesBudgeteesNonRealisees" maps to the fixed
				// identifier RptTempBudgAct01_00. Because that identifier is a literal, it does
				// not follow the name the way the later cases do when they copy the switch key
				// into gszTypeEtat.
				case "ActivitesBudgeteesNonRealisees":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct01_00";
					break;

					#endregion

					#region	BudgetsDesTempsGraphique

				// The graphical budget-of-times report gets its own identifier, distinct from the
				// plain "BudgetsDesTemps" case above. No layout or query is chosen here, so any
				// difference between the two reports must come from code that reads gszTypeEtat
				// afterwards.
				case "BudgetsDesTempsGraphique":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct04_05";
					break;

					#endregion

					#region	BudgetsDesTempsGraphiqueOneDossierPriberel

				// The one-file graphical variant is handled the same way: only gszTypeEtat
				// changes, to RptTempBudgAct04_06, and every other viewer field stays as the
				// caller left it.
				case "BudgetsDesTempsGraphiqueOneDossierPriberel":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct04_06";
					break;

					#endregion

					#region	EcartBudgetTempsTempsRealises

				// Type-only case. The gap between budgeted and realised times is identified by
				// RptTempBudgAct04_02, next to the plain budget's RptTempBudgAct04_01.
				case "EcartBudgetTempsTempsRealises":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct04_02";
					break;

					#endregion

					#region	BudgetsDesTempsValorises

				// Type-only case for the valued budget of times. Like its neighbours, it sets no
				// query, so gszQry may still hold the text built for an earlier report.
				case "BudgetsDesTempsValorises":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct04_03";
					break;

					#endregion

					#region	EcartBudgetDesTempsValorises

				// Type-only case for the gap on valued times, mapped to RptTempBudgAct04_04.
				case "EcartBudgetDesTempsValorises":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct04_04";
					break;

					#endregion

					#region	ComparatifBudgetsTroisAnsValorise

				// The valued three-year comparison carries the literal suffix Valor01 on the same
				// base identifier as the unvalued case just below. Changing one of these two
				// identifiers without the other breaks that pairing for anything that compares
				// them.
				case "ComparatifBudgetsTroisAnsValorise":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct06_01Valor01";
					break;

					#endregion

					#region	ComparatifBudgetsTroisAns

				// Unvalued three-year comparison: only gszTypeEtat is written, with the base
				// identifier RptTempBudgAct06_01.
				case "ComparatifBudgetsTroisAns":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct06_01";
					break;

					#endregion

					#region	ComparatifCAFactureBudgete

				// Type-only case for the comparison of invoiced and budgeted revenue.
				case "ComparatifCAFactureBudgete":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct06_02";
					break;

					#endregion

					#region	GrandLivreBudgetaireValorise

				// The valued budget ledger follows the same naming pattern as the three-year
				// comparison: the base identifier RptTempBudgAct01_07 plus the suffix Valor01.
				case "GrandLivreBudgetaireValorise":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct01_07Valor01";
					break;

					#endregion

					#region	GrandLivreBudgetaire

				// Unvalued budget ledger: type only, so no layout, title or query is refreshed for
				// it.
				case "GrandLivreBudgetaire":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct01_07";
					break;

					#endregion

					#region	BudgetsDesTempsSynthetique

				// Type-only case for the summary budget of times.
				case "BudgetsDesTempsSynthetique":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct05_01";
					break;

					#endregion

					#region	EcartSynthetiquePRIBERELValorises

				// Type-only case for the valued summary gap, the last of the short budget cases
				// before the fully configured synthesis reports.
				case "EcartSynthetiquePRIBERELValorises":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct05_02";
					break;

					#endregion

					#region	SyntheseBudgetRealiseFacture

				// First of three synthesis cases that fill every main viewer field themselves and
				// call no helper. As a result, the period and subtitle fields keep values from
				// before this call.
				case "SyntheseBudgetRealiseFacture":
					// Here the type identifier is the switch key itself. For this branch
					// gszTypeEtat therefore becomes "SyntheseBudgetRealiseFacture", not an
					// RptTemp… literal as in the cases above.
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					// The checkbox flag chooses between two layouts. When
					// bChkAffDatasSupplOnEtat01Frm is true the name is "RptTempBudgAct24_11.rdlc",
					// and when it is false it is "RptTempBudgAct24_01.rdlc". No other value in
					// this case depends on that flag.
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bChkAffDatasSupplOnEtat01Frm ? "RptTempBudgAct24_11.rdlc" : "RptTempBudgAct24_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Etat de synthèse des temps et des valorisations";
					// The report title is copied from the window title after that title has been
					// set for this report. If the two lines were swapped, gszTitreEtat would
					// receive the window title of whatever report ran before.
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					// This query and the two synthesis queries below pass
					// vszCodeApplicationTbaTbqFrm as the application code. Most later cases pass
					// vszCodeApplicationEtatsFactu instead. All three synthesis cases call
					// szRenvQryTempBudgAct24 with the same arguments, so they differ only in
					// layout and titles.
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct24(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm);
					break;

					#endregion

					#region	SyntheseBudgetRealiseActivite

				// Synthesis by activity repeats the pattern of the previous case with its own
				// layout pair and window title. The query text is built exactly as above.
				case "SyntheseBudgetRealiseActivite":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					// With the checkbox ticked the layout is "RptTempBudgAct24_21.rdlc", otherwise
					// "RptTempBudgAct24_22.rdlc". Note that the pairing of suffixes to the flag
					// differs from the case above, where the true branch got _11 and the false
					// branch _01.
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bChkAffDatasSupplOnEtat01Frm ? "RptTempBudgAct24_21.rdlc" : "RptTempBudgAct24_22.rdlc";
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Etat de synthèse des temps et des valorisations par activité";
					// The title copy must follow the assignment just above for the same reason as
					// in the first synthesis case.
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					// Same builder and arguments as the other synthesis cases, so the rows
					// requested do not depend on which of the three names was chosen.
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct24(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm);
					break;

					#endregion

					#region	SyntheseBudgetRealiseFactureValor

				// Valued synthesis, the third case built on szRenvQryTempBudgAct24. Only its
				// layout pair and its titles distinguish it from the two cases before it.
				case "SyntheseBudgetRealiseFactureValor":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					// A true flag selects "RptTempBudgAct24_12.rdlc" and a false flag selects
					// "RptTempBudgAct24_02.rdlc".
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bChkAffDatasSupplOnEtat01Frm ? "RptTempBudgAct24_12.rdlc" : "RptTempBudgAct24_02.rdlc";
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Etat de synthèse des valorisations : budgété/temps réalisé/facturé";
					// As in the other synthesis cases, the report title repeats the window title,
					// so both show the same text.
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct24(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm);
					break;

					#endregion

					#region	PerformancesCollaborateurs

				// Type-only case for collaborator performance. No query is built here, unlike the
				// GES performance cases further down.
				case "PerformancesCollaborateurs":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct07_01";
					break;

					#endregion

					#region	PlanDeChargesMensuelDetaille

				// The detailed and summary monthly load plans share the same type identifier and
				// the same layout file. gbImprimerEnDetailFrm is the only viewer field, apart from
				// the title texts, that differs between them.
				case "PlanDeChargesMensuelDetaille":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct04_00";
					// This is one of the few places in the switch that writes
					// gbImprimerEnDetailFrm. The value true marks the detailed variant, and the
					// summary case below writes false.
					strTbaTbqArg.clsReportViewer01.gbImprimerEnDetailFrm = true;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Plan de charge par collaborateur détaillé";
					// The report title is copied after the window title is set, so both end up as
					// "Plan de charge par collaborateur détaillé".
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					// The layout name repeats the type identifier with the .rdlc extension. No
					// query is built, so gszQry keeps its earlier value.
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempBudgAct04_00.rdlc";
					break;

					#endregion

					#region	PlanDeChargesMensuelSynthetique

				// Summary variant of the monthly load plan. Same identifier and layout as the
				// detailed case above.
				case "PlanDeChargesMensuelSynthetique":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct04_00";
					// This case is the only one in the switch that sets gbImprimerEnDetailFrm to
					// false. Every other case either sets it to true or leaves it alone, so after
					// a true case the flag stays true until this name is chosen.
					strTbaTbqArg.clsReportViewer01.gbImprimerEnDetailFrm = false;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Plan de charge par collaborateur synthétique";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempBudgAct04_00.rdlc";
					// Only the titles and the detail flag differ from the detailed case. Both
					// cases leave gszQry unset.
					break;

					#endregion

					#region	PlanDeChargesSynthetique

				// Type-only case for the summary load plan, with its own identifier
				// RptTempBudgAct28_00 rather than the 04_00 used by the monthly cases.
				case "PlanDeChargesSynthetique":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct28_00";
					break;

					#endregion

					#region	PlanDeChargesGraphique

				// Type-only case for the graphical load plan.
				case "PlanDeChargesGraphique":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct25_00";
					break;

					#endregion

					#region	GraphiqueHeuresParJourDuMoisColl

				// Type-only case for the per-collaborator graph of hours per day of the month.
				case "GraphiqueHeuresParJourDuMoisColl":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct25_01";
					break;

					#endregion

					#region	GraphiqueHeuresParJourDuMoisEquip

				// Type-only per-team counterpart of the graph above, differing only in its
				// identifier suffix.
				case "GraphiqueHeuresParJourDuMoisEquip":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct25_02";
					break;

					#endregion

					#region	AbsencesSemaine

				// Type-only case for weekly absences, mapped to RptTempBudgAct26_01. The fully
				// configured "EtatsCabinetPRDTotauxHebdomadaires" case near the end uses the
				// RptTempBudgAct26_02 layout and also builds a query.
				case "AbsencesSemaine":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct26_01";
					break;

					#endregion

					#region	AbsencesCollabMensuel

				// The absence and paid-leave reports per collaborator share the type
				// RptTempBudgAct04_00CollAbs01, and only the report title tells them apart.
				// gszTitreWindowsForm is not set in these four cases, so the window keeps its
				// previous title.
				case "AbsencesCollabMensuel":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct04_00CollAbs01";
					// Only the printed title is written here. The window title keeps whatever
					// value it had before this call.
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = "Etat des absences par mois";
					break;

					#endregion

					#region	AbsencesEquipeMensuel

				// Per-team absences share RptTempBudgAct04_00EquiAbs01 with the per-team
				// paid-leave case below.
				case "AbsencesEquipeMensuel":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct04_00EquiAbs01";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = "Etat des absences par mois et par équipe";
					break;

					#endregion

					#region	CongesPayesCollabMensuel

				// Same type as "AbsencesCollabMensuel". Choosing this name instead changes only
				// gszTitreEtat, to the paid-leave wording.
				case "CongesPayesCollabMensuel":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct04_00CollAbs01";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = "Etat des congés payés par mois";
					break;

					#endregion

					#region	CongesPayesEquipeMensuel

				// Per-team paid leave: same type as "AbsencesEquipeMensuel", with a different
				// title.
				case "CongesPayesEquipeMensuel":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct04_00EquiAbs01";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = "Etat des congés payés par mois et par équipe";
					break;

					#endregion

					#region	PlanningSemaine

				// Type-only case for the weekly planning, distinct from the per-collaborator
				// planning cases that follow.
				case "PlanningSemaine":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = "RptTempBudgAct26_00";
					break;

					#endregion

					#region	PlanningCollSemaine

				// The four planning cases below call RensTitreEtatForTempPlannColl02 before
				// writing gszTypeEtat. The helper receives the whole argument and a ref to its
				// clsReportViewer01 field, both pointing at the same storage. It runs while
				// gszTypeEtat still holds its value from before this call.
				case "PlanningCollSemaine":
					RensTitreEtatForTempPlannColl02(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					// bPlanningGlobal picks the type. For example, false gives
					// "RptTempPlannColl01_02" and true gives "RptTempPlannColl01_03". The test is
					// written as == false, so only the two bool values matter.
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.bPlanningGlobal == false ? "RptTempPlannColl01_02" : "RptTempPlannColl01_03";
					break;

					#endregion

					#region	PlanningCollSemaineComm

				// Planning with the "Comm" suffix uses the other pair of identifiers. It follows
				// the same helper-then-type order as the case above.
				case "PlanningCollSemaineComm":
					RensTitreEtatForTempPlannColl02(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					// false gives "RptTempPlannColl01_04" and true gives "RptTempPlannColl01_05".
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.bPlanningGlobal == false ? "RptTempPlannColl01_04" : "RptTempPlannColl01_05";
					break;

					#endregion

					#region	PlanningDuMois

				// The month planning sets exactly the same types as "PlanningCollSemaine". Nothing
				// in this switch distinguishes month from week, so any difference must come from
				// the helper call or from code outside this method.
				case "PlanningDuMois":
					RensTitreEtatForTempPlannColl02(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					// Same mapping as the weekly case: a non-global planning gives _02 and a
					// global one gives _03.
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.bPlanningGlobal == false ? "RptTempPlannColl01_02" : "RptTempPlannColl01_03";
					break;

					#endregion

					#region	PlanningDuMoisComm

				// The month "Comm" variant mirrors "PlanningCollSemaineComm" exactly, including
				// its identifier pair.
				case "PlanningDuMoisComm":
					RensTitreEtatForTempPlannColl02(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					// Same choice as the weekly "Comm" case: _04 when bPlanningGlobal is false,
					// _05 when it is true.
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.bPlanningGlobal == false ? "RptTempPlannColl01_04" : "RptTempPlannColl01_05";
					break;

					#endregion

					#region	TpsCollaboWithAdrCumul

				// From here on, many cases follow one pattern. They call RensPeriodeDateDebutFin
				// with refs to strFiltrePrcp01 and clsReportViewer01, then copy the switch key
				// into gszTypeEtat, then set the window title and copy it to the report title.
				// This case and the next two share the window title "Activités planifiées
				// journalières par dossier".
				case "TpsCollaboWithAdrCumul":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					// The type identifier equals the switch key, so here gszTypeEtat becomes
					// "TpsCollaboWithAdrCumul". Renaming the case string therefore also changes
					// the identifier written to the viewer.
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Activités planifiées journalières par dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					break;

					#endregion

					#region	TpsCollaboWithOutAdrCumul

				// Unlike its neighbours, this case calls RensTitreEtatForTempPlannColl02 instead
				// of RensPeriodeDateDebutFin. Whatever gszTitreEtat that helper leaves is replaced
				// four lines below by the copied window title.
				case "TpsCollaboWithOutAdrCumul":
					RensTitreEtatForTempPlannColl02(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Activités planifiées journalières par dossier";
					// This assignment runs after the helper, so the report title always ends up
					// equal to the window title set just above.
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					break;

					#endregion

					#region	TpsDossierWithoutAdr

				// Same pattern and same window title as "TpsCollaboWithAdrCumul". Only the key
				// copied into gszTypeEtat differs.
				case "TpsDossierWithoutAdr":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Activités planifiées journalières par dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					break;

					#endregion

					#region	TpsCollaboRecapHebdomadaire

				// Weekly recap: the period helper runs first, then the type is set to
				// "TpsCollaboRecapHebdomadaire". No layout or query is chosen in this case.
				case "TpsCollaboRecapHebdomadaire":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Récapitulatif hebdomadaire : activités  planifiées";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					break;

					#endregion

					#region	ActivitesAPlanifierParDossierBrut

				// First of the unvalued "Brut" planning reports. Each sets the period, type and
				// titles but no layout or query, so those two fields keep their earlier values.
				case "ActivitesAPlanifierParDossierBrut":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Activités à planifier par dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					break;

					#endregion

					#region	ActivitesBudgeteesparCollaborateurBrut

				// Unvalued budgeted activities per collaborator follow the same four steps as the
				// case above.
				case "ActivitesBudgeteesparCollaborateurBrut":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Activités budgetées par collaborateur";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					break;

					#endregion

					#region ActivitesRestantPlanifBrut

				// Unvalued activities still to plan: same pattern, with its own window title.
				case "ActivitesRestantPlanifBrut":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Activités restant à planifier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					break;

					#endregion

					#region	ActivitesTotalementPlanifieesBrut

				// Unvalued fully planned activities: same pattern.
				case "ActivitesTotalementPlanifieesBrut":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Activités totalement planifiées";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					break;

					#endregion

					#region EcartActivitesParCollaboParMois

				// Activity gaps per collaborator per month use the same pattern, although the name
				// has no "Brut" suffix.
				case "EcartActivitesParCollaboParMois":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Ecarts d'activités par collaborateur";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					break;

					#endregion

					#region	ActivitesPlanifieesDossierParMoisBrut

				// Monthly totals per file. The type is the key
				// "ActivitesPlanifieesDossierParMoisBrut".
				case "ActivitesPlanifieesDossierParMoisBrut":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Planning par dossier : totaux mensuels";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					break;

					#endregion

					#region	ActivitesPlanifieesMisActParMoisBrut

				// Monthly totals per mission or activity, the last of the unvalued planning cases.
				case "ActivitesPlanifieesMisActParMoisBrut":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Planning par mission / activité : totaux mensuels";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					break;

					#endregion

					#region	ActivitesAPlanifierParDossierValo

				// The valued "Valo" cases add RensSousTitreEtatWithModeValorisation after the
				// period helper. None of them assigns gszSousTitreEtat afterwards, so whatever
				// subtitle the helpers leave is what the viewer keeps.
				case "ActivitesAPlanifierParDossierValo":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					// The helper is given both the whole argument and a ref to its
					// clsReportViewer01 field. It runs after RensPeriodeDateDebutFin, so it sees
					// any viewer fields that helper has just written.
					RensSousTitreEtatWithModeValorisation(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Activités à planifier par dossier - valorisation";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					break;

					#endregion

					#region ActivitesBudgeteesparCollaborateurValo

				// Valued budgeted activities per collaborator: same two helper calls in the same
				// order, then type and titles.
				case "ActivitesBudgeteesparCollaborateurValo":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					RensSousTitreEtatWithModeValorisation(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Activités budgetées par collaborateur (valorisées)";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					break;

					#endregion

					#region	ActivitesRestantPlanifValo

				// Valued activities still to plan: same sequence, with "(valorisées)" in the
				// window title.
				case "ActivitesRestantPlanifValo":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					RensSousTitreEtatWithModeValorisation(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Activités restant à planifier (valorisées)";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					break;

					#endregion

					#region	ActivitesTotalementPlanifieesValo

				// Valued fully planned activities: same sequence.
				case "ActivitesTotalementPlanifieesValo":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					RensSousTitreEtatWithModeValorisation(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Activités totalement planifiées (valorisées)";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					break;

					#endregion

					#region	ActivitesPlanifieesDossierParMoisValo

				// Valued monthly totals per file.
				case "ActivitesPlanifieesDossierParMoisValo":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					RensSousTitreEtatWithModeValorisation(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Planning par dossier : totaux mensuels (valorisés)";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					break;

					#endregion

					#region ActivitesPlanifieesDossierParTrimValo

				// Valued quarterly totals per file. Only the key and the title separate it from
				// the monthly case above.
				case "ActivitesPlanifieesDossierParTrimValo":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					RensSousTitreEtatWithModeValorisation(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Planning par dossier : totaux trimestriels (valorisés)";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					break;

					#endregion

					#region	ActivitesPlanifieesMisActParMoisValo

				// Valued monthly totals per mission or activity.
				case "ActivitesPlanifieesMisActParMoisValo":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					RensSousTitreEtatWithModeValorisation(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Planning par mission / activité : totaux mensuels (valorisés)";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					break;

					#endregion

					#region	ActivitesPlanifieesMisActParTrimValo

				// Valued quarterly totals per mission or activity, the last "Valo" case.
				case "ActivitesPlanifieesMisActParTrimValo":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					RensSousTitreEtatWithModeValorisation(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Planning par mission / activité : totaux trimestriels (valorisés)";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					break;

					#endregion

					#region	GESAnalyseDossierDetailCollAct

				// File analysis per collaborator and activity, detailed layout. Besides the usual
				// steps, this case picks a layout and builds the query, so the viewer has a
				// complete configuration for this report.
				case "GESAnalyseDossierDetailCollAct":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Analyse dossier par collaborateur et activité";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					// The detailed and summary analysis cases differ only in this layout name (_04
					// against _05). Both have the same window title.
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempRptProdUser_04.rdlc";

					// szRenvQryTempRptProdUser receives WithoutValue for both enumeration
					// arguments. Other cases pass WithValueTrue or WithValueDiffZero to the same
					// builder to change the request, for example
					// "EtatsCabinetPRDCAPxVtebudgeteSurDossiers".
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempRptProdUser(
						strTbaTbqArg.strArg,
						strTbaTbqArg.vszCodeApplicationEtatsFactu,
						EnumValueFieldTruAfficher.WithoutValue,
						EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
					break;

					#endregion

					#region	GESAnalyseDossierSyntheseCollAct

				// Summary analysis: identical to the case above except for the layout
				// RptTempRptProdUser_05.rdlc.
				case "GESAnalyseDossierSyntheseCollAct":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Analyse dossier par collaborateur et activité";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempRptProdUser_05.rdlc";

					// Same query as the detailed analysis, so both layouts are fed the same rows.
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempRptProdUser(
						strTbaTbqArg.strArg,
						strTbaTbqArg.vszCodeApplicationEtatsFactu,
						EnumValueFieldTruAfficher.WithoutValue,
						EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
					break;

					#endregion

					#region	GESEtatEnCoursParDossierDetail

				// Work in progress per file, detailed. The query passes
				// EnumValueFieldTpiAfficher.WithValueTrue, as do all the portfolio and comparison
				// cases that use szRenvQryTempPortefClient.
				case "GESEtatEnCoursParDossierDetail":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Etat des en cours par dossier (détail)";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					// Detail and summary differ by this layout name (_01 against _02 in the
					// synthesis case).
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPortefClient_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPortefClient(strTbaTbqArg.strArg, EnumValueFieldTpiAfficher.WithValueTrue);
					break;

					#endregion

					#region	GESEtatEnCoursParDossierSynthese

				// Summary counterpart of the case above, with the same query arguments.
				case "GESEtatEnCoursParDossierSynthese":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Etat des en cours par dossier (synthèse)";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPortefClient_02.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPortefClient(strTbaTbqArg.strArg, EnumValueFieldTpiAfficher.WithValueTrue);
					break;

					#endregion

					#region	GESEtatTravauxCoursDetail

				// Detailed work in progress uses its own builder, szRenvQryTempTravEnCours, which
				// takes strArg only.
				case "GESEtatTravauxCoursDetail":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Etat Des Travaux En Cours (détail)";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempTravEnCours_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempTravEnCours(strTbaTbqArg.strArg);
					break;

					#endregion

					#region	GESEtatTravauxCoursSynthese

				// The summary work-in-progress case uses a different layout family and a different
				// builder, szRenvQryTempTrvEnCoursSimp, from the detailed case above.
				case "GESEtatTravauxCoursSynthese":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Etat Des Travaux En Cours (synthèse)";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempTrvEnCoursSimp_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempTrvEnCoursSimp(strTbaTbqArg.strArg);
					break;

					#endregion

					#region	GESPerformances

				// Three performance cases share szRenvQryTempPerfColl. They differ by layout (_01,
				// _02, _03) and window title.
				case "GESPerformances":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Performances";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPerfColl_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPerfColl(strTbaTbqArg.strArg);
					break;

					#endregion

					#region	GESPerformancesParInterlocuteurDossier

				// Performance per file contact: layout _02, same query as "GESPerformances".
				case "GESPerformancesParInterlocuteurDossier":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Performances par interlocuteur dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPerfColl_02.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPerfColl(strTbaTbqArg.strArg);
					break;

					#endregion

					#region	GESPerformancesParResponsableDossier

				// Performance per file manager: layout _03, same query.
				case "GESPerformancesParResponsableDossier":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Performances par responsable dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPerfColl_03.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPerfColl(strTbaTbqArg.strArg);
					break;

					#endregion

					#region	GESSyntheseActivite

				// Activity summary: its own layout and builder, with no subtitle assigned.
				case "GESSyntheseActivite":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Synthèse d'activité";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSynthese_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSynthese(strTbaTbqArg.strArg);
					break;

					#endregion

					#region	GESBULIEntGrpDossSansTotal

				// The GES bulletin and line lists also set gszSousTitreEtat directly. Any subtitle
				// the period helper left is replaced, and the text describes the grouping and the
				// totals.
				case "GESBULIEntGrpDossSansTotal":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste des bulletins et lignes";
					// This subtitle assignment sits between the window title and the title copy.
					// The copy reads only gszTitreWindowsForm, so where the subtitle line goes
					// among these does not matter.
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par entité / groupe / dossier (sans total)";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					// Each list picks a layout from the RptTempSvTempsColl family, and all of them
					// build the same query with szRenvQryTempSvTempsColl.
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvTempsColl_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvTempsColl(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region	GESBUEntGrpDossAvecTotal

				// Bulletins with totals per entity, group and file: layout _02.
				case "GESBUEntGrpDossAvecTotal":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste des bulletins";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par entité / groupe / dossier (avec total)";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvTempsColl_02.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvTempsColl(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region	GESLIEntGrpDossAvecTotal

				// Accounting lines with totals share layout _02 with the bulletin case above. They
				// differ only in their window title.
				case "GESLIEntGrpDossAvecTotal":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste des lignes comptables";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par entité / groupe / dossier (avec total)";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvTempsColl_02.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvTempsColl(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region	GESBULIDossSansTotalGeneral

				// Bulletins and lines per file, without a grand total: layout _03.
				case "GESBULIDossSansTotalGeneral":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste des bulletins et lignes";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par dossier (sans total général)";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvTempsColl_03.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvTempsColl(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region	GESBUDossAvecTotalGeneral

				// Bulletins per file with a grand total: layout _04.
				case "GESBUDossAvecTotalGeneral":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste des bulletins";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par dossier (avec total général)";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvTempsColl_04.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvTempsColl(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region	GESLIDossAvecTotalGeneral

				// Lines per file with a grand total reuse layout _04 from the case above, with a
				// different window title.
				case "GESLIDossAvecTotalGeneral":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste des lignes comptables";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par dossier (avec total général)";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvTempsColl_04.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvTempsColl(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region	GESBULIRecapitulatif

				// Recap of bulletins and lines: layout _05, subtitle "Récapitulatif".
				case "GESBULIRecapitulatif":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste des bulletins et lignes";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Récapitulatif";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvTempsColl_05.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvTempsColl(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region	PerformFactuEtatDetail

				// Invoicing performance, detailed. The query passes
				// EnumValueFieldTpfAfficher.WithValueTrue to szRenvQryTempPerfFact.
				case "PerformFactuEtatDetail":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Performances facturation - détail";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPerfFact_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPerfFact(
						strTbaTbqArg.strArg, EnumValueFieldTpfAfficher.WithValueTrue);
					break;

					#endregion

					#region	PerformFactuEtatSyntheseDossier

				// The per-file summary uses the same query arguments as the detailed case and
				// differs only in layout (_02) and title.
				case "PerformFactuEtatSyntheseDossier":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Performances facturation - synthèse par dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPerfFact_02.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPerfFact(
						strTbaTbqArg.strArg, EnumValueFieldTpfAfficher.WithValueTrue);
					break;

					#endregion

					#region	SuiviCoutFactEntGrpDosMisMil

				// Invoicing follow-up family: all eight cases share the window title "Suivi de
				// facturation" and the builder szRenvQryTempSvFact. They differ in subtitle and in
				// layout, from RptTempSvFact_01 to _08.
				case "SuiviCoutFactEntGrpDosMisMil":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Suivi de facturation";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par entité/grpe facturation/dossier/mission-millésime";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvFact_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvFact(strTbaTbqArg.strArg);
					break;

					#endregion

					#region	SuiviCoutFactExpCompSignDos

				// Follow-up per signing accountant and file: layout _02.
				case "SuiviCoutFactExpCompSignDos":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Suivi de facturation";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par expert comptable signataire / dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvFact_02.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvFact(strTbaTbqArg.strArg);
					break;

					#endregion

					#region	SuiviCoutFactRspDosDos

				// Follow-up per file manager and file: layout _03.
				case "SuiviCoutFactRspDosDos":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Suivi de facturation";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par responsable dossier / dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvFact_03.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvFact(strTbaTbqArg.strArg);
					break;

					#endregion

					#region	SuiviCoutFactRspMisDos

				// Follow-up per mission manager and file: layout _04.
				case "SuiviCoutFactRspMisDos":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Suivi de facturation";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par responsable mission / dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvFact_04.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvFact(strTbaTbqArg.strArg);
					break;

					#endregion

					#region	SuiviCoutFactCollabDos

				// Follow-up per collaborator and file: layout _05.
				case "SuiviCoutFactCollabDos":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Suivi de facturation";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par collaborateur / dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvFact_05.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvFact(strTbaTbqArg.strArg);
					break;

					#endregion

					#region	SuiviCoutFactRspMisCollDos

				// Follow-up per mission manager, collaborator and file: layout _06.
				case "SuiviCoutFactRspMisCollDos":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Suivi de facturation";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par rsp mission/collabor/dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvFact_06.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvFact(strTbaTbqArg.strArg);
					break;

					#endregion

					#region	SuiviCoutFactRspDosRspMisCollDos

				// Four-level follow-up: layout _07.
				case "SuiviCoutFactRspDosRspMisCollDos":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Suivi de facturation";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par rsp dossier/rsp mission/collabor/dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvFact_07.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvFact(strTbaTbqArg.strArg);
					break;

					#endregion

					#region	SuiviCoutFactExpCompSignRspDosRspMisCollDos

				// Five-level follow-up starting from the signing accountant: layout _08, the last
				// of the family.
				case "SuiviCoutFactExpCompSignRspDosRspMisCollDos":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Suivi de facturation";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par EC sign/rsp dossier/rsp mission/collabor/dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvFact_08.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvFact(strTbaTbqArg.strArg);
					break;

					#endregion

					#region	SuiviDesTempsDetailCollDosMisMil

				// Time tracking family: the same SvTempsColl builder as the bulletin lists, with
				// layouts _10 to _16. Detail cases carry "détail" in the window title and summary
				// cases carry "synthèse".
				case "SuiviDesTempsDetailCollDosMisMil":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Suivi des temps - détail";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par collaborateur/dossier/mission/millésime";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvTempsColl_10.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvTempsColl(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region	SuiviDesTempsDetailDosCollGrp

				// Detail per group, collaborator and file: layout _11.
				case "SuiviDesTempsDetailDosCollGrp":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Suivi des temps - détail";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par groupe/collaborateur/dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvTempsColl_11.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvTempsColl(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region	SuiviDesTempsDetailDosGrpColl

				// Detail per collaborator, group and file: layout _12.
				case "SuiviDesTempsDetailDosGrpColl":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Suivi des temps - détail";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par collaborateur/groupe/dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvTempsColl_12.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvTempsColl(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region	SuiviDesTempsSyntheseColl

				// Summary per collaborator: layout _13.
				case "SuiviDesTempsSyntheseColl":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Suivi des temps - synthèse";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par collaborateur";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvTempsColl_13.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvTempsColl(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region	SuiviDesTempsDetailActColl

				// Detail per collaborator and activity: layout _14.
				case "SuiviDesTempsDetailActColl":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Suivi des temps - détail";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par collaborateur/activité";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvTempsColl_14.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvTempsColl(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region	SuiviDesTempsSyntheseAct

				// Summary per activity: layout _15.
				case "SuiviDesTempsSyntheseAct":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Suivi des temps - synthèse";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par activité";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvTempsColl_15.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvTempsColl(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region	SuiviDesTempsSyntheseDos

				// Summary per file: layout _16, the last of the time tracking family.
				case "SuiviDesTempsSyntheseDos":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Suivi des temps - synthèse";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvTempsColl_16.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvTempsColl(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region	BalanceControleDetail

				// Control balance in detail uses szRenvQryTempBalAlerte. The three grouped
				// balances below use szRenvQryTempBalAlertGrpe instead.
				case "BalanceControleDetail":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Balance de contrôle";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Détail";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempBalAlerte_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBalAlerte(strTbaTbqArg.strArg);
					break;

					#endregion

					#region	BalanceControleTotalDossMissMill

				// Grouped balance per file, mission and vintage: layout RptTempBalAlertGrpe_01.
				case "BalanceControleTotalDossMissMill":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Balance de contrôle";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par dossier/mission/millésime";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempBalAlertGrpe_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBalAlertGrpe(strTbaTbqArg.strArg);
					break;

					#endregion

					#region	BalanceControleTotalGrpDossMissMill

				// Grouped balance with the billing group as the top level: layout _02.
				case "BalanceControleTotalGrpDossMissMill":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Balance de contrôle";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par groupe/dossier/mission/millésime";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempBalAlertGrpe_02.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBalAlertGrpe(strTbaTbqArg.strArg);
					break;

					#endregion

					#region	BalanceControleRecapGrpFact

				// Recap per billing group: layout _03, same builder as the two cases above.
				case "BalanceControleRecapGrpFact":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Balance de contrôle";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Récapitulatif par groupe de facturation";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempBalAlertGrpe_03.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBalAlertGrpe(strTbaTbqArg.strArg);
					break;

					#endregion

					#region	GrandLivreGrdLivOrientationPortrait

				// The portrait and landscape ledger cases differ only in layout (_01 against _02).
				// Both build the query with EnumRptTypeGrandLivre.General.
				case "GrandLivreGrdLivOrientationPortrait":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Grand livre";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par groupe/dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempGrdLivre_01.rdlc";
					// The second argument selects the ledger kind. This case and the landscape one
					// pass General, while the total cases below pass Collaborateur and Mission.
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempGrdLivreForRpt(strTbaTbqArg.strArg, EnumRptTypeGrandLivre.General);
					break;

					#endregion

					#region	GrandLivreGrdLivOrientationPaysage

				// Landscape ledger: same titles and query as portrait, layout _02.
				case "GrandLivreGrdLivOrientationPaysage":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Grand livre";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par groupe/dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempGrdLivre_02.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempGrdLivreForRpt(strTbaTbqArg.strArg, EnumRptTypeGrandLivre.General);
					break;

					#endregion

					#region	GrandLivreTotalCollab

				// Ledger totals per collaborator. The query uses
				// EnumRptTypeGrandLivre.Collaborateur.
				case "GrandLivreTotalCollab":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Grand livre : total";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par collaborateur";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempGrdLivre_03.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempGrdLivreForRpt(strTbaTbqArg.strArg, EnumRptTypeGrandLivre.Collaborateur);
					break;

					#endregion

					#region	GrandLivreTotalMission

				// Ledger totals per mission. The query uses EnumRptTypeGrandLivre.Mission.
				case "GrandLivreTotalMission":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Grand livre : total";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par mission";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempGrdLivre_04.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempGrdLivreForRpt(strTbaTbqArg.strArg, EnumRptTypeGrandLivre.Mission);
					break;

					#endregion

					#region	GrandLivreGrdLivDossierTempsFactures

				// Ledger of time spent per file. The next case shares its layout and query and
				// differs only in its window title.
				case "GrandLivreGrdLivDossierTempsFactures":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Grand livre : Temps passés";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempGrdLivColSyn_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempGrdLivColSyn(strTbaTbqArg.strArg);
					break;

					#endregion

					#region	GrandLivreGrdLivDossierTPFDFMKMFactures

				// Uses the same layout RptTempGrdLivColSyn_01 and builder as the case above, so
				// only the window title changes between the two names.
				case "GrandLivreGrdLivDossierTPFDFMKMFactures":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Grand livre : TP/FM/KM/FD";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempGrdLivColSyn_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempGrdLivColSyn(strTbaTbqArg.strArg);
					break;

					#endregion

					#region	GrandLivrePxRevTpsFraisFactAvecPptaire

				// The cost-price and selling-price cases set gEnumPrixVenteRevient. Pairs with and
				// without an owning file use different layouts (_01 against _02), but all build
				// the query with EnumValueFieldTgcOrigTgl.WithValueFalse.
				case "GrandLivrePxRevTpsFraisFactAvecPptaire":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Prix de revient : détail";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Avec dossier propriétaire";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					// gEnumPrixVenteRevient is written only by the price cases and the two
					// "EtatsCabinetPRDTempsDossier" cases. Every other case leaves it as it was.
					strTbaTbqArg.clsReportViewer01.gEnumPrixVenteRevient = EnumPrixVenteRevient.PrixRevient;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempGrandLivCollMois_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempGrandLivCollMois(strTbaTbqArg.strArg, EnumValueFieldTgcOrigTgl.WithValueFalse);
					break;

					#endregion

					#region	GrandLivrePxRevTpsFraisFactSansPptaire

				// Cost price without an owning file: layout _02, same query and enum value as the
				// case above.
				case "GrandLivrePxRevTpsFraisFactSansPptaire":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Prix de revient : détail";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Sans dossier propriétaire";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gEnumPrixVenteRevient = EnumPrixVenteRevient.PrixRevient;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempGrandLivCollMois_02.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempGrandLivCollMois(strTbaTbqArg.strArg, EnumValueFieldTgcOrigTgl.WithValueFalse);
					break;

					#endregion

					#region	GrandLivrePxRevTpsFraisFactSynthese

				// Cost-price summary. No subtitle is assigned, so gszSousTitreEtat keeps whatever
				// the period helper or an earlier report left.
				case "GrandLivrePxRevTpsFraisFactSynthese":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Prix de revient : synthèse";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					// Cost price is selected here. The selling-price summary below uses the same
					// layout and query with PrixVente instead.
					strTbaTbqArg.clsReportViewer01.gEnumPrixVenteRevient = EnumPrixVenteRevient.PrixRevient;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempGrdLivColSyn_02.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempGrdLivColSyn(strTbaTbqArg.strArg);
					break;

					#endregion

					#region	GrandLivrePxVteTpsFraisFactAvecPptaire

				// Selling price with an owning file mirrors the cost-price case above except for
				// the enum value and the titles.
				case "GrandLivrePxVteTpsFraisFactAvecPptaire":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Prix de vente : détail";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Avec dossier propriétaire";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					// PrixVente is what separates this case from
					// "GrandLivrePxRevTpsFraisFactAvecPptaire". Both pick
					// RptTempGrandLivCollMois_01.rdlc.
					strTbaTbqArg.clsReportViewer01.gEnumPrixVenteRevient = EnumPrixVenteRevient.PrixVente;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempGrandLivCollMois_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempGrandLivCollMois(strTbaTbqArg.strArg, EnumValueFieldTgcOrigTgl.WithValueFalse);
					break;

					#endregion

					#region	GrandLivrePxVteTpsFraisFactSansPptaire

				// Selling price without an owning file: layout _02 with PrixVente.
				case "GrandLivrePxVteTpsFraisFactSansPptaire":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Prix de vente : détail";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Sans dossier propriétaire";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gEnumPrixVenteRevient = EnumPrixVenteRevient.PrixVente;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempGrandLivCollMois_02.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempGrandLivCollMois(strTbaTbqArg.strArg, EnumValueFieldTgcOrigTgl.WithValueFalse);
					break;

					#endregion

					#region	GrandLivrePxVteTpsFraisFactSynthese

				// Selling-price summary: layout RptTempGrdLivColSyn_02 with PrixVente and no
				// subtitle of its own.
				case "GrandLivrePxVteTpsFraisFactSynthese":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Prix de vente : synthèse";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gEnumPrixVenteRevient = EnumPrixVenteRevient.PrixVente;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempGrdLivColSyn_02.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempGrdLivColSyn(strTbaTbqArg.strArg);
					break;

					#endregion

					#region	ComparGestCabPriberelEtatRecapProduction

				// RensSousTitreEtatWithModeValorisation runs here, but gszSousTitreEtat is
				// assigned directly five lines later. Whatever subtitle the helper wrote is
				// therefore replaced by "Par entité/groupe de facturation".
				case "ComparGestCabPriberelEtatRecapProduction":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					RensSousTitreEtatWithModeValorisation(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					// The window title ends with a space, and the copy below carries that space
					// into the report title as well.
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Etat récapitulatif de la production ";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par entité/groupe de facturation";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPortefClient_11.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPortefClient(strTbaTbqArg.strArg, EnumValueFieldTpiAfficher.WithValueTrue);
					break;

					#endregion

					#region	ComparGestCabPriberelEtatDetailleProduction

				// Same helper sequence as the recap case above. Its subtitle is likewise
				// overwritten, here by "Par entité/EC signataire".
				case "ComparGestCabPriberelEtatDetailleProduction":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					RensSousTitreEtatWithModeValorisation(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Etat détaillé de la production";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par entité/EC signataire";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPortefClient_10.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPortefClient(strTbaTbqArg.strArg, EnumValueFieldTpiAfficher.WithValueTrue);
					break;

					#endregion

					#region	ComparHonorTpsPriberelRspMission

				// The fee and time comparison family and the client portfolio family all build
				// their query with szRenvQryTempPortefClient and
				// EnumValueFieldTpiAfficher.WithValueTrue. They differ in layout number, window
				// title and subtitle.
				case "ComparHonorTpsPriberelRspMission":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Comparatif honoraires / temps budgétés";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par responsable mission";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPortefClient_22.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPortefClient(strTbaTbqArg.strArg, EnumValueFieldTpiAfficher.WithValueTrue);
					break;

					#endregion

					#region	ComparHonorTpsPriberelCollabMission

				// Comparison per mission collaborator: layout RptTempPortefClient_23.
				case "ComparHonorTpsPriberelCollabMission":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Comparatif honoraires / temps budgétés";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par collaborateur mission";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPortefClient_23.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPortefClient(strTbaTbqArg.strArg, EnumValueFieldTpiAfficher.WithValueTrue);
					break;

					#endregion

					#region	ComparHonorTpsPriberelRspMissColl

				// Comparison per mission manager and collaborator: layout _24.
				case "ComparHonorTpsPriberelRspMissColl":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Comparatif honoraires / temps budgétés";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par rsp mission / collabor mission";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPortefClient_24.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPortefClient(strTbaTbqArg.strArg, EnumValueFieldTpiAfficher.WithValueTrue);
					break;

					#endregion

					#region	ComparHonorTpsPriberelRspDosRspMisColl

				// Comparison per file manager, mission manager and collaborator: layout _25.
				case "ComparHonorTpsPriberelRspDosRspMisColl":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Comparatif honoraires / temps budgétés";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par rsp dossier/rsp mission/collabor mission";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPortefClient_25.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPortefClient(strTbaTbqArg.strArg, EnumValueFieldTpiAfficher.WithValueTrue);
					break;

					#endregion

					#region	ComparHonorTpsPriberelExpComptSign

				// Comparison per signing accountant: layout _20.
				case "ComparHonorTpsPriberelExpComptSign":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Comparatif honoraires / temps budgétés";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par EC signataire";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPortefClient_20.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPortefClient(strTbaTbqArg.strArg, EnumValueFieldTpiAfficher.WithValueTrue);
					break;

					#endregion

					#region	ComparHonorTpsPriberelExpComptSignRspDosRspMisColl

				// Four-level comparison starting from the signing accountant: layout _26.
				case "ComparHonorTpsPriberelExpComptSignRspDosRspMisColl":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Comparatif honoraires / temps budgétés";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par EC sign/rsp dossier/rsp mission/collabor mission";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPortefClient_26.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPortefClient(strTbaTbqArg.strArg, EnumValueFieldTpiAfficher.WithValueTrue);
					break;

					#endregion

					#region	EtatPortefClientExpComptSign

				// Client portfolio family: window title "Etat du portefeuille client" with layouts
				// _30 to _36, each matched to a grouping subtitle.
				case "EtatPortefClientExpComptSign":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Etat du portefeuille client";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par EC signataire";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPortefClient_30.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPortefClient(strTbaTbqArg.strArg, EnumValueFieldTpiAfficher.WithValueTrue);
					break;

					#endregion

					#region	EtatPortefClientRspDoss

				// Portfolio per file manager: layout _31.
				case "EtatPortefClientRspDoss":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Etat du portefeuille client";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par responsable dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPortefClient_31.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPortefClient(strTbaTbqArg.strArg, EnumValueFieldTpiAfficher.WithValueTrue);
					break;

					#endregion

					#region	EtatPortefClientRspMiss

				// Portfolio per mission manager: layout _32.
				case "EtatPortefClientRspMiss":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Etat du portefeuille client";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par responsable mission";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPortefClient_32.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPortefClient(strTbaTbqArg.strArg, EnumValueFieldTpiAfficher.WithValueTrue);
					break;

					#endregion

					#region	EtatPortefClientCollMiss

				// Portfolio per mission collaborator: layout _33.
				case "EtatPortefClientCollMiss":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Etat du portefeuille client";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par collaborateur mission";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPortefClient_33.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPortefClient(strTbaTbqArg.strArg, EnumValueFieldTpiAfficher.WithValueTrue);
					break;

					#endregion

					#region	EtatPortefClientRspMissCollMiss

				// Portfolio per mission manager and collaborator: layout _34.
				case "EtatPortefClientRspMissCollMiss":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Etat du portefeuille client";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par rsp mission/collabor mission";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPortefClient_34.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPortefClient(strTbaTbqArg.strArg, EnumValueFieldTpiAfficher.WithValueTrue);
					break;

					#endregion

					#region	EtatPortefClientRspDosRspMisCollMis

				// Three-level portfolio: layout _35.
				case "EtatPortefClientRspDosRspMisCollMis":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Etat du portefeuille client";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par rsp dossier/rsp mission/coll mission";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPortefClient_35.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPortefClient(strTbaTbqArg.strArg, EnumValueFieldTpiAfficher.WithValueTrue);
					break;

					#endregion

					#region	EtatPortefClientExpComptSignRspDosRspMisCollMis

				// Four-level portfolio: layout _36, the last of the family.
				case "EtatPortefClientExpComptSignRspDosRspMisCollMis":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Etat du portefeuille client";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par EC sign/rsp dossier/rsp mission/coll mission";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPortefClient_36.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPortefClient(strTbaTbqArg.strArg, EnumValueFieldTpiAfficher.WithValueTrue);
					break;

					#endregion

					#region	ComparHonorTpsPriberelRspDossier

				// This comparison sits after the portfolio cases, but its layout _21 belongs to
				// the comparison numbering. Where a case appears in a switch does not affect which
				// one matches.
				case "ComparHonorTpsPriberelRspDossier":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Comparatif honoraires / temps budgétés";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par responsable dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPortefClient_21.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPortefClient(strTbaTbqArg.strArg, EnumValueFieldTpiAfficher.WithValueTrue);
					break;

					#endregion

					#region	EtatPortefClientSynthesePriberelProdCADossier

				// Budget, production and revenue summary over the three most recent vintages uses
				// the BudgAct12 builder.
				case "EtatPortefClientSynthesePriberelProdCADossier":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Budget - Production - CA";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Synthèse par dossier - mission - millésime (3 derniers millésimes)";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempBudgAct12_10.rdlc";
					// gvszCodeApplicationForTscTbc is set only in this case, to the same code that
					// is passed to the query builder below. Other reports leave it as it was.
					strTbaTbqArg.clsReportViewer01.gvszCodeApplicationForTscTbc = strTbaTbqArg.vszCodeApplicationEtatsFactu;
					// The third argument is an empty string, as in "EtatAvancementMissions". The
					// two cases share the builder and arguments and differ in layout (_10 against
					// _01).
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct12(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu, "");
					break;

					#endregion

					#region	EtatAvancementMissions

				// Progress of ongoing missions. It follows the BudgAct12 pattern of the case above
				// with its own layout.
				case "EtatAvancementMissions":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Etat d'avancement des missions en cours";
					// The subtitle is set explicitly to an empty string. This clears any text left
					// by the period helper or by an earlier report, which most cases without a
					// subtitle line do not do.
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempBudgAct12_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct12(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu, "");
					break;

					#endregion

					#region	EtatPortefClientPlanFactDossMiss

				// Detail of the instalment plan's due dates uses the MisRegles builder, which the
				// mission sheet cases further down also use.
				case "EtatPortefClientPlanFactDossMiss":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste du détail des échéances du plan d'acompte";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempRptMisRegles_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempRptMisRegles(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region	ComparCAEntreEntite

				// Cross-entity revenue comparison for year N and N-1. It calls
				// RensSousTitreEtatPerPcdteDateDebutFinForCompCA after the period helper and
				// assigns no subtitle itself, so the helper's subtitle is kept as is.
				case "ComparCAEntreEntite":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					RensSousTitreEtatPerPcdteDateDebutFinForCompCA(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Etat comparatif entre entité du Chiffre d'affaires (N et N-1)";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempCompCA_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempCompCA(strTbaTbqArg.strArg);
					break;

					#endregion

					#region	ComparCADetailMoisExpCompSignEntRspDosDossEuros

				// The two detailed revenue cases per signing accountant set gbImprimerEnDetailFrm
				// to true before any helper runs, so both helpers see it already set. The
				// cabinet-level cases below leave that flag untouched.
				case "ComparCADetailMoisExpCompSignEntRspDosDossEuros":
					strTbaTbqArg.clsReportViewer01.gbImprimerEnDetailFrm = true;
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					// This helper writes into the subtitle that the line below extends, so the
					// call must come first. If the order were swapped, the suffix would be
					// appended to the previous report's subtitle.
					RensSousTitreEtatPerPcdteDateDebutFinForCompCA(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Chiffres d'affaires - détail par mois";
					// The grouping text is appended to the current subtitle. For example, a
					// subtitle "A" becomes "A - Par EC sign/cabinet/rsp dossier/dossier". If the
					// subtitle is null, C# concatenation treats it as empty and the result starts
					// with " - Par".
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = strTbaTbqArg.clsReportViewer01.gszSousTitreEtat + " - Par EC sign/cabinet/rsp dossier/dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvTempsColl_20.rdlc";
					// gEnumDiviseurEuros is written only by the four detailed revenue cases. Euros
					// here and KiloEuros in the next case are the only difference between them
					// apart from "(KE)" in the title.
					strTbaTbqArg.clsReportViewer01.gEnumDiviseurEuros = EnumDiviseurEuros.Euros;
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvTempsColl(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region	ComparCADetailMoisExpCompSignEntRspDosDossKEuros

				// Same layout RptTempSvTempsColl_20 and same query as the euro case above. Only
				// the divisor and the title differ.
				case "ComparCADetailMoisExpCompSignEntRspDosDossKEuros":
					strTbaTbqArg.clsReportViewer01.gbImprimerEnDetailFrm = true;
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					RensSousTitreEtatPerPcdteDateDebutFinForCompCA(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Chiffres d'affaires (KE) - détail par mois";
					// Same appending rule as the euro case: the suffix lands after whatever text
					// the CompCA helper left in gszSousTitreEtat.
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = strTbaTbqArg.clsReportViewer01.gszSousTitreEtat + " - Par EC sign/cabinet/rsp dossier/dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvTempsColl_20.rdlc";
					// KiloEuros selects the thousands display.
					strTbaTbqArg.clsReportViewer01.gEnumDiviseurEuros = EnumDiviseurEuros.KiloEuros;
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvTempsColl(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region	ComparCADetailMoisCabinetGrpRspDossEuros

				// Cabinet, group and file manager grouping in euros: layout _21.
				// gbImprimerEnDetailFrm is not set here, so it keeps its previous value.
				case "ComparCADetailMoisCabinetGrpRspDossEuros":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					RensSousTitreEtatPerPcdteDateDebutFinForCompCA(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Chiffres d'affaires - détail par mois";
					// The appended suffix names this grouping. The prefix is again whatever the
					// CompCA helper wrote.
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = strTbaTbqArg.clsReportViewer01.gszSousTitreEtat + " - Par cabinet/grp facturation/rsp dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvTempsColl_21.rdlc";
					strTbaTbqArg.clsReportViewer01.gEnumDiviseurEuros = EnumDiviseurEuros.Euros;
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvTempsColl(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region	ComparCADetailMoisCabinetGrpRspDossKEuros

				// Kilo-euro counterpart of the case above: same layout _21 and query, divisor
				// KiloEuros.
				case "ComparCADetailMoisCabinetGrpRspDossKEuros":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					RensSousTitreEtatPerPcdteDateDebutFinForCompCA(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Chiffres d'affaires (KE) - détail par mois";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = strTbaTbqArg.clsReportViewer01.gszSousTitreEtat + " - Par cabinet/grp facturation/rsp dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempSvTempsColl_21.rdlc";
					strTbaTbqArg.clsReportViewer01.gEnumDiviseurEuros = EnumDiviseurEuros.KiloEuros;
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvTempsColl(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region DossiersCarnetAdresse

				// The file listings mostly use the ViewTempDossiersRdlc01 builder with layouts
				// RptViewTempDossiersRdlc01_01 to _13. The lettre-mission cases below use their
				// own builder.
				case "DossiersCarnetAdresse":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Dossiers - carnet d'adresses";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptViewTempDossiersRdlc01_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryViewTempDossiersRdlc01(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region DossiersCompteClientSans

				// The region label says DossiersCompteClientSans, but the case string
				// "DossiersSansCompteClient" is what must match. This case uses layout
				// RptViewTempDossiersRdlc01_02.
				case "DossiersSansCompteClient":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Dossiers sans compte client";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptViewTempDossiersRdlc01_02.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryViewTempDossiersRdlc01(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region DossiersMissionsSans

				// Files without a mission share layout RptViewTempDossiersRdlc01_02 with the case
				// above but take their query from szRenvQryTempLettreMission.
				case "DossiersSansMission":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Dossiers sans mission";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptViewTempDossiersRdlc01_02.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempLettreMission(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region DossiersMissionsProspect

				// Prospect and production file lists share the layout RptTempLettreMission01.rdlc
				// and the builder. Only the window title separates them.
				case "DossiersMissionsProspect":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Lettre de mission : liste des dossiers prospect";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempLettreMission01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempLettreMission(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region DossiersMissionsProduction

				// Production files: same layout and query as the prospect list above.
				case "DossiersMissionsProduction":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Lettre de mission : liste des dossiers production";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempLettreMission01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempLettreMission(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region DossiersListeGenerale

				// General file list: layout RptTempLettreMission02, with the same lettre-mission
				// builder.
				case "DossiersListeGenerale":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste des dossiers";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempLettreMission02.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempLettreMission(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region DossiersTriParCommune

				// Files sorted by town; the case string reads "DossiersTriesParCommune" while the
				// region says DossiersTriParCommune.
				case "DossiersTriesParCommune":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Dossiers - triés par commune";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptViewTempDossiersRdlc01_03.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryViewTempDossiersRdlc01(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region DossiersTriParDateCloture

				// Files sorted by closing date: layout _04 with the ViewTempDossiersRdlc01
				// builder.
				case "DossiersTriesParDateCloture":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Dossiers - triés par date de clôture";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptViewTempDossiersRdlc01_04.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryViewTempDossiersRdlc01(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region DossiersEntreeSortieClients

				// Client entry and exit dates: layout _05.
				case "DossiersEntreeSortieClients":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Dossiers - dates d'entrée / sortie des clients";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptViewTempDossiersRdlc01_05.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryViewTempDossiersRdlc01(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region DossiersTriParCategFiscale

				// Files sorted by tax category: layout _06.
				case "DossiersTriParCategFiscale":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Dossiers - tri par catégorie fiscale";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptViewTempDossiersRdlc01_06.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryViewTempDossiersRdlc01(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region DossiersEtiquette105x37

				// The four label cases set gbApercuAvantImpression to true. No case in this switch
				// sets it back to false, so once a label report has run on this viewer object the
				// flag stays true for later reports.
				case "DossiersEtiquette105x37":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "DOS Etiquettes 105,0 x 37,0";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptViewTempDossiersRdlc01_10.rdlc";
					strTbaTbqArg.clsReportViewer01.gbApercuAvantImpression = true;
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryViewTempDossiersRdlc01(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region DossiersEtiquette61x27

				// The case string is "DossiersEtiquette610x270", while the region and window title
				// use 61 x 27. Callers must pass the case string exactly.
				case "DossiersEtiquette610x270":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "DOS Etiquettes 61,0 x 27,0";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptViewTempDossiersRdlc01_11.rdlc";
					strTbaTbqArg.clsReportViewer01.gbApercuAvantImpression = true;
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryViewTempDossiersRdlc01(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region DossiersEtiquette991x339

				// Labels 99.1 x 33.9: layout _12, same query builder as the other label cases.
				case "DossiersEtiquette991x339":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "DOS Etiquettes 99,1 x 33,9";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptViewTempDossiersRdlc01_12.rdlc";
					strTbaTbqArg.clsReportViewer01.gbApercuAvantImpression = true;
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryViewTempDossiersRdlc01(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region DossiersEtiquette889x270

				// Labels 88.9 x 27.0: layout _13, the last label case.
				case "DossiersEtiquette889x270":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "DOS Etiquettes 88,9 x 27,0";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptViewTempDossiersRdlc01_13.rdlc";
					strTbaTbqArg.clsReportViewer01.gbApercuAvantImpression = true;
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryViewTempDossiersRdlc01(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region EvtActCumulCollActDoss

				// The EvtAct cases call the CompCA subtitle helper after the period helper, append
				// a grouping suffix, and query szRenvQryTempEspaceExpert01 with
				// EnumValueFieldTeeAfficher.WithValueTrue. Cumulative cases use layouts _10 to
				// _13, detail cases _20 to _23, and the grouping case _30.
				case "EvtActCumulCollActDoss":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					RensSousTitreEtatPerPcdteDateDebutFinForCompCA(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Cumuls d'heures";
					// For example, if the helper left "S", the subtitle becomes "S - Par
					// collaborateur/activité/dossier". Running this case twice on one viewer does
					// not stack the suffix, because the helper runs first on each call, provided
					// it rewrites the subtitle.
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat
						= strTbaTbqArg.clsReportViewer01.gszSousTitreEtat + " - Par collaborateur/activité/dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempEspaceExpert01_10.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempEspaceExpert01(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu,
						EnumValueFieldTeeAfficher.WithValueTrue);
					break;

					#endregion

					#region EvtActCumulCollDoss

				// Cumulative hours per collaborator and file: layout _11.
				case "EvtActCumulCollDoss":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					RensSousTitreEtatPerPcdteDateDebutFinForCompCA(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Cumuls d'heures";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat
						= strTbaTbqArg.clsReportViewer01.gszSousTitreEtat + " - Par collaborateur/dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempEspaceExpert01_11.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempEspaceExpert01(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu,
						EnumValueFieldTeeAfficher.WithValueTrue);
					break;

					#endregion

					#region EvtActCumulActColl

				// Cumulative hours per activity and collaborator: layout _12.
				case "EvtActCumulActColl":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					RensSousTitreEtatPerPcdteDateDebutFinForCompCA(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Cumuls d'heures";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat
						= strTbaTbqArg.clsReportViewer01.gszSousTitreEtat + " - Par activité/collaborateur";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempEspaceExpert01_12.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempEspaceExpert01(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu,
						EnumValueFieldTeeAfficher.WithValueTrue);
					break;

					#endregion

					#region EvtActCumulActDoss

				// Cumulative hours per activity and file: layout _13.
				case "EvtActCumulActDoss":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					RensSousTitreEtatPerPcdteDateDebutFinForCompCA(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Cumuls d'heures";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat
						= strTbaTbqArg.clsReportViewer01.gszSousTitreEtat + " - Par activité/dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempEspaceExpert01_13.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempEspaceExpert01(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu,
						EnumValueFieldTeeAfficher.WithValueTrue);
					break;

					#endregion

					#region EvtActDetailCollActDoss

				// Detailed hours use the same three steps as the cumulative cases, with the window
				// title "Détail des heures" and layouts starting at _20.
				case "EvtActDetailCollActDoss":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					RensSousTitreEtatPerPcdteDateDebutFinForCompCA(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Détail des heures";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat
						= strTbaTbqArg.clsReportViewer01.gszSousTitreEtat + " - Par collaborateur/activité/dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempEspaceExpert01_20.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempEspaceExpert01(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu,
						EnumValueFieldTeeAfficher.WithValueTrue);
					break;

					#endregion

					#region EvtActDetailCollDoss

				// Detailed hours per collaborator and file: layout _21.
				case "EvtActDetailCollDoss":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					RensSousTitreEtatPerPcdteDateDebutFinForCompCA(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Détail des heures";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat
						= strTbaTbqArg.clsReportViewer01.gszSousTitreEtat + " - Par collaborateur/dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempEspaceExpert01_21.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempEspaceExpert01(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu,
						EnumValueFieldTeeAfficher.WithValueTrue);
					break;

					#endregion

					#region EvtActDetailActColl

				// Detailed hours per activity and collaborator: layout _22.
				case "EvtActDetailActColl":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					RensSousTitreEtatPerPcdteDateDebutFinForCompCA(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Détail des heures";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat
						= strTbaTbqArg.clsReportViewer01.gszSousTitreEtat + " - Par activité/collaborateur";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempEspaceExpert01_22.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempEspaceExpert01(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu,
						EnumValueFieldTeeAfficher.WithValueTrue);
					break;

					#endregion

					#region EvtActDetailActDoss

				// Detailed hours per activity and file: layout _23.
				case "EvtActDetailActDoss":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					RensSousTitreEtatPerPcdteDateDebutFinForCompCA(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Détail des heures";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat
						= strTbaTbqArg.clsReportViewer01.gszSousTitreEtat + " - Par activité/dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempEspaceExpert01_23.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempEspaceExpert01(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu,
						EnumValueFieldTeeAfficher.WithValueTrue);
					break;

					#endregion

					#region EvtActSommeRegrptDossAct

				// Grouping per file and activity: layout _30. The subtitle is appended on a single
				// line here but follows the same rule as the cases above.
				case "EvtActSommeRegrptDossAct":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					RensSousTitreEtatPerPcdteDateDebutFinForCompCA(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Evènements et activités : regroupement";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = strTbaTbqArg.clsReportViewer01.gszSousTitreEtat + " - Par dossier/activité";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempEspaceExpert01_30.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempEspaceExpert01(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu,
						EnumValueFieldTeeAfficher.WithValueTrue);
					break;

					#endregion

					#region OlgLstTypeOlg

				// The legal obligation lists set a fixed subtitle and use
				// szRenvQryTempObligationLegale, which takes strArg only.
				case "OlgLstTypeOlg":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste des obligations légales";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par type d'obligation légale";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempObligationLegale_03.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempObligationLegale(
						strTbaTbqArg.strArg);
					break;

					#endregion

					#region OlgLstSynthetiqueDoss

				// Summary list per file: layout RptTempObligationLegale_01.
				case "OlgLstSynthetiqueDoss":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste synthétique des obligations légales";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempObligationLegale_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempObligationLegale(
						strTbaTbqArg.strArg);
					break;

					#endregion

					#region OlgLstDetailleeDoss

				// Detailed list per file: layout _02.
				case "OlgLstDetailleeDoss":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste détaillée des obligations légales";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempObligationLegale_02.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempObligationLegale(
						strTbaTbqArg.strArg);
					break;

					#endregion

					#region OlgLstSynthetiqueColl

				// Summary list per collaborator: layout _06.
				case "OlgLstSynthetiqueColl":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste synthétique des obligations légales";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par collaborateur";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempObligationLegale_06.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempObligationLegale(
						strTbaTbqArg.strArg);
					break;

					#endregion

					#region OlgLstDetailleeColl

				// Detailed list per collaborator: layout _05.
				case "OlgLstDetailleeColl":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste détaillée des obligations légales";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par collaborateur";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempObligationLegale_05.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempObligationLegale(
						strTbaTbqArg.strArg);
					break;

					#endregion

					#region OlgLstParLibelle

				// The case string is "OlgLstOlgParLibelle", not the region name OlgLstParLibelle.
				// Layout _04.
				case "OlgLstOlgParLibelle":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste des obligations légales";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par libellé";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempObligationLegale_04.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempObligationLegale(
						strTbaTbqArg.strArg);
					break;

					#endregion

					#region ContactsLstSynthDoss

				// Contact lists use szRenvQryTempDossiers with layouts RptTempDossiers_01 to _05.
				case "ContactsLstSynthDoss":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste synthétique des contacts";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempDossiers_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempDossiers(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region ContactsLstDetailleeDoss

				// Detailed contacts per file: layout _02.
				case "ContactsLstDetailleeDoss":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste détaillée des contacts";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempDossiers_02.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempDossiers(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region ContactsLstParNom

				// Contacts by name: layout _03.
				case "ContactsLstParNom":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste des contacts";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par nom";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempDossiers_03.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempDossiers(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region ContactsLstParCategorie

				// Contacts by category: layout _04.
				case "ContactsLstParCategorie":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste des contacts";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par catégorie";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempDossiers_04.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempDossiers(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region ContactsLstAnnuaireTelephonique

				// The case string is "ContactsAnnuaireTelephonique". Unlike the contact lists
				// above, it sets no subtitle, so gszSousTitreEtat keeps an earlier value.
				case "ContactsAnnuaireTelephonique":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Annuaire téléphonique";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempDossiers_05.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempDossiers(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region MILListeMissions

				// The case string carries the EtatsCabinet prefix, unlike its region
				// MILListeMissions. No subtitle is set here.
				case "EtatsCabinetMILListeMissions":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste des missions";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempMissions10.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempMissions(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region MILListeMissionsEntGrp

				// This case string lacks the EtatsCabinet prefix of the case above. Layout
				// RptTempMissions11, with the same missions query.
				case "MILListeMissionsEntGrp":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste des missions";
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par entité et groupe de facturation";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempMissions11.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempMissions(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region EtatsCabinetMISFicheMission

				// Both mission sheet cases share the window title "Fiche mission" and the
				// MisRegles query. They differ by layout, _10 against _11.
				case "EtatsCabinetMISFicheMission":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Fiche mission";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempRptMisRegles_10.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempRptMisRegles(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region EtatsCabinetMISFicheMission2

				// Second mission sheet: layout RptTempRptMisRegles_11.
				case "EtatsCabinetMISFicheMission2":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Fiche mission";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempRptMisRegles_11.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempRptMisRegles(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region EtatsCabinetCPTABalanceAgeeClient

				// Aged client balance: its own layout and builder, with no subtitle.
				case "EtatsCabinetCPTABalanceAgeeClient":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Balance âgée client";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempBalanceAgee_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBalanceAgee(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region	EtatsCabinetCPTAGrandLivreClient

				// Client accounts ledger, built with szRenvQryTempGrandLivre. This is a different
				// builder from the szRenvQryTempGrdLivreForRpt used by the ledger cases above.
				case "EtatsCabinetCPTAGrandLivreClient":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Comptes clients";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempGrandLivre_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempGrandLivre(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region EtatsCabinetCPTAComparaisonFacturationComptabilite

				// Comparison of invoicing and accounting, with its own layout and builder.
				case "EtatsCabinetCPTAComparaisonFacturationComptabilite":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Comparaison facturation - comptabilité";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempFactuCompta_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempFactuCompta(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region EtatsCabinetCOLLPrixCollaborateurs

				// This case skips RensPeriodeDateDebutFin, unlike the cases around it. Any fields
				// that helper would write keep their previous values here.
				case "EtatsCabinetCOLLPrixCollaborateurs":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste des prix des collaborateurs";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPrixColl_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPrixColl(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region EtatsCabinetFACTListeFacturesSynthetique

				// In the invoice lists the subtitle is assigned after the title copy. The copy
				// reads only the window title, so this order has no effect on gszTitreEtat.
				case "EtatsCabinetFACTListeFacturesSynthetique":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste synthétique des factures";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par entité/groupe de facturation";
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptViewTempFacture01_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryViewTempFacture01(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region EtatsCabinetFACTListeFacturesDetaille

				// Detailed invoice list: layout RptViewTempFacture01_02.
				case "EtatsCabinetFACTListeFacturesDetaille":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Liste détaillée des factures";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par entité/groupe de facturation/facture";
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptViewTempFacture01_02.rdlc";
					// gvszCodeApplicationForTfl is set only in this case, to the same code passed
					// to the query builder.
					strTbaTbqArg.clsReportViewer01.gvszCodeApplicationForTfl = strTbaTbqArg.vszCodeApplicationEtatsFactu;
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryViewTempFacture01(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region EtatsCabinetPRDANouveaux

				// Opening balances per entity and file use the RptProdUser builder with both
				// enumerations set to WithoutValue.
				case "EtatsCabinetPRDANouveaux":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "A nouveaux";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par entité/dossier";
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempRptProdUser_10.rdlc";

					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempRptProdUser(
						strTbaTbqArg.strArg,
						strTbaTbqArg.vszCodeApplicationEtatsFactu,
						EnumValueFieldTruAfficher.WithoutValue,
						EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
					break;

					#endregion

					#region EtatsCabinetPRDActivitesSaisieDesTemps

				// Activities entered as time records: like "EtatsCabinetCOLLPrixCollaborateurs",
				// it skips RensPeriodeDateDebutFin. It also sets no subtitle.
				case "EtatsCabinetPRDActivitesSaisieDesTemps":
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Activités saisie des temps";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempRptProdUser_11.rdlc";

					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempRptProdUser(
						strTbaTbqArg.strArg,
						strTbaTbqArg.vszCodeApplicationEtatsFactu,
						EnumValueFieldTruAfficher.WithoutValue,
						EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
					break;

					#endregion

					#region EtatsCabinetPRDCAPxVtebudgeteSurDossiers

				// This is the one EtatsCabinet case that calls
				// RensSousTitreEtatWithModeValorisation. It sets no subtitle afterwards, so the
				// helper's subtitle is kept.
				case "EtatsCabinetPRDCAPxVtebudgeteSurDossiers":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					RensSousTitreEtatWithModeValorisation(ref strTbaTbqArg, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Prix de vente budgété sur les dossiers";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempRptProdUser_12.rdlc";

					// WithValueTrue and WithValueDiffZero are the argument pair that sets this
					// query apart from the other RptProdUser cases. The revenue-per-file case
					// below keeps WithValueTrue but passes WithoutValue as the second argument.
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempRptProdUser(
						strTbaTbqArg.strArg,
						strTbaTbqArg.vszCodeApplicationEtatsFactu,
						EnumValueFieldTruAfficher.WithValueTrue,
						EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithValueDiffZero);
					break;

					#endregion

					#region EtatsCabinetPRDCAParDossier

				// Revenue per file: layout _13, with no valuation helper.
				case "EtatsCabinetPRDCAParDossier":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Chiffre d'affaires par dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempRptProdUser_13.rdlc";

					// Only the first enumeration argument is WithValueTrue here. The other
					// RptProdUser cases pass WithoutValue for both, apart from the case above.
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempRptProdUser(
						strTbaTbqArg.strArg,
						strTbaTbqArg.vszCodeApplicationEtatsFactu,
						EnumValueFieldTruAfficher.WithValueTrue,
						EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
					break;

					#endregion

					#region EtatsCabinetPRDDeclarationActiviteCAC

				// The two CAC declarations are identical except for the layout (_40 against _41).
				case "EtatsCabinetPRDDeclarationActiviteCAC":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Déclaration activité CAC";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par dossier";
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPortefClient_40.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPortefClient(
						strTbaTbqArg.strArg, EnumValueFieldTpiAfficher.WithValueTrue);
					break;

					#endregion

					#region EtatsCabinetPRDDeclarationActiviteCAC2

				// Second CAC declaration: layout RptTempPortefClient_41.
				case "EtatsCabinetPRDDeclarationActiviteCAC2":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Déclaration activité CAC";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par dossier";
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempPortefClient_41.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPortefClient(
						strTbaTbqArg.strArg, EnumValueFieldTpiAfficher.WithValueTrue);
					break;

					#endregion

					#region EtatsCabinetPRDElementsFacturationDossier

				// Billing elements per file and per mission share the RptProdUser query with both
				// enumerations WithoutValue. They differ in subtitle order and layout (_20 against
				// _21).
				case "EtatsCabinetPRDElementsFacturationDossier":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Eléments de facturation par dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par entité/groupe/dossier/mission";
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempRptProdUser_20.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempRptProdUser(
						strTbaTbqArg.strArg,
						strTbaTbqArg.vszCodeApplicationEtatsFactu,
						EnumValueFieldTruAfficher.WithoutValue,
						EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
					break;

					#endregion

					#region EtatsCabinetPRDElementsFacturationMission

				// Per-mission billing elements: layout _21.
				case "EtatsCabinetPRDElementsFacturationMission":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Eléments de facturation par mission";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par entité/groupe/mission/dossier";
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempRptProdUser_21.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempRptProdUser(
						strTbaTbqArg.strArg,
						strTbaTbqArg.vszCodeApplicationEtatsFactu,
						EnumValueFieldTruAfficher.WithoutValue,
						EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
					break;

					#endregion

					#region EtatsCabinetPRDElementsNonFacturesDossier

				// Unbilled elements per file: layout _22, same query arguments as the billed
				// cases.
				case "EtatsCabinetPRDElementsNonFacturesDossier":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Eléments non facturés par dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par entité/groupe/dossier/mission";
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempRptProdUser_22.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempRptProdUser(
						strTbaTbqArg.strArg,
						strTbaTbqArg.vszCodeApplicationEtatsFactu,
						EnumValueFieldTruAfficher.WithoutValue,
						EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
					break;

					#endregion

					#region EtatsCabinetPRDElementsNonFacturesMission

				// Unbilled elements per mission: layout _23.
				case "EtatsCabinetPRDElementsNonFacturesMission":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Eléments non facturés par mission";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par entité/groupe/mission/dossier";
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempRptProdUser_23.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempRptProdUser(
						strTbaTbqArg.strArg,
						strTbaTbqArg.vszCodeApplicationEtatsFactu,
						EnumValueFieldTruAfficher.WithoutValue,
						EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
					break;

					#endregion

					#region EtatsCabinetPRDTempsDossierPxRevient

				// Both file-time cases use layout RptTempRptProdUser_30 and the same query.
				// gEnumPrixVenteRevient, PrixRevient here and PrixVente below, is the only field
				// that differs.
				case "EtatsCabinetPRDTempsDossierPxRevient":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Temps dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par dossier/mission/millésime/collab";
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempRptProdUser_30.rdlc";
					strTbaTbqArg.clsReportViewer01.gEnumPrixVenteRevient = EnumPrixVenteRevient.PrixRevient;
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempRptProdUser(
						strTbaTbqArg.strArg,
						strTbaTbqArg.vszCodeApplicationEtatsFactu,
						EnumValueFieldTruAfficher.WithoutValue,
						EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
					break;

					#endregion

					#region EtatsCabinetPRDTempsDossierPxVente

				// Selling-price counterpart of the case above.
				case "EtatsCabinetPRDTempsDossierPxVente":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Temps dossier";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par dossier/mission/millésime/collab";
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempRptProdUser_30.rdlc";
					strTbaTbqArg.clsReportViewer01.gEnumPrixVenteRevient = EnumPrixVenteRevient.PrixVente;
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempRptProdUser(
						strTbaTbqArg.strArg,
						strTbaTbqArg.vszCodeApplicationEtatsFactu,
						EnumValueFieldTruAfficher.WithoutValue,
						EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
					break;

					#endregion

					#region EtatsCabinetPRDFraisDeMission

				// Collaborators' mission expenses: layout RptTempFraisMission02 with its own
				// builder.
				case "EtatsCabinetPRDFraisDeMission":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Frais de mission des collaborateurs";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par collaborateur/dossier";
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempFraisMission02.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempFraisMission(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region EtatsCabinetPRDListeEnCoursRepriseAN

				// Work in progress and carried-forward balances per entity and billing group.
				case "EtatsCabinetPRDListeEnCoursRepriseAN":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "En-cours et reprise d'à nouveaux";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par entité/groupe de facturation";
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempEnCours_01.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempEnCours(
						strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					break;

					#endregion

					#region EtatsCabinetPRDTempsDossierNbreHeures

				// Collaborator time per month, day, file and mission: layout _31, same RptProdUser
				// arguments as the billing element cases.
				case "EtatsCabinetPRDTempsDossierNbreHeures":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Temps collaborateur";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Par collaborateur/mois/jour/dossier/mission";
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempRptProdUser_31.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempRptProdUser(
						strTbaTbqArg.strArg,
						strTbaTbqArg.vszCodeApplicationEtatsFactu,
						EnumValueFieldTruAfficher.WithoutValue,
						EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
					break;

					#endregion

					#region EtatsCabinetPRDTotauxHebdomadaires

				// Weekly totals use the BudgAct26 builder with the RptTempBudgAct26_02 layout and
				// set the type to this key. The "AbsencesSemaine" case near the top writes only
				// the type RptTempBudgAct26_01.
				case "EtatsCabinetPRDTotauxHebdomadaires":
					RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
					strTbaTbqArg.clsReportViewer01.gszTypeEtat = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;
					strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm = "Temps passés collaborateurs";
					strTbaTbqArg.clsReportViewer01.gszTitreEtat = strTbaTbqArg.clsReportViewer01.gszTitreWindowsForm;
					strTbaTbqArg.clsReportViewer01.gszSousTitreEtat = "Totaux hebdomadaires";
					strTbaTbqArg.clsReportViewer01.gszNameFileRdlcWithExtension = "RptTempBudgAct26_02.rdlc";
					strTbaTbqArg.clsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct26(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);
					// This is the last case. With no default branch after it, an unmatched name
					// leaves clsReportViewer01 exactly as it was before the call.
					break;

					#endregion
			}

        }
        
    }
}
