/*
 * Handles validation of the cells of one time-entry grid row, working on the row's structure
 * strOneLineSaisieTemps, which is held inside strPlannCollPriberelArg and passed by ref so every
 * handler edits it in place. Each handler either accepts the edited value or restores the previous
 * value (the Pcdt or Old fields). Whenever the structure changes, the handler pushes it back onto
 * grid row lRowIndexArg with TransfertStruOneLineSaisieTempsOnOneLineDataGrid. When an edit is
 * accepted, the handler also re-runs bTesterOneLineForForSaisieTemps on that row. The dossier,
 * mission-label and millésime handlers do their search through chooser objects; each chooser is
 * filled, given the previous and typed values, and only then asked to run. The billed and
 * locked-month checks put the row's keys into a StruTesteLineTP and stop at the first check that
 * fails.
 */
using System;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Dossiers;
using BillingDAO.Missions;

namespace BillingDAO.SaisieTemps
{
    public partial class SaisieTemps02
    {
        #region "Trt Cell Validating"

        /// SUMMARY
        /// <summary>
        /// Rechercher le N° de mission dans la table des missions
        /// de la table Missions après modification du Dossier
        /// </summary>
        private void RechExistsMissionsAfterModifDossier(ref StruPlannCollPriberel strPlannCollPriberelArg,
            ref StruGestionSaisieTemps strGestionSaisieTempsArg)
        {
            // Opens the database connection used by the mission lookup below. The same connection
            // is closed at the end of the method, on both the found and the not-found branch.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                                    strPlannCollPriberelArg.strArg,
                                    3,
                                    EnumBaseOpened.BaseGI,
                                    CalneLia.BillingCore.Database.EnumAffDialogException.No,
                                    CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // Copies the row's new group, mission code, label, millésime, entity and dossier codes
            // into the search keys of strTablesMission. These keys must be set before the lookup
            // reads them.
            strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strGrp.vszGrpCodeGroupe = strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeGroupeFacturationNew;
            strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMic.vszMicCodeMission = strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeMissionNew;
            strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMic.vszMicLibelleMission = strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleMissionNew;
            strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMim.vszMimCodeMillesime = strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeMillesimeNew;
            strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strDosEntite.vszDosCodeDossier = strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeEntiteNew;
            strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strDosDossier.vszDosCodeDossier = strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeDossierNew;

            // Looks up the mission matching all of those keys at once. The boolean result is not
            // used; the outcome is read only from strMis.vlMisNoEnreg afterwards.
            ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithCodeAndLibelle(
                                    strPlannCollPriberelArg.strArg,
                                    strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMis,
                                    strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMia,
                                    strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strGrp,
                                    strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMic,
                                    strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMim,
                                    strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strDosEntite,
                                    strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strDosDossier);

            // A non-zero record number means a mission was found. For example, if vlMisNoEnreg
            // comes back as 1520, the row's vlNoEnregMisNew becomes 1520.
            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMis.vlMisNoEnreg) != 0)
            {
                strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregMisNew = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMis.vlMisNoEnreg;
            }
            else /// Non trouvée : Raz la mission et le millésime
            {
                // No match: clears the row's new mission fields and the previous (Pcdt) mission
                // label, millésime and record number. The row then carries no mission from the old
                // dossier. vszCodeDossierNew and the dossier fields are left as they are.
                strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregMisNew = null;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeGroupeFacturationNew = null;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeMissionNew = null;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleMissionNew = null;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeMillesimeNew = null;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeEntiteNew = null;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleMissionPcdt = null;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeMillesimePcdt = null;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregMisPcdt = null;
            }

            // Closes the connection opened at the top, through the strTbaSql handle held in
            // strArg.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }

        /// SUMMARY
        /// <summary>
        /// Trt du changement de dossier
        /// </summary>
        private bool bCellValidatingDossier(ref StruPlannCollPriberel strPlannCollPriberelArg,
            ref StruGestionSaisieTemps strGestionSaisieTempsArg,
            int lRowIndexArg,
            int lColumnIndexArg,
            EnumEventOnCellDtg enumEventOnCellDtgArg)
        {
            // A new chooser is built on each validation, so no search state from an earlier cell
            // is reused.
            BillingDAO.Dossiers.ClsChoixDossier02 clsChoixDossier02Loc = new ClsChoixDossier02(ArgumentsDAO, ClassesDAO);
            // Stays false unless a dossier is accepted or nothing was changed, so a cancelled or
            // label-only edit returns false.
            bool bCellValidatingDossierLoc = false;

            // Fills the chooser's mission and rights sub-objects from the current row before the
            // search runs.
            RensClsChoixMissionVpd01(ref strPlannCollPriberelArg,
                ref strPlannCollPriberelArg.strOneLineSaisieTemps,
                ref clsChoixDossier02Loc.clsChoixDossier03Frm.clsChoixMissionVpd01Frm,
                ref clsChoixDossier02Loc.clsChoixDossier03Frm.clsDroitsPriberelFacturationVpdFrm);

            // These search options are set on the chooser before
            // AfterCellValidatedLibelleDossierOnGrid is called, so they are in place when it runs:
            // look for one mission, no null dossier, dossier required, choose with mission.
            clsChoixDossier02Loc.gbRechOneMissionVpdFrm = true;
            clsChoixDossier02Loc.clsChoixDossier03Frm.gbWithDossierNullVpdFrm = false;
            clsChoixDossier02Loc.clsChoixDossier03Frm.gbDossierObligatoireVpdFrm = true;
            clsChoixDossier02Loc.clsChoixDossier03Frm.gEnumChoixDossierWithMissionVpdFrm = EnumChoixDossierWithMission.WithMission;

            // Hands the chooser the dossier code and label that were on the row before this edit.
            clsChoixDossier02Loc.gvszCodeDossierPcdt = strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeDossierPcdt;
            clsChoixDossier02Loc.gszLibelleDossierPcdt = strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleDossierPcdt;

            // Copies the text entered in the cell into gszLibelleDossierSaisi. The copy depends on
            // which grid event fired, with vszLibelleDossierNew as the source value.
            DataGridView01.SetValueStringSaisieOnCellValidatingGridForToucheEnter(enumEventOnCellDtgArg, 
                ref clsChoixDossier02Loc.gszLibelleDossierSaisi, 
                strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleDossierNew);

            // Runs the dossier search. Afterwards, gbModificationCodeOnCell,
            // gbModificationLibelleOnCell, gbValiderResFrm and clsChoixDossier01Frm.strDos hold
            // the result read below.
            clsChoixDossier02Loc.AfterCellValidatedLibelleDossierOnGrid();

            /// si modif ou saisie num de dossier
            if (clsChoixDossier02Loc.gbModificationCodeOnCell ) 
            {
                // The code was changed but the chooser did not validate a result. Previous label
                // and code are put back and redisplayed, and the method returns false.
                if (!clsChoixDossier02Loc.gbValiderResFrm)
                {
                    strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleDossierNew = strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleDossierPcdt;
                    strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeDossierNew = strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeDossierPcdt;

                    TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
                }
                else
                {
                    // A dossier was validated. Its record number, its city (used for the place)
                    // and its name and code are copied into the row's new and previous fields.
                    strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregDosDossierNew = clsChoixDossier02Loc.clsChoixDossier01Frm.strDos.vlDosNoEnreg;
                    SetRensLieuForSaisieTemps(ref strPlannCollPriberelArg.strOneLineSaisieTemps,
                        clsChoixDossier02Loc.clsChoixDossier01Frm.strDos.vszDosVille);

                    SetRensLibelleDossierNewAndPcdt(ref strPlannCollPriberelArg,
                        ref strPlannCollPriberelArg.strOneLineSaisieTemps,
                        clsChoixDossier02Loc.clsChoixDossier01Frm.strDos.vszDosNomDossier,
                        clsChoixDossier02Loc.clsChoixDossier01Frm.strDos.vszDosCodeDossier);

                    // If the mission chooser returned exactly one mission, that mission is taken
                    // directly. With zero or several, the row's current mission codes are checked
                    // against the new dossier instead.
                    if (clsChoixDossier02Loc.clsChoixMission02Frm.glNbreMissSelectRetour == 1)
                    {
                        SetDatasNewMissionOnStruOneLineSaisieTemps(ref strPlannCollPriberelArg, 
                            ref strPlannCollPriberelArg.strOneLineSaisieTemps,
                            ref clsChoixDossier02Loc.clsChoixMission02Frm.clsChoixMission01Frm);
                    }
                    else /// Rech si Existe Missions
                    {
                        // Runs after SetRensLibelleDossierNewAndPcdt, because the lookup keys
                        // include the row's dossier code. The lookup keeps the mission if it
                        // matches and clears it otherwise. TesterSiActiviteNonPrevueSaisieTemps
                        // then checks the row as it stands after the lookup.
                        RechExistsMissionsAfterModifDossier(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);
                        TesterSiActiviteNonPrevueSaisieTemps(ref strPlannCollPriberelArg);
                    }
                    // Redisplays the updated row, then re-tests the whole line. The test's result
                    // does not change the return value, which is true for an accepted dossier.
                    TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
                    bTesterOneLineForForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, false, EnumSetColumnSaisieTemps.Aucun);

                    bCellValidatingDossierLoc = true;
                }
            }
            else if (clsChoixDossier02Loc.gbModificationLibelleOnCell)
            {
                // Only the label was touched, without a code change. The previous label is
                // restored and redisplayed, and the method returns false.
                strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleDossierNew = strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleDossierPcdt;
                TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
            }
            else
            {
                // Neither the code nor the label changed, so the cell is accepted as it is.
                bCellValidatingDossierLoc = true;
            }

            return bCellValidatingDossierLoc;
        }

        /// SUMMARY
        /// <summary>
        /// Trt du changement de libellé de mission
        /// </summary>
        private bool bCellValidatingLibelleMission(ref StruPlannCollPriberel strPlannCollPriberelArg,
            ref StruGestionSaisieTemps strGestionSaisieTempsArg,
            int lRowIndexArg, int lColumnIndexArg,
            EnumEventOnCellDtg enumEventOnCellDtgArg)
        {
            // A new mission chooser is built for each validation; it is filled the same way as the
            // dossier chooser.
            BillingDAO.Missions.ClsChoixMission02 clsChoixMission02Loc = new ClsChoixMission02(ArgumentsDAO, ClassesDAO);
            bool bCellValidatingLibelleMissionLoc = false;

            // Fills the chooser's mission and rights sub-objects from the current row before the
            // search.
            RensClsChoixMissionVpd01(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, 
                ref clsChoixMission02Loc.clsChoixMissionVpd01Frm, ref clsChoixMission02Loc.clsDroitsPriberelFacturationVpdFrm);

            // Gives the chooser the mission record number and label that were on the row before
            // this edit.
            clsChoixMission02Loc.gvlNoEnregMisPcdt = strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregMisPcdt;
            clsChoixMission02Loc.gszLibelleMissionPcdt = strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleMissionPcdt;

            // Copies the entered text into gszLibelleMissionSaisi according to the grid event,
            // using vszLibelleMissionNew as the source.
            DataGridView01.SetValueStringSaisieOnCellValidatingGridForToucheEnter(enumEventOnCellDtgArg, 
                ref clsChoixMission02Loc.gszLibelleMissionSaisi, strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleMissionNew);

            // Runs the mission search. The flags and clsChoixMission01Frm read below hold its
            // result.
            clsChoixMission02Loc.AfterCellValidatedLibelleMissionOnGrid();

            /// si modif ou saisie de libelle de mission ou num de mission
            if (clsChoixMission02Loc.gbModificationNoEnregMisOnCell)
            {
                // A mission change was not validated. Both the label and the record number are
                // restored from their previous values, so they stay in step, and the method
                // returns false.
                if (!clsChoixMission02Loc.gbValiderResFrm)
                {
                    strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleMissionNew = strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleMissionPcdt;
                    strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregMisNew = strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregMisPcdt;
                    TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
                }
                else
                {
                    // The chosen mission's label, millésime and record number go into the row's
                    // new and previous fields. SetDatasNewMissionOnStruOneLineSaisieTemps then
                    // copies the rest of the mission data.
                    SetRensLibelleMissionNewAndPcdt(ref strPlannCollPriberelArg,
                        ref strPlannCollPriberelArg.strOneLineSaisieTemps,
                        clsChoixMission02Loc.clsChoixMission01Frm.strMic.vszMicLibelleMission,
                        clsChoixMission02Loc.clsChoixMission01Frm.strMis.vlMisNoEnreg);

                    SetRensCodeMillesimeNewAndPcdt(ref strPlannCollPriberelArg.strOneLineSaisieTemps, 
                        clsChoixMission02Loc.clsChoixMission01Frm.strMim.vszMimCodeMillesime,
                        clsChoixMission02Loc.clsChoixMission01Frm.strMis.vlMisNoEnreg);

                    SetDatasNewMissionOnStruOneLineSaisieTemps(ref strPlannCollPriberelArg, 
                        ref strPlannCollPriberelArg.strOneLineSaisieTemps,
                        ref clsChoixMission02Loc.clsChoixMission01Frm);

                    // Redisplays the row and re-tests it. An accepted mission returns true
                    // whatever the test finds.
                    TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
                    bTesterOneLineForForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, false, EnumSetColumnSaisieTemps.Aucun);

                    bCellValidatingLibelleMissionLoc = true;
                }
            }
            else if (clsChoixMission02Loc.gbModificationLibelleMissionOnCell)
            {
                // Only the label text changed and no mission was chosen. The previous label is put
                // back and the method returns false.
                strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleMissionNew = strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleMissionPcdt;
                TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
            }
            else
            {
                // Nothing changed, so the cell is accepted.
                bCellValidatingLibelleMissionLoc = true;
            }

            return bCellValidatingLibelleMissionLoc;
        }

        /// SUMMARY
        /// <summary>
        /// Trt du changement de millesime
        /// </summary>
        private bool bCellValidatingCodeMillesime(ref StruPlannCollPriberel strPlannCollPriberelArg,
            ref StruGestionSaisieTemps strGestionSaisieTempsArg,
            int lRowIndexArg, int lColumnIndexArg,
            EnumEventOnCellDtg enumEventOnCellDtgArg)
        {
            // A millésime edit is resolved to a mission record: the same
            // gbModificationNoEnregMisOnCell flag decides, as in the mission-label handler.
            BillingDAO.Missions.ClsChoixMillesime02 clsChoixMillesime02Loc = new ClsChoixMillesime02(ArgumentsDAO, ClassesDAO);
            bool bCellValidatingCodeMillesimeLoc = false;

            // Fills the chooser's mission and rights sub-objects from the current row before the
            // search.
            RensClsChoixMissionVpd01(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps,
                ref clsChoixMillesime02Loc.clsChoixMissionVpd01Frm, ref clsChoixMillesime02Loc.clsDroitsPriberelFacturationVpdFrm);

            // Gives the chooser the previous mission record number and millésime code.
            clsChoixMillesime02Loc.gvlNoEnregMisPcdt = strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregMisPcdt;
            clsChoixMillesime02Loc.gszCodeMillesimePcdt = strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeMillesimePcdt;

            // Copies the entered millésime into gszCodeMillesimeSaisi according to the grid event.
            DataGridView01.SetValueStringSaisieOnCellValidatingGridForToucheEnter(enumEventOnCellDtgArg,
                ref clsChoixMillesime02Loc.gszCodeMillesimeSaisi, 
                strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeMillesimeNew);

            // Runs the millésime search. The flags and clsChoixMission01Frm read below hold its
            // result.
            clsChoixMillesime02Loc.AfterCellValidatedCodeMillesimeOnGrid();

            /// si modif ou saisie de millesime 
            if (clsChoixMillesime02Loc.gbModificationNoEnregMisOnCell)
            {
                // Not validated: the millésime code and mission record number are both restored,
                // and the method returns false.
                if (!clsChoixMillesime02Loc.gbValiderResFrm)
                {
                    strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeMillesimeNew = strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeMillesimePcdt;
                    strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregMisNew = strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregMisPcdt;

                    TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
                }
                else
                {
                    // The chosen millésime and its mission record number become the row's new and
                    // previous values. The mission data is then copied onto the row.
                    SetRensCodeMillesimeNewAndPcdt(ref strPlannCollPriberelArg.strOneLineSaisieTemps,
                        clsChoixMillesime02Loc.clsChoixMission01Frm.strMim.vszMimCodeMillesime,
                        clsChoixMillesime02Loc.clsChoixMission01Frm.strMis.vlMisNoEnreg);

                    SetDatasNewMissionOnStruOneLineSaisieTemps(ref strPlannCollPriberelArg, 
                        ref strPlannCollPriberelArg.strOneLineSaisieTemps,
                        ref clsChoixMillesime02Loc.clsChoixMission01Frm);

                    // Redisplays and re-tests the row; an accepted millésime returns true.
                    TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
                    bTesterOneLineForForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, false, EnumSetColumnSaisieTemps.Aucun);

                    bCellValidatingCodeMillesimeLoc = true;
                }
            }
            else if (clsChoixMillesime02Loc.gbModificationCodeMillesimeOnCell)
            {
                // Only the code text changed, with no record chosen. The previous millésime is
                // restored and the method returns false.
                strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeMillesimeNew = strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeMillesimePcdt;
                TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
            }
            else
            {
                // Nothing changed, so the cell is accepted.
                bCellValidatingCodeMillesimeLoc = true;
            }

            return bCellValidatingCodeMillesimeLoc;
        }

        /// <summary>
        /// Validates the day-number column. This method never rejects: a bad day is corrected
        /// instead, and the result is always true.
        /// </summary>
        private bool bCellValidatingNoJour(ref StruPlannCollPriberel strPlannCollPriberelArg,
            ref StruGestionSaisieTemps strGestionSaisieTempsArg,
            int lRowIndexArg, int lColumnIndexArg)
        {
            bool bCellValidatingNoJourLoc = true;

            // The day number is handled only when bAfficherCalendCollOnYearFrm is false. With the
            // flag true, nothing here runs and the date column is handled by bCellValidatingDate.
            if (!strPlannCollPriberelArg.strSaisieTemps.bAfficherCalendCollOnYearFrm)
            {
                // An empty or zero day restores the old day, redisplays it and returns early,
                // without re-testing the row.
                if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoJourNew) == 0)
                {
                    strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoJourNew = strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoJourOld;
                    TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
                    return bCellValidatingNoJourLoc;
                }

                // Clamps the day between the day parts of the period's start and end dates. For
                // example, with bounds 1 and 30, an entry of 35 becomes 30.
                int lJourDateDebLoc = ClassesDAO.CopyLibrary.lJourDate(strGestionSaisieTempsArg.vDateDebut);
                int lJourDateFinLoc = ClassesDAO.CopyLibrary.lJourDate(strGestionSaisieTempsArg.vDateFin);

                if (strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoJourNew < lJourDateDebLoc)
                {
                    strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoJourNew = lJourDateDebLoc;
                }
                if (strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoJourNew > lJourDateFinLoc)
                {
                    strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoJourNew = lJourDateFinLoc;
                }

                // Rebuilds the full date from the year and month of vDateFinBua and the clamped
                // day.
                strPlannCollPriberelArg.strOneLineSaisieTemps.vDateNew = Microsoft.VisualBasic.DateAndTime.DateSerial(
                    ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.vDateFinBua),
                    ClassesDAO.CopyLibrary.lMoisDate(strPlannCollPriberelArg.vDateFinBua),
                    ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoJourNew));
                // Recomputes the two-character weekday name from the new date, so the name column
                // matches the day.
                strPlannCollPriberelArg.strOneLineSaisieTemps.vszNomJourNew = ClassesDAO.Library.szRenvoieJourSemaineDeuxCaract(strPlannCollPriberelArg.strOneLineSaisieTemps.vDateNew);

                // Redisplays the row, then re-tests it.
                TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
                bTesterOneLineForForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, false, EnumSetColumnSaisieTemps.Aucun);
            }

            return bCellValidatingNoJourLoc;
        }

        /// <summary>
        /// Validates the date column. This only happens when bAfficherCalendCollOnYearFrm is true;
        /// otherwise the method returns true and leaves the row untouched.
        /// </summary>
        private bool bCellValidatingDate(ref StruPlannCollPriberel strPlannCollPriberelArg,
            ref StruGestionSaisieTemps strGestionSaisieTempsArg,
            int lRowIndexArg, int lColumnIndexArg)
        {
            bool bCellValidatingDateLoc = true;

            if (strPlannCollPriberelArg.strSaisieTemps.bAfficherCalendCollOnYearFrm == true)
            {
                // An empty date is rejected.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strOneLineSaisieTemps.vDateNew))
                {
                    bCellValidatingDateLoc = false;
                }

                if (bCellValidatingDateLoc)
                {
                    // Compares the new date with the period's end and start dates through
                    // iCompDate. A positive result from either comparison rejects the date.
                    if (ClassesDAO.CopyLibrary.iCompDate(strGestionSaisieTempsArg.vDateFin, strPlannCollPriberelArg.strOneLineSaisieTemps.vDateNew) > 0 || 
                        ClassesDAO.CopyLibrary.iCompDate(strPlannCollPriberelArg.strOneLineSaisieTemps.vDateNew, strGestionSaisieTempsArg.vDateDebut) > 0)
                    {
                        bCellValidatingDateLoc = false;
                    }
                }

                if (bCellValidatingDateLoc)
                {
                    // For an accepted date, the weekday name and day-in-month are recomputed,
                    // which keeps the day-number column in step with the date.
                    strPlannCollPriberelArg.strOneLineSaisieTemps.vszNomJourNew = ClassesDAO.Library.szRenvoieJourSemaineDeuxCaract(strPlannCollPriberelArg.strOneLineSaisieTemps.vDateNew);
                    strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoJourNew = ClassesDAO.Library.lRenvoieNoJourInMonth(strPlannCollPriberelArg.strOneLineSaisieTemps.vDateNew);

                    TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
                    bTesterOneLineForForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, false, EnumSetColumnSaisieTemps.Aucun);
                }
                else
                {
                    // For a rejected date, the old date is restored and redisplayed. The row is
                    // not re-tested, and the method returns false.
                    strPlannCollPriberelArg.strOneLineSaisieTemps.vDateNew = strPlannCollPriberelArg.strOneLineSaisieTemps.vDateOld;

                    TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
                }
            }

            return bCellValidatingDateLoc;
        }

        /// <summary>
        /// Builds the message used when the time line linked to an expense line is billed. For
        /// example, FraisMission gives "La ligne de temps du frais de mission est facturée.".
        /// </summary>
        private string szRenvFinMessErrLineMaitreFacturee(EnumCategForLigFactSaisTps enumCategForLigFactSaisTpsArg)
        {
            String szRenvFinMessErrLineMaitreFacturee;

            switch (enumCategForLigFactSaisTpsArg)
            {
                case EnumCategForLigFactSaisTps.Kilometres:
                    {
                        szRenvFinMessErrLineMaitreFacturee = "kilométrique";
                        break;
                    }

                case EnumCategForLigFactSaisTps.FraisMission:
                    {
                        szRenvFinMessErrLineMaitreFacturee = "de mission";
                        break;
                    }

                case EnumCategForLigFactSaisTps.FraisDebours:
                    {
                        szRenvFinMessErrLineMaitreFacturee = "et débours";
                        break;
                    }

                default:
                    {
                        // Temps and any other category give an empty fragment; the fixed text
                        // around it is still returned.
                        szRenvFinMessErrLineMaitreFacturee = "";
                        break;
                    }
            }

            return "La ligne de temps du frais " + szRenvFinMessErrLineMaitreFacturee + " est facturée.";
        }

        /// <summary>
        /// Runs up to four refusal checks in order, each only while every earlier one has passed.
        /// The first failure appends its reason to szMess, shows it through DialogMess (which
        /// receives bDialogMess) and makes the method return false. So at most one reason is
        /// reported.
        /// </summary>
        public bool bTesteLigneFactureeMoisVerrouilleSaisieTempsWithStruTesteLineTP(StruArg strArgArg,
            ref StruTesteLineTP strTesteLineTPArg)
        {
            bool bCategLineKmFdMDebours;
            bool bTesteLigneFactureeMoisVerrouilleSaisieTempsWithStruTesteLineTPLoc = true;

            // Set only by the category switch below. It decides whether the fourth check applies.
            bCategLineKmFdMDebours = false;

            // Fixed first line of every refusal message, to which the single reason is appended.
            string szMess = "Modification impossible.\r\n";

            // First check: a non-zero vlProNoEnregLfa means the line itself is billed.
            if (bTesteLigneFactureeMoisVerrouilleSaisieTempsWithStruTesteLineTPLoc && ClassesDAO.CopyLibrary.lNullZero(strTesteLineTPArg.vlProNoEnregLfa) != 0)
            {
                szMess = szMess + "La ligne est facturée.";
                ClassesDAO.CopyLibrary.DialogMess(strTesteLineTPArg.bDialogMess, szMess, "Sage Gestion Cabinet Experts");
                bTesteLigneFactureeMoisVerrouilleSaisieTempsWithStruTesteLineTPLoc = false;
            }
            // Second check: searches, by vlNoEnregPro, for a billed time line linked to this line.
            if (bTesteLigneFactureeMoisVerrouilleSaisieTempsWithStruTesteLineTPLoc && bRechIfLineLieeLigneTempsFacturee(ref strArgArg, strTesteLineTPArg.vlNoEnregPro))
            {
                szMess = szMess + "La ligne de temps est facturée.";
                ClassesDAO.CopyLibrary.DialogMess(strTesteLineTPArg.bDialogMess, szMess, "Sage Gestion Cabinet Experts");
                bTesteLigneFactureeMoisVerrouilleSaisieTempsWithStruTesteLineTPLoc = false;
            }

            // Third check: whether the line's month is locked. It is skipped when vDateNew is
            // null, so an undated line cannot fail here.
            if (bTesteLigneFactureeMoisVerrouilleSaisieTempsWithStruTesteLineTPLoc && strTesteLineTPArg.vDateNew != null && bRechMoisVerrouillageOneLineTempsWithDate(ref strArgArg, strTesteLineTPArg.vDateNew))
            {
                szMess = szMess + szRenvFinMessErrMoisVerrouille(strTesteLineTPArg.vDateNew);
                ClassesDAO.CopyLibrary.DialogMess(strTesteLineTPArg.bDialogMess, szMess, "Sage Gestion Cabinet Experts");
                bTesteLigneFactureeMoisVerrouilleSaisieTempsWithStruTesteLineTPLoc = false;
            }

            if (bTesteLigneFactureeMoisVerrouilleSaisieTempsWithStruTesteLineTPLoc)
            {
                // Kilometre, mission-expense and disbursement lines enable the fourth check, and
                // Temps disables it. Any other value shows an error box and leaves the flag false,
                // so that check is skipped.
                switch (strTesteLineTPArg.enumCategForLigFactSaisTpsFrm)
                {
                    case EnumCategForLigFactSaisTps.Kilometres:
                        {
                            bCategLineKmFdMDebours = true;
                            break;
                        }

                    case EnumCategForLigFactSaisTps.FraisMission:
                        {
                            bCategLineKmFdMDebours = true;
                            break;
                        }

                    case EnumCategForLigFactSaisTps.FraisDebours:
                        {
                            bCategLineKmFdMDebours = true;
                            break;
                        }

                    case EnumCategForLigFactSaisTps.Temps:
                        {
                            bCategLineKmFdMDebours = false;
                            break;
                        }

                    default:
                        {
                            Microsoft.VisualBasic.Interaction.MsgBox("erreur sur EnumCategForLigFactSaisTps", 
                                Microsoft.VisualBasic.MsgBoxStyle.OkOnly, null);
                            break;
                        }
                }

                // Fourth check, for the three expense categories only: searches by vlNoEnregProBis
                // whether the time line tied to this expense is billed. The message names the
                // category.
                if (bCategLineKmFdMDebours && bRechIfLineLigneTPOfLineFDFMKMFactureeWithStruArg(ref strArgArg, strTesteLineTPArg.vlNoEnregProBis))
                {
                    szMess = szMess + szRenvFinMessErrLineMaitreFacturee(strTesteLineTPArg.enumCategForLigFactSaisTpsFrm);
                    ClassesDAO.CopyLibrary.DialogMess(strTesteLineTPArg.bDialogMess, szMess, "Sage Gestion Cabinet Experts");
                    bTesteLigneFactureeMoisVerrouilleSaisieTempsWithStruTesteLineTPLoc = false;
                }
            }

            return bTesteLigneFactureeMoisVerrouilleSaisieTempsWithStruTesteLineTPLoc;
        }

        /// <summary>
        /// Wraps the four checks for the current grid row. It can also revert the row when a check
        /// fails.
        /// </summary>
        public bool bTesteLigneFactureeMoisVerrouilleSaisieTemps(
            ref StruPlannCollPriberel strPlannCollPriberelArg,
            EnumCategForLigFactSaisTps enumCategForLigFactSaisTpsArg, int lRowIndexArg,
            bool bRemettreOldToNewValuesArg, bool bDialogMessArg)
        {
            // Initialize runs before the fields are filled, so any field not set below keeps its
            // initialized value.
            BillingDAO.ConstantsTypes.StruTesteLineTP strTesteLineTPLoc = new StruTesteLineTP();
            strTesteLineTPLoc.Initialize();

            strTesteLineTPLoc.vlProNoEnregLfa = strPlannCollPriberelArg.strOneLineSaisieTemps.vlProNoEnregLfa;
            strTesteLineTPLoc.vlNoEnregPro = strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregPro;
            strTesteLineTPLoc.vDateNew = strPlannCollPriberelArg.strOneLineSaisieTemps.vDateNew;
            // vlNoEnregProBis is read from the line structure held in strSaisieTemps, not from the
            // edited row. This is the key used by the fourth check.
            strTesteLineTPLoc.vlNoEnregProBis = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vlNoEnregPro;

            strTesteLineTPLoc.bDialogMess = bDialogMessArg;
            strTesteLineTPLoc.enumCategForLigFactSaisTpsFrm = enumCategForLigFactSaisTpsArg;

            bool bTesteLigneFactureeMoisVerrouilleSaisieTempsLoc = bTesteLigneFactureeMoisVerrouilleSaisieTempsWithStruTesteLineTP(strPlannCollPriberelArg.strArg, ref strTesteLineTPLoc);

            // On refusal, the row's old values are restored and redisplayed only when
            // bRemettreOldToNewValuesArg is true. Otherwise the row keeps the edited values, and
            // the caller acts on the false result.
            if (!bTesteLigneFactureeMoisVerrouilleSaisieTempsLoc)
            {
                if (bRemettreOldToNewValuesArg)
                {
                    RemettreOldValuesOnStruOneLineSaisieTemps(ref strPlannCollPriberelArg.strOneLineSaisieTemps);
                    TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
                }
            }

            return bTesteLigneFactureeMoisVerrouilleSaisieTempsLoc;
        }

        /// <summary>
        /// Validates the hours column, always returns true, and re-tests the row in both branches.
        /// </summary>
        private bool bCellValidatingNombre(ref StruPlannCollPriberel strPlannCollPriberelArg,
            ref StruGestionSaisieTemps strGestionSaisieTempsArg, int lRowIndexArg, int lColumnIndexArg)
        {
            // Zero or empty hours restore the old hours. The total is not recomputed in this
            // branch.
            if (ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfNbreHeuresNew) == 0)
            {
                strPlannCollPriberelArg.strOneLineSaisieTemps.vlfNbreHeuresNew = strPlannCollPriberelArg.strOneLineSaisieTemps.vlfNbreHeuresOld;

                TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
            }
            else
            {
                // Total = hours × unit price, with empty values counted through lfNullZero. For
                // example, 2.5 hours at 80 gives 200.
                strPlannCollPriberelArg.strOneLineSaisieTemps.vlfPrixTotalNew = ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfNbreHeuresNew) * 
                    ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfPrixUnitaireNew);

                TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
            }

            bTesterOneLineForForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, false, EnumSetColumnSaisieTemps.Aucun);

            return true;
        }

        private bool bCellValidatingPrixUnitaire(ref StruPlannCollPriberel strPlannCollPriberelArg, 
            ref StruGestionSaisieTemps strGestionSaisieTempsArg, int lRowIndexArg, int lColumnIndexArg)
        {
            // The total is recomputed on every unit-price edit, before the change test below. For
            // example, 3 hours at 75 gives 225.
            strPlannCollPriberelArg.strOneLineSaisieTemps.vlfPrixTotalNew = ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfNbreHeuresNew) * 
                ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfPrixUnitaireNew);

            // The non-revalorisable flag changes only when the new price differs from the old one;
            // an unchanged price leaves it as it was.
            if (ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfPrixUnitaireNew) != 
                ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfPrixUnitaireOld))
            {
                // A changed price sets the flag when both the total and the new price are
                // non-zero. A price of 0, or 0 hours, gives a total of 0 and clears it. For
                // example, 3 hours moving from 60 to 75 sets it, while 3 hours moving from 60 to 0
                // clears it.
                if (ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfPrixTotalNew) != 0 && 
                    ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfPrixUnitaireNew) != 0)
                    strPlannCollPriberelArg.strOneLineSaisieTemps.bChkNonRevalorisableNew = true;
                else
                    strPlannCollPriberelArg.strOneLineSaisieTemps.bChkNonRevalorisableNew = false;
            }

            // Redisplays the recomputed total and the flag, then re-tests the row. Like the hours
            // handler, this handler always returns true.
            TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
            bTesterOneLineForForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, false, EnumSetColumnSaisieTemps.Aucun);

            return true;
        }

        #endregion
    }
}
