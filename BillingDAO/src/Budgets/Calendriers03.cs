using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using BillingDAO;
using BillingDAO.ConstantsTypes;
using LanvaFen.Tools;
using Microsoft.VisualBasic;
using ADODB;

namespace BillingDAO.Budgets
{
    public class Calendriers03
    {
        /// <summary>
        /// Helper objects built in the constructor. The reason combos rely on RenvQrySelectCtrl01,
        /// which supplies both the product query and the display field name for each combo.
        /// </summary>
        LibrariesBdd.RazStructTables RazStructTables { get; set; }
        /// <summary>
        /// Kept exactly as given to the constructor, and handed on to each helper so they all work
        /// from the same arguments.
        /// </summary>
        Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Every database, date, message and record-lookup call in this class goes through this
        /// object, by way of its Library, CopyLibrary, LibraryBdd and RechEnregTables members.
        /// </summary>
        Libraries.ClassesDAO ClassesDAO { get; set; }
        LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        Libraries.DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// The same two objects are passed to each helper, so the helpers and this class share one
        /// set of arguments and libraries. No connection is opened here; each method opens what it
        /// needs when it runs.
        /// </summary>
        public Calendriers03(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Builds the week range around the chosen day and bounds it by that day's calendar year. A
        /// week that crosses New Year then only covers the days inside the chosen year. It also
        /// prepares the confirmation text that quotes this range.
        /// </summary>
        public void RechDateDebFinForAppliquerSemaineTypeCalendColl(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // The week bounds are computed from the chosen day alone, before any clamping, so at
            // this point they may still fall in the previous or the next year.
            strPlannCollPriberelArg.strPlannCalendColl.vDateDebutForPttFrm = ClassesDAO.Library.vRechDateDebSemaine(strPlannCollPriberelArg.strOneLinePlannCalendColl.vDate);
            strPlannCollPriberelArg.strPlannCalendColl.vDateFinForPttFrm = ClassesDAO.Library.vRechDateFinSemaine(strPlannCollPriberelArg.strOneLinePlannCalendColl.vDate);
            // A positive comparison here means the week start lies before 1 January of the chosen
            // day's year, and the start then moves to that 1 January. The year bound is computed
            // again for the assignment instead of being kept in a local.
            if (ClassesDAO.CopyLibrary.iCompDate(strPlannCollPriberelArg.strPlannCalendColl.vDateDebutForPttFrm, ClassesDAO.CopyLibrary.vRechDateDebAnneeCivile(strPlannCollPriberelArg.strOneLinePlannCalendColl.vDate)) > 0)
                strPlannCollPriberelArg.strPlannCalendColl.vDateDebutForPttFrm = ClassesDAO.CopyLibrary.vRechDateDebAnneeCivile(strPlannCollPriberelArg.strOneLinePlannCalendColl.vDate);
            // The arguments are in the opposite order to the test above, so a positive result
            // means the week end lies after 31 December. For example, a week from 29 December to 4
            // January, with the chosen day on 31 December, ends up as 29 to 31 December.
            if (ClassesDAO.CopyLibrary.iCompDate(ClassesDAO.CopyLibrary.vRechDateFinAnneeCivile(strPlannCollPriberelArg.strOneLinePlannCalendColl.vDate), strPlannCollPriberelArg.strPlannCalendColl.vDateFinForPttFrm) > 0)
                strPlannCollPriberelArg.strPlannCalendColl.vDateFinForPttFrm = ClassesDAO.CopyLibrary.vRechDateFinAnneeCivile(strPlannCollPriberelArg.strOneLinePlannCalendColl.vDate);
            // The text is only built and stored in szMessForPtt. Nothing is shown here, so the
            // caller decides when to display it, for instance as a confirmation before applying
            // the template week.
            string szMess = "La semaine type sélectionnée sera appliquée sur la semaine\r\n";
            szMess += "du collaborateur, appartenant à l'année " + Convert.ToString(ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.strOneLinePlannCalendColl.vDate)) + " et correspondant\r\n";
            // The dates are formatted after clamping, so the message quotes exactly the range
            // stored in vDateDebutForPttFrm and vDateFinForPttFrm, never the raw week.
            szMess += "à la période du " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strPlannCollPriberelArg.strPlannCalendColl.vDateDebutForPttFrm) + " au " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strPlannCollPriberelArg.strPlannCalendColl.vDateFinForPttFrm);
            strPlannCollPriberelArg.strPlannCalendColl.szMessForPtt = szMess;
        }


        /// <summary>
        /// Null durations count as 0. For example, 240 + null + 60 gives 300.
        /// </summary>
        public void CalcDureeTotaleNonTravailleeForSaisieMotifAbsence(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // The total stored in vlNbMinDureeTotaleNonTrav is never null, since each part goes
            // through lNullZero. The eight-hour check in validation and the worked-minutes updates
            // in the three Valider methods all read this field, so it must be recomputed after any
            // duration changes.
            strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDureeTotaleNonTrav = ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinPremAbs) + ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDeuxAbs) + ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinTroisAbs);
        }

        /// <summary>
        /// Skipped when the combo helper is null, which leaves that combo unloaded. The list comes
        /// from "TP" category products and is keyed on prdCodeProduit, which is also the value the
        /// loaders assign to SelectedValue.
        /// </summary>
        private void LoadOneDbComboForMotifsAbsencesFrm(string szFieldNameActArg, EnumCodeProduitSaisie enumCodeProduitSaisieArg,
            ref LibrariesBdd.ClsForDataCombo clsForDataComboPremMotifAbsArg, ref ComboBox dbcPremMotifAbsenceArg, 
            ref SqlConnection objetConnectionArg)
        {
            // The connection is opened and later closed by the caller. This method only uses it,
            // so one connection is enough for one combo.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(clsForDataComboPremMotifAbsArg))
            {
                // LoadDatas runs the product query on the caller's connection and keeps the rows
                // under the name Produits. The enum value that chose the display field is also
                // passed to the query builder, so the query and the column it shows stay
                // consistent.
                clsForDataComboPremMotifAbsArg.LoadDatas(objetConnectionArg,
                        RenvQrySelectCtrl01.szQryCtrlProduitsForFrmChoixProduit02("TP", null, 3, 3, 3, 2, true, enumCodeProduitSaisieArg, false, null), "Produits");
                // szFieldNameActArg is the text shown, and prdCodeProduit is the value behind each
                // item. Since the label and code combos of one slot share that value member, a
                // product code set in one can be copied straight into the other, and the codes the
                // Load methods write into SelectedValue match their items.
                clsForDataComboPremMotifAbsArg.ConnectDbComboToDatas(dbcPremMotifAbsenceArg, szFieldNameActArg, "prdCodeProduit", null);
            }
        }


        /// <summary>
        /// Loads one of the six reason combos: numbers 1 to 3 are the label combos of slots one to
        /// three, and 4 to 6 their code combos. Each call opens and closes its own SqlConnection.
        /// Any other number just opens and closes it.
        /// </summary>
        private void LoadDbcComboMotifsAbsencesOneDbc(ref StruPlannCollPriberel strPlannCollPriberelArg, int lNoDbComboArg)
        {
            SqlConnection objetConnection = null;
            // Set again in each case below before it is used, so every combo gets the enum value
            // of its own kind.
            EnumCodeProduitSaisie enumCodeProduitSaisieLocal = new EnumCodeProduitSaisie();

            // The connection is opened before the switch, so a number outside 1 to 6 still opens
            // and closes one without loading anything.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref objetConnection, 3);

            switch (lNoDbComboArg)
            {
                case 1:
                    {
                        // Label combos use Libelle and code combos use CodeLibelle. This one value
                        // chooses both the displayed field and the query, so the two kinds of
                        // combo show different columns of the same product rows.
                        enumCodeProduitSaisieLocal = EnumCodeProduitSaisie.Libelle;
                        // Slot one's data holder and label combo are passed by ref, so the loaded
                        // data ends up in the struct's own fields rather than in copies.
                        LoadOneDbComboForMotifsAbsencesFrm(RenvQrySelectCtrl01.szRenvFieldNameForSelectActivite(enumCodeProduitSaisieLocal), enumCodeProduitSaisieLocal,
                            ref strPlannCollPriberelArg.strPlannMotifAbsence.clsForDataComboPremMotifAbsLibelle,
                            ref strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceLibelle, ref objetConnection);
                        break;
                    }
                case 2:
                    {
                        enumCodeProduitSaisieLocal = EnumCodeProduitSaisie.Libelle;
                        LoadOneDbComboForMotifsAbsencesFrm(RenvQrySelectCtrl01.szRenvFieldNameForSelectActivite(enumCodeProduitSaisieLocal), enumCodeProduitSaisieLocal,
                            ref strPlannCollPriberelArg.strPlannMotifAbsence.clsForDataComboDeuxMotifAbsLibelle,
                            ref strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceLibelle, ref objetConnection);
                        break;
                    }
                case 3:
                    {
                        enumCodeProduitSaisieLocal = EnumCodeProduitSaisie.Libelle;
                        LoadOneDbComboForMotifsAbsencesFrm(RenvQrySelectCtrl01.szRenvFieldNameForSelectActivite(enumCodeProduitSaisieLocal), enumCodeProduitSaisieLocal,
                            ref strPlannCollPriberelArg.strPlannMotifAbsence.clsForDataComboTroisMotifAbsLibelle,
                            ref strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceLibelle, ref objetConnection);
                        break;
                    }
                case 4:
                    {
                        // From here on come the code combos: case 4 pairs with case 1 as slot one,
                        // 5 with 2 and 6 with 3. AfterSelectedValueChangedOneMotif relies on this
                        // pairing when it reloads a partner combo.
                        enumCodeProduitSaisieLocal = EnumCodeProduitSaisie.CodeLibelle;
                        LoadOneDbComboForMotifsAbsencesFrm(RenvQrySelectCtrl01.szRenvFieldNameForSelectActivite(enumCodeProduitSaisieLocal), enumCodeProduitSaisieLocal,
                            ref strPlannCollPriberelArg.strPlannMotifAbsence.clsForDataComboPremMotifAbsCode,
                            ref strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceCode, ref objetConnection);
                        break;
                    }
                case 5:
                    {
                        enumCodeProduitSaisieLocal = EnumCodeProduitSaisie.CodeLibelle;
                        LoadOneDbComboForMotifsAbsencesFrm(RenvQrySelectCtrl01.szRenvFieldNameForSelectActivite(enumCodeProduitSaisieLocal), enumCodeProduitSaisieLocal,
                            ref strPlannCollPriberelArg.strPlannMotifAbsence.clsForDataComboDeuxMotifAbsCode,
                            ref strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceCode, ref objetConnection);
                        break;
                    }
                case 6:
                    {
                        enumCodeProduitSaisieLocal = EnumCodeProduitSaisie.CodeLibelle;
                        LoadOneDbComboForMotifsAbsencesFrm(RenvQrySelectCtrl01.szRenvFieldNameForSelectActivite(enumCodeProduitSaisieLocal), enumCodeProduitSaisieLocal,
                            ref strPlannCollPriberelArg.strPlannMotifAbsence.clsForDataComboTroisMotifAbsCode,
                            ref strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceCode, ref objetConnection);
                        break;
                    }
            }

            // Closed only after the chosen combo is filled, so each call holds its connection for
            // exactly one combo load.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(objetConnection);
        }


        /// <summary>
        /// Six separate loads, each with its own connection. Slot numbering must stay aligned with
        /// the cases in LoadDbcComboMotifsAbsencesOneDbc.
        /// </summary>
        public void LoadDbcComboMotifsAbsencesFrm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // The three label combos are loaded first, then the three code combos, each through
            // its own short-lived connection. cmdEffacerFrmPriberelAbsencesMotifs calls this same
            // sequence to reset the combos.
            LoadDbcComboMotifsAbsencesOneDbc(ref strPlannCollPriberelArg, 1);
            LoadDbcComboMotifsAbsencesOneDbc(ref strPlannCollPriberelArg, 2);
            LoadDbcComboMotifsAbsencesOneDbc(ref strPlannCollPriberelArg, 3);
            LoadDbcComboMotifsAbsencesOneDbc(ref strPlannCollPriberelArg, 4);
            LoadDbcComboMotifsAbsencesOneDbc(ref strPlannCollPriberelArg, 5);
            LoadDbcComboMotifsAbsencesOneDbc(ref strPlannCollPriberelArg, 6);
        }

        /// <summary>
        /// Chargement des dbcombos pour le motif d'absence au niveau d'un calendrier
        /// date, au niveau d'un collaborateur date ou au niveau d'une semaine type
        /// </summary>
        /// <param name="strPlannCollPriberelArg"></param>
        public void LoadFrmPriberelAbsencesMotifs(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // The combos are filled before the level-specific loader runs, so the stored product
            // codes it writes into SelectedValue can match items of the freshly bound lists.
            LoadDbcComboMotifsAbsencesFrm(ref strPlannCollPriberelArg);

            // Any value other than the three cases loads no stored reasons and leaves the day
            // label and box as they were, so only the combos and the durations already held get
            // shown.
            switch (strPlannCollPriberelArg.strPlannMotifAbsence.vszOrigData)
            {
                case "PTC_PTN":
                    {
                        // Reads the employee day's stored reasons by vlNoEnregPtcFrm, which the
                        // caller must have set before opening the form.
                        LoadDbcComboForSaisieMotifAbsenceCollabo(ref strPlannCollPriberelArg);
                        // Day-based levels show which day is being edited, with the text formatted
                        // from vJourForAbsenceFrm.
                        strPlannCollPriberelArg.strPlannMotifAbsence.lblJourAbsence.Visible = true;
                        strPlannCollPriberelArg.strPlannMotifAbsence.txtJourAbsence.Visible = true;
                        strPlannCollPriberelArg.strPlannMotifAbsence.txtJourAbsence.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strPlannCollPriberelArg.strPlannMotifAbsence.vJourForAbsenceFrm);
                        break;
                    }
                case "PTA_PCA":
                    {
                        // Reads the calendar day's stored reasons by vlNoEnregPtaFrm, set by the
                        // caller.
                        LoadDbcComboForSaisieMotifAbsenceCalendar(ref strPlannCollPriberelArg);
                        strPlannCollPriberelArg.strPlannMotifAbsence.lblJourAbsence.Visible = true;
                        strPlannCollPriberelArg.strPlannMotifAbsence.txtJourAbsence.Visible = true;
                        strPlannCollPriberelArg.strPlannMotifAbsence.txtJourAbsence.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strPlannCollPriberelArg.strPlannMotifAbsence.vJourForAbsenceFrm);
                        break;
                    }
                case "PSC_ARG":
                    {
                        // A template-week line has no single date, so the day label and box are
                        // hidden instead of filled.
                        LoadDbcComboForSaisieMotifAbsenceSemaineType(ref strPlannCollPriberelArg);
                        strPlannCollPriberelArg.strPlannMotifAbsence.lblJourAbsence.Visible = false;
                        strPlannCollPriberelArg.strPlannMotifAbsence.txtJourAbsence.Visible = false;
                        break;
                    }
            }

            // Runs last, so the duration boxes reflect the values set by whichever loader ran. An
            // unmatched vszOrigData shows the durations already held.
            AffDureesAbsencesFrm(ref strPlannCollPriberelArg);
        }


        /// <summary>
        /// Ne pas effacer les jours concernés
        /// </summary>
        /// <param name="strPlannCollPriberelArg"></param>
        public void cmdEffacerFrmPriberelAbsencesMotifs(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Only the reason combos and durations are reset. The day and record numbers are kept,
            // as the summary says, so a later validation still targets the same record.
            LoadDbcComboMotifsAbsencesFrm(ref strPlannCollPriberelArg);
            // Set to null. AffDureesAbsencesFrm and the total both read null as 0, so each box
            // then shows a zero duration.
            strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinPremAbs = null;
            strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDeuxAbs = null;
            strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinTroisAbs = null;
            // Refreshes the three boxes and the total box. vlNbMinDureeTotaleNonTrav itself is not
            // recomputed here, but validation recomputes it before any write uses it.
            AffDureesAbsencesFrm(ref strPlannCollPriberelArg);
        }

        /// <summary>
        /// In the SelectedValueChanged Sub use Only This Sub
        /// </summary>
        /// <param name="strPlannCollPriberelArg"></param>
        /// <param name="iNoMotifAbsenceArg"></param>
        /// <param name="bOnDbComboLibelleArg"></param>
        public void AfterSelectedValueChangedOneMotif(ref StruPlannCollPriberel strPlannCollPriberelArg, int iNoMotifAbsenceArg, bool bOnDbComboLibelleArg)
        {
            // Holds the text of the combo that has just changed. It is only tested for emptiness,
            // never stored.
            string szCodeActiviteLocal;

            // When the label combo changed, the paired code combo is updated, and the reverse
            // otherwise. An empty selection reloads the partner combo, which clears it, instead of
            // copying an empty value.
            if (bOnDbComboLibelleArg)
            {
                // Label side changed: slot n's code combo is updated, or reloaded as combo number
                // n + 3, that is 4, 5 or 6.
                switch (iNoMotifAbsenceArg)
                {
                    case 1:
                        {
                            // The partner combo may be absent on some forms. The sync is then
                            // skipped, but the duration still gets recomputed below.
                            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceCode))
                            {
                                // Reads what the changed label combo shows for its selected value,
                                // only to decide between copying and reloading.
                                szCodeActiviteLocal = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceLibelle);
                                // szNullVide maps null to an empty string, so a null selection and
                                // an empty one both take the reload branch.
                                if (ClassesDAO.CopyLibrary.szNullVide(szCodeActiviteLocal) == "")
                                    LoadDbcComboMotifsAbsencesOneDbc(ref strPlannCollPriberelArg, 4);
                                else
                                    strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceCode.SelectedValue = strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceLibelle.SelectedValue;
                            }
                            break;
                        }
                    case 2:
                        {
                            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceCode))
                            {
                                // The same synchronisation for slot two, reloading code combo 5
                                // when the label is empty.
                                szCodeActiviteLocal = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceLibelle);
                                if (ClassesDAO.CopyLibrary.szNullVide(szCodeActiviteLocal) == "")
                                    LoadDbcComboMotifsAbsencesOneDbc(ref strPlannCollPriberelArg, 5);
                                else
                                    strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceCode.SelectedValue = strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceLibelle.SelectedValue;
                            }
                            break;
                        }
                    case 3:
                        {
                            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceCode))
                            {
                                // The same for slot three, with code combo 6 as the partner.
                                szCodeActiviteLocal = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceLibelle);
                                if (ClassesDAO.CopyLibrary.szNullVide(szCodeActiviteLocal) == "")
                                    LoadDbcComboMotifsAbsencesOneDbc(ref strPlannCollPriberelArg, 6);
                                else
                                    strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceCode.SelectedValue = strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceLibelle.SelectedValue;
                            }
                            break;
                        }
                }
            }
            else
            {
                // Code side changed: the label combo of the same slot is updated, or reloaded as
                // combo number n, that is 1, 2 or 3.
                switch (iNoMotifAbsenceArg)
                {
                    case 1:
                        {
                            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceLibelle))
                            {
                                // The text is read from the code combo this time, since that is
                                // the one the user changed.
                                szCodeActiviteLocal = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceCode);
                                if (ClassesDAO.CopyLibrary.szNullVide(szCodeActiviteLocal) == "")
                                    LoadDbcComboMotifsAbsencesOneDbc(ref strPlannCollPriberelArg, 1);
                                else
                                    strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceLibelle.SelectedValue = strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceCode.SelectedValue;
                            }
                            break;
                        }
                    case 2:
                        {
                            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceLibelle))
                            {
                                // Slot two, reloading label combo 2 when the code is empty.
                                szCodeActiviteLocal = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceCode);
                                if (ClassesDAO.CopyLibrary.szNullVide(szCodeActiviteLocal) == "")
                                    LoadDbcComboMotifsAbsencesOneDbc(ref strPlannCollPriberelArg, 2);
                                else
                                    strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceLibelle.SelectedValue = strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceCode.SelectedValue;
                            }
                            break;
                        }
                    case 3:
                        {
                            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceLibelle))
                            {
                                // Slot three, reloading label combo 3 when the code is empty.
                                szCodeActiviteLocal = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceCode);
                                if (ClassesDAO.CopyLibrary.szNullVide(szCodeActiviteLocal) == "")
                                    LoadDbcComboMotifsAbsencesOneDbc(ref strPlannCollPriberelArg, 3);
                                else
                                    strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceLibelle.SelectedValue = strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceCode.SelectedValue;
                            }
                            break;
                        }
                }
            }

            // This reads the stored code, vszCode*Abs, not the combo, so that field must already
            // hold the new selection when this method is called.
            ModifierDureeAfterValueChangeOnMotifAbsence(ref strPlannCollPriberelArg, iNoMotifAbsenceArg);
            // Runs after the slot's duration has been reset, so the stored total includes the new
            // default value.
            CalcDureeTotaleNonTravailleeForSaisieMotifAbsence(ref strPlannCollPriberelArg);
            // Refreshes all four boxes. The displayed total is summed again from the three
            // durations.
            AffDureesAbsencesFrm(ref strPlannCollPriberelArg);
        }


        /// <summary>
        /// Each box shows minutes as hours and minutes, with null shown as 0. The total is summed
        /// again here, not taken from vlNbMinDureeTotaleNonTrav.
        /// </summary>
        public void AffDureesAbsencesFrm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // The true and null arguments are the same for all four boxes, so every duration uses
            // one format. A null duration is shown as the formatted form of 0, not left blank.
            strPlannCollPriberelArg.strPlannMotifAbsence.txtPremDureeNonTravaillee.Text = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinPremAbs), true, null);
            strPlannCollPriberelArg.strPlannMotifAbsence.txtDeuxDureeNonTravaillee.Text = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDeuxAbs), true, null);
            strPlannCollPriberelArg.strPlannMotifAbsence.txtTroisDureeNonTravaillee.Text = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinTroisAbs), true, null);
            // For example, 480, 0 and null give 480 minutes in the total box, whatever
            // vlNbMinDureeTotaleNonTrav holds at the time.
            strPlannCollPriberelArg.strPlannMotifAbsence.txtDureeTotalNonTravaillee.Text = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinPremAbs) + ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDeuxAbs) + ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinTroisAbs), true, null);
        }

        /// <summary>
        /// Fills the three reason slots from the template-week line's stored non-worked rows, in
        /// product-code order. Rows beyond the third are read but ignored. When the line has no
        /// rows, the first duration is set to the line's worked minutes, so the form opens
        /// proposing the whole worked time as the first absence.
        /// </summary>
        public void LoadDbcComboForSaisieMotifAbsenceSemaineType(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Receives the reason rows of the template-week line. The database is opened just
            // below and closed at the end of the method.
            Recordset objRs = new Recordset();
            Recordset objRsProduits = new Recordset();

            // Opens the database through strArg. OpenRecordSetADODB and the fallback lookup both
            // use this connection, and CloseBaseSqlServerADO releases it through strTbaSql.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);

            // Each row gives the non-worked minutes and the product code of one stored reason. The
            // join turns the stored product record number into the code the combos are keyed on.
            string szQryLocal = "Select argNombreMinutesNonTravaillees, Produits.prdCodeProduit";
            szQryLocal += " From PlageTpsSemLigNoTrav";
            szQryLocal += " Inner Join Produits On (PlageTpsSemLigNoTrav.argNoEnregPrd = Produits.prdNoEnreg) ";
            // Restricted to the rows of the line whose record number the form stored in
            // vlNoEnregPscFrm.
            szQryLocal += " Where argNoEnregPsc = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPscFrm);
            // Ordering by product code decides which stored reason lands in which slot, and the
            // smallest code goes to slot one. For example, stored codes B, A and C load as A, B
            // and C into slots one to three.
            szQryLocal += " Order By Produits.prdCodeProduit";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRs, szQryLocal, strPlannCollPriberelArg.strArg);
            // The RecordCount test assumes the recordset opened by OpenRecordSetADODB reports a
            // real count. A cursor reporting -1 would take the else branch.
            if (objRs.RecordCount > 0)
            {
                objRs.MoveFirst();
                // The loop ends only on EOF. iNoLoop counts rows from 1, and only the values 1 to
                // 3 match a case.
                bool boolSortirLoop = false;
                int iNoLoop = 1;
                while (!boolSortirLoop)
                {
                    if (!objRs.EOF)
                    {
                        // Slots with no matching row are not written by this loop, so they keep
                        // whatever duration and selection they held when the method was called.
                        switch (iNoLoop)
                        {
                            case 1:
                                {
                                    // vlNullValueDbADODB keeps a database null as null, so an
                                    // empty minutes column leaves this slot's duration null and it
                                    // is shown as 0.
                                    strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinPremAbs = ClassesDAO.LibraryBdd.vlNullValueDbADODB(objRs, "argNombreMinutesNonTravaillees");
                                    // Each combo is set only when it is present, since a form may
                                    // not carry both combos of a slot.
                                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceLibelle))
                                        strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceLibelle.SelectedValue = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRs, "prdCodeProduit");
                                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceCode))
                                        strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceCode.SelectedValue = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRs, "prdCodeProduit");
                                    break;
                                }
                            case 2:
                                {
                                    strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDeuxAbs = ClassesDAO.LibraryBdd.vlNullValueDbADODB(objRs, "argNombreMinutesNonTravaillees");
                                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceLibelle))
                                        strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceLibelle.SelectedValue = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRs, "prdCodeProduit");
                                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceCode))
                                        strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceCode.SelectedValue = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRs, "prdCodeProduit");
                                    break;
                                }
                            case 3:
                                {
                                    strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinTroisAbs = ClassesDAO.LibraryBdd.vlNullValueDbADODB(objRs, "argNombreMinutesNonTravaillees");
                                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceLibelle))
                                        strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceLibelle.SelectedValue = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRs, "prdCodeProduit");
                                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceCode))
                                        strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceCode.SelectedValue = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRs, "prdCodeProduit");
                                    break;
                                }
                        }
                        // MoveNext comes before the count, so iNoLoop always equals the position
                        // of the row about to be read. With four rows, the fourth is stepped past
                        // and the loop then ends at EOF.
                        objRs.MoveNext();
                        ++iNoLoop;
                    }
                    else
                        boolSortirLoop = true;
                }
            }
            else
            {
                // Fallback when no reason is stored: the first slot's duration takes the worked
                // minutes of the line, but no code is selected.
                Tables.TablePlageTpsSemLig clsTablePlageTpsSemLig = new Tables.TablePlageTpsSemLig();
                // The line is looked up by its own record number to read its worked minutes.
                clsTablePlageTpsSemLig.vlPscNoEnreg = strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPscFrm;
                ClassesDAO.RechEnregTables.bRechEnregTablePlageTpsSemLigWithNoEnreg(strPlannCollPriberelArg.strArg, clsTablePlageTpsSemLig);
                strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinPremAbs = clsTablePlageTpsSemLig.vlPscNombreMinutesTravaillees;
            }

            // The recordset is closed before the database, in both branches.
            objRs.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

            // Keeps the total in step with the three durations just loaded. AffDureesAbsencesFrm,
            // called afterwards by the loader, recomputes the displayed total on its own.
            CalcDureeTotaleNonTravailleeForSaisieMotifAbsence(ref strPlannCollPriberelArg);
        }


        /// <summary>
        /// Same slot-filling as for the template week, but read from the calendar day's non-worked
        /// rows. With none stored, the first duration defaults to the day's worked minutes.
        /// </summary>
        public void LoadDbcComboForSaisieMotifAbsenceCalendar(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // The same pattern as the template-week loader. Only the table, the column prefix and
            // the key differ.
            Recordset objRs = new Recordset();

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);

            // The pca columns hold the calendar day's non-worked rows. The join again turns the
            // product record number into the code the combos use.
            string szQryLocal = "Select pcaNombreMinutesNonTravaillees, Produits.prdCodeProduit";
            szQryLocal += " From PlageTpsCalendrierNoTrav";
            szQryLocal += " Inner Join Produits On (PlageTpsCalendrierNoTrav.pcaNoEnregPrd = Produits.prdNoEnreg) ";
            // Keyed on vlNoEnregPtaFrm, the calendar day's record number set by the caller.
            szQryLocal += " Where pcaNoEnregPta = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPtaFrm);
            szQryLocal += " Order By Produits.prdCodeProduit";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRs, szQryLocal, strPlannCollPriberelArg.strArg);
            // As in the template-week loader, this relies on RecordCount being a true count, and
            // any non-positive count takes the fallback.
            if (objRs.RecordCount > 0)
            {
                objRs.MoveFirst();
                bool boolSortirLoop = false;
                int iNoLoop = 1;
                while (!boolSortirLoop)
                {
                    if (!objRs.EOF)
                    {
                        switch (iNoLoop)
                        {
                            case 1:
                                {
                                    // Rows go to the slots in product-code order, and slots with
                                    // no row keep their previous values.
                                    strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinPremAbs = ClassesDAO.LibraryBdd.vlNullValueDbADODB(objRs, "pcaNombreMinutesNonTravaillees");
                                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceLibelle))
                                        strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceLibelle.SelectedValue = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRs, "prdCodeProduit");
                                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceCode))
                                        strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceCode.SelectedValue = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRs, "prdCodeProduit");
                                    break;
                                }
                            case 2:
                                {
                                    strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDeuxAbs = ClassesDAO.LibraryBdd.vlNullValueDbADODB(objRs, "pcaNombreMinutesNonTravaillees");
                                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceLibelle))
                                        strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceLibelle.SelectedValue = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRs, "prdCodeProduit");
                                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceCode))
                                        strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceCode.SelectedValue = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRs, "prdCodeProduit");
                                    break;
                                }
                            case 3:
                                {
                                    strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinTroisAbs = ClassesDAO.LibraryBdd.vlNullValueDbADODB(objRs, "pcaNombreMinutesNonTravaillees");
                                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceLibelle))
                                        strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceLibelle.SelectedValue = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRs, "prdCodeProduit");
                                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceCode))
                                        strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceCode.SelectedValue = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRs, "prdCodeProduit");
                                    break;
                                }
                        }
                        // Rows past the third are stepped over until EOF.
                        objRs.MoveNext();
                        ++iNoLoop;
                    }
                    else
                        boolSortirLoop = true;
                }
            }
            else
            {
                Tables.TablePlageTpsCalendrier clsTablePlageTpsCalendrier = new Tables.TablePlageTpsCalendrier();
                // The fallback reads the calendar day by record number and proposes its worked
                // minutes as slot one's duration, with no reason selected.
                clsTablePlageTpsCalendrier.vlPtaNoEnreg = strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPtaFrm;
                ClassesDAO.RechEnregTables.bRechEnregTablePlageTpsCalendrierWithNoEnreg(strPlannCollPriberelArg.strArg, clsTablePlageTpsCalendrier);
                strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinPremAbs = clsTablePlageTpsCalendrier.vlPtaNombreMinutesTravaillees;
            }

            // Closed in both branches before the database is released.
            objRs.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

            // The total follows the durations just loaded. The displayed total is recomputed
            // separately by AffDureesAbsencesFrm.
            CalcDureeTotaleNonTravailleeForSaisieMotifAbsence(ref strPlannCollPriberelArg);
        }


        /// <summary>
        /// Same slot-filling, from the employee day's non-worked rows. With none stored, the first
        /// duration defaults to the employee day's worked minutes.
        /// </summary>
        public void LoadDbcComboForSaisieMotifAbsenceCollabo(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // The employee-day counterpart of the two loaders above, reading ptn rows keyed on the
            // employee day.
            Recordset objRs = new Recordset();

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);

            string szQryLocal = "Select ptnNombreMinutesNonTravaillees, Produits.prdCodeProduit";
            szQryLocal += " From PlageTpsCalendCollNoTrav";
            szQryLocal += " Inner Join Produits On (PlageTpsCalendCollNoTrav.ptnNoEnregPrd = Produits.prdNoEnreg) ";
            // vlNoEnregPtcFrm must hold the employee day's record number before the call.
            szQryLocal += " Where ptnNoEnregPtc = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPtcFrm);
            szQryLocal += " Order By Produits.prdCodeProduit";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRs, szQryLocal, strPlannCollPriberelArg.strArg);
            // The same count test as the other loaders. An empty result goes to the worked-minutes
            // fallback.
            if (objRs.RecordCount > 0)
            {
                objRs.MoveFirst();
                bool boolSortirLoop = false;
                int iNoLoop = 1;
                while (!boolSortirLoop)
                {
                    if (!objRs.EOF)
                    {
                        switch (iNoLoop)
                        {
                            case 1:
                                {
                                    // Slot one takes the row with the smallest product code.
                                    strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinPremAbs = ClassesDAO.LibraryBdd.vlNullValueDbADODB(objRs, "ptnNombreMinutesNonTravaillees");
                                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceLibelle))
                                        strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceLibelle.SelectedValue = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRs, "prdCodeProduit");
                                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceCode))
                                        strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceCode.SelectedValue = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRs, "prdCodeProduit");
                                    break;
                                }
                            case 2:
                                {
                                    strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDeuxAbs = ClassesDAO.LibraryBdd.vlNullValueDbADODB(objRs, "ptnNombreMinutesNonTravaillees");
                                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceLibelle))
                                        strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceLibelle.SelectedValue = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRs, "prdCodeProduit");
                                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceCode))
                                        strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceCode.SelectedValue = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRs, "prdCodeProduit");
                                    break;
                                }
                            case 3:
                                {
                                    strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinTroisAbs = ClassesDAO.LibraryBdd.vlNullValueDbADODB(objRs, "ptnNombreMinutesNonTravaillees");
                                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceLibelle))
                                        strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceLibelle.SelectedValue = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRs, "prdCodeProduit");
                                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceCode))
                                        strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceCode.SelectedValue = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRs, "prdCodeProduit");
                                    break;
                                }
                        }
                        // Advances, then counts, so rows past the third are read and ignored.
                        objRs.MoveNext();
                        ++iNoLoop;
                    }
                    else
                        boolSortirLoop = true;
                }
            }
            else
            {
                Tables.TablePlageTpsCalendColl clsTablePlageTpsCalendColl = new Tables.TablePlageTpsCalendColl();
                // The fallback reads the employee day by record number and copies its worked
                // minutes into slot one. For example, 420 worked minutes make the form open with
                // 420 in the first box and no reason chosen, which the pairing check in validation
                // refuses until a reason is picked.
                clsTablePlageTpsCalendColl.vlPtcNoEnreg = strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPtcFrm;
                ClassesDAO.RechEnregTables.bRechEnregTablePlageTpsCalendCollWithNoEnreg(strPlannCollPriberelArg.strArg, clsTablePlageTpsCalendColl);
                strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinPremAbs = clsTablePlageTpsCalendColl.vlPtcNombreMinutesTravaillees;
            }

            objRs.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

            // Keeps the stored total in step with the three durations just loaded.
            CalcDureeTotaleNonTravailleeForSaisieMotifAbsence(ref strPlannCollPriberelArg);
        }





        /// <summary>
        /// Checks the three reason/duration pairs before anything is written. It shows one dialog
        /// for each broken rule and returns false if any rule fails. On success it leaves
        /// vlNbMinDureeTotaleNonTrav recomputed.
        /// </summary>
        private bool bValiderContenuMotifAbsence(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Per-slot flag, true once the current slot's product carries either day flag.
            bool boolRenvBoolean;
            // Counts of entered reasons that are half days, full days or neither. They drive the
            // mix rules further down.
            int lNbWhereIsDemiJournee = 0;
            int lNbWhereIsJournee = 0;
            int lNbWhereIsNoJournee = 0;

            // Starts true and is only ever set to false, so no later check can undo an earlier
            // failure.
            bool boolContenuMotifAbsenceOk = true;
            // Each slot must have both a code and a non-zero duration, or neither. A zero duration
            // counts as empty, so a code with 0 minutes fails this check, as does 60 minutes with
            // no code.
            if ((ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinPremAbs) == 0 && ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannMotifAbsence.vszCodePremAbs) != "")
                || (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinPremAbs) != 0 && ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannMotifAbsence.vszCodePremAbs) == ""))
                boolContenuMotifAbsenceOk = false;
            if ((ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDeuxAbs) == 0 && ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannMotifAbsence.vszCodeDeuxAbs) != "")
                || (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDeuxAbs) != 0 && ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannMotifAbsence.vszCodeDeuxAbs) == ""))
                boolContenuMotifAbsenceOk = false;
            if ((ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinTroisAbs) == 0 && ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannMotifAbsence.vszCodeTroisAbs) != "")
                || (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinTroisAbs) != 0 && ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannMotifAbsence.vszCodeTroisAbs) == ""))
                boolContenuMotifAbsenceOk = false;
            // A pairing failure skips the product lookups and the day-type rules, so only this one
            // message is shown.
            if (!boolContenuMotifAbsenceOk)
            {
                string szMessLocal = "Si, pour un motif, vous saisissez la durée ou le motif, \r\n";
                szMessLocal += "il faut également que le motif ou la durée \r\n";
                szMessLocal += "soit saisi(e).";
                // The message is shown at once. Validation then returns false, since the
                // eight-hour block below only runs on success.
                ClassesDAO.CopyLibrary.DialogMess(true, szMessLocal);
            }
            else
            {
                // False when any entered code is no longer found among the "TP" category products.
                // In that case the day-type counts are not used and an SQL error message is shown
                // instead.
                bool boolDureeTotaleNonTravailleeSup8CodeTravailOk = true;
                // Reset for slot one. Slots two and three reset it themselves before their own
                // checks.
                boolRenvBoolean = false;
                // Absence reasons are looked up as products of category "TP". The category record
                // must be read first, because its record number scopes the product search below.
                strPlannCollPriberelArg.strCaf.vszCafCodeCategorie = "TP";
                // strCaf is filled once here and then used for all three product lookups.
                ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strCaf);
                if (ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannMotifAbsence.vszCodePremAbs) != "")
                {
                    // strPrd is shared by the three lookups. The code and the category record
                    // number are set each time, and the lookup refreshes the flag fields read just
                    // after. After validation, strPrd holds the last product looked up.
                    strPlannCollPriberelArg.strPrd.vszPrdCodeProduit = strPlannCollPriberelArg.strPlannMotifAbsence.vszCodePremAbs;
                    strPlannCollPriberelArg.strPrd.vlPrdNoEnregCaf = strPlannCollPriberelArg.strCaf.vlCafNoEnreg;
                    if (!ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strPrd, strPlannCollPriberelArg.strPte, strPlannCollPriberelArg.strPra))
                        boolDureeTotaleNonTravailleeSup8CodeTravailOk = false;
                    // A product may carry both flags, in which case it is counted both as a full
                    // day and as a half day.
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strPrd.viPrdMotifAbsenceJournee))
                    {
                        // Worked example: a full-day reason in slot one and an ordinary one in
                        // slot two give 1 full day and 1 ordinary, which the first mix rule below
                        // refuses.
                        ++lNbWhereIsJournee;
                        boolRenvBoolean = true;
                    }

                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strPrd.viPrdMotifAbsenceDemiJournee))
                    {
                        ++lNbWhereIsDemiJournee;
                        boolRenvBoolean = true;
                    }

                    // Counted as an ordinary reason only when this reason carries neither flag.
                    if (!boolRenvBoolean)
                        ++lNbWhereIsNoJournee;
                }

                // Slot two is checked in the same way, with its own reset of the per-slot flag.
                if (ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannMotifAbsence.vszCodeDeuxAbs) != "")
                {
                    boolRenvBoolean = false;
                    strPlannCollPriberelArg.strPrd.vszPrdCodeProduit = strPlannCollPriberelArg.strPlannMotifAbsence.vszCodeDeuxAbs;
                    strPlannCollPriberelArg.strPrd.vlPrdNoEnregCaf = strPlannCollPriberelArg.strCaf.vlCafNoEnreg;
                    if (!ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strPrd, strPlannCollPriberelArg.strPte, strPlannCollPriberelArg.strPra))
                        boolDureeTotaleNonTravailleeSup8CodeTravailOk = false;
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strPrd.viPrdMotifAbsenceJournee))
                    {
                        ++lNbWhereIsJournee;
                        boolRenvBoolean = true;
                    }

                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strPrd.viPrdMotifAbsenceDemiJournee))
                    {
                        ++lNbWhereIsDemiJournee;
                        boolRenvBoolean = true;
                    }

                    if (!boolRenvBoolean)
                        ++lNbWhereIsNoJournee;
                }

                // Slot three likewise. Empty codes are skipped, so empty slots never count toward
                // any total.
                if (ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannMotifAbsence.vszCodeTroisAbs) != "")
                {
                    boolRenvBoolean = false;
                    strPlannCollPriberelArg.strPrd.vszPrdCodeProduit = strPlannCollPriberelArg.strPlannMotifAbsence.vszCodeTroisAbs;
                    strPlannCollPriberelArg.strPrd.vlPrdNoEnregCaf = strPlannCollPriberelArg.strCaf.vlCafNoEnreg;
                    if (!ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strPrd, strPlannCollPriberelArg.strPte, strPlannCollPriberelArg.strPra))
                        boolDureeTotaleNonTravailleeSup8CodeTravailOk = false;
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strPrd.viPrdMotifAbsenceJournee))
                    {
                        ++lNbWhereIsJournee;
                        boolRenvBoolean = true;
                    }

                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strPrd.viPrdMotifAbsenceDemiJournee))
                    {
                        ++lNbWhereIsDemiJournee;
                        boolRenvBoolean = true;
                    }

                    if (!boolRenvBoolean)
                        ++lNbWhereIsNoJournee;
                }

                // One message covers any number of missing codes, and the day-type counts gathered
                // above are then not used.
                if (!boolDureeTotaleNonTravailleeSup8CodeTravailOk)
                {
                    string szMessLocal = "Erreur SQL\r\n";
                    szMessLocal += "Un ou des motifs d'absence n'existent plus dans la table Produits.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessLocal);
                    boolContenuMotifAbsenceOk = false;
                }
                else
                {
                    // A full-day reason may not share the day with a reason that is neither a full
                    // day nor a half day.
                    if (lNbWhereIsJournee == 1 && lNbWhereIsNoJournee > 0)
                    {
                        string szMessLocal = "Vous ne pouvez choisir un motif d'absence représentant\r\n";
                        szMessLocal += "une journée avec un autre motif d'absence.";
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessLocal);
                        boolContenuMotifAbsenceOk = false;
                    }

                    // At most one full-day reason is allowed among the three slots.
                    if (lNbWhereIsJournee > 1)
                    {
                        string szMessLocal = "Vous ne pouvez choisir plus de un motif d'absence\r\n";
                        szMessLocal += "représentant une journée.";
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessLocal);
                        boolContenuMotifAbsenceOk = false;
                    }

                    // Two half-day reasons already fill the day, so any other ordinary reason
                    // alongside them is refused.
                    if (lNbWhereIsDemiJournee == 2 && lNbWhereIsNoJournee > 0)
                    {
                        string szMessLocal = "Vous ne pouvez choisir deux motifs d'absence représentant\r\n";
                        szMessLocal += "une demi journée avec un autre motif d'absence.";
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessLocal);
                        boolContenuMotifAbsenceOk = false;
                    }

                    // More than two half-day reasons, that is three, is always refused.
                    if (lNbWhereIsDemiJournee > 2)
                    {
                        string szMessLocal = "Vous ne pouvez choisir plus de deux motifs\r\n";
                        szMessLocal += "d'absence représentant\r\n";
                        szMessLocal += "une demi journée avec un autre motif d'absence.";
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessLocal);
                        boolContenuMotifAbsenceOk = false;
                    }
                }
            }

            // Reached with true only when pairing, the product lookups and the mix rules all
            // passed.
            if (boolContenuMotifAbsenceOk)
            {
                // Recomputed here so that the Valider methods, which subtract
                // vlNbMinDureeTotaleNonTrav from the worked minutes, use the very value that was
                // just checked.
                CalcDureeTotaleNonTravailleeForSaisieMotifAbsence(ref strPlannCollPriberelArg);
                // 480 minutes is eight hours, the ceiling for the sum of the three non-worked
                // durations. This check runs only after the pairing and day-type rules have
                // passed. It uses a freshly computed total, not whatever the form held before, so
                // a sum such as 240 + 180 + 90 = 510 is rejected here.
                if (strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDureeTotaleNonTrav > 480)
                {
                    string szMessLocal = "La durée totale non travaillée ne peut dépasser 8 heures.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessLocal);
                    boolContenuMotifAbsenceOk = false;
                }
            }

            return (boolContenuMotifAbsenceOk);
        }



        /// <summary>
        /// Stores the three reasons on a template-week line through the stored procedure, then
        /// rewrites that line's worked minutes from the value read before the call. There is no
        /// holiday confirmation and no regeneration at this level.
        /// </summary>
        private void ValiderSaisieMotifAbsenceSemaineType(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            string szQryLocal;
            // Holds the line's worked minutes as read before the procedure, so the subtraction
            // below uses the original value.
            int? lNombreMinutesTravailleesPtaLocal;
            // Receives the worked minutes to write back, or null when nothing remains.
            int? lNombreMinutesNonTravailleesPttLocal;

            // The line record number is copied into strPsc before the lookup, which reads by that
            // number.
            strPlannCollPriberelArg.strPsc.vlPscNoEnreg = strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPscFrm;
            // The worked minutes are captured before the procedure runs, so the subtraction below
            // starts from the line's original value.
            ClassesDAO.RechEnregTables.bRechEnregTablePlageTpsSemLigWithNoEnreg(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strPsc);
            lNombreMinutesTravailleesPtaLocal = strPlannCollPriberelArg.strPsc.vlPscNombreMinutesTravaillees;
            // Parameters go in a fixed order: user id, line record number, then code and minutes
            // for slots one, two and three. This order must match the procedure's parameter list,
            // and the last value is built without the true flag given to the others.
            szQryLocal = "EXECUTE procGAffecterTroisMotifsAbsenceToArg ";
            szQryLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm(), true);
            szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPscFrm, true);
            szQryLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannMotifAbsence.vszCodePremAbs, true);
            szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinPremAbs, true);
            szQryLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannMotifAbsence.vszCodeDeuxAbs, true);
            szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDeuxAbs, true);
            szQryLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannMotifAbsence.vszCodeTroisAbs, true);
            szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinTroisAbs);
            // Runs on the connection that bLancerValiderSaisieMotifAbsence opened. This method
            // neither opens nor closes one.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLocal, strPlannCollPriberelArg.strArg.strTbaSql);

            // The new worked time for the template-week line is the old worked time minus the
            // total non-worked time, read before the procedure call. For example, 420 worked and
            // 180 absent writes 240. When the absence equals or exceeds the worked time, the
            // column is written as SQL NULL, not 0.
            if (ClassesDAO.CopyLibrary.lNullZero(lNombreMinutesTravailleesPtaLocal) > ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDureeTotaleNonTrav))
                lNombreMinutesNonTravailleesPttLocal = ClassesDAO.CopyLibrary.lNullZero(lNombreMinutesTravailleesPtaLocal) - ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDureeTotaleNonTrav);
            else
                lNombreMinutesNonTravailleesPttLocal = null;
            // The line's worked minutes are overwritten by a direct update after the procedure, so
            // this value is what remains stored.
            szQryLocal = "Update PlageTpsSemLig Set pscNombreMinutesTravaillees = ";
            szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(lNombreMinutesNonTravailleesPttLocal);
            szQryLocal += " Where pscNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPscFrm);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLocal, strPlannCollPriberelArg.strArg.strTbaSql);
        }


        /// <summary>
        /// Stores the three reasons for one calendar day, then either regenerates or overwrites its
        /// worked minutes. The caller must have the database open.
        /// </summary>
        private void ValiderSaisieMotifAbsenceCalendar(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            bool vBoolResult;
            string szQryLocal;

            // strPta is read by record number so that the day's worked minutes can be captured
            // before any change.
            strPlannCollPriberelArg.strPta.vlPtaNoEnreg = strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPtaFrm;
            ClassesDAO.RechEnregTables.bRechEnregTablePlageTpsCalendrierWithNoEnreg(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strPta);
            // Captured before the procedure so that the worked time below is derived from the
            // pre-change value.
            int? lNombreMinutesTravailleesPtaLocal = strPlannCollPriberelArg.strPta.vlPtaNombreMinutesTravaillees;
            int? lNombreMinutesNonTravailleesPtaLocal;

            // Same parameter order as the template-week procedure, with the calendar day's record
            // number in second place.
            szQryLocal = "EXECUTE procGAffecterTroisMotifsAbsenceToPca ";
            szQryLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm(), true);
            szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPtaFrm, true);
            szQryLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannMotifAbsence.vszCodePremAbs, true);
            szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinPremAbs, true);
            szQryLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannMotifAbsence.vszCodeDeuxAbs, true);
            szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDeuxAbs, true);
            szQryLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannMotifAbsence.vszCodeTroisAbs, true);
            szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinTroisAbs);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLocal, strPlannCollPriberelArg.strArg.strTbaSql);

            // The calendar day is re-read after the procedure so that the test below sees the
            // worked minutes as they stand after the absence reasons are stored, not the value
            // captured above.
            strPlannCollPriberelArg.strPta.vlPtaNoEnreg = strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPtaFrm;
            ClassesDAO.RechEnregTables.bRechEnregTablePlageTpsCalendrierWithNoEnreg(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strPta);

            // The new worked time is the worked time read before the procedure call, minus the
            // total absence. For example, 450 − 240 = 210. When the absence is equal or larger, it
            // becomes 0, unlike the template-week path, which writes NULL.
            if (ClassesDAO.CopyLibrary.lNullZero(lNombreMinutesTravailleesPtaLocal) > ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDureeTotaleNonTrav))
                lNombreMinutesNonTravailleesPtaLocal = ClassesDAO.CopyLibrary.lNullZero(lNombreMinutesTravailleesPtaLocal) - ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDureeTotaleNonTrav);
            else
                lNombreMinutesNonTravailleesPtaLocal = 0;

            // No absence and no worked minutes left on the day means the worked hours are rebuilt
            // from the template data by the stored procedure, instead of being written directly.
            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDureeTotaleNonTrav) == 0 && ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPta.vlPtaNombreMinutesTravaillees) == 0)
            {
                // For example, clearing all three reasons on a day whose re-read worked minutes
                // are 0 gives a total of 0 and 0 worked minutes, so this regeneration runs instead
                // of a direct write of 0.
                szQryLocal = "EXECUTE procGIRensHeuresTravPtaWithPttAndPsc ";
                szQryLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm(), true);
                szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPtaFrm);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLocal, strPlannCollPriberelArg.strArg.strTbaSql);
            }
            else
            {
                // Defaults to writing the worked minutes. Only a refused confirmation turns it
                // off.
                vBoolResult = true;
                // The holiday or weekend confirmation is asked only when the re-read day still
                // carries worked minutes. Answering no skips the update, but the absence reasons
                // written by the procedure above stay in place.
                if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPta.vlPtaNombreMinutesTravaillees) != 0)
                {
                    // The test uses the day held in vJourForAbsenceFrm, the same date shown on the
                    // form.
                    if (ClassesDAO.Library.bDateFerieeWeekEnd(strPlannCollPriberelArg.strPlannMotifAbsence.vJourForAbsenceFrm))
                    {
                        szQryLocal = "Etes-vous sur d'affecter des heures travaillées sur\r\n";
                        szQryLocal += "un jour non travaillé (férié, samedi, dimanche) ?";
                        // bDialogMess with true asks the question, and a negative answer makes it
                        // return false.
                        if (!ClassesDAO.Library.bDialogMess(true, szQryLocal, "Sage Gestion Cabinet Experts"))
                            vBoolResult = false;
                    }
                }

                if (vBoolResult)
                {
                    // Writes the derived worked minutes, 0 or more. Unlike the template-week
                    // update, this branch never writes NULL.
                    szQryLocal = "Update PlageTpsCalendrier Set ptaNombreMinutesTravaillees = ";
                    szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(lNombreMinutesNonTravailleesPtaLocal);
                    szQryLocal += " Where ptaNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPtaFrm);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLocal, strPlannCollPriberelArg.strArg.strTbaSql);
                }
            }
        }


        /// <summary>
        /// Same sequence as the calendar-day path, applied to one employee day.
        /// </summary>
        private void ValiderSaisieMotifAbsenceCollabo(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            bool vBoolResult;
            string szQryLocal;

            // The employee day is read by record number so that its worked minutes are captured
            // before the procedure.
            strPlannCollPriberelArg.strPtc.vlPtcNoEnreg = strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPtcFrm;
            ClassesDAO.RechEnregTables.bRechEnregTablePlageTpsCalendCollWithNoEnreg(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strPtc);
            int? lNombreMinutesTravailleesPtcLocal = strPlannCollPriberelArg.strPtc.vlPtcNombreMinutesTravaillees;
            int? lNombreMinutesNonTravailleesPtcLocal;

            // Same parameter order as the other two procedures, with the employee day's record
            // number in second place.
            szQryLocal = "EXECUTE procGAffecterTroisMotifsAbsenceToPtn ";
            szQryLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm(), true);
            szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPtcFrm, true);
            szQryLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannMotifAbsence.vszCodePremAbs, true);
            szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinPremAbs, true);
            szQryLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannMotifAbsence.vszCodeDeuxAbs, true);
            szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDeuxAbs, true);
            szQryLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannMotifAbsence.vszCodeTroisAbs, true);
            szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinTroisAbs);
            // Executed on the connection held by bLancerValiderSaisieMotifAbsence.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLocal, strPlannCollPriberelArg.strArg.strTbaSql);

            // Re-read after the procedure so the tests below use the employee day as the procedure
            // left it.
            strPlannCollPriberelArg.strPtc.vlPtcNoEnreg = strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPtcFrm;
            ClassesDAO.RechEnregTables.bRechEnregTablePlageTpsCalendCollWithNoEnreg(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strPtc);

            // The same rule as the calendar path: worked minus absence, or 0 when the absence
            // covers the whole worked time. For example, 480 − 480 gives 0.
            if (ClassesDAO.CopyLibrary.lNullZero(lNombreMinutesTravailleesPtcLocal) > ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDureeTotaleNonTrav))
                lNombreMinutesNonTravailleesPtcLocal = ClassesDAO.CopyLibrary.lNullZero(lNombreMinutesTravailleesPtcLocal) - ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDureeTotaleNonTrav);
            else
                lNombreMinutesNonTravailleesPtcLocal = 0;


            // When the employee day has no absence and no worked minutes after the procedure, its
            // hours are regenerated by the stored procedure rather than set here.
            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDureeTotaleNonTrav) == 0 && ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPtc.vlPtcNombreMinutesTravaillees) == 0)
            {
                // Passes only the user id and the employee day's record number. The new hours come
                // from the procedure, not from this method.
                szQryLocal = "EXECUTE procGIRensHeuresTravPtcWithPttAndPsc ";
                szQryLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm(), true);
                szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPtcFrm);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLocal, strPlannCollPriberelArg.strArg.strTbaSql);
            }
            else
            {
                vBoolResult = true;
                // Confirmation on a holiday or weekend is asked only while worked minutes remain.
                // A refusal leaves the worked-minutes column untouched, but the stored reasons
                // stay written.
                if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPtc.vlPtcNombreMinutesTravaillees) != 0)
                {
                    if (ClassesDAO.Library.bDateFerieeWeekEnd(strPlannCollPriberelArg.strPlannMotifAbsence.vJourForAbsenceFrm))
                    {
                        szQryLocal = "Etes-vous sur d'affecter des heures travaillées sur\r\n";
                        szQryLocal += "un jour non travaillé (férié, samedi, dimanche) ?";
                        if (!ClassesDAO.Library.bDialogMess(true, szQryLocal, "Sage Gestion Cabinet Experts"))
                            vBoolResult = false;
                    }
                }

                if (vBoolResult)
                {
                    // Writes worked minus absence, for example 480 minus 180 gives 300, or 0 when
                    // the absence covers all of it.
                    szQryLocal = "UPDATE PlageTpsCalendColl SET ptcNombreMinutesTravaillees = ";
                    szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(lNombreMinutesNonTravailleesPtcLocal);
                    szQryLocal += " WHERE ptcNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPtcFrm);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLocal, strPlannCollPriberelArg.strArg.strTbaSql);
                }
            }
        }



        /// <summary>
        /// The database is opened once here and shared by the validation and the write that
        /// follows. The write runs only when validation passes. bDatasModified is set before the
        /// write, and it is set only on that path. An unknown vszOrigData passes validation but
        /// writes nothing, and still returns true.
        /// </summary>
        public bool bLancerValiderSaisieMotifAbsence(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Stays false when validation fails, so the caller can keep the form open. It does not
            // show whether a write actually happened.
            bool vBoolResult = false;

            // One connection serves the product lookups in validation and the procedures and
            // updates of the chosen level, none of which open their own.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);

            // Validation shows its own messages. Nothing is written when it returns false.
            if (bValiderContenuMotifAbsence(ref strPlannCollPriberelArg))
            {
                vBoolResult = true;
                // Set before the write, so the flag is true even if the user later refuses the
                // holiday confirmation on a day level.
                strPlannCollPriberelArg.strPlannMotifAbsence.bDatasModified = true;
                // vszOrigData picks the level: "PTC_PTN" for an employee day, "PTA_PCA" for a
                // calendar day, "PSC_ARG" for a template-week line. These must match the values
                // tested in LoadFrmPriberelAbsencesMotifs.
                switch (strPlannCollPriberelArg.strPlannMotifAbsence.vszOrigData)
                {
                    case "PTC_PTN":
                        {
                            ValiderSaisieMotifAbsenceCollabo(ref strPlannCollPriberelArg);
                            break;
                        }
                    case "PTA_PCA":
                        {
                            ValiderSaisieMotifAbsenceCalendar(ref strPlannCollPriberelArg);
                            break;
                        }
                    case "PSC_ARG":
                        {
                            ValiderSaisieMotifAbsenceSemaineType(ref strPlannCollPriberelArg);
                            break;
                        }
                }
            }

            // Closed whether or not validation passed.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
            return (vBoolResult);
        }


        /// <summary>
        /// Sets the default duration of one slot (1 to 3) from its reason's day type and opens its
        /// own database connection. Any other slot number looks up an empty code and changes
        /// nothing.
        /// </summary>
        public void ModifierDureeAfterValueChangeOnMotifAbsence(ref StruPlannCollPriberel strPlannCollPriberelArg, int iNoMotifAbsenceArg)
        {
            string szCodeProduitLocal = "";
            int? lDureeMotifAbsenceLocal = null;

            // Opens its own connection, closed at the end, so callers such as
            // AfterSelectedValueChangedOneMotif need not hold one.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);

            switch (iNoMotifAbsenceArg)
            {
                case 1:
                    {
                        // Both the slot's code and its current duration are read, so the rules
                        // below can keep a typed duration that fits the reason's day type.
                        szCodeProduitLocal = strPlannCollPriberelArg.strPlannMotifAbsence.vszCodePremAbs;
                        lDureeMotifAbsenceLocal = strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinPremAbs;
                        break;
                    }
                case 2:
                    {
                        szCodeProduitLocal = strPlannCollPriberelArg.strPlannMotifAbsence.vszCodeDeuxAbs;
                        lDureeMotifAbsenceLocal = strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDeuxAbs;
                        break;
                    }
                case 3:
                    {
                        szCodeProduitLocal = strPlannCollPriberelArg.strPlannMotifAbsence.vszCodeTroisAbs;
                        lDureeMotifAbsenceLocal = strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinTroisAbs;
                        break;
                    }
            }

            // The same category lookup as in validation. strCaf and strPrd are overwritten, so
            // afterwards they hold this slot's product.
            strPlannCollPriberelArg.strCaf.vszCafCodeCategorie = "TP";
            ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strCaf);
            strPlannCollPriberelArg.strPrd.vszPrdCodeProduit = szCodeProduitLocal;
            strPlannCollPriberelArg.strPrd.vlPrdNoEnregCaf = strPlannCollPriberelArg.strCaf.vlCafNoEnreg;
            // A code not found under the "TP" category, an empty code included, clears the
            // duration for that slot. This keeps a duration from standing without a reason.
            if (!ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strPrd, strPlannCollPriberelArg.strPte, strPlannCollPriberelArg.strPra))
                lDureeMotifAbsenceLocal = null;
            else
            {
                // A reason flagged as a full day forces its duration to 480 whenever the entered
                // value is 240 or less, null and 0 included. A value above 240 is kept as typed.
                // For example, 0 or 200 becomes 480, while 300 stays 300.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strPrd.viPrdMotifAbsenceJournee) && ClassesDAO.CopyLibrary.lNullZero(lDureeMotifAbsenceLocal) <= 240)
                    lDureeMotifAbsenceLocal = 480;

                // A reason flagged as a half day forces 240 when the duration is empty, zero or
                // above 240. A value from 1 to 240 is kept. For example, 0 or 360 becomes 240,
                // while 120 stays 120. If a product carries both flags, this rule runs last and
                // wins, so 0 ends at 240.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strPrd.viPrdMotifAbsenceDemiJournee))
                    if (ClassesDAO.CopyLibrary.lNullZero(lDureeMotifAbsenceLocal) == 0 || ClassesDAO.CopyLibrary.lNullZero(lDureeMotifAbsenceLocal) > 240)
                        lDureeMotifAbsenceLocal = 240;
            }

            // The result, possibly null, replaces the slot's duration even when the user typed
            // one, so only the rules above decide what survives.
            switch (iNoMotifAbsenceArg)
            {
                case 1:
                    {
                        strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinPremAbs = lDureeMotifAbsenceLocal;
                        break;
                    }
                case 2:
                    {
                        strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDeuxAbs = lDureeMotifAbsenceLocal;
                        break;
                    }
                case 3:
                    {
                        strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinTroisAbs = lDureeMotifAbsenceLocal;
                        break;
                    }
            }

            // Closed on every path, since nothing here returns early.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }



        /// <summary>
        /// Finds the employee's calendar lying wholly within vlNewYear, from January 1 to December
        /// 31. The "new" fields are cleared first, so a zero year or no match leaves them empty.
        /// Only the first row returned is used.
        /// </summary>
        private void RechNomCalendrierNewPriberelForOneCollabo(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            Recordset objRs = new Recordset();

            // RazDatasCldNew empties the new-year fields before the year test, so an early exit
            // still leaves them empty.
            strPlannCollPriberelArg.strRecondCldOneColl.RazDatasCldNew();
            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlNewYear) != 0)
            {
                // Returns the calendar's record number, code and label together with caoNoEnreg,
                // the value later tested as the employee's calendar link.
                string szQryLocal = "Select calNoEnreg, calCode, calLibelle, caoNoEnreg ";
                szQryLocal += " From viewCalendrierCollaborateur01";
                szQryLocal += " WHERE colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strRecondCldOneColl.vszCodeCollaboCld);
                // A calendar must start on or after 1 January and end on or before 31 December of
                // the year, so a calendar spanning two years never matches. For vlNewYear Y, the
                // bounds are 1 January Y and 31 December Y.
                szQryLocal += " AND calDateDebut >= " + ClassesDAO.Library.szRenvDateSQL(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlNewYear), 1, 1));
                szQryLocal += " And calDateFin <= " + ClassesDAO.Library.szRenvDateSQL(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlNewYear), 12, 31));
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRs, szQryLocal, strPlannCollPriberelArg.strArg);
                // Only the first row is read when several calendars fit the year.
                if (objRs.RecordCount > 0)
                {
                    objRs.MoveFirst();
                    strPlannCollPriberelArg.strRecondCldOneColl.vlNoEnregCalNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(objRs, "calNoEnreg");
                    strPlannCollPriberelArg.strRecondCldOneColl.vszCodeCalNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRs, "calCode");
                    strPlannCollPriberelArg.strRecondCldOneColl.vszLibelleCalNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRs, "calLibelle");
                    strPlannCollPriberelArg.strRecondCldOneColl.vlNoEnregCaoNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(objRs, "caoNoEnreg");
                }
                // The recordset is opened, and so closed, only when a year is set.
                objRs.Close();
            }
        }

        /// <summary>
        /// Same lookup for vlOldYear into the "old" fields. They are cleared first, so stale values
        /// from a previous employee never survive.
        /// </summary>
        private void RechNomCalendrierOldPriberelForOneCollabo(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            Recordset objRs = new Recordset();

            // Clears the old-year fields first, so a zero year or no match leaves them empty.
            strPlannCollPriberelArg.strRecondCldOneColl.RazDatasCldOld();
            // A zero or null vlOldYear skips the query entirely.
            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlOldYear) != 0)
            {
                string szQryLocal = "Select calNoEnreg, calCode, calLibelle, caoNoEnreg ";
                szQryLocal += " From viewCalendrierCollaborateur01";
                szQryLocal += " WHERE colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strRecondCldOneColl.vszCodeCollaboCld);
                szQryLocal += " AND calDateDebut >= " + ClassesDAO.Library.szRenvDateSQL(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlOldYear), 1, 1));
                szQryLocal += " And calDateFin <= " + ClassesDAO.Library.szRenvDateSQL(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlOldYear), 12, 31));
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRs, szQryLocal, strPlannCollPriberelArg.strArg);
                if (objRs.RecordCount > 0)
                {
                    objRs.MoveFirst();
                    // The old calendar's record number, read first, is what later methods re-read
                    // into strCalOld.
                    strPlannCollPriberelArg.strRecondCldOneColl.vlNoEnregCalOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(objRs, "calNoEnreg");
                    strPlannCollPriberelArg.strRecondCldOneColl.vszCodeCalOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRs, "calCode");
                    strPlannCollPriberelArg.strRecondCldOneColl.vszLibelleCalOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRs, "calLibelle");
                    strPlannCollPriberelArg.strRecondCldOneColl.vlNoEnregCaoOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(objRs, "caoNoEnreg");
                }
                // Closed only on the path that opened it.
                objRs.Close();
            }
        }


        /// <summary>
        /// Reads the employee's calendar for the year of the selected month, then the
        /// administrative time stored for exactly that month. The range runs from the month's start
        /// to its end date. For example, start 01/02 and end 28/02 or 29/02. If the employee has no
        /// calendar link, the time stays null.
        /// </summary>
        public void RechNomCalendrierAndTempsAdministratifForOneCollabo(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            Recordset objRs = new Recordset();

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);

            // Cleared first, so a missing link or a month with no row leaves it null.
            strPlannCollPriberelArg.strPlannCalendColl.vlPtdNombreMinutesTempsAdministratif = null;
            // Copied into strRecondCldOneColl because the old-calendar lookup reads the employee
            // code from there. That lookup filters on vlOldYear, which this method does not set,
            // so the caller must set that year beforehand.
            strPlannCollPriberelArg.strRecondCldOneColl.vszCodeCollaboCld = strPlannCollPriberelArg.strPlannCalendColl.vszCodeCollaboCld;
            strPlannCollPriberelArg.strRecondCldOneColl.vDateDebutMonthOld = strPlannCollPriberelArg.strPlannCalendColl.vDateDebutMonthOfDbComboFrm;

            RechNomCalendrierOldPriberelForOneCollabo(ref strPlannCollPriberelArg);
            // The old-year lookup's results become the calendar shown for the month. All four are
            // zero or empty when nothing matched.
            strPlannCollPriberelArg.strPlannCalendColl.vlNoEnregCal = strPlannCollPriberelArg.strRecondCldOneColl.vlNoEnregCalOld;
            strPlannCollPriberelArg.strPlannCalendColl.vszCodeCal = strPlannCollPriberelArg.strRecondCldOneColl.vszCodeCalOld;
            strPlannCollPriberelArg.strPlannCalendColl.vszLibelleCal = strPlannCollPriberelArg.strRecondCldOneColl.vszLibelleCalOld;
            strPlannCollPriberelArg.strPlannCalendColl.vlNoEnregCao = strPlannCollPriberelArg.strRecondCldOneColl.vlNoEnregCaoOld;

            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannCalendColl.vlNoEnregCao) != 0)
            {
                string szQryLocal = "Select ptdNombreMinutesTempsAdministratif ";
                szQryLocal += " From PlageTpsCalendCollTpsAdm ";
                szQryLocal += " Where ptdNoEnregCao = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannCalendColl.vlNoEnregCao);
                // Both bounds must match exactly, so only a row stored for the whole selected
                // month is found.
                szQryLocal += " And ptdDateDebut = " + ClassesDAO.Library.szRenvDateSQL(strPlannCollPriberelArg.strPlannCalendColl.vDateDebutMonthOfDbComboFrm);
                szQryLocal += " And ptdDateFin = " + ClassesDAO.Library.szRenvDateSQL(ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.strPlannCalendColl.vDateDebutMonthOfDbComboFrm));
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRs, szQryLocal, strPlannCollPriberelArg.strArg);
                // No row for the month leaves the administrative time null rather than 0.
                if (objRs.RecordCount > 0)
                {
                    objRs.MoveFirst();
                    strPlannCollPriberelArg.strPlannCalendColl.vlPtdNombreMinutesTempsAdministratif = ClassesDAO.LibraryBdd.vlNullValueDbADODB(objRs, "ptdNombreMinutesTempsAdministratif");
                }
                objRs.Close();
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }


        /// <summary>
        /// Writes the month's administrative time only when a month is selected and the employee
        /// has a calendar link. Otherwise nothing is saved, silently.
        /// </summary>
        public void EnregAfterModifyTempsAdministratifOneCollabo(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Opened before the checks and closed after them, so a skipped save still opens and
            // closes a connection.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);

            // Without a selected month, there is no period to save against.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannCalendColl.vDateDebutMonthOfDbComboFrm))
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannCalendColl.vlNoEnregCao) != 0)
                {
                    // Parameters: employee code, calendar link record number, minutes, then the
                    // month start and end in the date format used for stored-procedure calls. The
                    // minutes are passed from vlPtdNombreMinutesTempsAdministratif with no null
                    // check here.
                    string szQryLocal = "EXECUTE procGIMajTempsAdminOnPtd ";
                    szQryLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannCalendColl.vszCodeCollaboCld, true);
                    szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannCalendColl.vlNoEnregCao, true);
                    szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannCalendColl.vlPtdNombreMinutesTempsAdministratif, true);
                    szQryLocal += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strPlannCollPriberelArg.strPlannCalendColl.vDateDebutMonthOfDbComboFrm, true);
                    // The month end is derived from the month start, as in the read query of
                    // RechNomCalendrierAndTempsAdministratifForOneCollabo, so reading and saving
                    // address the same period.
                    szQryLocal += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.strPlannCalendColl.vDateDebutMonthOfDbComboFrm));
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLocal, strPlannCollPriberelArg.strArg.strTbaSql);
                }
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }

        /// <summary>
        /// The display form is the name plus the code in parentheses. szNomCodeCollCld must be
        /// built before any message below quotes it.
        /// </summary>
        private void RechNomCodeCollaboCalendrierPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // The employee is looked up by the code held in strRecondCldOneColl, and strCol
            // receives the name and code.
            strPlannCollPriberelArg.strCol.vszColCodeCollabo = strPlannCollPriberelArg.strRecondCldOneColl.vszCodeCollaboCld;
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strCol);
            // szNullVide keeps the parentheses even for a null code, which then shows as empty
            // parentheses. One space separates the name part from the opening parenthesis.
            strPlannCollPriberelArg.strRecondCldOneColl.szNomCodeCollCld = ClassesDAO.Library.szRenvChaineWith2Chaines(strPlannCollPriberelArg.strCol.vszColNomCollabo, strPlannCollPriberelArg.strCol.vszColCodeCollabo) + Strings.Space(1) + "(" + ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strCol.vszColCodeCollabo) + ")";
        }

        /// <summary>
        /// Affiche le message dans une boîte de dialogue ou, sans dialogue,
        /// l'enregistre dans la table des erreurs
        /// </summary>
        /// <param name="strPlannCollPriberelArg"></param>
        /// <param name="bDialogMessArg"></param>
        /// <param name="szMessArg"></param>
        private void DialogBoxOrTableErreurCalndCollPriberelInBdd(ref StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogMessArg, string szMessArg)
        {
            // Dialog mode shows the text at once. Batch mode writes it to the error table under
            // szCodeAppliForErreur.
            if (bDialogMessArg)
                ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessArg);
            else
            {
                // bWriteMessErr tells the caller that at least one entry was logged during this
                // run.
                strPlannCollPriberelArg.strRecondCldOneColl.bWriteMessErr = true;
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strRecondCldOneColl.szCodeAppliForErreur, szMessArg);
            }
        }


        /// <summary>
        /// Deletes the employee's calendar over the whole civil year of vDateDebutMonthOld. It
        /// refuses when no old calendar is found or no month is set. bOpenCloseDataBaseArg lets a
        /// batch caller keep one connection open across many employees.
        /// </summary>
        public void EffacerCalendrierPriberelOneCollabo(ref StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogMessArg = true, bool bOpenCloseDataBaseArg = true)
        {
            // Batch callers pass false and hold one connection across employees. The close at the
            // end follows the same flag.
            if (bOpenCloseDataBaseArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);
            }
            string szMess;
            // Builds szNomCodeCollCld for the messages below.
            RechNomCodeCollaboCalendrierPriberel(ref strPlannCollPriberelArg);
            // The old calendar is re-read by its record number, and a zero record number after the
            // lookup means there is no calendar to delete.
            strPlannCollPriberelArg.strCalOld.vlCalNoEnreg = strPlannCollPriberelArg.strRecondCldOneColl.vlNoEnregCalOld;
            ClassesDAO.RechEnregTables.bRechEnregTableCalendrierWithNoEnreg(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strCalOld);
            // Both the calendar record and the reference month are required, because the deletion
            // range is derived from that month's year.
            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strCalOld.vlCalNoEnreg) == 0 || ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strRecondCldOneColl.vDateDebutMonthOld))
            {
                szMess = "Le calendrier du collaborateur " + strPlannCollPriberelArg.strRecondCldOneColl.szNomCodeCollCld + "\r\n";
                szMess += "n'est pas initialisé";
                // The period is added only when a month is known, since its bounds come from that
                // month's civil year.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strRecondCldOneColl.vDateDebutMonthOld))
                {
                    szMess += "\r\n" + "pour la période du " + ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vRechDateDebAnneeCivile(strPlannCollPriberelArg.strRecondCldOneColl.vDateDebutMonthOld));
                    szMess += " au " + ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vRechDateFinAnneeCivile(strPlannCollPriberelArg.strRecondCldOneColl.vDateDebutMonthOld));
                }
                szMess += ".\r\nImpossible de supprimer.";
                // Reported through a dialog or the error table, depending on bDialogMessArg.
                // Nothing is deleted.
                DialogBoxOrTableErreurCalndCollPriberelInBdd(ref strPlannCollPriberelArg, bDialogMessArg, szMess);
            }
            else
            {
                szMess = "Voulez-vous effacer les informations du calendrier\r\n";
                szMess += "du collaborateur " + strPlannCollPriberelArg.strRecondCldOneColl.szNomCodeCollCld + "\r\n";
                // The question quotes vlOldYear, while the range deleted comes from
                // vDateDebutMonthOld. Both must refer to the same year for the question to
                // describe what is deleted.
                szMess += "sur l'année " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlOldYear)) + Strings.Space(1) + "?";
                // With bDialogMessArg false, bDialogMess is expected to return true without
                // asking, so batch runs delete without confirmation and log the result instead.
                if (ClassesDAO.Library.bDialogMess(bDialogMessArg, szMess))
                {
                    // Parameters: user id, employee code, old calendar record number, then 1
                    // January and 31 December of vDateDebutMonthOld's year.
                    string szQryLocal = "EXECUTE procGISupprimerCalendrierCollabo ";
                    szQryLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm(), true);
                    szQryLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strRecondCldOneColl.vszCodeCollaboCld, true);
                    szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strCalOld.vlCalNoEnreg, true);
                    szQryLocal += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.CopyLibrary.vRechDateDebAnneeCivile(strPlannCollPriberelArg.strRecondCldOneColl.vDateDebutMonthOld), true);
                    szQryLocal += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.CopyLibrary.vRechDateFinAnneeCivile(strPlannCollPriberelArg.strRecondCldOneColl.vDateDebutMonthOld));
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLocal, strPlannCollPriberelArg.strArg.strTbaSql);

                    // In batch mode, successes are also written to the error table so that the run
                    // leaves a full log.
                    if (!bDialogMessArg)
                    {
                        szMess = "Calendrier du collaborateur " + strPlannCollPriberelArg.strRecondCldOneColl.szNomCodeCollCld + "\r\n";
                        szMess += "Le calendrier " + ClassesDAO.Library.szEntourerChaineWithGuillemets(strPlannCollPriberelArg.strCalOld.vszCalLibelle);
                        szMess += " a été supprimé sur l'année " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlOldYear));
                        strPlannCollPriberelArg.strRecondCldOneColl.bWriteMessErr = true;
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strRecondCldOneColl.szCodeAppliForErreur, szMess);
                    }
                }
            }

            // Closes only a connection that this call opened.
            if (bOpenCloseDataBaseArg)
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }


        /// <summary>
        /// Renews the old-year calendar into vlNewYear. The new calendar is looked up by the old
        /// calendar's code and the new year's dates. The three checks can all fire, each with its
        /// own message, before the final decision.
        /// </summary>
        public void ReconduireCalendrierPriberelOneCollabo(ref StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogMessArg = true, bool bOpenCloseDataBaseArg = true)
        {
            // Opened only when the caller does not already hold a connection.
            if (bOpenCloseDataBaseArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);
            }
            string szMess;
            string szQryLocal;
            // Turns false at the first failed check and gates the later checks and the renewal
            // itself.
            bool boolLocal = true;

            // Order matters here: every message needs the name, and the two lookups each clear and
            // refill their own set of fields.
            RechNomCodeCollaboCalendrierPriberel(ref strPlannCollPriberelArg);
            RechNomCalendrierOldPriberelForOneCollabo(ref strPlannCollPriberelArg);
            RechNomCalendrierNewPriberelForOneCollabo(ref strPlannCollPriberelArg);

            // The old calendar is re-read by record number into strCalOld, for its label and for
            // the zero test below.
            strPlannCollPriberelArg.strCalOld.vlCalNoEnreg = strPlannCollPriberelArg.strRecondCldOneColl.vlNoEnregCalOld;
            ClassesDAO.RechEnregTables.bRechEnregTableCalendrierWithNoEnreg(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strCalOld);
            // The new calendar is searched by the old calendar's code over the whole new year, so
            // renewal needs a calendar with the same code already defined for that year.
            strPlannCollPriberelArg.strCalNew.vszCalCode = strPlannCollPriberelArg.strRecondCldOneColl.vszCodeCalOld;
            strPlannCollPriberelArg.strCalNew.vCalDateDebut = DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlNewYear), 1, 1);
            strPlannCollPriberelArg.strCalNew.vCalDateFin = DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlNewYear), 12, 31);
            ClassesDAO.RechEnregTables.bRechEnregTableCalendrierWithCodeDates(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strCalNew);


            // Without an old calendar, renewal is impossible whatever the new year holds.
            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strCalOld.vlCalNoEnreg) == 0)
            {
                szMess = "Le calendrier du collaborateur " + strPlannCollPriberelArg.strRecondCldOneColl.szNomCodeCollCld + "\r\n";
                szMess += "n'est pas initialisé";
                szMess += "\r\n" + "pour la période du " + ClassesDAO.Library.szRenvoieDatePourExportCoala(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlOldYear), 1, 1));
                szMess += " au " + ClassesDAO.Library.szRenvoieDatePourExportCoala(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlOldYear), 12, 31));
                szMess += ".\r\nImpossible de reconduire.";
                DialogBoxOrTableErreurCalndCollPriberelInBdd(ref strPlannCollPriberelArg, bDialogMessArg, szMess);
                boolLocal = false;
            }

            // Skipped after an old-calendar failure, so at most one of the first two messages
            // appears.
            if (boolLocal && ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strCalNew.vlCalNoEnreg) == 0)
            {
                szMess = "Calendrier du collaborateur " + strPlannCollPriberelArg.strRecondCldOneColl.szNomCodeCollCld + "\r\n";
                szMess += "Le calendrier " + ClassesDAO.Library.szEntourerChaineWithGuillemets(strPlannCollPriberelArg.strCalOld.vszCalLibelle);
                szMess += " n'est pas défini";
                szMess += "\r\n" + "pour la période du " + ClassesDAO.Library.szRenvoieDatePourExportCoala(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlNewYear), 1, 1));
                szMess += " au " + ClassesDAO.Library.szRenvoieDatePourExportCoala(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlNewYear), 12, 31));
                szMess += ".\r\nImpossible de reconduire.";
                DialogBoxOrTableErreurCalndCollPriberelInBdd(ref strPlannCollPriberelArg, bDialogMessArg, szMess);
                boolLocal = false;
            }

            // This check is not gated by boolLocal. If the new year already has a calendar link,
            // that is reported even after an earlier failure.
            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlNoEnregCaoNew) != 0)
            {
                szMess = "Le calendrier du collaborateur " + strPlannCollPriberelArg.strRecondCldOneColl.szNomCodeCollCld + "\r\n";
                szMess += "est déjà initialisé";
                szMess += "\r\n" + "pour la période du " + ClassesDAO.Library.szRenvoieDatePourExportCoala(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlNewYear), 1, 1));
                szMess += " au " + ClassesDAO.Library.szRenvoieDatePourExportCoala(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlNewYear), 12, 31));
                szMess += ".\r\nImpossible de reconduire.";
                DialogBoxOrTableErreurCalndCollPriberelInBdd(ref strPlannCollPriberelArg, bDialogMessArg, szMess);
                boolLocal = false;
            }

            // A zero new year skips renewal without any message.
            if (boolLocal && ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlNewYear) != 0)
            {
                // Quotes the old calendar's label, since the new one shares its code.
                szMess = "Voulez-vous reconduire le calendrier " + ClassesDAO.Library.szEntourerChaineWithGuillemets(strPlannCollPriberelArg.strCalOld.vszCalLibelle) + "\r\n";
                szMess += "du collaborateur " + strPlannCollPriberelArg.strRecondCldOneColl.szNomCodeCollCld + "\r\n";
                szMess += "sur l'année " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlNewYear)) + Strings.Space(1) + "?";
                if (ClassesDAO.Library.bDialogMess(bDialogMessArg, szMess))
                {
                    // Parameters: user id, employee code, the new-year calendar's record number
                    // and the new year.
                    szQryLocal = "EXECUTE procGIReconduireCalendrierCollabo ";
                    szQryLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm(), true);
                    szQryLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strRecondCldOneColl.vszCodeCollaboCld, true);
                    szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strCalNew.vlCalNoEnreg, true);
                    szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlNewYear));
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLocal, strPlannCollPriberelArg.strArg.strTbaSql);

                    // Batch runs log the renewal, as the delete path does.
                    if (!bDialogMessArg)
                    {
                        szMess = "Calendrier du collaborateur " + strPlannCollPriberelArg.strRecondCldOneColl.szNomCodeCollCld + "\r\n";
                        szMess += "Le calendrier " + ClassesDAO.Library.szEntourerChaineWithGuillemets(strPlannCollPriberelArg.strCalOld.vszCalLibelle);
                        szMess += " a été reconduit sur l'année " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlNewYear));
                        strPlannCollPriberelArg.strRecondCldOneColl.bWriteMessErr = true;
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strRecondCldOneColl.szCodeAppliForErreur, szMess);
                    }
                }
            }

            // Closes only a connection opened by this call.
            if (bOpenCloseDataBaseArg)
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }


        /// <summary>
        /// Assigns the calendar held in vlNoEnregCalOld to the employee for vlOldYear. A zero
        /// record number means nothing was chosen, and that is reported rather than executed.
        /// </summary>
        public void AffecterCalendrierPriberelOneCollabo(ref StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogMessArg = true, bool bOpenCloseDataBaseArg = true)
        {
            // A batch caller passes false to keep its own connection across employees.
            if (bOpenCloseDataBaseArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);
            }
            string szMess;
            string szQryLocal;

            // The name is built first, for both messages below.
            RechNomCodeCollaboCalendrierPriberel(ref strPlannCollPriberelArg);
            // The calendar to assign is taken from vlNoEnregCalOld and re-read into strCalOld. Its
            // label feeds the question and the log.
            strPlannCollPriberelArg.strCalOld.vlCalNoEnreg = strPlannCollPriberelArg.strRecondCldOneColl.vlNoEnregCalOld;
            ClassesDAO.RechEnregTables.bRechEnregTableCalendrierWithNoEnreg(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strCalOld);
            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strCalOld.vlCalNoEnreg) == 0)
            {
                szMess = "Collaborateur " + strPlannCollPriberelArg.strRecondCldOneColl.szNomCodeCollCld + "\r\n";
                szMess += "Le calendrier à affecter n'a pas été sélectionné ou n'existe pas.";
                // Shown in a dialog or logged. No procedure is executed.
                DialogBoxOrTableErreurCalndCollPriberelInBdd(ref strPlannCollPriberelArg, bDialogMessArg, szMess);
            }
            else
            {
                szMess = "Voulez-vous affecter le calendrier type " + ClassesDAO.Library.szEntourerChaineWithGuillemets(strPlannCollPriberelArg.strCalOld.vszCalLibelle) + "\r\n";
                szMess += "au collaborateur " + strPlannCollPriberelArg.strRecondCldOneColl.szNomCodeCollCld + "\r\n";
                // The year quoted is vlOldYear, the same value that is passed to the procedure.
                szMess += "et sur l'année " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlOldYear)) + Strings.Space(1) + "?";
                if (ClassesDAO.Library.bDialogMess(bDialogMessArg, szMess))
                {
                    // Parameters: user id, employee code, calendar record number and vlOldYear.
                    szQryLocal = "EXECUTE procGIAffecterCalendrierToCalendrierCollabo ";
                    szQryLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm(), true);
                    szQryLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strRecondCldOneColl.vszCodeCollaboCld, true);
                    szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strCalOld.vlCalNoEnreg, true);
                    szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlOldYear));
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLocal, strPlannCollPriberelArg.strArg.strTbaSql);

                    // In batch mode, the assignment is logged as well.
                    if (!bDialogMessArg)
                    {
                        szMess = "Calendrier du collaborateur " + strPlannCollPriberelArg.strRecondCldOneColl.szNomCodeCollCld + "\r\n";
                        szMess += "Le calendrier type " + ClassesDAO.Library.szEntourerChaineWithGuillemets(strPlannCollPriberelArg.strCalOld.vszCalLibelle);
                        szMess += " a été affecté sur l'année " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlOldYear));
                        strPlannCollPriberelArg.strRecondCldOneColl.bWriteMessErr = true;
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strRecondCldOneColl.szCodeAppliForErreur, szMess);
                    }
                }
            }

            // Closes only if this call opened the connection.
            if (bOpenCloseDataBaseArg)
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }

    }
}
