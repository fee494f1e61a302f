/*
 * Turns a report request into a filled working structure and then into output. A fresh StruTbaTbq
 * is initialised, loaded with the general arguments and given a default application code. It is
 * then filled from the user's values by category and report code: the category switch in
 * RensStruFiltrePrcp01ForPriberelFactu picks which RensStruFiltrePrcp01 helpers run,
 * RensStruFiltrePrcp01ForPriberelFactuVpd finishes with fixed values, and
 * RensCodeApplicationForPriberelFactu adjusts the application code. A copy of the filter is saved.
 * Only if bTesterEtatsBudgetsFromStruEtatsFactu accepts the request does the code run the budget
 * calculation, or fill the report tables through EtatsBudgetsFromPriberelFactu and then export to
 * Excel or open the viewer. The only state kept between calls is the three holders set in the
 * constructor; everything else travels in the structures passed by ref.
 */
using System;
using CalneLia.BillingCore.Database;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using System.Windows.Forms;

namespace BillingDAO.ElementsFacturation
{
    /// <summary>
    /// This class drives the firm's management reports. It copies the user's choices into a
    /// StruTbaTbq filter, checks that the needed selections are present, fills the working tables
    /// for the chosen report code, then either exports them to Excel or opens the report viewer.
    /// LancerEtatsBudgetsFromPriberelFactu is the only public entry point; every other method is a step
    /// it calls.
    /// </summary>
    public class EtatFactu02
    {
        /// <summary>
        /// The argument holder received at construction. Each launch passes it to the new
        /// StruTbaTbq, and the final filter step reads its DatasCopyFilesOdbcVALBEDOR value to
        /// build the AppliFiltrePrcp01 that sets field names on the filter.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives every step its collaborators: the Tgi and Missions fill classes used by the
        /// dispatch, CopyLibrary and Library for messages and quoting, ElementsFacturation01 for
        /// the invoice-category test, and the EtatPriberel classes for the budget calculation and
        /// output. It is set once in the constructor and never replaced.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Holds no per-report data. The same instance can launch several reports in turn, because
        /// each launch builds its own StruTbaTbq and keeps nothing in this object afterwards.
        /// </summary>
        public EtatFactu02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            // A single query helper is built here and shares the same argument and class holders
            // for the life of this object.
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Cette procédure permet de remplir les tables temporaires utilisés par les états cabinet
        ///   un appel a la table temporaire sont effectuées dans la procédure "LancerEtatsBudgetsFromPriberelFactu"
        ///   des que l'on vérifie que l'on peut appeler l'edition ou de remplir les tables.
        /// </summary>
        private void EtatsBudgetsFromPriberelFactu(
            ref StruEtatsFactu strEtatsFactuArg,
            ref StruGestionEtatFactu strGestionEtatFactuArg,
            ref StruTbaTbq strTbaTbqArg)
        {
            // The dispatch is an exact string match on the report code. A code missing from this
            // list fills nothing and raises no error, yet the caller still goes on to open the
            // viewer or export. A new report therefore needs a case here as well as in the filter
            // and application-code switches.
            switch (strGestionEtatFactuArg.szCodeEtat)
            {
                // Each case passes the same StruTbaTbq by ref to one fill routine; only the Excel
                // in-progress export calls two. The routine works from the filter and application
                // code built earlier in LancerEtatsBudgetsFromPriberelFactu, so the values chosen
                // there decide what the working tables receive.
                case "GESAnalyseDossierDetailCollAct":
                    // The detail and summary variants of this analysis fill the same table; the
                    // difference between them must come from the filter or the report layout.
                    ClassesDAO.Tgi01.LancerRemplirTempRptProdUserWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // The same Tgi01 production-user fill also serves the new-files report and the
                // three time-per-file cabinet reports. A change to that routine therefore affects
                // six report codes at once.
                case "GESAnalyseDossierSyntheseCollAct":
                    ClassesDAO.Tgi01.LancerRemplirTempRptProdUserWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // Tgi02's LancerRemplirEtatSolnetorLoireWithStruTbaTbq is the most shared fill in
                // this switch. Besides these two in-progress codes, it serves the two
                // cabinet-management comparisons, the five revenue comparison codes, two revenue
                // Excel exports and both activity declarations.
                case "GESEtatEnCoursParDossierDetail":
                    ClassesDAO.Tgi02.LancerRemplirEtatSolnetorLoireWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                case "GESEtatEnCoursParDossierSynthese":
                    ClassesDAO.Tgi02.LancerRemplirEtatSolnetorLoireWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // Only the detail and synthesis work-in-progress codes reach Tgi17. The working
                // structure is the only argument passed, so anything that separates the two
                // outputs must already be in that structure or in the report layout.
                case "GESEtatTravauxCoursDetail":
                    ClassesDAO.Tgi17.LancerRemplirLaTableTempTravEnCoursWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                case "GESEtatTravauxCoursSynthese":
                    ClassesDAO.Tgi17.LancerRemplirLaTableTempTravEnCoursWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // The three performance codes (general, by interlocutor and by responsible person)
                // all end in Tgi18, with the working structure as the only argument.
                case "GESPerformances":
                    ClassesDAO.Tgi18.LanceRemplirTempPerfCollWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                case "GESPerformancesParInterlocuteurDossier":
                    ClassesDAO.Tgi18.LanceRemplirTempPerfCollWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                case "GESPerformancesParResponsableDossier":
                    ClassesDAO.Tgi18.LanceRemplirTempPerfCollWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // GESSyntheseActivite is the only code sent to Tgi19.
                case "GESSyntheseActivite":
                    ClassesDAO.Tgi19.LanceRemplirTempSyntheseDetailleWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // These seven labels are stacked with no statement between them, which C# allows
                // for empty sections, so each one runs the single Tgi05 time-tracking fill below.
                // The SuiviDesTemps group further down calls that same routine.
                case "GESBUDossAvecTotalGeneral":
                case "GESLIDossAvecTotalGeneral":
                case "GESBULIDossSansTotalGeneral":
                case "GESBULIEntGrpDossSansTotal":
                case "GESBUEntGrpDossAvecTotal":
                case "GESLIEntGrpDossAvecTotal":
                case "GESBULIRecapitulatif":
                    ClassesDAO.Tgi05.LancerRemplirLaTableTempSvTempsWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // The Excel-named codes in this group are filled exactly like the two report
                // codes. Whether the run ends in an Excel file is decided afterwards, when
                // szChoixSortieForEtatPRIBEREL is compared with "XL", and not by the Xls suffix of
                // the code.
                case "PerformFactuEtatDetail":
                case "PerformFactuEtatSyntheseDossier":
                case "PerformFactuExcelDetailPerfFactDetailXls":
                case "PerformFactuExcelSynthesePerfFactSyntheseDossierXls":
                case "PerformFactuExcelSynthesePerfFactSyntheseDossierMissionXls":
                    ClassesDAO.Tgi21.LancerRemplirTempPerfFactWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // All eight billing-cost follow-up codes share Tgi12's detailed fill. The grouping
                // that each code name describes is not passed to the routine as a separate
                // argument.
                case "SuiviCoutFactRspDosRspMisCollDos":
                case "SuiviCoutFactExpCompSignDos":
                case "SuiviCoutFactRspMisCollDos":
                case "SuiviCoutFactRspDosDos":
                case "SuiviCoutFactRspMisDos":
                case "SuiviCoutFactCollabDos":
                case "SuiviCoutFactEntGrpDosMisMil":
                case "SuiviCoutFactExpCompSignRspDosRspMisCollDos":
                    ClassesDAO.Tgi12.LancerRemplirTempSvFactDetailleWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // These codes reach the same Tgi05 routine as the GESBU/GESLI group. For the
                // "Suivi des temps" category, the filter step has already set szNomTableWhSof to
                // "Production" before this fill runs.
                case "SuiviDesTempsDetailCollDosMisMil":
                case "SuiviDesTempsSyntheseColl":
                case "SuiviDesTempsDetailActColl":
                case "SuiviDesTempsSyntheseAct":
                case "SuiviDesTempsSyntheseDos":
                case "SuiviDesTempsDetailDosCollGrp":
                case "SuiviDesTempsDetailDosGrpColl":
                    ClassesDAO.Tgi05.LancerRemplirLaTableTempSvTempsWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // The four control-balance codes share Tgi14. Their category also names
                // "Production" as the source table during the filter step.
                case "BalanceControleTotalDossMissMill":
                case "BalanceControleRecapGrpFact":
                case "BalanceControleDetail":
                case "BalanceControleTotalGrpDossMissMill":
                    ClassesDAO.Tgi14.LancerRemplirLaTableTempBalAlerteWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // The two total codes and the two orientation codes share Tgi15. Portrait and
                // landscape differ here only by their code.
                case "GrandLivreTotalMission":
                case "GrandLivreTotalCollab":
                case "GrandLivreGrdLivOrientationPortrait":
                case "GrandLivreGrdLivOrientationPaysage":
                    ClassesDAO.Tgi15.LancerRemplirLaTableTempGrdLivreWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // The two per-file ledger codes go to Tgi37 rather than Tgi15, so they share no
                // fill with the other ledger codes above.
                case "GrandLivreGrdLivDossierTempsFactures":
                case "GrandLivreGrdLivDossierTPFDFMKMFactures":
                    ClassesDAO.Tgi37.LancerRemplirTempGrandLivCollParDossierWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // The cost-price and sale-price variants, with and without owner, share Tgi16. The
                // synthesis variants of the same pair go to Tgi20 just below.
                case "GrandLivrePxRevTpsFraisFactAvecPptaire":
                case "GrandLivrePxVteTpsFraisFactAvecPptaire":
                case "GrandLivrePxRevTpsFraisFactSansPptaire":
                case "GrandLivrePxVteTpsFraisFactSansPptaire":
                    ClassesDAO.Tgi16.LancerRemplirTempGrandLivCollMoisDetailWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                case "GrandLivrePxRevTpsFraisFactSynthese":
                case "GrandLivrePxVteTpsFraisFactSynthese":
                    ClassesDAO.Tgi20.LancerRemplirTempGrandLivCollMoisSyntheseWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                case "ComparHonorTpsPriberelCollabMission":
                case "ComparHonorTpsPriberelRspDossier":
                case "ComparHonorTpsPriberelRspMission":
                case "ComparHonorTpsPriberelRspMissColl":
                case "ComparHonorTpsPriberelExpComptSign":
                case "ComparHonorTpsPriberelRspDosRspMisColl":
                case "ComparHonorTpsPriberelExpComptSignRspDosRspMisColl":
                    // The false argument is passed for every comparison report in this group. The
                    // same call with false serves the client portfolio reports below.
                    ClassesDAO.Tgi04.LancerRemplirTempPortefClientWithStruTbaTbq(ref strTbaTbqArg, false);
                    break;
                // The two production comparisons between cabinet management and budget reuse
                // Tgi02, the same fill as the in-progress codes at the top of this switch.
                case "ComparGestCabPriberelEtatDetailleProduction":
                case "ComparGestCabPriberelEtatRecapProduction":
                    ClassesDAO.Tgi02.LancerRemplirEtatSolnetorLoireWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // All ten portfolio codes fill the same way. However,
                // RensCodeApplicationForPriberelFactu gives three of them a different application
                // code, so the value the routine finds in vszCodeApplicationEtatsFactu is not the
                // same for all ten.
                case "EtatPortefClientPlanFactDossMiss":
                case "EtatPortefClientCollMiss":
                case "EtatAvancementMissions":
                case "EtatPortefClientRspMissCollMiss":
                case "EtatPortefClientSynthesePriberelProdCADossier":
                case "EtatPortefClientExpComptSign":
                case "EtatPortefClientRspDosRspMisCollMis":
                case "EtatPortefClientRspDoss":
                case "EtatPortefClientRspMiss":
                case "EtatPortefClientExpComptSignRspDosRspMisCollMis":
                    ClassesDAO.Tgi04.LancerRemplirTempPortefClientWithStruTbaTbq(ref strTbaTbqArg, false);
                    break;
                // The five revenue comparison codes, in euros or in thousands, use Tgi02. The four
                // monthly codes get the time application code later; ComparCAEntreEntite is not
                // listed there and keeps the default.
                case "ComparCAEntreEntite":
                case "ComparCADetailMoisCabinetGrpRspDossEuros":
                case "ComparCADetailMoisExpCompSignEntRspDosDossEuros":
                case "ComparCADetailMoisExpCompSignEntRspDosDossKEuros":
                case "ComparCADetailMoisCabinetGrpRspDossKEuros":
                    ClassesDAO.Tgi02.LancerRemplirEtatSolnetorLoireWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // This export reuses Tgi22, the same per-file revenue fill as two cabinet revenue
                // reports. Its application code is switched to the billing-element one.
                case "ComparCAExcelCADossVersFacturesXls":
                    ClassesDAO.Tgi22.LancerRensCAParDossierWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // Unlike the in-progress export just below, this export fills through Tgi02 only,
                // with no transfer step afterwards. Its application code keeps the default because
                // RensCodeApplicationForPriberelFactu does not list it.
                case "ComparCAExcelCAMoisDossVersCAFactureXls":
                    ClassesDAO.Tgi02.LancerRemplirEtatSolnetorLoireWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // The order matters here. The first call fills the working table, and the second
                // call transfers data for this export, so it must not run before the first.
                case "ComparCAExcelEnCoursDossCollVersEnCoursXls":
                    ClassesDAO.Tgi02.LancerRemplirEtatSolnetorLoireWithStruTbaTbq(ref strTbaTbqArg);
                    ClassesDAO.Tgi23.LancerTransfertTpiVersTruJalveNiaWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // The lists of files without a mission or without a client account share this fill
                // with the other file lists. The bDossiersWithoutMissionsFrm and
                // bDossiersWithoutCompteClientFrm flags reach the filter from the screen settings,
                // through RensStruFiltrePrcp01Dossiers, and not from the report code.
                case "DossiersTriesParDateCloture":
                case "DossiersEntreeSortieClients":
                case "DossiersSansMission":
                case "DossiersTriParCategFiscale":
                case "DossiersSansCompteClient":
                case "DossiersEtiquette610x270":
                case "DossiersEtiquette991x339":
                case "DossiersEtiquette889x270":
                case "DossiersCarnetAdresse":
                case "DossiersTriesParCommune":
                case "DossiersEtiquette105x37":
                    // Every client-file list and label format shares one fill routine; the label
                    // sizes differ only in layout.
                    ClassesDAO.Tgi01.LancerRemplitTableTempDossiersWithQryRptDossiersWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                case "DossiersMissionsProduction":
                case "DossiersMissionsProspect":
                    // Production and prospect mission lists pass false.
                    ClassesDAO.Tgi38.LancerRemplitTableTempLettreMissionWithStruTbaTbq(
                        ref strTbaTbqArg,
                        false);
                    break;
                case "DossiersListeGenerale":
                    // The general list is the only caller that passes true to this routine.
                    ClassesDAO.Tgi38.LancerRemplitTableTempLettreMissionWithStruTbaTbq(
                        ref strTbaTbqArg,
                        true);
                    break;
                // The nine event and activity codes share Tgi29. Their filter is not built by the
                // generic fill: the category case sets only client-file, product, entity, date and
                // strWhEE fields.
                case "EvtActCumulCollDoss":
                case "EvtActDetailActColl":
                case "EvtActDetailActDoss":
                case "EvtActSommeRegrptDossAct":
                case "EvtActDetailCollDoss":
                case "EvtActCumulCollActDoss":
                case "EvtActDetailCollActDoss":
                case "EvtActCumulActColl":
                case "EvtActCumulActDoss":
                    ClassesDAO.Tgi29.LancerRemplirEtatsEspaceExpertWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // The six legal-obligation list codes share Tgi24. The single product code they
                // find in the filter holds the legal-obligation activity code written in the
                // category fill.
                case "OlgLstDetailleeDoss":
                case "OlgLstDetailleeColl":
                case "OlgLstOlgParLibelle":
                case "OlgLstSynthetiqueDoss":
                case "OlgLstSynthetiqueColl":
                case "OlgLstTypeOlg":
                    ClassesDAO.Tgi24.LancerEditionObligationsLegalesWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // The five contact list codes share Tgi25. Their entity, staff and contact fields
                // are set by the contacts case of the filter step.
                case "ContactsLstDetailleeDoss":
                case "ContactsLstSynthDoss":
                case "ContactsAnnuaireTelephonique":
                case "ContactsLstParCategorie":
                case "ContactsLstParNom":
                    ClassesDAO.Tgi25.LancerEditionContactsWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                case "EtatsCabinetMILListeMissions":
                    // The two mission list codes use the same fill routine.
                    ClassesDAO.Missions03.LancerRemplirTempMissionsWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                case "MILListeMissionsEntGrp":
                    ClassesDAO.Missions03.LancerRemplirTempMissionsWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // Both mission-sheet codes go to Missions04, while both mission lists above go to
                // Missions03.
                case "EtatsCabinetMISFicheMission":
                    ClassesDAO.Missions04.LancerRemplirTempRptMisReglesWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                case "EtatsCabinetMISFicheMission2":
                    ClassesDAO.Missions04.LancerRemplirTempRptMisReglesWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // The aged client balance goes to Tgi39. Its application code is read from
                // strFiltreDossiers.szCodeApplicationForTdoFrm.
                case "EtatsCabinetCPTABalanceAgeeClient":
                    ClassesDAO.Tgi39.LancerRemplitTableTempBalanceAgeeWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // The client ledger goes to Tgi40 and takes its application code from the
                // client-file filter, like the aged balance.
                case "EtatsCabinetCPTAGrandLivreClient":
                    ClassesDAO.Tgi40.LancerRemplitTableTempGrandLivreWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // The billing-versus-accounting comparison goes to Tgi41. Its sort, lettering and
                // journal choices are copied into the filter by RensStruFiltrePrcp01Autre during
                // the generic fill.
                case "EtatsCabinetCPTAComparaisonFacturationComptabilite":
                    ClassesDAO.Tgi41.LancerRemplitTableTempFactuComptaWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // The staff price report fills through Tgi43. Its filter holds only the main
                // dates, the staff selection and the staff entity.
                case "EtatsCabinetCOLLPrixCollaborateurs":
                    ClassesDAO.Tgi43.LancerRemplitTableTempPrixCollWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // Both invoice lists share Tgi44 and take the invoice application code
                // vszCodeApplicationForTfaTrm.
                case "EtatsCabinetFACTListeFacturesSynthetique":
                case "EtatsCabinetFACTListeFacturesDetaille":
                    ClassesDAO.Tgi44.LancerRemplitTablesTempFacturesWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // The new-files report reuses the Tgi01 production-user fill of the "Gestion
                // interne" analyses.
                case "EtatsCabinetPRDANouveaux":
                    ClassesDAO.Tgi01.LancerRemplirTempRptProdUserWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // Tgi36 is used for this code only.
                case "EtatsCabinetPRDActivitesSaisieDesTemps":
                    ClassesDAO.Tgi36.LancerRemplirEtatActivitesSaisieTempsWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // The budgeted-sale-price and per-file revenue codes share Tgi22 with the per-file
                // revenue Excel export.
                case "EtatsCabinetPRDCAPxVtebudgeteSurDossiers":
                    ClassesDAO.Tgi22.LancerRensCAParDossierWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                case "EtatsCabinetPRDCAParDossier":
                    ClassesDAO.Tgi22.LancerRensCAParDossierWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // Both activity declarations reuse Tgi02 and differ here only by code. Neither is
                // listed in RensCodeApplicationForPriberelFactu, so both keep the default
                // application code.
                case "EtatsCabinetPRDDeclarationActiviteCAC":
                    ClassesDAO.Tgi02.LancerRemplirEtatSolnetorLoireWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                case "EtatsCabinetPRDDeclarationActiviteCAC2":
                    ClassesDAO.Tgi02.LancerRemplirEtatSolnetorLoireWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                case "EtatsCabinetPRDElementsFacturationDossier":
                    // The four billing-element reports, by file and by mission, billed and
                    // unbilled, share one preparation routine. They must be told apart through the
                    // filter.
                    ClassesDAO.ElementsFacturation02.LancerElementFacturationPreparerWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                case "EtatsCabinetPRDElementsFacturationMission":
                    ClassesDAO.ElementsFacturation02.LancerElementFacturationPreparerWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                case "EtatsCabinetPRDElementsNonFacturesDossier":
                    ClassesDAO.ElementsFacturation02.LancerElementFacturationPreparerWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                case "EtatsCabinetPRDElementsNonFacturesMission":
                    ClassesDAO.ElementsFacturation02.LancerElementFacturationPreparerWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // The three time-per-file variants share Tgi01. What separates cost price, sale
                // price and hours must come from the filter or the report layout, not from this
                // call.
                case "EtatsCabinetPRDTempsDossierPxRevient":
                    ClassesDAO.Tgi01.LancerRemplirTempRptProdUserWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                case "EtatsCabinetPRDTempsDossierPxVente":
                    ClassesDAO.Tgi01.LancerRemplirTempRptProdUserWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                case "EtatsCabinetPRDTempsDossierNbreHeures":
                    ClassesDAO.Tgi01.LancerRemplirTempRptProdUserWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // TempsDuSite05 is called only for the mission expenses report in this switch.
                case "EtatsCabinetPRDFraisDeMission":
                    ClassesDAO.TempsDuSite05.LancerImpressionFraisMissionSiteWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // The opening in-progress list goes to Tgi42. Its application code is read from
                // the client-file filter.
                case "EtatsCabinetPRDListeEnCoursRepriseAN":
                    ClassesDAO.Tgi42.LancerRemplitTableTempEnCoursWithStruTbaTbq(ref strTbaTbqArg);
                    break;
                // The weekly totals go to EtatPriberelPlannSem01 and take the time application
                // code in RensCodeApplicationForPriberelFactu.
                case "EtatsCabinetPRDTotauxHebdomadaires":
                    ClassesDAO.EtatPriberelPlannSem01.LancerRemplirTempBudgAct26WithCollWithStruTbaTbq(ref strTbaTbqArg);
                    break;

            }
        }

        /// <summary>
        /// Cette procédure permet de vérifier les données saisies dans StruEtatsFactu, envoyé par la fenètre
        ///   tempsannex06.
        /// </summary>
        private bool bTesteDataFromStruEtatsFactu(
            ref StruEtatsFactu strEtatsFactuArg,
            ref StruGestionEtatFactu strGestionEtatFactuArg)
        {
            // Each check below first tests bReturn. Once one check fails, no later check runs, so
            // the user sees one message at a time and fixes errors in the order listed here.
            bool bReturn = true;
            // szMessage is declared without a value. Each block assigns it before passing it to
            // DialogMess, as C# definite assignment requires.
            string szMessage;
            // For each code selector, a value of 1 means "all", 2 means "a single code" and 3
            // means "a range". A null selector, or 1, is not checked at all. These are the same
            // values the RensStruFiltrePrcp01 methods switch on.
            if ( bReturn
                && strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeDossier != null 
                && ( strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeDossier == 2
                || strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeDossier == 3)
                )
            {
                // A single-code choice requires that one code.
                if ( strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeDossier == 2)
                {
                    // What counts as missing is decided by CopyLibrary.bTesteIsNull. This method
                    // uses that helper alike for codes, dates and the gap amount.
                    if ( ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vszCodeDossierUn))
                    {
                        // Example: selector 2 with no single client-file code shows this text and
                        // sets bReturn to false, so no later block runs.
                        szMessage = "Veuillez choisir un dossier.";
                        // Every dialog in this method is raised through DialogMess with true and
                        // the same last argument, so only the message text changes from one check
                        // to the next.
                        ClassesDAO.CopyLibrary.DialogMess(
                            true,
                            szMessage,
                            "Sage Gestion Cabinet Experts");
                        // Clearing bReturn is the only effect kept. The method does not return
                        // early; it still reaches its single return at the end.
                        bReturn = false;
                    }
                }
                else
                {
                    // A range needs only one bound. It is refused only when both the start and the
                    // end are empty, so an open-ended range is accepted.
                    if (
                        ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vszCodeDossierDebut)
                        && ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vszCodeDossierFin))
                    {
                        // Example: selector 3 with start "D100" and no end passes this test. With
                        // both bounds empty, the run stops here.
                        szMessage =
                            "Veuillez choisir un dossier début et/ou un dossier fin.";
                        ClassesDAO.CopyLibrary.DialogMess(
                            true,
                            szMessage,
                            "Sage Gestion Cabinet Experts");
                        bReturn = false;
                    }
                }
            }
            // Billing groups follow the same single-or-range rule as client files.
            if ( bReturn
                && strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeGrpFact != null 
                && ( strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeGrpFact == 2
                || strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeGrpFact == 3)
                )
            {
                // The outer test lets only 2 and 3 through, so the else branch handles the range
                // case alone.
                if ( strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeGrpFact == 2)
                {
                    if ( ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vszCodeGrpFactUn))
                    {
                        szMessage = "Veuillez choisir un groupe de facturation.";
                        ClassesDAO.CopyLibrary.DialogMess(
                            true,
                            szMessage,
                            "Sage Gestion Cabinet Experts");
                        bReturn = false;
                    }
                }
                else
                {
                    // Same rule as for client files: an open-ended range of billing groups is
                    // accepted, and an empty one is refused.
                    if (
                        ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vszCodeGrpFactDebut)
                        && ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vszCodeGrpFactFin))
                    {
                        szMessage =
                            "Veuillez choisir un groupe de facturation début et/ou un groupe de facturation fin.";
                        ClassesDAO.CopyLibrary.DialogMess(
                            true,
                            szMessage,
                            "Sage Gestion Cabinet Experts");
                        bReturn = false;
                    }
                }
            }
            // Staff members follow the same single-or-range rule.
            if ( bReturn
                && strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeCollabo != null 
                && ( strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeCollabo == 2
                || strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeCollabo == 3)
                )
            {
                // Value 2 requires vszCodeCollaboUn; value 3 falls to the range test below.
                if ( strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeCollabo == 2)
                {
                    if ( ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaboUn))
                    {
                        szMessage = "Veuillez choisir un collaborateur.";
                        ClassesDAO.CopyLibrary.DialogMess(
                            true,
                            szMessage,
                            "Sage Gestion Cabinet Experts");
                        bReturn = false;
                    }
                }
                else
                {
                    // Example: range start "C01" with an empty end passes.
                    // RensStruFiltrePrcp01CodeCollabPrincip then copies the null end into the
                    // filter as it is.
                    if (
                        ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaboDebut)
                        && ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaboFin))
                    {
                        szMessage =
                            "Veuillez choisir un collaborateur début et/ou un collaborateur fin.";
                        ClassesDAO.CopyLibrary.DialogMess(
                            true,
                            szMessage,
                            "Sage Gestion Cabinet Experts");
                        bReturn = false;
                    }
                }
            }
            // Missions follow the same single-or-range rule.
            if ( bReturn
                && strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeMission != null 
                && ( strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeMission == 2
                || strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeMission == 3)
                )
            {
                // Value 2 needs the single mission code; value 3 needs at least one range bound.
                if ( strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeMission == 2)
                {
                    if ( ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vszCodeMissionUn))
                    {
                        szMessage = "Veuillez choisir une mission.";
                        ClassesDAO.CopyLibrary.DialogMess(
                            true,
                            szMessage,
                            "Sage Gestion Cabinet Experts");
                        bReturn = false;
                    }
                }
                else
                {
                    // The range test reads the Debut and Fin fields, which
                    // RensStruFiltrePrcp01GrpMisMilPrincip copies unchanged into vszCodeMissionDeb
                    // and vszCodeMissionFin.
                    if (
                        ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vszCodeMissionDebut)
                        && ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vszCodeMissionFin))
                    {
                        szMessage =
                            "Veuillez choisir une mission début et/ou une mission fin.";
                        ClassesDAO.CopyLibrary.DialogMess(
                            true,
                            szMessage,
                            "Sage Gestion Cabinet Experts");
                        bReturn = false;
                    }
                }
            }
            // Products follow the same single-or-range rule.
            if ( bReturn
                && strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeProduit != null 
                && ( strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeProduit == 2
                || strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeProduit == 3)
                )
            {
                // Same pattern for products. The product selector itself is later copied into the
                // header filter by RensStruFiltrePrcp01Produits.
                if ( strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeProduit == 2)
                {
                    if ( ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vszCodeProduitUn))
                    {
                        szMessage = "Veuillez choisir un produit.";
                        ClassesDAO.CopyLibrary.DialogMess(
                            true,
                            szMessage,
                            "Sage Gestion Cabinet Experts");
                        bReturn = false;
                    }
                }
                else
                {
                    // A product range is accepted when either bound is present, and
                    // RensStruFiltrePrcp01Produits copies both bounds as entered.
                    if (
                        ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vszCodeProduitDebut)
                        && ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vszCodeProduitFin))
                    {
                        szMessage =
                            "Veuillez choisir un produit début et/ou un produit fin.";
                        ClassesDAO.CopyLibrary.DialogMess(
                            true,
                            szMessage,
                            "Sage Gestion Cabinet Experts");
                        bReturn = false;
                    }
                }
            }
            // The lock-date selector reverses the pattern of the code selectors. Value 2 requires
            // both the "greater or equal" and the "less or equal" dates; if either one is missing,
            // the run is refused. Value 3 requires the "equal" date.
            if ( bReturn
                && strEtatsFactuArg.strEtatsFactuValues.viGrpDateVerrouillageMission != null 
                && ( strEtatsFactuArg.strEtatsFactuValues.viGrpDateVerrouillageMission == 2
                || strEtatsFactuArg.strEtatsFactuValues.viGrpDateVerrouillageMission == 3)
                )
            {
                // Only 2 and 3 reach this point, so the else branch below handles value 3.
                if ( strEtatsFactuArg.strEtatsFactuValues.viGrpDateVerrouillageMission == 2)
                {
                    // The empty branch means both dates are present and the check passes.
                    if ( !ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vDateVerrMissSupEgale)
                        && !ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vDateVerrMissInfEgale))
                    {
                    }
                    else
                    {
                        // The three string pieces are joined into one message before the single
                        // DialogMess call.
                        szMessage = "Veuillez saisir une 'date de verrouillage de mission inférieure ou égale à'";
                        szMessage += " et/ou une ";
                        szMessage += "'date de verrouillage de mission supérieure ou égale à'.";
                        ClassesDAO.CopyLibrary.DialogMess(
                            true,
                            szMessage,
                            "Sage Gestion Cabinet Experts");
                        bReturn = false;
                    }
                }
                else
                {
                    // For value 3, only the "equal" date is tested. The two range dates are
                    // ignored here, even though RensStruFiltrePrcp01Missions still copies them
                    // into the filter.
                    if (
                        ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vDateVerrMissEgale))
                    {
                        szMessage =
                            "Veuillez saisir une 'date de verrouillage de mission égale à'.";
                        ClassesDAO.CopyLibrary.DialogMess(
                            true,
                            szMessage,
                            "Sage Gestion Cabinet Experts");
                        bReturn = false;
                    }
                    else
                    {
                    }
                }
            }
            // For the end date, value 2 checks only the "greater or equal" date and value 3 checks
            // only the "equal" date.
            if ( bReturn
                && strEtatsFactuArg.strEtatsFactuValues.viGrpDateFinMission != null 
                && ( strEtatsFactuArg.strEtatsFactuValues.viGrpDateFinMission == 2
                || strEtatsFactuArg.strEtatsFactuValues.viGrpDateFinMission == 3)
                )
            {
                // Values 2 and 3 of the end-date selector each test one field only.
                if ( strEtatsFactuArg.strEtatsFactuValues.viGrpDateFinMission == 2)
                {
                    // An empty branch means the date is present. Only the else branch refuses the
                    // run.
                    if ( !ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vDateFinMissDateSupEgale))
                    {
                    }
                    else
                    {
                        // Both branches of the end-date check show this same text, so the message
                        // does not say which of the two fields was empty.
                        szMessage = "Veuillez saisir une date de fin de mission.";
                        ClassesDAO.CopyLibrary.DialogMess(
                            true,
                            szMessage,
                            "Sage Gestion Cabinet Experts");
                        bReturn = false;
                    }
                }
                else
                {
                    // Value 3 tests vDateFinMissDateEgale alone.
                    if (
                        ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vDateFinMissDateEgale))
                    {
                        szMessage = "Veuillez saisir une date de fin de mission.";
                        ClassesDAO.CopyLibrary.DialogMess(
                            true,
                            szMessage,
                            "Sage Gestion Cabinet Experts");
                        bReturn = false;
                    }
                    else
                    {
                    }
                }
            }
            // For the start date, value 2 checks only the "less or equal" date and value 3 checks
            // only the "equal" date.
            if ( bReturn
                && strEtatsFactuArg.strEtatsFactuValues.viGrpDateDebutMission != null 
                && ( strEtatsFactuArg.strEtatsFactuValues.viGrpDateDebutMission == 2
                || strEtatsFactuArg.strEtatsFactuValues.viGrpDateDebutMission == 3)
                )
            {
                // For the start date, value 2 tests the "less or equal" date, the opposite side
                // from the end date's "greater or equal".
                if ( strEtatsFactuArg.strEtatsFactuValues.viGrpDateDebutMission == 2)
                {
                    if ( !ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vDateDebMissDateInfEgale))
                    {
                    }
                    else
                    {
                        // The start-date messages are the same for values 2 and 3, as for the end
                        // date.
                        szMessage = "Veuillez saisir une date de début de mission.";
                        ClassesDAO.CopyLibrary.DialogMess(
                            true,
                            szMessage,
                            "Sage Gestion Cabinet Experts");
                        bReturn = false;
                    }
                }
                else
                {
                    // Value 3 tests vDateDebMissDateEgale alone.
                    if (
                        ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vDateDebMissDateEgale))
                    {
                        szMessage = "Veuillez saisir une date de début de mission.";
                        ClassesDAO.CopyLibrary.DialogMess(
                            true,
                            szMessage,
                            "Sage Gestion Cabinet Experts");
                        bReturn = false;
                    }
                    else
                    {
                    }
                }
            }
            // Vintages follow the same single-or-range rule.
            if ( bReturn
                && strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeMillesime != null 
                && ( strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeMillesime == 2
                || strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeMillesime == 3)
                )
            {
                // Same single-or-range pattern for vintage codes, with value 2 testing
                // vszCodeMillesimeUn.
                if ( strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeMillesime == 2)
                {
                    if ( ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vszCodeMillesimeUn))
                    {
                        szMessage = "Veuillez choisir un millésime.";
                        // Here bReturn is set before the dialog is shown. The result is the same
                        // as the other blocks, which set it afterwards.
                        bReturn = false;
                        ClassesDAO.CopyLibrary.DialogMess(
                            true,
                            szMessage,
                            "Sage Gestion Cabinet Experts");
                    }
                }
                else
                {
                    // Vintage range: refused only when both bounds are empty.
                    if (
                        ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vszCodeMillesimeDebut)
                        && ClassesDAO.CopyLibrary.bTesteIsNull(
                            strEtatsFactuArg.strEtatsFactuValues.vszCodeMillesimeFin))
                    {
                        szMessage =
                            "Veuillez choisir un millésime début et/ou un millésime fin.";
                        ClassesDAO.CopyLibrary.DialogMess(
                            true,
                            szMessage,
                            "Sage Gestion Cabinet Experts");
                        bReturn = false;
                    }
                }
            }
            // Both values 2 and 3 of the gap selector require an amount; the two values are not
            // told apart. A zero amount is not null and passes this check.
            if ( bReturn
                && strEtatsFactuArg.strEtatsFactuValues.viGrpEcartWhSof != null 
                && ( strEtatsFactuArg.strEtatsFactuValues.viGrpEcartWhSof == 2
                    || strEtatsFactuArg.strEtatsFactuValues.viGrpEcartWhSof == 3) )
            {
                // Example: selector 3 with vlfEcartWhSof unset stops here, and the message names
                // the field "Ecarts(production - facture)" between apostrophes.
                if (
                    ClassesDAO.CopyLibrary.bTesteIsNull(
                        strEtatsFactuArg.strEtatsFactuValues.vlfEcartWhSof))
                {
                    szMessage = "Veuillez saisir un montant dans ";
                    // szEntourerChaineWithApostrophes wraps a label for display. The same helper
                    // quotes every tab, group and field name in the messages that follow.
                    szMessage += ClassesDAO.Library.szEntourerChaineWithApostrophes("Ecarts(production - facture)");
                    szMessage += ".";
                    bReturn = false;
                    ClassesDAO.CopyLibrary.DialogMess(
                        true,
                        szMessage,
                        "Sage Gestion Cabinet Experts");
                }
            }
            // This check applies only when both the production tab and its category group are
            // shown. A hidden tab never blocks the run, even when nothing in it is ticked. FOAC
            // takes no part in this test, so ticking only FOAC is refused.
            if (bReturn
                && strGestionEtatFactuArg.bOngletProductionIVisible
                && strGestionEtatFactuArg.bGrpCategoriesProductionVisible
                && ! strEtatsFactuArg.strEtatsFactuValues .strSelProdCatProd.bSelProdFD
                && ! strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdTP
                && ! strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdBU
                && ! strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdLI
                && ! strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdFM
                && ! strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdKM
                && ! strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdFAE
                && ! strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdAN)
            {
                // The message names the tab and the group in parentheses so the user can find the
                // boxes to tick.
                szMessage = "Veuillez sélectionner un ou plusieurs types / catégories de lignes de production. ";
                szMessage += "(Onglet " + ClassesDAO.Library.szEntourerChaineWithApostrophes("Lignes de production (I)");
                szMessage += " - groupe " + ClassesDAO.Library.szEntourerChaineWithApostrophes(
                    "Catégories des lignes de production");
                szMessage += ")";
                ClassesDAO.CopyLibrary.DialogMess(
                    true,
                    szMessage,
                    "Sage Gestion Cabinet Experts");
                bReturn = false;
            }
            // Status checks apply only while the second production tab and its status group are
            // shown; at least one of the five statuses must be ticked.
            if (bReturn
                && strGestionEtatFactuArg.bOngletProductionIIVisible
                && strGestionEtatFactuArg.bGrpStatutLigneProdEnCoursVisible
                && !strEtatsFactuArg.strEtatsFactuValues.strSelStatutLigProdEnCours.bGestionEnCoursCoche
                && !strEtatsFactuArg.strEtatsFactuValues.strSelStatutLigProdEnCours.bRepriseANEnCoursFacturation
                && !strEtatsFactuArg.strEtatsFactuValues.strSelStatutLigProdEnCours.bRepriseANSaisieTPFMFD
                && !strEtatsFactuArg.strEtatsFactuValues.strSelStatutLigProdEnCours.bRepriseANSaisieTpsSimplifiee
                && !strEtatsFactuArg.strEtatsFactuValues.strSelStatutLigProdEnCours.bSaisieTPFMKMFD)
            {
                // Example: tab II and its status group are shown and no status is ticked, so this
                // message appears. With the tab hidden, the statuses are not checked, yet
                // RensStruFiltrePrcp01LignesProduction still copies them into the filter.
                szMessage = "Veuillez sélectionner un ou plusieurs statuts de lignes de production. ";
                szMessage += "(Onglet " + ClassesDAO.Library.szEntourerChaineWithApostrophes("Lignes de production (II)");
                szMessage += " - groupe " + ClassesDAO.Library.szEntourerChaineWithApostrophes("Statut de la ligne de production : à nouveau et en-cours");
                szMessage += ")";
                ClassesDAO.CopyLibrary.DialogMess(
                    true,
                    szMessage,
                    "Sage Gestion Cabinet Experts");
                bReturn = false;
            }
            // Whether every invoice category is unselected is decided by a shared helper, so the
            // set of categories it tests is defined there and not here.
            if ( bReturn
                && strGestionEtatFactuArg.bOngletFacturesIVisible
                && ClassesDAO.ElementsFacturation01.bAllSelFactCatUnselectedWithStruSelProdCat(
                    ref strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact))
            {
                // This check needs only the invoice tab to be visible; unlike the two production
                // checks, no group visibility flag is tested.
                szMessage = "Veuillez sélectionner un ou plusieurs types / catégories de lignes de facture.";
                ClassesDAO.CopyLibrary.DialogMess(
                    true,
                    szMessage,
                    "Sage Gestion Cabinet Experts");
                bReturn = false;
            }
            // On the events tab, at least one of events, activities, budgets/plannings or time
            // spent is required.
            if ( bReturn
                && strGestionEtatFactuArg.bOngletEvtActVisible
                && !strEtatsFactuArg.strEtatsFactuValues.bEvtActSelEvenement
                && !strEtatsFactuArg.strEtatsFactuValues.bEvtActSelActivites
                && !strEtatsFactuArg.strEtatsFactuValues.bEvtActSelBudgetsPlannings
                && !strEtatsFactuArg.strEtatsFactuValues.bEvtActSelTempsPasses)
            {
                // The message quotes the name of the group the user has to complete.
                szMessage = "Veuillez sélectionner au moins une donnée dans ";
                szMessage += ClassesDAO.Library.szEntourerChaineWithApostrophes(
                    "Sélection des données");
                szMessage += ".";
                ClassesDAO.CopyLibrary.DialogMess(
                    true,
                    szMessage,
                    "Sage Gestion Cabinet Experts");
                bReturn = false;
            }
            // On the legal obligations tab, at least one of the six families must be ticked. The
            // message repeats the one used for events, so the same wording can come from either
            // tab.
            if (bReturn
                && strGestionEtatFactuArg.bOngletOlgVisible
                && !strEtatsFactuArg.strEtatsFactuValues.strSelFamilleOlg.bOlgComptable
                && !strEtatsFactuArg.strEtatsFactuValues.strSelFamilleOlg.bOlgFiscale
                && !strEtatsFactuArg.strEtatsFactuValues.strSelFamilleOlg.bOlgJuridiqueOrdinaire
                && !strEtatsFactuArg.strEtatsFactuValues.strSelFamilleOlg.bOlgSociale
                && !strEtatsFactuArg.strEtatsFactuValues.strSelFamilleOlg.bOlgSocialeNonSalarie
                && !strEtatsFactuArg.strEtatsFactuValues.strSelFamilleOlg.bOlgMemoPersonnel)
            {
                // This text is built the same way as the events message.
                szMessage = "Veuillez sélectionner au moins une donnée dans ";
                szMessage += ClassesDAO.Library.szEntourerChaineWithApostrophes(
                    "Sélection des données");
                szMessage += ".";
                ClassesDAO.CopyLibrary.DialogMess(
                    true,
                    szMessage,
                    "Sage Gestion Cabinet Experts");
                bReturn = false;
            }
            // On the contacts tab, at least one of the four contact sources is required.
            if (bReturn
                && strGestionEtatFactuArg.bOngletContactsVisible
                && !strEtatsFactuArg.strEtatsFactuValues.bSelContAnnuaireInterneCont
                && !strEtatsFactuArg.strEtatsFactuValues.bSelContContactsDPCont
                && !strEtatsFactuArg.strEtatsFactuValues.bSelContContactsPublicsCont
                && !strEtatsFactuArg.strEtatsFactuValues.bSelContContactsPersonnelsCont)
            {
                // For contacts, the quoted group is "Type de contact" instead of "Sélection des
                // données".
                szMessage = "Veuillez sélectionner au moins une donnée dans ";
                szMessage += ClassesDAO.Library.szEntourerChaineWithApostrophes(
                    "Type de contact");
                szMessage += ".";
                ClassesDAO.CopyLibrary.DialogMess(
                    true,
                    szMessage,
                    "Sage Gestion Cabinet Experts");
                bReturn = false;
            }
            // Returns true only if every applicable block passed. On false, exactly one dialog has
            // been shown, because each failing block raises one and every later block is skipped.
            return bReturn;
        }

        /// <summary>
        /// Cette procédure permet de vérifier les données saisies dans StruEtatsFactu, envoyé par la fenètre
        ///   tempsannex06.
        ///   Appel effectué dans la procédure "LancerEtatsBudgetsFromPriberelFactu".
        /// </summary>
        private bool bTesterEtatsBudgetsFromStruEtatsFactu(
            ref StruEtatsFactu strEtatsFactuArg,
            ref StruGestionEtatFactu strGestionEtatFactuArg)
        {
            // bReturn starts true, so a category with no rule goes straight on to the field
            // checks.
            bool bReturn = true;
            // Only the two category rules assign this message; it is initialised so it has a value
            // on every path.
            string szMessage = "";

            // These are category-level rules that run before the field checks. Only two categories
            // have one; the other listed categories pass straight through, as does any category
            // not listed.
            switch (strGestionEtatFactuArg.szCodeCategorie)
            {
                case ("Performances - facturation"):
                     // With the "owner client file" option on (value 1), only output choices 2 and
                     // 4 are allowed in this category. Any other output choice is refused with a
                     // message naming the two allowed reports.
                     if ( strEtatsFactuArg.strEtatsFactuValues.viGrpDossierProprietaire == 1
                        && strGestionEtatFactuArg.viGrpEtatSortieFrm != 2
                        && strGestionEtatFactuArg.viGrpEtatSortieFrm != 4)
                     {
                        // Example: category "Performances - facturation", owner option 1, output
                        // choice 3. bReturn becomes false, the message is shown and
                        // bTesteDataFromStruEtatsFactu is never called. With output choice 2 or 4,
                        // the rule passes.
                        bReturn = false;
                        szMessage = "Pour prendre en compte le dossier propriétaire, ";
                        szMessage += "il faut sélectionner l'état ";
                        szMessage += ClassesDAO.Library.szEntourerChaineWithApostrophes("Etat : synthèse par dossier");
                        szMessage += " ou ";
                        szMessage += ClassesDAO.Library.szEntourerChaineWithApostrophes("Synthèse : vers PerfFactSyntheseDossier.Xlsx");
                        szMessage += ".";
                        ClassesDAO.CopyLibrary.DialogMess(
                            true,
                            szMessage,
                            "Sage Gestion Cabinet Experts");
                     }
                        // Ends the billing-performance case whether or not the rule failed.
                        break;
                case ("Suivi des temps"):
                     // In time tracking, the same owner option allows only output choices 4 and 6.
                     // The allowed numbers differ from the billing-performance ones, so they
                     // cannot be shared.
                     if ( strEtatsFactuArg.strEtatsFactuValues.viGrpDossierProprietaire == 1
                        && strGestionEtatFactuArg.viGrpEtatSortieFrm != 4
                        && strGestionEtatFactuArg.viGrpEtatSortieFrm != 6)
                     {
                        // Example: "Suivi des temps", owner option 1, output choice 5 is refused;
                        // output choices 4 and 6 pass.
                        bReturn = false;
                        szMessage = "Pour prendre en compte le dossier propriétaire, ";
                        szMessage += "il faut sélectionner l'état ";
                        szMessage += ClassesDAO.Library.szEntourerChaineWithApostrophes("Détail (groupe / collaborateur / dossier)");
                        szMessage += " ou ";
                        szMessage += ClassesDAO.Library.szEntourerChaineWithApostrophes("Détail (collaborateur / groupe / dossier)");
                        szMessage += ".";
                        ClassesDAO.CopyLibrary.DialogMess(
                            true,
                            szMessage,
                            "Sage Gestion Cabinet Experts");
                     }
                     break;
                // These cases end the switch with bReturn still true, the same result as a
                // category that is not listed.
                case ("Gestion interne"):
                        break;
                case ("Suivi du coût de facturation"):
                        break;
                case ("Balance de contrôle"):
                        break;
                case ("Obligations légales"):
                        break;
                case ("Grand livre"):
                        break;
                case ("Comparatif Honoraires / temps budgétés"):
                        break;
                case ("Comparatif gestion cabinet / budget"):
                        break;
                case ("Etat du portefeuille client"):
                        break;
                case ("Etat comparatif du chiffre d'affaires entre entité"):
                        break;
                case ("Dossiers"):
                        break;
                case ("Evènements et activités"):
                        break;
                case ("Gestion des contacts"):
                        break;
            }

            // The field checks run only if the category rule passed, so a run shows at most one
            // message.
            if( bReturn)
            {
                // The result of the field checks replaces bReturn, which can only be true at this
                // point.
                bReturn = bTesteDataFromStruEtatsFactu(
                   ref strEtatsFactuArg,
                   ref strGestionEtatFactuArg);
            }
            // False means exactly one message was shown, from either a category rule or a field
            // check.
            return bReturn;
        }

        /// <summary>
        /// Cette procédure permet de remplir une variable strFiltrePrcp01 à partir des données de la variable
        ///   StruEtatsFactu.
        /// </summary>
        private void RensStruFiltrePrcp01ForPriberelFactuVpd(
           ref StruEtatsFactu strEtatsFactuArg,
           ref StruTbaTbq strTbaTbqArg)
        {
            // These fixed values reset the period and valuation fields that this screen never
            // offers. This method runs after every category-specific fill, so these values always
            // win over anything set earlier for the same fields.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpQuantieme = 101;
            // vlQuantieme is cleared together with its selector, so no earlier day value stays
            // attached to the fixed selector value.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.vlQuantieme = null;
            // The periodicity selector and its record number are reset together in the same way.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpPeriodiciteBuaTac = 101;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.vlNoEnreqPeriodicite = null;
            // Value 1 for the team selector, with no team number, removes the team filter for
            // every report launched from here.
            strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.viGrpEquipeCollabo = 1;
            // The team record number is cleared so that no team stays attached to selector value
            // 1.
            strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vlNoEnreqEquipe = null;
            // The valuation mode is fixed at 1 in strRemplirTba. This is a different field from
            // viGrpValorisationBudgetFrm, which RensStruFiltrePrcp01ValorPriberel copies into the
            // header filter.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpModeValorisation = 1;
            // This flag and the eight after it, down to bSupprTcoFrm, are forced to false, so none
            // of them can be turned on from this screen.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bCongesPayesRttSeulsFrm = false;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRechInBudgetsActivitesDetaillesFrm = false;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRechInBudgetsActivitesGlobauxFrm = false;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetGlobalFrm = false;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetDetailleFrm = false;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetSansFrm = false;
            // bRemplirTcoFrm and bSupprTcoFrm are forced off here, whereas bRemplirTbaFrm and
            // bSupprTbaFrm, copied from the caller in RensStruFiltrePrcp01ForPriberelFactu, keep
            // their values.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRemplirTcoFrm = false;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRemplirMteFrm = false;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bSupprTcoFrm = false;
            // A break type of 0 leaves the working table without any break.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.iTypeRuptureTbaFrm = 0;

            // Field names are applied after the fixed values above and after all category fills,
            // so they are set on the filter in its final state.
            new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR).SetFieldsNameOnFiltreFrmPrincip01(
                ref strTbaTbqArg.strFiltrePrcp01);

            // The billing-element selection is copied last, whatever the category, so no earlier
            // step can change it.
            strTbaTbqArg.strFiltrePrcp01.strSelEleFact = strEtatsFactuArg.strEtatsFactuValues.strSelEleFact;
        }

        /// <summary>
        /// Cette procédure permet de remplir une variable strFiltrePrcp01 à partir des données de la variable
        ///   StruEtatsFactu.
        /// Utilisée pour :    LancerEtatsBudgetsFromPriberelFactu
        /// </summary>
        private void RensStruFiltrePrcp01CodeEntitePrincip(
           ref StruEtatsFactu strEtatsFactuArg,
           ref StruGestionEtatFactu strGestionEtatFactuArg,
           ref StruTbaTbq strTbaTbqArg)
        {
            // The first entity is always copied. The second entity is kept only when its control
            // is visible; otherwise it is cleared, so a value left in a hidden control never
            // filters the report.
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm =
                strEtatsFactuArg.strEtatsFactuValues.vszCodeEntitePrincip01;
            // Example: the second entity control is hidden while vszCodeEntitePrincip02 still
            // holds "E2", so vszCodeEntite2Frm becomes null. With the control shown, "E2" or null
            // is copied as it is.
            if ( strGestionEtatFactuArg.bDbcCodeEntitePrincip02Visible)
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite2Frm =
                    strEtatsFactuArg.strEtatsFactuValues.vszCodeEntitePrincip02;
            }
            else
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite2Frm =
                    null;
            }
        }

        /// <summary>
        /// Copies the staff archive selector and the staff code selector into strFiltreCollabos. It
        /// runs inside the generic fill and also, together with the date fill, for the staff price
        /// report.
        /// </summary>
        private void RensStruFiltrePrcp01CodeCollabPrincip(
           ref StruEtatsFactu strEtatsFactuArg,
           ref StruGestionEtatFactu strGestionEtatFactuArg,
           ref StruTbaTbq strTbaTbqArg)
        {
            // The selector value itself is passed on as well, so the fill code can read the same
            // 1/2/3 meaning as the fields below. For each value, the fields that do not apply are
            // cleared to null.
            strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive =
                strEtatsFactuArg.strEtatsFactuValues.viGrpColArchiveResFrm;
            // Stored before the switch, so the fill code receives the selector even when no case
            // matches.
            strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi =
                strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeCollabo;
            // Any value other than 1, 2 or 3, including null, leaves the three code fields as they
            // were before this call.
            switch (strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeCollabo)
            {
                // Value 1 overwrites all three code fields with null, so any staff code already in
                // them is dropped.
                case 1:
                    strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur = null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb = null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin = null;
                    break;
                // Example: value 2 with "C01" gives vszCodeCollaborateur "C01" and null bounds.
                case 2:
                    strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaboUn;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb = null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin =
                        null;
                    break;
                // Example: value 3 with start "C01" and no end gives a null single code, start
                // "C01" and a null end. Validation accepts that open range.
                case 3:
                    strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur =
                        null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaboDebut;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaboFin;
                    break;
            }
        }

        /// <summary>
        /// Copies the two date pairs into the header filter according to which date groups are
        /// shown. It runs first in the generic fill and also for the staff price report.
        /// </summary>
        private void RensStruFiltrePrcp01DateDebFinPrincip(
           ref StruEtatsFactu strEtatsFactuArg,
           ref StruGestionEtatFactu strGestionEtatFactuArg,
           ref StruTbaTbq strTbaTbqArg)
        {
            // Each date pair is copied only when its group is visible. A hidden group clears both
            // dates, so no date is applied.
            if ( strGestionEtatFactuArg.bGrpDateDebFin01PrincipVisible)
            {
                // Start and end are copied as a pair, so a visible group with only one date passes
                // that date through and leaves the other null.
                strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut =
                    strEtatsFactuArg.strEtatsFactuValues.vDateDebut01Princip;
                strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin =
                    strEtatsFactuArg.strEtatsFactuValues.vDateFin01Princip;
            }
            else
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = null;
                strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = null;
            }
            // The two groups are independent. With the first hidden and the second shown, the main
            // dates end null while the previous-period dates are filled.
            if ( strGestionEtatFactuArg.bGrpDateDebFin02PrincipVisible)
            {
                // The second pair fills the "previous period" dates.
                strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDatePerPcdteDateDebFrm =
                    strEtatsFactuArg.strEtatsFactuValues.vDateDebut02Princip;
                strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDatePerPcdteDateFinFrm =
                    strEtatsFactuArg.strEtatsFactuValues.vDateFin02Princip;
            }
            else
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDatePerPcdteDateDebFrm =
                    null;
                strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDatePerPcdteDateFinFrm =
                    null;
            }
        }

        /// <summary>
        /// Fills billing-group, mission and vintage codes into strFiltreMissions. Unlike the entity
        /// and date fills, no visibility flag is read, so the user's choice applies whether or not
        /// the controls are shown.
        /// </summary>
        private void RensStruFiltrePrcp01GrpMisMilPrincip(
           ref StruEtatsFactu strEtatsFactuArg,
           ref StruGestionEtatFactu strGestionEtatFactuArg,
           ref StruTbaTbq strTbaTbqArg)
        {
            // The billing group, mission and vintage selectors each use the same 1/2/3 pattern.
            // Each is passed on with its value, and the unused fields are set to null.
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact =
                strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeGrpFact;
            // Value 1 clears the three billing-group codes, 2 keeps the single code and 3 keeps
            // the range. Null or any other value leaves them as they were.
            switch (strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeGrpFact)
            {
                case 1:
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation =
                        null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb =
                        null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin =
                        null;
                    break;
                case 2:
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeGrpFactUn;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb =
                        null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin =
                        null;
                    break;
                case 3:
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation =
                        null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeGrpFactDebut;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeGrpFactFin;
                    break;
            }
            // The mission selector is stored before its switch, so the fill code sees it even when
            // no case matches.
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpCodeMission =
                strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeMission;
            // Example: value 2 with mission "M1" gives vszCodeMission "M1" and null bounds.
            switch (strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeMission)
            {
                case 1:
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission = null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionDeb =
                        null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionFin =
                        null;
                    break;
                case 2:
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeMissionUn;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionDeb =
                        null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionFin =
                        null;
                    break;
                case 3:
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission = null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionDeb =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeMissionDebut;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionFin =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeMissionFin;
                    break;
            }
            // In the filter, the vintage fields are named Millesime001, MillesimeDeb and
            // MillesimeFin, so their names do not match the user fields one to one.
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpMillesime =
                strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeMillesime;
            // Same 1/2/3 handling for vintages; value 3 copies both bounds, including a null one.
            switch (strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeMillesime)
            {
                case 1:
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm =
                        null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm =
                        null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm =
                        null;
                    break;
                case 2:
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeMillesimeUn;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm =
                        null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm =
                        null;
                    break;
                case 3:
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm =
                        null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeMillesimeDebut;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeMillesimeFin;
                    break;
            }
        }

        /// <summary>
        /// Fills client-file fields, free zones and the cabinet-data selector. Besides the generic
        /// fill, the events, legal obligations and contacts categories call it directly, so any
        /// change here reaches those categories too.
        /// </summary>
        private void RensStruFiltrePrcp01Dossiers(
           ref StruEtatsFactu strEtatsFactuArg,
           ref StruGestionEtatFactu strGestionEtatFactuArg,
           ref StruTbaTbq strTbaTbqArg)
        {
            // These three flags come from the screen's settings (strGestionEtatFactuArg), not from
            // what the user entered.
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.bDossiersWithoutMissionsFrm =
                strGestionEtatFactuArg.bDossiersWithoutMissionsFrm;
            // Like the flag above, this one reflects the screen settings for the chosen report
            // rather than a user entry.
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.bDossiersWithoutCompteClientFrm =
                strGestionEtatFactuArg.bDossiersWithoutCompteClientFrm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProductionProspectFrm =
                strGestionEtatFactuArg.viGrpDossierProductionProspectFrm;
            // The free zones structure is copied as one value, with no per-field selection.
            strTbaTbqArg.strFiltrePrcp01.strZonesLibres =
                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres;
            // Stored before the switch, like the other selectors.
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier =
                strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeDossier;
            // The client-file selector uses the same pattern: 1 clears every code, 2 keeps the
            // single code, 3 keeps the range. Any other value leaves the fields unchanged.
            switch (strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeDossier)
            {
                case 1:
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier =
                        null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb =
                        null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin =
                        null;
                    break;
                case 2:
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeDossierUn;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb =
                        null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin =
                        null;
                    break;
                case 3:
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier =
                        null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeDossierDebut;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeDossierFin;
                    break;
            }
            // The remaining client-file fields are copied one to one, whatever their value, null
            // included.
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive =
                strEtatsFactuArg.strEtatsFactuValues.viGrpDosArchiveResFrm;
            // This carries the owner-file option that bTesterEtatsBudgetsFromStruEtatsFactu checks
            // against the output choice.
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire =
                strEtatsFactuArg.strEtatsFactuValues.viGrpDossierProprietaire;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszFormeJuridique =
                strEtatsFactuArg.strEtatsFactuValues.vszFormeJuridique;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszApe =
                strEtatsFactuArg.strEtatsFactuValues.vszApe;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszStatutFiscal =
                strEtatsFactuArg.strEtatsFactuValues.vszStatutFiscal;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszRegimeFiscal =
                strEtatsFactuArg.strEtatsFactuValues.vszRegimeFiscal;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszVilleDossier =
                strEtatsFactuArg.strEtatsFactuValues.vszVille;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodePostalDossier =
                strEtatsFactuArg.strEtatsFactuValues.vszCodePostal;
            // The closing date is taken from a string field in the user's values and stored in a
            // date filter field.
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vDateCloture002 =
                strEtatsFactuArg.strEtatsFactuValues.vszDateCloture;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszGroupeDossier =
                strEtatsFactuArg.strEtatsFactuValues.vszGroupeDossier;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszResponsableEntreprise =
                strEtatsFactuArg.strEtatsFactuValues.vszResponsableEntrepriseDossier;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszInterlocuteurDossier01 =
                strEtatsFactuArg.strEtatsFactuValues.vszInterlocuteurClientDossier;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier =
                strEtatsFactuArg.strEtatsFactuValues.vszCodeExpSignataire;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosResponsableDossier01 =
                strEtatsFactuArg.strEtatsFactuValues.vszCodeRspDossier;
            // This selector goes to the header filter, not to strFiltreDossiers.
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpDonneesDossierCabinetFrm =
                strEtatsFactuArg.strEtatsFactuValues.viGrpDossierCabinet;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire =
                strEtatsFactuArg.strEtatsFactuValues.viGrpDossierProprietaire;
        }

        /// <summary>
        /// Copies the mission people, mission statuses and mission date selectors. It is called
        /// only through the generic fill.
        /// </summary>
        private void RensStruFiltrePrcp01Missions(
           ref StruEtatsFactu strEtatsFactuArg,
           ref StruGestionEtatFactu strGestionEtatFactuArg,
           ref StruTbaTbq strTbaTbqArg)
        {
            // The mission manager and mission staff are read from the contacts fields, whatever
            // the category calling this method.
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeResponsableMission01 =
                strEtatsFactuArg.strEtatsFactuValues.vszCodeResponsableMissionCont;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeCollaboMission01 =
                strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaborateurMissionCont;
            // The three status selectors (lock, closing and transfer) are copied unchanged;
            // validation does not look at them.
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionVerrou =
                strEtatsFactuArg.strEtatsFactuValues.viGrpStatutMissionVerrouResFrm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionCloture =
                strEtatsFactuArg.strEtatsFactuValues.viGrpStatutMissionClotureResFrm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionTransfert =
                strEtatsFactuArg.strEtatsFactuValues.viGrpStatutMissionTransfertResFrm;
            // Each date selector is copied together with all of its dates, including the ones that
            // selector does not use. The fill code must choose according to the selector.
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpDateDebutMission =
                strEtatsFactuArg.strEtatsFactuValues.viGrpDateDebutMission;
            // Both start dates are copied, so with selector 2 vDateDebutMissionEgale still carries
            // whatever the user left in it.
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vDateDebutMissionInfEgale =
                strEtatsFactuArg.strEtatsFactuValues.vDateDebMissDateInfEgale;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vDateDebutMissionEgale =
                strEtatsFactuArg.strEtatsFactuValues.vDateDebMissDateEgale;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpDateFinMission =
                strEtatsFactuArg.strEtatsFactuValues.viGrpDateFinMission;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vDateFinMissionSupEgale =
                strEtatsFactuArg.strEtatsFactuValues.vDateFinMissDateSupEgale;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vDateFinMissionEgale =
                strEtatsFactuArg.strEtatsFactuValues.vDateFinMissDateEgale;
            // The lock-date selector travels with all three of its dates. Validation required both
            // range dates for 2 and the equal date for 3.
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpDateVerrouillageMission =
                strEtatsFactuArg.strEtatsFactuValues.viGrpDateVerrouillageMission;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vDateVerrouillageMissSupEgale =
                strEtatsFactuArg.strEtatsFactuValues.vDateVerrMissSupEgale;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vDateVerrouillageMissInfEgale =
                strEtatsFactuArg.strEtatsFactuValues.vDateVerrMissInfEgale;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vDateVerrouillageMissEgale =
                strEtatsFactuArg.strEtatsFactuValues.vDateVerrMissEgale;
        }

        /// <summary>
        /// Copies the invoice categories and invoice-list options. The invoice flags go into
        /// strSelProdCat, the same structure that receives the production flags from
        /// RensStruFiltrePrcp01LignesProduction, under distinct bSelFact names.
        /// </summary>
        private void RensStruFiltrePrcp01Factures(
           ref StruEtatsFactu strEtatsFactuArg,
           ref StruGestionEtatFactu strGestionEtatFactuArg,
           ref StruTbaTbq strTbaTbqArg)
        {
            // Every invoice category flag is copied one by one. A flag added to the selection must
            // be added here too, or it never reaches the filter.
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactFO =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactFO;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactAC =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactAC;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactACFO =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactACFO;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactCO =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactCO;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactRC =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactRC;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactRF =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactRF;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactPR =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactPR;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactRA =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactRA;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactRAFO =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactRAFO;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactACBU =
               strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactACBU;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactACLI =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactACLI;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactRABU =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactRABU;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactRALI =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactRALI;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactFD =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactFD;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactTP =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactTP;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactBU =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactBU;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactLI =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactLI;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactFM =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactFM;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactKM =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactKM;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactAN =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactAN;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactFOAC =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactFOAC;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactFAE =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactFAE;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactEXFOAC =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactEXFOAC;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactEXTP =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactEXTP;
            // These three invoice selectors go into the header filter; the list options below go
            // into strImprListeFact.
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpPrelevementsHorsFactureFrm =
                strEtatsFactuArg.strEtatsFactuValues.viGrpPrelevementsHorsFactureFrm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpFacturesAcompteFrm =
                strEtatsFactuArg.strEtatsFactuValues.viGrpFacturesAcompteFrm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpFacturesProjetFrm =
                strEtatsFactuArg.strEtatsFactuValues.viGrpFacturesProjetFrm;
            // From here on, the invoice-list print options are copied into strImprListeFact.
            strTbaTbqArg.strFiltrePrcp01.strImprListeFact.viGrpFactVerrFacturePHFFrm =
                strEtatsFactuArg.strEtatsFactuValues.viGrpFactVerrFacturePHFFrm;
            strTbaTbqArg.strFiltrePrcp01.strImprListeFact.viGrpFacturesRepriseANFrm =
                strEtatsFactuArg.strEtatsFactuValues.viGrpFacturesRepriseANFrm;
            strTbaTbqArg.strFiltrePrcp01.strImprListeFact.bImprFactSansFacturesFrm =
                strEtatsFactuArg.strEtatsFactuValues.bImprFactSansFacturesFrm;
            strTbaTbqArg.strFiltrePrcp01.strImprListeFact.bImprFactSansFacturesComptaFrm =
                strEtatsFactuArg.strEtatsFactuValues.bImprFactSansFacturesComptaFrm;
            strTbaTbqArg.strFiltrePrcp01.strImprListeFact.bImprFactSansFacturesImprFrm =
                strEtatsFactuArg.strEtatsFactuValues.bImprFactSansFacturesImprFrm;
            strTbaTbqArg.strFiltrePrcp01.strImprListeFact.vszImprFactModeRegltFrm =
                strEtatsFactuArg.strEtatsFactuValues.vszImprFactModeRegltFrm;
            // The due-date range is copied without a visibility check and without validation.
            strTbaTbqArg.strFiltrePrcp01.strImprListeFact.vDateEcheanceFactureDebutFrm =
                strEtatsFactuArg.strEtatsFactuValues.vDateEcheanceFactureDebutFrm;
            strTbaTbqArg.strFiltrePrcp01.strImprListeFact.vDateEcheanceFactureFinFrm =
                strEtatsFactuArg.strEtatsFactuValues.vDateEcheanceFactureFinFrm;
            strTbaTbqArg.strFiltrePrcp01.strImprListeFact.vszImprFactCritereTriFrm =
                strEtatsFactuArg.strEtatsFactuValues.vszImprFactCritereTriFrm;
        }

        /// <summary>
        /// Copies the production statuses, the production categories and the gap settings. It runs
        /// only within the generic fill.
        /// </summary>
        private void RensStruFiltrePrcp01LignesProduction(
           ref StruEtatsFactu strEtatsFactuArg,
           ref StruGestionEtatFactu strGestionEtatFactuArg,
           ref StruTbaTbq strTbaTbqArg)
        {
            // The comment-line flag comes from the screen's settings, not from the user's values.
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.bSansLigneCommentaireFM =
                strGestionEtatFactuArg.bSansLigneCommentaireFM;
            // The five status flags copied here are the ones validated when the second production
            // tab and its status group are shown.
            strTbaTbqArg.strFiltrePrcp01.strSelStatutLigProdEnCours.bGestionEnCoursCoche =
                strEtatsFactuArg.strEtatsFactuValues.strSelStatutLigProdEnCours.bGestionEnCoursCoche;
            strTbaTbqArg.strFiltrePrcp01.strSelStatutLigProdEnCours.bRepriseANEnCoursFacturation =
                strEtatsFactuArg.strEtatsFactuValues.strSelStatutLigProdEnCours.bRepriseANEnCoursFacturation;
            strTbaTbqArg.strFiltrePrcp01.strSelStatutLigProdEnCours.bRepriseANSaisieTPFMFD =
                strEtatsFactuArg.strEtatsFactuValues.strSelStatutLigProdEnCours.bRepriseANSaisieTPFMFD;
            strTbaTbqArg.strFiltrePrcp01.strSelStatutLigProdEnCours.bRepriseANSaisieTpsSimplifiee =
                strEtatsFactuArg.strEtatsFactuValues.strSelStatutLigProdEnCours.bRepriseANSaisieTpsSimplifiee;
            strTbaTbqArg.strFiltrePrcp01.strSelStatutLigProdEnCours.bSaisieTPFMKMFD =
                strEtatsFactuArg.strEtatsFactuValues.strSelStatutLigProdEnCours.bSaisieTPFMKMFD;
            // The production category flags are copied individually, FOAC included, even though
            // the validation above ignores FOAC.
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelProdFD =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdFD;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelProdTP =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdTP;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelProdBU =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdBU;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelProdLI =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdLI;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelProdFM =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdFM;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelProdKM =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdKM;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelProdAN =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdAN;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelProdFAE =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdFAE;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelProdFOAC =
                strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdFOAC;
            // The production-line selectors go to the header filter.
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpLignesProductionRepriseANFrm =
                strEtatsFactuArg.strEtatsFactuValues.viGrpLignesProductionRepriseANFrm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpLignesNonFactureesLigProd01Frm =
                strEtatsFactuArg.strEtatsFactuValues.viGrpLignesNonFactureesLigProd01Frm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpNonFacturablesLigProd02Frm =
                strEtatsFactuArg.strEtatsFactuValues.viGrpNonFacturablesLigProd02Frm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpDejaFactureesLigProd02Frm =
                strEtatsFactuArg.strEtatsFactuValues.viGrpDejaFactureesLigProd02Frm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpMontantVenteLigProd =
                strEtatsFactuArg.strEtatsFactuValues.viGrpMontantVenteLigProd;
            // The gap selector and amount travel together, so the fill code sees the amount
            // checked during validation.
            strTbaTbqArg.strFiltrePrcp01.strWhSof.viGrpEcartWhSof =
                strEtatsFactuArg.strEtatsFactuValues.viGrpEcartWhSof;
            strTbaTbqArg.strFiltrePrcp01.strWhSof.vlfEcartWhSof =
                strEtatsFactuArg.strEtatsFactuValues.vlfEcartWhSof;
            // Both calculation flags are copied as the user set them.
            strTbaTbqArg.strFiltrePrcp01.strWhSof.bCalcPrixRevientNoIfLigneNonFacturableFrm =
                strEtatsFactuArg.strEtatsFactuValues.bCalcPrixRevientNoIfLigneNonFacturableFrm;
            strTbaTbqArg.strFiltrePrcp01.strWhSof.bPrendreEnCompteMontantTVAPourFMFrm =
                strEtatsFactuArg.strEtatsFactuValues.bPrendreEnCompteMontantTVAPourFMFrm;
            // viGrpDataEtatSortie is stored in strWhSof, separate from the viGrpEtatSortieFrm that
            // the screen settings put in the header filter.
            strTbaTbqArg.strFiltrePrcp01.strWhSof.viGrpDataEtatSortie =
                strEtatsFactuArg.strEtatsFactuValues.viGrpDataEtatSortie;
        }

        /// <summary>
        /// Copies the budget valuation name and selector into the header filter. The strRemplirTba
        /// valuation mode is fixed separately at the end of the filter step.
        /// </summary>
        private void RensStruFiltrePrcp01ValorPriberel(
           ref StruEtatsFactu strEtatsFactuArg,
           ref StruGestionEtatFactu strGestionEtatFactuArg,
           ref StruTbaTbq strTbaTbqArg)
        {
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszNameValorisationBudgetFrm =
                strEtatsFactuArg.strEtatsFactuValues.vszNameValorisationBudgetFrm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpValorisationBudgetFrm =
                strEtatsFactuArg.strEtatsFactuValues.viGrpValorisationBudgetFrm;
        }

        /// <summary>
        /// Copies choices that belong to specific reports: the billing/accounting comparison sort,
        /// the ledger lettering and journal types, the differences-only flag and the percentage
        /// type. They are applied for every generic-fill category, whether or not the report uses
        /// them.
        /// </summary>
        private void RensStruFiltrePrcp01Autre(
           ref StruEtatsFactu strEtatsFactuArg,
           ref StruGestionEtatFactu strGestionEtatFactuArg,
           ref StruTbaTbq strTbaTbqArg)
        {
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.enumTriEtatCompFactuComptaResFrm =
                strEtatsFactuArg.strEtatsFactuValues.enumTriEtatCompFactuComptaResFrm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.enumGrdLivreTypeLettrageResFrm =
                strEtatsFactuArg.strEtatsFactuValues.enumGrdLivreTypeLettrageResFrm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.enumGrdLivreTypeJournalResFrm =
                strEtatsFactuArg.strEtatsFactuValues.enumGrdLivreTypeJournalResFrm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.bEtatCompFactuComptaDiffOnlyResFrm =
                strEtatsFactuArg.strEtatsFactuValues.bEtatCompFactuComptaDiffOnlyResFrm;
            // This is the only value in this method written to strRemplirTba instead of the header
            // filter.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szTypePourcentagePerfColl2 =
                strEtatsFactuArg.strEtatsFactuValues.szTypePourcentagePerfColl2ResFrm;
        }

        /// <summary>
        /// Copies the product selector and codes into the header filter. It runs in the generic
        /// fill and in the events, legal obligations and contacts cases.
        /// </summary>
        private void RensStruFiltrePrcp01Produits(
           ref StruEtatsFactu strEtatsFactuArg,
           ref StruGestionEtatFactu strGestionEtatFactuArg,
           ref StruTbaTbq strTbaTbqArg)
        {
            // Stored before the switch, so even a null selector reaches the filter.
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpProduit =
                strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeProduit;
            // The product selector follows the same 1/2/3 rule as the other code selectors.
            switch (strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeProduit)
            {
                // Value 1 clears all three product codes.
                case 1:
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduit = null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitDeb = null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitFin = null;
                    break;
                // Example: value 2 with "P1" gives vszCodeProduit "P1" and null bounds.
                case 2:
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduit =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeProduitUn;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitDeb = null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitFin = null;
                    break;
                // Value 3 copies both bounds as entered, one of which may be null.
                case 3:
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduit = null;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitDeb =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeProduitDebut;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitFin =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeProduitFin;
                    break;
            }
        }

        /// <summary>
        /// Cette procédure remplir le code d'application en fonction du type d'état.
        ///   Ce code est utilisé lors de la recherche de la procédure chartée par l'état, en cas d'absence
        ///     d'info dans le code état.
        /// </summary>
        private void RensCodeApplicationForPriberelFactu(
            ref StruGestionEtatFactu strGestionEtatFactuArg,
            ref StruTbaTbq strTbaTbqArg)
        {
            // This sets the application code that is used to find the report's procedure when the
            // report code does not identify it. Categories and report codes not listed here keep
            // the default set before the filters were filled.
            switch (strGestionEtatFactuArg.szCodeCategorie)
            {
                // Only the two analysis codes change the code here; any other "Gestion interne"
                // report keeps the default from SetCodeAppliEleFactAndStruArg.
                case ("Gestion interne"):
                    switch (strGestionEtatFactuArg.szCodeEtat)
                    {
                        case ("GESAnalyseDossierDetailCollAct"):

                            // The detail and summary analyses are the only "Gestion interne"
                            // reports that use the billing-element application code.
                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strArg.GetCodeApplicationEleFactFrm();
                            break;
                        case ("GESAnalyseDossierSyntheseCollAct"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strArg.GetCodeApplicationEleFactFrm();
                            break;
                    }
                    break;
                // The whole category takes the time code, whatever the report code.
                case ("Suivi des temps"):

                    // Time tracking and the production slip lists share the time application code.
                    strTbaTbqArg.vszCodeApplicationEtatsFactu =
                        strTbaTbqArg.strArg.GetCodeApplicationTbtFrm();
                    break;
                // Every slip and line list takes the same time code.
                case ("Liste des bulletins et lignes"):

                    strTbaTbqArg.vszCodeApplicationEtatsFactu =
                        strTbaTbqArg.strArg.GetCodeApplicationTbtFrm();
                    break;
                // Example: EtatPortefClientCollMiss matches no inner case and keeps the default
                // code.
                case ("Etat du portefeuille client"):
                    switch (strGestionEtatFactuArg.szCodeEtat)
                    {
                        case ("EtatPortefClientPlanFactDossMiss"):

                            // In the portfolio category, only the billing plan uses the mission
                            // code. Two other reports use the time code, and the rest keep the
                            // default.
                            strTbaTbqArg.vszCodeApplicationEtatsFactu = strTbaTbqArg.vszCodeApplicationForTmiTrm;
                            break;
                        case ("EtatAvancementMissions"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strArg.GetCodeApplicationTbtFrm();
                            break;
                        case ("EtatPortefClientSynthesePriberelProdCADossier"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strArg.GetCodeApplicationTbtFrm();
                            break;
                    }
                    break;
                // Example: ComparCAEntreEntite and ComparCAExcelCAMoisDossVersCAFactureXls are not
                // listed below and keep the default.
                case ("Etat comparatif du chiffre d'affaires entre entité"):
                    switch (strGestionEtatFactuArg.szCodeEtat)
                    {
                        // The comparative revenue reports per month use the time code. The two
                        // Excel exports listed below use the billing-element code instead.
                        case ("ComparCADetailMoisCabinetGrpRspDossEuros"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strArg.GetCodeApplicationTbtFrm();
                            break;
                        case ("ComparCADetailMoisExpCompSignEntRspDosDossEuros"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strArg.GetCodeApplicationTbtFrm();
                            break;
                        case ("ComparCADetailMoisExpCompSignEntRspDosDossKEuros"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strArg.GetCodeApplicationTbtFrm();
                            break;
                        case ("ComparCADetailMoisCabinetGrpRspDossKEuros"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strArg.GetCodeApplicationTbtFrm();
                            break;
                        case ("ComparCAExcelCADossVersFacturesXls"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strArg.GetCodeApplicationEleFactFrm();
                            break;
                        case ("ComparCAExcelEnCoursDossCollVersEnCoursXls"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strArg.GetCodeApplicationEleFactFrm();
                            break;
                    }
                    break;
                // Example: every "Dossiers" report, list or label, takes this same code; there is
                // no inner switch on szCodeEtat.
                case ("Dossiers"):

                    // The client-file and contact reports both read the code stored in the
                    // client-file filter, so that filter must already be filled.
                    strTbaTbqArg.vszCodeApplicationEtatsFactu =
                        strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm;
                    break;
                // This is the only category whose code comes from strArgConst.
                case ("Evènements et activités"):

                    // Events and activities take their code from a constant helper and not from
                    // the filter.
                    strTbaTbqArg.vszCodeApplicationEtatsFactu =
                        strTbaTbqArg.strArg.strArgConst.szRenvCodeAppliForTee();
                    break;
                // Same source as the "Dossiers" category.
                case ("Gestion des contacts"):

                    strTbaTbqArg.vszCodeApplicationEtatsFactu =
                        strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm;
                    break;
                // Example: EtatsCabinetPRDDeclarationActiviteCAC and CAC2 match no case here and
                // keep the default code, although both are filled and filtered like the other
                // cabinet reports.
                case ("Etats cabinet"):
                    switch (strGestionEtatFactuArg.szCodeEtat)
                    {
                        case ("EtatsCabinetMILListeMissions"):

                            // The four mission reports use the mission code, the invoice lists use
                            // the invoice code, and the accounting and staff-price reports read
                            // the client-file filter code.
                            strTbaTbqArg.vszCodeApplicationEtatsFactu = strTbaTbqArg.vszCodeApplicationForTmiTrm;
                            break;
                        case ("EtatsCabinetMISFicheMission2"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu = strTbaTbqArg.vszCodeApplicationForTmiTrm;
                            break;
                        case ("MILListeMissionsEntGrp"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu = strTbaTbqArg.vszCodeApplicationForTmiTrm;
                            break;
                        case ("EtatsCabinetMISFicheMission"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu = strTbaTbqArg.vszCodeApplicationForTmiTrm;
                            break;
                        // The three accounting reports and the staff-price report all read the
                        // client-file filter code.
                        case ("EtatsCabinetCPTABalanceAgeeClient"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm;
                            break;
                        case ("EtatsCabinetCPTAGrandLivreClient"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm;
                            break;
                        case ("EtatsCabinetCPTAComparaisonFacturationComptabilite"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm;
                            break;
                        case ("EtatsCabinetCOLLPrixCollaborateurs"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm;
                            break;
                        // Both invoice lists take vszCodeApplicationForTfaTrm.
                        case ("EtatsCabinetFACTListeFacturesSynthetique"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu = strTbaTbqArg.vszCodeApplicationForTfaTrm;
                            break;
                        case ("EtatsCabinetFACTListeFacturesDetaille"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu = strTbaTbqArg.vszCodeApplicationForTfaTrm;
                            break;
                        // From here, the production reports take the billing-element code, except
                        // the opening in-progress list and the weekly totals.
                        case ("EtatsCabinetPRDANouveaux"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strArg.GetCodeApplicationEleFactFrm();
                            break;
                        case ("EtatsCabinetPRDActivitesSaisieDesTemps"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strArg.GetCodeApplicationEleFactFrm();
                            break;
                        case ("EtatsCabinetPRDCAPxVtebudgeteSurDossiers"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strArg.GetCodeApplicationEleFactFrm();
                            break;
                        case ("EtatsCabinetPRDCAParDossier"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strArg.GetCodeApplicationEleFactFrm();
                            break;
                        case ("EtatsCabinetPRDElementsFacturationDossier"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strArg.GetCodeApplicationEleFactFrm();
                            break;
                        case ("EtatsCabinetPRDElementsFacturationMission"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strArg.GetCodeApplicationEleFactFrm();
                            break;
                        case ("EtatsCabinetPRDElementsNonFacturesDossier"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strArg.GetCodeApplicationEleFactFrm();
                            break;
                        case ("EtatsCabinetPRDElementsNonFacturesMission"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strArg.GetCodeApplicationEleFactFrm();
                            break;
                        case ("EtatsCabinetPRDTempsDossierPxRevient"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strArg.GetCodeApplicationEleFactFrm();
                            break;
                        case ("EtatsCabinetPRDTempsDossierPxVente"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strArg.GetCodeApplicationEleFactFrm();
                            break;
                        case ("EtatsCabinetPRDTempsDossierNbreHeures"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strArg.GetCodeApplicationEleFactFrm();
                            break;
                        case ("EtatsCabinetPRDFraisDeMission"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strArg.GetCodeApplicationEleFactFrm();
                            break;
                        // The opening in-progress list is the only production report that reads
                        // the client-file filter code.
                        case ("EtatsCabinetPRDListeEnCoursRepriseAN"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm;
                            break;
                        case ("EtatsCabinetPRDTotauxHebdomadaires"):

                            strTbaTbqArg.vszCodeApplicationEtatsFactu =
                                strTbaTbqArg.strArg.GetCodeApplicationTbtFrm();
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Cette procédure permet de remplir une variable strFiltrePrcp01 à partir des données de la variable
        ///   StruEtatsFactu.
        /// </summary>
        private void RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
           ref StruEtatsFactu strEtatsFactuArg,
           ref StruGestionEtatFactu strGestionEtatFactuArg,
           ref StruTbaTbq strTbaTbqArg)
        {
            // The eleven sub-fills write separate fields, so none of them overwrites another
            // inside this call. The order matters only if two of them come to share a field.
            RensStruFiltrePrcp01DateDebFinPrincip(ref strEtatsFactuArg, ref strGestionEtatFactuArg, ref strTbaTbqArg);
            RensStruFiltrePrcp01CodeEntitePrincip(ref strEtatsFactuArg, ref strGestionEtatFactuArg, ref strTbaTbqArg);
            RensStruFiltrePrcp01CodeCollabPrincip(ref strEtatsFactuArg, ref strGestionEtatFactuArg, ref strTbaTbqArg);
            RensStruFiltrePrcp01GrpMisMilPrincip(ref strEtatsFactuArg, ref strGestionEtatFactuArg, ref strTbaTbqArg);
            RensStruFiltrePrcp01Dossiers(ref strEtatsFactuArg, ref strGestionEtatFactuArg, ref strTbaTbqArg);
            RensStruFiltrePrcp01Missions(ref strEtatsFactuArg, ref strGestionEtatFactuArg, ref strTbaTbqArg);
            // Factures and LignesProduction both write into strSelProdCat, but under different
            // flag names, so their order does not change the result.
            RensStruFiltrePrcp01Factures(ref strEtatsFactuArg, ref strGestionEtatFactuArg, ref strTbaTbqArg);
            RensStruFiltrePrcp01LignesProduction(ref strEtatsFactuArg, ref strGestionEtatFactuArg, ref strTbaTbqArg);
            RensStruFiltrePrcp01ValorPriberel(ref strEtatsFactuArg, ref strGestionEtatFactuArg, ref strTbaTbqArg);
            RensStruFiltrePrcp01Autre(ref strEtatsFactuArg, ref strGestionEtatFactuArg, ref strTbaTbqArg);
            RensStruFiltrePrcp01Produits(ref strEtatsFactuArg, ref strGestionEtatFactuArg, ref strTbaTbqArg);
        }

        /// <summary>
        /// Cette procédure permet de remplir une variable strFiltrePrcp01 à partir des données de la variable
        ///   StruEtatsFactu.
        /// </summary>
        private void RensStruFiltrePrcp01ForPriberelFactu(
           ref StruEtatsFactu strEtatsFactuArg,
           ref StruGestionEtatFactu strGestionEtatFactuArg,
           ref StruTbaTbq strTbaTbqArg)
        {
            // These settings are written for every category before the category-specific fill, so
            // a category fill may override them.
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm =
                strGestionEtatFactuArg.viGrpEtatSortieFrm;
            // These header values come from the screen settings, not from the user's values.
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.bComparatifHonTpsFrm =
                strGestionEtatFactuArg.bComparatifHonTpsFrm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.bLancerFrmPrincip01 =
                strGestionEtatFactuArg.bLancerFrmPrincip01;
            // The month/quarter/year selector is read from the caller's strDatesForEtat
            // sub-structure.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpMoisTrimestreAn =
                strGestionEtatFactuArg.strDatesForEtat.viGrpMoisTrimestreAn;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpImprimerDetailEtatPriberel =
                strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel;
            // The period number for the working table comes from the screen settings.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.vlNoPeriodeTbaFrm =
                strGestionEtatFactuArg.vlNoPeriodeTbaFrm;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bImprimerDetailEtatPriberel =
                strGestionEtatFactuArg.bImprimerDetailEtatPriberel;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bCalcValorisationFrm =
                strGestionEtatFactuArg.bCalcValorisationFrm;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRechInProductionFrm =
                strGestionEtatFactuArg.bRechInProductionFrm;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRechInFacturesFrm =
                strGestionEtatFactuArg.bRechInFacturesFrm;
            // Both table flags are taken from the caller, and the fixed values applied at the end
            // leave them alone.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bSupprTbaFrm =
                strGestionEtatFactuArg.bSupprTbaFrm;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRemplirTbaFrm =
                strGestionEtatFactuArg.bRemplirTbaFrm;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bLibelleReduitOnCodeExpComptSignNonRensFrm =
                strGestionEtatFactuArg.bLibelleReduitOnCodeExpComptSignNonRensFrm;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bLibelleReduitOnCodeCollabMissionNonRensFrm =
                strGestionEtatFactuArg.bLibelleReduitOnCodeCollabMissionNonRensFrm;
            // The output choice comes from strEtatsFactuArg itself, unlike the settings above.
            // LancerEtatsBudgetsFromPriberelFactu later compares this field with "XL".
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szChoixSortieForEtatPRIBEREL =
                strEtatsFactuArg.szCodeChoixSortie;
            // This is always true: every report launched from here is opened with a local report
            // definition when it is not exported.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bOpenEtatWithRDLC = true;
            // The report code doubles as the PDF file name, so that name changes whenever the code
            // changes.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL =
                    strGestionEtatFactuArg.szCodeEtat;

            // Most categories apply the full generic fill. A category not listed here gets no user
            // filter at all, only the settings above and the fixed values applied at the end.
            switch (strGestionEtatFactuArg.szCodeCategorie)
                {
                    // Example: "Gestion interne" runs only the generic fill, while "Liste des
                    // bulletins et lignes" runs the same fill after naming "Production" as the
                    // source table.
                    case ("Gestion interne"):

                        RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                            ref strEtatsFactuArg,
                            ref strGestionEtatFactuArg,
                            ref strTbaTbqArg);
                        break;
                    case ("Liste des bulletins et lignes"):

                        // Production is named as the source table only for slip lists, time
                        // tracking, control balance and general ledger. The other generic
                        // categories leave that name unset.
                        strTbaTbqArg.strFiltrePrcp01.strWhSof.szNomTableWhSof = "Production";
                        RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                            ref strEtatsFactuArg,
                            ref strGestionEtatFactuArg,
                            ref strTbaTbqArg);
                        break;
                    // Billing performance takes the generic fill unchanged.
                    case ("Performances - facturation"):

                        RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                            ref strEtatsFactuArg,
                            ref strGestionEtatFactuArg,
                            ref strTbaTbqArg);
                        break;
                    // Billing cost follow-up takes the generic fill unchanged.
                    case ("Suivi du coût de facturation"):

                        RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                            ref strEtatsFactuArg,
                            ref strGestionEtatFactuArg,
                            ref strTbaTbqArg);
                        break;
                case ("Suivi des temps"):

                        strTbaTbqArg.strFiltrePrcp01.strWhSof.szNomTableWhSof = "Production";
                        RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                            ref strEtatsFactuArg,
                            ref strGestionEtatFactuArg,
                            ref strTbaTbqArg);
                    break;
                case ("Balance de contrôle"):

                        strTbaTbqArg.strFiltrePrcp01.strWhSof.szNomTableWhSof = "Production";
                        RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                            ref strEtatsFactuArg,
                            ref strGestionEtatFactuArg,
                            ref strTbaTbqArg);
                    break;
                case ("Grand livre"):

                        strTbaTbqArg.strFiltrePrcp01.strWhSof.szNomTableWhSof = "Production";
                        RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                            ref strEtatsFactuArg,
                            ref strGestionEtatFactuArg,
                            ref strTbaTbqArg);
                    break;
                // The two comparison categories, the portfolio, revenue comparison and "Dossiers"
                // categories below also take the generic fill without any addition.
                case ("Comparatif Honoraires / temps budgétés"):

                        RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                            ref strEtatsFactuArg,
                            ref strGestionEtatFactuArg,
                            ref strTbaTbqArg);
                    break;
                case ("Comparatif gestion cabinet / budget"):

                        RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                            ref strEtatsFactuArg,
                            ref strGestionEtatFactuArg,
                            ref strTbaTbqArg);
                    break;
                case ("Etat du portefeuille client"):

                        RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                            ref strEtatsFactuArg,
                            ref strGestionEtatFactuArg,
                            ref strTbaTbqArg);
                    break;
                case ("Etat comparatif du chiffre d'affaires entre entité"):

                        RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                            ref strEtatsFactuArg,
                            ref strGestionEtatFactuArg,
                            ref strTbaTbqArg);
                    break;
                case ("Dossiers"):

                        RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                            ref strEtatsFactuArg,
                            ref strGestionEtatFactuArg,
                            ref strTbaTbqArg);
                    break;
                case ("Evènements et activités"):

                        // Events, legal obligations and contacts do not use the generic fill. They
                        // take only the client-file and product filters, then set their own
                        // entity, dates and staff fields.
                        RensStruFiltrePrcp01Dossiers(
                            ref strEtatsFactuArg,
                            ref strGestionEtatFactuArg,
                            ref strTbaTbqArg);
                    // Product fields come from the shared helper. In this case the single product
                    // code is kept; the legal-obligations case overwrites it afterwards.
                    RensStruFiltrePrcp01Produits(
                           ref strEtatsFactuArg,
                           ref strGestionEtatFactuArg,
                           ref strTbaTbqArg);
                    // The entity and dates here come from the events tab and not from the main
                    // header fields.
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeEntiteEvtAct;
                    // vszCodeResponsableEquipe01 is set only here and in the legal-obligations
                    // case.
                    strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeResponsableEquipe01 =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeRspEquipeEvtAct;
                    // Event filters go into strWhEE, a structure the generic fill never writes.
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.vlNoEnregContactEvtActFrm =
                        strEtatsFactuArg.strEtatsFactuValues.vlNoEnregContactEvtAct;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.vszCodeCollaborateurConcerneFrm =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaboConcerneEvtAct;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.vszCodeCollaborateurEmetteurFrm =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaboEmetteurEvtAct;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.viGrpContactFrm =
                        strEtatsFactuArg.strEtatsFactuValues.viGrpEEContactEvtAct;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.viGrpCollaboConcerneFrm =
                        strEtatsFactuArg.strEtatsFactuValues.viGrpCollaborateurConcerneEvtAct;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.viGrpCollaboEmetteurFrm =
                        strEtatsFactuArg.strEtatsFactuValues.viGrpCollaborateurEmetteurEvtAct;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.viGrpColArchiveConcerneFrm =
                        strEtatsFactuArg.strEtatsFactuValues.viGrpEvtActStatutArchiveCollaborConcerne;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.viGrpBudgPlannFaitNonFaitFrm =
                        strEtatsFactuArg.strEtatsFactuValues.viGrpBudgPlannFaitNonFait;
                    // RensStruFiltrePrcp01DateDebFinPrincip is not called here, so these dates
                    // take the place of the main date group.
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut =
                        strEtatsFactuArg.strEtatsFactuValues.vDateDebutEvtAct;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin =
                        strEtatsFactuArg.strEtatsFactuValues.vDateFinEvtAct;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.vszEvtStatutFrm =
                        strEtatsFactuArg.strEtatsFactuValues.vszEvtActStatutEvt;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.vszEvtSensFrm =
                        strEtatsFactuArg.strEtatsFactuValues.vszEvtActSensEvt;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.vszEvtTypeFrm =
                        strEtatsFactuArg.strEtatsFactuValues.vszEvtActActivityEvt;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.vszEvtPrioriteFrm =
                        strEtatsFactuArg.strEtatsFactuValues.vszEvtActPrioriteEvt;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.vszActTypeFrm =
                        strEtatsFactuArg.strEtatsFactuValues.vszEvtActActivityAct;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.vszActCategorieTypeFrm =
                        strEtatsFactuArg.strEtatsFactuValues.vszEvtActCategoryAct;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.vszEvtTexteLibreFrm =
                        strEtatsFactuArg.strEtatsFactuValues.vszEvtActTexteLibreEvt;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.vszActTexteLibreFrm =
                        strEtatsFactuArg.strEtatsFactuValues.vszEvtActTexteLibreAct;
                    // The four selection flags validated on the events tab are copied here.
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.bSelEvenementFrm =
                        strEtatsFactuArg.strEtatsFactuValues.bEvtActSelEvenement;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.bSelActivitesFrm =
                        strEtatsFactuArg.strEtatsFactuValues.bEvtActSelActivites;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.bSelBudgetsPlanningsFrm =
                        strEtatsFactuArg.strEtatsFactuValues.bEvtActSelBudgetsPlannings;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.bSelTempsPassesFrm =
                        strEtatsFactuArg.strEtatsFactuValues.bEvtActSelTempsPasses;
                    break;
                // Example: with product selector 2 and "P1" and activity code "A1", vszCodeProduit
                // ends as "A1" while viGrpProduit stays 2.
                case ("Obligations légales"):

                        RensStruFiltrePrcp01Dossiers(
                            ref strEtatsFactuArg,
                            ref strGestionEtatFactuArg,
                            ref strTbaTbqArg);
                    RensStruFiltrePrcp01Produits(
                           ref strEtatsFactuArg,
                           ref strGestionEtatFactuArg,
                           ref strTbaTbqArg);
                    // The legal obligations category sets its own staff, entity and dates in place
                    // of the main ones.
                    strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeResponsableEquipe01 =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeRspEquipeOlg;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeEntiteOlg;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut =
                        strEtatsFactuArg.strEtatsFactuValues.vDateDebutOlg;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin =
                        strEtatsFactuArg.strEtatsFactuValues.vDateFinOlg;
                    // Only the single staff code and its selector are set, without the 1/2/3
                    // clearing of RensStruFiltrePrcp01CodeCollabPrincip; the range bounds are not
                    // written in this case.
                    strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaboPrevuOlg;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi =
                        strEtatsFactuArg.strEtatsFactuValues.viGrpCollaborateurPrevuOlg;
                    // The legal-obligation number and its selector go to strFiltreOlg.
                    strTbaTbqArg.strFiltrePrcp01.strFiltreOlg.vlNoEnregObligationLegale =
                        strEtatsFactuArg.strEtatsFactuValues.vlOlgNoEnregOlg;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreOlg.viGrpObligationLegale =
                        strEtatsFactuArg.strEtatsFactuValues.viGrpChoixOlgOlg;
                    // This writes the legal-obligation activity code into the product code. It
                    // runs after RensStruFiltrePrcp01Produits and therefore overwrites the single
                    // product code that call may have set.
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduit =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeActiviteOlg;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreOlg.viGrpActiviteSaisieTemps =
                        strEtatsFactuArg.strEtatsFactuValues.viGrpChoixActiviteOlg;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreOlg.vlNoEnregDestinataireOlgContactFrm =
                        strEtatsFactuArg.strEtatsFactuValues.vlNoEnregDestinataireOlgContact;
                    // Here the mission manager and mission staff come from the obligations tab,
                    // whereas the generic fill takes them from the contacts fields.
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeResponsableMission01 =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeResponsableMissionOlg;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeCollaboMission01 =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaborateurMissionOlg;
                    // The whole family selection is copied at once, as it was validated.
                    strTbaTbqArg.strFiltrePrcp01.strSelFamilleOlg =
                        strEtatsFactuArg.strEtatsFactuValues.strSelFamilleOlg;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreOlg.viGrpPeriodiciteOlg =
                        strEtatsFactuArg.strEtatsFactuValues.viGrpPeriodiciteOlg;
                    // The staff archive selector is taken from the planned-staff status on the
                    // obligations tab.
                    strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive =
                        strEtatsFactuArg.strEtatsFactuValues.viGrpStatutCollPrevuOlg;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreOlg.viGrpStatutOlg =
                        strEtatsFactuArg.strEtatsFactuValues.viGrpStatutOlg;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreOlg.viGrpTenueOlg =
                        strEtatsFactuArg.strEtatsFactuValues.viGrpTenueOlg;
                    break;
                // Example: staff selector 2 with "C01" sets viGrpCollaborateurChoisi to 2 and
                // vszCodeCollaborateur to "C01"; the bounds are not written.
                case ("Gestion des contacts"):

                        RensStruFiltrePrcp01Dossiers(
                            ref strEtatsFactuArg,
                            ref strGestionEtatFactuArg,
                            ref strTbaTbqArg);
                    RensStruFiltrePrcp01Produits(
                           ref strEtatsFactuArg,
                           ref strGestionEtatFactuArg,
                           ref strTbaTbqArg);
                    // The contacts category sets its own entity and staff member.
                    strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeEntiteCont;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi =
                        strEtatsFactuArg.strEtatsFactuValues.viGrpCollaborateurConcerneCont;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaboConcerneCont;
                    // These are the same contacts fields that the generic fill's mission step
                    // reads.
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeResponsableMission01 =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeResponsableMissionCont;
                    strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeCollaboMission01 =
                        strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaborateurMissionCont;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.vszCategorieContact =
                        strEtatsFactuArg.strEtatsFactuValues.vszCategorieContact;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.vszRoleContact =
                        strEtatsFactuArg.strEtatsFactuValues.vszRoleContact;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.vszFamilleRoleContact =
                        strEtatsFactuArg.strEtatsFactuValues.vszFamilleRoleContact;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.viGrpRoleContact =
                        strEtatsFactuArg.strEtatsFactuValues.viGrpRoleContact;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.viGrpFamilleRoleContact =
                        strEtatsFactuArg.strEtatsFactuValues.viGrpFamilleRoleContact;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.viGrpCategorieContact =
                        strEtatsFactuArg.strEtatsFactuValues.viGrpCategorieContact;
                    // The four source flags validated on the contacts tab are copied one by one.
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.bSelContAnnuaireInterne =
                        strEtatsFactuArg.strEtatsFactuValues.bSelContAnnuaireInterneCont;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.bSelContContactsDP =
                        strEtatsFactuArg.strEtatsFactuValues.bSelContContactsDPCont;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.bSelContContactsPublics =
                        strEtatsFactuArg.strEtatsFactuValues.bSelContContactsPublicsCont;
                    strTbaTbqArg.strFiltrePrcp01.strWhEE.bSelContContactsPersonnels =
                        strEtatsFactuArg.strEtatsFactuValues.bSelContContactsPersonnelsCont;
                    break;
                case ("Etats cabinet"):
                    // Among the cabinet reports, any code not listed here gets no user filter. The
                    // report code "EtatsCabinetPRDDeclarationActiviteCAC2" is listed, but the
                    // other "Etats cabinet" codes filled in EtatsBudgetsFromPriberelFactu must appear
                    // here too, or they run without user filters.
                    switch (strGestionEtatFactuArg.szCodeEtat)
                    {
                        // Each cabinet code dispatched in EtatsBudgetsFromPriberelFactu has a case
                        // in this switch; all of them except the staff price report run the
                        // generic fill.
                        case ("EtatsCabinetMILListeMissions"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("EtatsCabinetMISFicheMission2"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("MILListeMissionsEntGrp"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("EtatsCabinetMISFicheMission"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("EtatsCabinetCPTABalanceAgeeClient"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("EtatsCabinetCPTAGrandLivreClient"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("EtatsCabinetCPTAComparaisonFacturationComptabilite"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("EtatsCabinetFACTListeFacturesSynthetique"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("EtatsCabinetFACTListeFacturesDetaille"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("EtatsCabinetCOLLPrixCollaborateurs"):

                            // The staff price report takes only the main dates, the staff
                            // selection and the staff entity. No client-file, mission or product
                            // filter is applied.
                            RensStruFiltrePrcp01DateDebFinPrincip(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                                // The staff selection follows the 1/2/3 rule of
                                // RensStruFiltrePrcp01CodeCollabPrincip, including the staff
                                // archive selector.
                                RensStruFiltrePrcp01CodeCollabPrincip(
                                    ref strEtatsFactuArg,
                                    ref strGestionEtatFactuArg,
                                    ref strTbaTbqArg);
                            // This entity comes from the staff tab and overwrites nothing, because
                            // the entity fill is not called for this report.
                            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm =
                                strEtatsFactuArg.strEtatsFactuValues.vszCodeEntiteCollaborateur;
                            break;
                        case ("EtatsCabinetPRDCAParDossier"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("EtatsCabinetPRDCAPxVtebudgeteSurDossiers"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("EtatsCabinetPRDDeclarationActiviteCAC"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("EtatsCabinetPRDTempsDossierNbreHeures"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("EtatsCabinetPRDTempsDossierPxVente"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("EtatsCabinetPRDTotauxHebdomadaires"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("EtatsCabinetPRDANouveaux"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("EtatsCabinetPRDActivitesSaisieDesTemps"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("EtatsCabinetPRDDeclarationActiviteCAC2"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("EtatsCabinetPRDElementsFacturationDossier"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("EtatsCabinetPRDElementsFacturationMission"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("EtatsCabinetPRDElementsNonFacturesDossier"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("EtatsCabinetPRDElementsNonFacturesMission"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("EtatsCabinetPRDTempsDossierPxRevient"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("EtatsCabinetPRDFraisDeMission"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                        case ("EtatsCabinetPRDListeEnCoursRepriseAN"):

                            RensStruFiltrePrcp01ForEtatGeneriqueFactProd(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbqArg);
                            break;
                    }
                    break;
            }
            // This is called last on purpose: its fixed values and field names must overwrite
            // anything the category fills set.
            RensStruFiltrePrcp01ForPriberelFactuVpd(
                ref strEtatsFactuArg,
                ref strTbaTbqArg);
        }

        /// <summary>
        /// Cette procédure permet de remplir les tables des états cabinet à partir des données de la variable
        ///   StruEtatsFactu.
        /// </summary>
        public void LancerEtatsBudgetsFromPriberelFactu(
            ref StruEtatsFactu strEtatsFactuArg,
            ref StruGestionEtatFactu strGestionEtatFactuArg)
        {
            // The working structure is built fresh on every launch, so filters left over from an
            // earlier report never leak into this one.
            StruTbaTbq strTbaTbq = new StruTbaTbq(ArgumentsDAO, ClassesDAO);
            // The structure is built before the try, so an exception from its constructor is not
            // handled by the catch below and goes to the caller.
            try
            {
                // Initialize must run first. The later steps write into strFiltrePrcp01, which
                // this call prepares.
                strTbaTbq.Initialize("");
                // The general arguments held in strEtatsFactuArg.strArg are loaded before the
                // report-specific filters. Any field both steps touch ends with the
                // report-specific value.
                strTbaTbq.RensStruFiltrePrcp01(ref strEtatsFactuArg.strArg);
                // This sets a default application code. RensCodeApplicationForPriberelFactu replaces it
                // only for the categories and report codes it lists; every other report keeps this
                // default.
                strTbaTbq.SetCodeAppliEleFactAndStruArg();
                // This must run before RensCodeApplicationForPriberelFactu. Several categories
                // ("Dossiers", "Gestion des contacts" and some "Etats cabinet" reports) take their
                // application code from strFiltreDossiers.szCodeApplicationForTdoFrm, which only
                // exists once the filters are filled.
                RensStruFiltrePrcp01ForPriberelFactu(
                    ref strEtatsFactuArg,
                    ref strGestionEtatFactuArg,
                    ref strTbaTbq);
                // This runs after the filters are filled and before the snapshot below, so the
                // snapshot holds the final application code as well.
                RensCodeApplicationForPriberelFactu(
                    ref strGestionEtatFactuArg,
                    ref strTbaTbq);
                // The snapshot is taken after every filter and code is set and before validation.
                // It therefore always holds the complete filter as sent to the fill and print
                // steps, even when validation later refuses the run. Clone gives a separate copy,
                // so later changes to strFiltrePrcp01 leave the snapshot as it was.
                strTbaTbq.strFiltrePrcp01Sau = strTbaTbq.strFiltrePrcp01.Clone();
                // Validation comes after the filters are filled, so a refused run still does the
                // filling work but touches no table and opens no report. Only one message is shown
                // per run, because each check stops at the first failure.
                if (bTesterEtatsBudgetsFromStruEtatsFactu(
                    ref strEtatsFactuArg,
                    ref strGestionEtatFactuArg))
                {
                    // When this flag is set, the budget calculation path runs alone. The
                    // per-report table fill and the Excel or viewer output below are both skipped,
                    // so that path must handle its own output.
                    if ( strGestionEtatFactuArg.bRemplirTablesSqlEtatBudget)
                        {
                            // The three null arguments leave those optional inputs unset. Only the
                            // tag flag comes from the caller.
                            ClassesDAO.EtatPriberel02.LancerRemplirTablesSqlEtatBudgetCalcEtatsPriberelAndCalcForTagWithStruTbaTbq(
                                ref strTbaTbq,
                                null,
                                null,
                                null,
                                strGestionEtatFactuArg.bRensTagWithTba);
                        }
                        else
                        {
                            // The working tables must be filled before the output step, because
                            // the viewer and the Excel export both read what this call writes.
                            EtatsBudgetsFromPriberelFactu(
                                ref strEtatsFactuArg,
                                ref strGestionEtatFactuArg,
                                ref strTbaTbq);
                            // The comparison is exact and case-sensitive. Only the value "XL"
                            // exports to Excel; any other value, including null or "xl", opens the
                            // report viewer.
                            if ( strTbaTbq.strFiltrePrcp01.strRemplirTba.szChoixSortieForEtatPRIBEREL == "XL")
                            {
                                // The export receives the same structure by ref, with its filled
                                // filter and saved copy.
                                ClassesDAO.EtatPriberel04.LancerExporterExcelForEtatsPriberel(ref strTbaTbq);
                            }
                            else
                            {
                                // This is the default output for every choice other than "XL".
                                ClassesDAO.EtatPriberel01.OpenReportViewerForTbqEtatsPriberelOpenCloseDatabase(
                                ref strTbaTbq);
                            }
                        }
                }
            }
            catch (Exception e)
            {
                // Every exception raised while filling, validating or printing ends here. It is
                // shown to the user in a dialog and is not rethrown, so the caller gets no sign
                // that the run failed. The empty name and wording leave the dialog to show only
                // what the exception itself carries.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    e,
                    "",
                    "",
                    EnumWithArgLineCmde.No,
                    EnumEndPrgException.No,
                    EnumAffDialogException.Yes,
                    EnumFileNameLog.LocalBaseErreursLog);
            }
        }
    }
}
