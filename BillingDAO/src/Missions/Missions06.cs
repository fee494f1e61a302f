/*
 * Maintains the payment terms of a mission or invoice held in StruRecondMission: invoice date,
 * billing day, settlement delay, settlement day, payment mode and instalment schedule. It keeps
 * them consistent with the form controls referenced inside that struct. Values flow from a table
 * record or the DP defaults into the struct (the Copy… and RensVpd… methods), from the struct to
 * the controls (RensZones…), back from the controls to the struct (RensStru…), and from the struct
 * to the mission record (CopyStruRecond…). The ApresModif… methods run after an edit, enforce the
 * rules linking these fields and recompute the due date, often telling the user what changed.
 * Code/label converters and a few direct Dossiers and Factures updates complete the class; each
 * database write in this file opens and closes its own connection.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using System.Windows.Forms;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using BillingDAO.Forms;
using BillingDAO.LibrariesBdd;

using BillingCore = CalneLia.BillingCore;

namespace BillingDAO.Missions
{
    public partial class Missions06
    {
        // Déclaration de la classes des propriétés relatives au dossier

        private ArgumentsDAO ArgumentsDAO { get; set; } = null;

        // Déclaration de la classe fonctionnelle ClassesDAO
        private ClassesDAO ClassesDAO { get; set; } = null;

        // Déclaration des classes des requètes
        private RazStructTables RazStructTables { get; set; } = null;
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; } = null;

        // Déclaration des classes des procédures stockées
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; } = null;

        // Déclaration des classes de l'espace ***** Others *****
        private Others.Comptes01 Comptes01 { get; set; } = null;

        // Constructeur de la classe
        public Missions06(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Récupération du dossier sélectionné
            this.ArgumentsDAO = myArgumentsDAO;

            // Récupération de la classe fonctionnelle
            this.ClassesDAO = myClassesDAO;

            // Instanciations diverses
            RazStructTables = new RazStructTables();
            // The helpers receive the same ArgumentsDAO and ClassesDAO as this class, so they all
            // work with one shared context.
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            // Built from the properties rather than the parameters, so it relies on the two
            // assignments above having already run.
            Comptes01 = new Others.Comptes01(ArgumentsDAO, ClassesDAO);
        }

        /// <summary>
        /// Adjusts the due date after the invoice date changed, for invoices whose due date follows
        /// the invoice date directly. The due date is only ever moved to the invoice date here; it
        /// is never computed from the payment terms. The text box is rewritten only when
        /// vDateEcheanceNew was changed by this call.
        /// </summary>
        public void ApresModifJourFactForPHFAvoirAcompte(ref StruRecondMission strRecondMissionArg)
        {
            // Variables locales
            bool bModifDateEchAuto = false;

            // Si il n'y a pas de date de facture saisie, on
            // ne recalcule pas la date d'échéance
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strDateDelaiRglt.vDateFacture))
            {
                // Si la date d'échéance est nulle et la
                // date de la facture non nulle, on met la
                // date de la facture à la date d'échéance
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strDateDelaiRglt.vDateEcheanceOld))
                {
                    strRecondMissionArg.strDateDelaiRglt.vDateEcheanceNew = strRecondMissionArg.strDateDelaiRglt.vDateFacture;
                    bModifDateEchAuto = true;
                }
                else
                {
                    // En cas de modification d'un compte d'acompte
                    // ou d'avoir, il faut tester si la date
                    // d'échéance est antérieure à la date de la
                    // facture - auquel cas les autres données
                    // ne sont pas mises à jour.
                    if (ClassesDAO.CopyLibrary.iCompDate(strRecondMissionArg.strDateDelaiRglt.vDateFacture, strRecondMissionArg.strDateDelaiRglt.vDateEcheanceOld) < 0)
                    {
                        // A negative comparison is the case that
                        // ApresModifJourFactureDateDelaiRgltFacture reports as a due date earlier
                        // than the invoice date. The due date is then pulled up to the invoice
                        // date. Otherwise vDateEcheanceNew keeps the value it had on entry.
                        strRecondMissionArg.strDateDelaiRglt.vDateEcheanceNew = strRecondMissionArg.strDateDelaiRglt.vDateFacture;
                        bModifDateEchAuto = true;
                    }
                }
            }

            // Sauf si la facture est un avoir ou un compte
            // d'acompte, on peut recalculer la date d'échéance.
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAvoir)
                || ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAcompte))
            {
                // For a credit note or a deposit invoice the due date must end up equal to the
                // invoice date, whatever the first block decided. Any difference, including one
                // left by that block, is overwritten.
                if (ClassesDAO.CopyLibrary.iCompDate(strRecondMissionArg.strDateDelaiRglt.vDateFacture, strRecondMissionArg.strDateDelaiRglt.vDateEcheanceNew) != 0)
                {
                    strRecondMissionArg.strDateDelaiRglt.vDateEcheanceNew = strRecondMissionArg.strDateDelaiRglt.vDateFacture;
                    bModifDateEchAuto = true;
                }
            }

            // Si on a recalculé la date d'échéance, on l'affiche.
            if (bModifDateEchAuto)
            {
                // Formatted by the library's date helper for display only; the struct keeps the
                // date value itself.
                strRecondMissionArg.strDateDelaiRglt.txtFacDateEcheance.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondMissionArg.strDateDelaiRglt.vDateEcheanceNew);
            }
        }

        /// <summary>
        /// Recomputes the invoice due date after the invoice date or a payment-term field changed,
        /// and tells the user what happened. The struct values are compared with the stored invoice
        /// (strFac). A recalculation happens only when something differs or there was no due date.
        /// A computed date earlier than the invoice date is replaced by the invoice date.
        /// bOpenCloseDatabaseArg decides whether this method opens and closes the connection around
        /// the calculation itself.
        /// </summary>
        public void ApresModifJourFactureDateDelaiRgltFacture(ref StruRecondMission strRecondMissionArg, bool bOpenCloseDatabaseArg)
        {
            // strRecondMissionArg.strDateDelaiRglt.bDatasFromMission est soit TRUE soit FALSE
            // bOpenCloseDatabaseArg est soit TRUE soit FALSE

            // Variables locales
            string szDebutMess;
            string szAffMess;
            string szTitreMess;
            bool bModifPrvDatas = false;

            szTitreMess = "Sage Gestion Cabinet Experts";

            // Shared opening sentence prefixed to every message below.
            szDebutMess = "Vous avez modifié un des éléments servant au calcul de la date";
            szDebutMess += " d'échéance (date de facture, délai de règlement,";
            szDebutMess += " date de règlement).\r\n";

            // lNullZero and iCompDateNull make null and zero, or two nulls, compare equal, so a
            // field going from null to 0 does not count as a change. Both the typed and the SQL
            // settlement day are compared with the same stored value, vlFacRegltDateReglement.
            if (ClassesDAO.CopyLibrary.iCompDateNull(strRecondMissionArg.strDateDelaiRglt.vDateFacture, strRecondMissionArg.strModifyFacture.strFac.vFacDate) != 0
                || ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlNbreDelaiReglementNew) != ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.strFac.vlFacRegltDelaiReglement)
                || ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSaisi) != ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.strFac.vlFacRegltDateReglement)
                || ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql) != ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.strFac.vlFacRegltDateReglement)
                || ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.viMisDeCeMoisSql) != ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.strFac.viFacRegltDeCeMois)
                || ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.viEchJourDateFactureSql) != ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.strFac.viFacRegltEchJourDateFacture))
            {
                bModifPrvDatas = true;
            }

            // Cleared first: if the invoice date is null, the due date stays null whatever the
            // other fields hold.
            strRecondMissionArg.strDateDelaiRglt.vDateEcheanceNew = null;
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strDateDelaiRglt.vDateFacture))
            {
                // The previous due date is kept unless a term changed or there was no due date to
                // keep.
                if (bModifPrvDatas || ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strDateDelaiRglt.vDateEcheanceOld))
                {
                    // With false the connection state is left to the caller; the method neither
                    // opens nor closes it.
                    if (bOpenCloseDatabaseArg)
                    {
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3,
                        EnumBaseOpened.BaseGI, BillingCore.Database.EnumAffDialogException.No,
                        BillingCore.Database.EnumEndPrgException.No);
                    }

                    // The calculation starts from the end of the invoice's month, not from the
                    // invoice date itself. It receives that month end's day number and date, plus
                    // the delay, the SQL settlement day and the two flags. Example: an invoice
                    // dated the 12th of a 30-day month is passed as day 30 with that month's last
                    // date.
                    strRecondMissionArg.strDateDelaiRglt.vDateEcheanceNew = ClassesDAO.FactureManuelle01.vCalcDateEcheanceWithVB(ref strRecondMissionArg.strArg,
                    ClassesDAO.CopyLibrary.lJourDate(ClassesDAO.CopyLibrary.vRechDateFinMois(strRecondMissionArg.strDateDelaiRglt.vDateFacture)),
                    strRecondMissionArg.strDateDelaiRglt.vlNbreDelaiReglementNew, ClassesDAO.CopyLibrary.vRechDateFinMois(strRecondMissionArg.strDateDelaiRglt.vDateFacture),
                        strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql, strRecondMissionArg.strDateDelaiRglt.viMisDeCeMoisSql, strRecondMissionArg.strDateDelaiRglt.viEchJourDateFactureSql);

                    if (bOpenCloseDatabaseArg)
                    {
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
                    }
                }
                else
                {
                    // Nothing relevant changed and a due date exists, so it is kept as is.
                    strRecondMissionArg.strDateDelaiRglt.vDateEcheanceNew = strRecondMissionArg.strDateDelaiRglt.vDateEcheanceOld;
                };
            };

            // The due date had no value and still has none. The user is told, and the text box is
            // not touched.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strDateDelaiRglt.vDateEcheanceNew)
                && ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strDateDelaiRglt.vDateEcheanceOld))
            {
                szAffMess = szDebutMess + "La date d'échéance conserve sa valeur nulle :\r\n";
                szAffMess += "la facture n'a pas de délai de règlement.\r\n";
                szAffMess += "ni de date de règlement.\r\n";
                szAffMess += "La date de facture peut également être nulle.";
                ClassesDAO.CopyLibrary.DialogMess(true, szAffMess, szTitreMess);
            }

            // The messages below only concern a real change of due date. When the new and old
            // values are equal, nothing is shown and the text box is left alone.
            if (ClassesDAO.CopyLibrary.iCompDateNull(strRecondMissionArg.strDateDelaiRglt.vDateEcheanceNew, strRecondMissionArg.strDateDelaiRglt.vDateEcheanceOld) != 0)
            {
                // The due date becomes null where it had a value: the user is shown the old value.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strDateDelaiRglt.vDateEcheanceNew)
                && !ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strDateDelaiRglt.vDateEcheanceOld))
                {
                    szAffMess = szDebutMess + "La date d'échéance sera nulle :\r\n";
                    szAffMess += "la facture n'a pas de délai de règlement.\r\n";
                    szAffMess += "ni de date de règlement.\r\n";
                    szAffMess += "La date de facture peut également être nulle.\r\n";
                    szAffMess += "Ancienne valeur  de la date d'échéance : ";
                    szAffMess += ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondMissionArg.strDateDelaiRglt.vDateEcheanceOld);
                    ClassesDAO.CopyLibrary.DialogMess(true, szAffMess, szTitreMess);
                }

                // A comparison of zero or more is treated as a due date on or after the invoice
                // date, so the recalculated value is accepted as is.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strDateDelaiRglt.vDateEcheanceNew)
                && ClassesDAO.CopyLibrary.iCompDateNull(strRecondMissionArg.strDateDelaiRglt.vDateFacture, strRecondMissionArg.strDateDelaiRglt.vDateEcheanceNew) >= 0)
                {
                    szAffMess = szDebutMess + "La date d'échéance a été recalculée à partir des nouvelles données\r\n";
                    szAffMess += "de la facture. La date d'échéance aura comme valeur : ";
                    szAffMess += ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondMissionArg.strDateDelaiRglt.vDateEcheanceNew) + "\r\n";
                    szAffMess += "Ancienne valeur de la date d'échéance : ";
                    szAffMess += ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondMissionArg.strDateDelaiRglt.vDateEcheanceOld);
                    ClassesDAO.CopyLibrary.DialogMess(true, szAffMess, szTitreMess);
                }

                // A negative comparison means the computed due date is earlier than the invoice
                // date. After the message, the due date is forced to the invoice date.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strDateDelaiRglt.vDateEcheanceNew)
                && ClassesDAO.CopyLibrary.iCompDateNull(strRecondMissionArg.strDateDelaiRglt.vDateFacture, strRecondMissionArg.strDateDelaiRglt.vDateEcheanceNew) < 0)
                {
                    szAffMess = szDebutMess + "La date d'échéance (";
                    szAffMess += ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondMissionArg.strDateDelaiRglt.vDateEcheanceNew);
                    szAffMess += ") calculée à\r\n";
                    szAffMess += "partir des nouvelles données de la facture est inférieure à la\r\n";
                    szAffMess += "date de la facture (";
                    szAffMess += ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondMissionArg.strDateDelaiRglt.vDateFacture);
                    szAffMess += "). La date\r\n";
                    szAffMess += "d'échéance aura donc comme valeur : ";
                    szAffMess += ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondMissionArg.strDateDelaiRglt.vDateFacture) + "\r\n";
                    szAffMess += "Ancienne valeur de la date d'échéance : ";
                    szAffMess += ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondMissionArg.strDateDelaiRglt.vDateEcheanceOld);
                    ClassesDAO.CopyLibrary.DialogMess(true, szAffMess, szTitreMess);
                    strRecondMissionArg.strDateDelaiRglt.vDateEcheanceNew = strRecondMissionArg.strDateDelaiRglt.vDateFacture;
                }

                // Checked again because the value forced at the previous step may now equal the
                // old due date. In that case the text box is not rewritten.
                if (ClassesDAO.CopyLibrary.iCompDateNull(strRecondMissionArg.strDateDelaiRglt.vDateEcheanceNew, strRecondMissionArg.strDateDelaiRglt.vDateEcheanceOld) != 0)
                {
                    strRecondMissionArg.strDateDelaiRglt.txtFacDateEcheance.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondMissionArg.strDateDelaiRglt.vDateEcheanceNew);
                }
            }
        }

        /// <summary>
        /// Pushes the struct's payment terms into the form controls: settlement-date option,
        /// billing day or invoice date, settlement day, delay, payment mode and instalment fields.
        /// It also normalises some struct values on the way, clamping the billing day to the month
        /// and clearing invalid instalment settings, so a call can change the struct.
        /// RensStruDateDelaiRgltForMisOrFac does the reverse.
        /// </summary>
        public void RensZonesForMisOrFacWithStruRecondMission(ref StruRecondMission strRecondMissionArg)
        {
            bool bRenvChaineVpd;

            // The two flags take priority over vlTypeDateReglementNew, 'de ce mois' first and then
            // 'date de facture'. The type is used only when both are false.
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strDateDelaiRglt.viMisDeCeMoisSql))
            {
                strRecondMissionArg.strDateDelaiRglt.optDateRgltDeCeMois.Checked = true;
            }
            else if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strDateDelaiRglt.viEchJourDateFactureSql))
            {
                strRecondMissionArg.strDateDelaiRglt.optDateRgltDateDeFacture.Checked = true;
            }
            else
            {
                if (strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew != null)
                {
                    switch (strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew)
                    {
                        case (int)EnumTypeDateRglt.DateReglementMoisSuivant:
                            // The next-month type has three option buttons. A stored day of 10 or
                            // 20 selects the dedicated button unless the generic next-month button
                            // is already checked; any other day selects the generic one.
                            switch (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql))
                            {
                                case 10:
                                    if (!strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant.Checked)
                                    {
                                        strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant10.Checked = true;
                                    }
                                    break;
                                case 20:
                                    if (!strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant.Checked)
                                    {
                                        strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant20.Checked = true;
                                    }
                                    break;
                                default:
                                    strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant.Checked = true;
                                    break;
                            }
                            break;
                        case (int)EnumTypeDateRglt.DateReglementFinMois:
                            strRecondMissionArg.strDateDelaiRglt.optDateRgltFinDeMois.Checked = true;
                            break;
                        case (int)EnumTypeDateRglt.DateReglementIndefinie:
                            strRecondMissionArg.strDateDelaiRglt.optDateRgltIndefini.Checked = true;
                            break;
                        case (int)EnumTypeDateRglt.DateReglementDateFacture:
                            strRecondMissionArg.strDateDelaiRglt.optDateRgltDateDeFacture.Checked = true;
                            break;
                        case (int)EnumTypeDateRglt.DateReglementDeCeMois:
                            strRecondMissionArg.strDateDelaiRglt.optDateRgltDeCeMois.Checked = true;
                            break;
                        // Unknown type values, and a null type below, both fall back to the
                        // undefined option.
                        default:
                            strRecondMissionArg.strDateDelaiRglt.optDateRgltIndefini.Checked = true;
                            break;
                    }
                }
                else
                {
                    strRecondMissionArg.strDateDelaiRglt.optDateRgltIndefini.Checked = true;
                }
            }

            // A mission only shows its billing day; an invoice derives its full invoice date from
            // it.
            if (strRecondMissionArg.strDateDelaiRglt.bDatasFromMission)
            {
                strRecondMissionArg.strDateDelaiRglt.txtJourFacturation.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew));
            }
            else
            {
                // Vérification du jour de facturation
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strDateDelaiRglt.vDateFacture))
                {
                    // The billing day is clamped to the last day of the invoice's month. Example:
                    // billing day 31 with an invoice in a 28-day February gives 28, so the invoice
                    // date shown becomes the 28th of that February.
                    if (ClassesDAO.CopyLibrary.lJourDate(ClassesDAO.CopyLibrary.vRechDateFinMois(strRecondMissionArg.strDateDelaiRglt.vDateFacture)) < ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew))
                    {
                        strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew = ClassesDAO.CopyLibrary.lJourDate(ClassesDAO.CopyLibrary.vRechDateFinMois(strRecondMissionArg.strDateDelaiRglt.vDateFacture));
                    };
                    // The invoice date text is rebuilt with DateSerial from the invoice's year and
                    // month and the clamped billing day, so a changed billing day moves the
                    // invoice date inside its month.
                    strRecondMissionArg.strDateDelaiRglt.txtFacDateFacture.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strRecondMissionArg.strDateDelaiRglt.vDateFacture), ClassesDAO.CopyLibrary.lMoisDate(strRecondMissionArg.strDateDelaiRglt.vDateFacture), ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew)));
                };
            }

            // Shows the typed settlement day. An end-of-month setting has no typed day, so the box
            // stays empty for it.
            strRecondMissionArg.strDateDelaiRglt.txtJourDateReglement.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSaisi));

            // The delay label is rebuilt from the delay number and flags before the combo shows
            // it.
            RensLibelleDelaiReglementWithStruRecondMission(ref strRecondMissionArg);

            strRecondMissionArg.strDateDelaiRglt.dbcDelaiReglement.Text = ClassesDAO.CopyLibrary.szNullVideWithPointInterrogation(strRecondMissionArg.strDateDelaiRglt.szLibelleDelaiReglementNew);
            // The stored payment-mode code is turned back into its label through ImprFact02 before
            // display.
            strRecondMissionArg.strDateDelaiRglt.dbcModeReglement.Text = ClassesDAO.CopyLibrary.szNullVideWithPointInterrogation(ClassesDAO.ImprFact02.szRenvUnLibelleModeReglementWithCode(strRecondMissionArg.strDateDelaiRglt.vszCodeModeReglement));

            // The instalment label and the enabled state of the interval box are both recomputed
            // from vszCodeTypeEcheance.
            strRecondMissionArg.strDateDelaiRglt.vszLibelleTypeEcheance = "";
            bRenvChaineVpd = false;
            switch (strRecondMissionArg.strDateDelaiRglt.vszCodeTypeEcheance)
            {
                // MOIS accepts only 1, 2, 3 or 6 months, the counts
                // RensStruDateDelaiRgltForMisOrFac produces from the labels. Any other count, or
                // none, clears the instalment code and counts but keeps vlNombreEcheance.
                case "MOIS":
                    if (strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSql != null)
                    {
                        switch (strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSql)
                        {
                            case 1:
                                strRecondMissionArg.strDateDelaiRglt.vszLibelleTypeEcheance = "Mensuelle";
                                break;
                            case 2:
                                strRecondMissionArg.strDateDelaiRglt.vszLibelleTypeEcheance = "Bimensuelle";
                                break;
                            case 3:
                                strRecondMissionArg.strDateDelaiRglt.vszLibelleTypeEcheance = "Trimestrielle";
                                break;
                            case 6:
                                strRecondMissionArg.strDateDelaiRglt.vszLibelleTypeEcheance = "Semestrielle";
                                break;
                            default:
                                strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSaisis = null;
                                strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSql = null;
                                strRecondMissionArg.strDateDelaiRglt.vszCodeTypeEcheance = null;
                                break;
                        }
                    }
                    else
                    {
                        strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSaisis = null;
                        strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSql = null;
                        strRecondMissionArg.strDateDelaiRglt.vszCodeTypeEcheance = null;
                    }
                    // For the monthly kinds the interval is implied by the label, so the typed
                    // count is always cleared and the interval box shows nothing.
                    strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSaisis = null;
                    break;
                // Weeks and days need a typed interval, so only these two codes enable
                // txtSemainesJoursIntervalle.
                case "SEMAINE":
                    bRenvChaineVpd = true;
                    strRecondMissionArg.strDateDelaiRglt.vszLibelleTypeEcheance = "A xx semaines d'intervalle";
                    break;
                case "JOUR":
                    bRenvChaineVpd = true;
                    strRecondMissionArg.strDateDelaiRglt.vszLibelleTypeEcheance = "A xx jours d'intervalle";
                    break;
                // Unknown or missing code: all instalment data is cleared, including the number of
                // instalments.
                default:
                    strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSaisis = null;
                    strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSql = null;
                    strRecondMissionArg.strDateDelaiRglt.vszCodeTypeEcheance = null;
                    strRecondMissionArg.strDateDelaiRglt.vlNombreEcheance = null;
                    break;
            }
            strRecondMissionArg.strDateDelaiRglt.dbcTypeEcheance.Text = ClassesDAO.CopyLibrary.szNullVideWithPointInterrogation(strRecondMissionArg.strDateDelaiRglt.vszLibelleTypeEcheance);

            // The interval box shows the typed count, never the SQL one, which is why it is blank
            // for monthly kinds.
            strRecondMissionArg.strDateDelaiRglt.txtSemainesJoursIntervalle.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSaisis));
            strRecondMissionArg.strDateDelaiRglt.txtSemainesJoursIntervalle.Enabled = bRenvChaineVpd;

            strRecondMissionArg.strDateDelaiRglt.txtNombreEcheances.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strRecondMissionArg.strDateDelaiRglt.vlNombreEcheance));
        }

        /// <summary>
        /// Wraps RensZonesForMisOrFacWithStruRecondMission with bTestZonesRgltArg false while the
        /// controls are filled and true afterwards. Code reading that flag can skip payment-term
        /// checks triggered by these programmatic changes. If the fill throws, the flag stays
        /// false.
        /// </summary>
        public void RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref StruRecondMission strRecondMissionArg, ref bool bTestZonesRgltArg)
        {
            bTestZonesRgltArg = false;
            RensZonesForMisOrFacWithStruRecondMission(ref strRecondMissionArg);
            bTestZonesRgltArg = true;
        }

        /// <summary>
        /// Loads a mission record's payment terms into the struct. The stored settlement day and
        /// instalment interval go into both the typed and the SQL fields, so the two agree right
        /// after loading. The payment-mode code is normalised with szNullVide, unlike in
        /// CopyTableModPlanFactToStruRecondMission.
        /// </summary>
        public void CopyTableMissionAutreToStruRecondMission(ref StruRecondMission strRecondMissionArg, ref TableMissionAutre strMiaArg)
        {
            strRecondMissionArg.strDateDelaiRglt.vszCodeModeReglement = ClassesDAO.CopyLibrary.szNullVide(strMiaArg.vszMiaModeReglement);

            strRecondMissionArg.strDateDelaiRglt.vlNbreDelaiReglementNew = strMiaArg.vlMiaDelaiReglement;
            strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSaisi = strMiaArg.vlMiaDateReglement;
            strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql = strMiaArg.vlMiaDateReglement;
            strRecondMissionArg.strDateDelaiRglt.viMisDeCeMoisSql = strMiaArg.viMiaDeCeMois;
            strRecondMissionArg.strDateDelaiRglt.viEchJourDateFactureSql = strMiaArg.viMiaEchJourDateFacture;
            strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew = strMiaArg.vlMiaJourFacturation;

            strRecondMissionArg.strDateDelaiRglt.vszCodeTypeEcheance = strMiaArg.vszMiaTypeEcheance;
            strRecondMissionArg.strDateDelaiRglt.vlNombreEcheance = strMiaArg.vlMiaNombreEcheance;
            strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSql = strMiaArg.vlMiaNbreJoursMoisSemEcheance;
            strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSaisis = strMiaArg.vlMiaNbreJoursMoisSemEcheance;
        }

        /// <summary>
        /// Same copy from a billing-plan model record. The payment mode is taken without
        /// normalisation, so a null stays null.
        /// </summary>
        public void CopyTableModPlanFactToStruRecondMission(ref StruRecondMission strRecondMissionArg, ref TableModPlanFact strMofArg)
        {
            strRecondMissionArg.strDateDelaiRglt.vszCodeModeReglement = strMofArg.vszMofModeReglement;

            strRecondMissionArg.strDateDelaiRglt.vlNbreDelaiReglementNew = strMofArg.vlMofDelaiReglement;
            strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSaisi = strMofArg.vlMofDateReglement;
            strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql = strMofArg.vlMofDateReglement;
            strRecondMissionArg.strDateDelaiRglt.viMisDeCeMoisSql = strMofArg.viMofDeCeMois;
            strRecondMissionArg.strDateDelaiRglt.viEchJourDateFactureSql = strMofArg.viMofEchJourDateFacture;
            strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew = strMofArg.vlMofJourFacturation;

            strRecondMissionArg.strDateDelaiRglt.vszCodeTypeEcheance = strMofArg.vszMofTypeEcheance;
            strRecondMissionArg.strDateDelaiRglt.vlNombreEcheance = strMofArg.vlMofNombreEcheance;
            strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSql = strMofArg.vlMofNbreJoursMoisSemEcheance;
            strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSaisis = strMofArg.vlMofNbreJoursMoisSemEcheance;
        }

        /// <summary>
        /// Writes the struct's payment terms back into the mission record held in the struct. Only
        /// the SQL forms of the settlement day and interval are stored, so an end-of-month
        /// settlement is saved as day 35 and the typed values are not kept.
        /// </summary>
        public void CopyStruRecondMissionToTableMissionAutre(ref StruRecondMission strRecondMissionArg)
        {
            strRecondMissionArg.strTablesMission.strMia.vszMiaModeReglement = strRecondMissionArg.strDateDelaiRglt.vszCodeModeReglement;

            strRecondMissionArg.strTablesMission.strMia.vszMiaTypeEcheance = strRecondMissionArg.strDateDelaiRglt.vszCodeTypeEcheance;
            strRecondMissionArg.strTablesMission.strMia.vlMiaNombreEcheance = strRecondMissionArg.strDateDelaiRglt.vlNombreEcheance;
            strRecondMissionArg.strTablesMission.strMia.vlMiaNbreJoursMoisSemEcheance = strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSql;

            strRecondMissionArg.strTablesMission.strMia.vlMiaJourFacturation = strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew;
            strRecondMissionArg.strTablesMission.strMia.vlMiaDelaiReglement = strRecondMissionArg.strDateDelaiRglt.vlNbreDelaiReglementNew;
            strRecondMissionArg.strTablesMission.strMia.vlMiaDateReglement = strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql;
            strRecondMissionArg.strTablesMission.strMia.viMiaDeCeMois = strRecondMissionArg.strDateDelaiRglt.viMisDeCeMoisSql;
            strRecondMissionArg.strTablesMission.strMia.viMiaEchJourDateFacture = strRecondMissionArg.strDateDelaiRglt.viEchJourDateFactureSql;
        }

        /// <summary>
        /// Reads the payment-term controls back into the struct, the reverse of
        /// RensZonesForMisOrFacWithStruRecondMission. Most derived fields are recomputed from the
        /// controls, so afterwards the struct reflects what the form shows.
        /// </summary>
        public void RensStruDateDelaiRgltForMisOrFac(ref StruRecondMission strRecondMissionArg)
        {
            // A mission takes its billing day from its text box. An invoice reads the old due date
            // and the invoice date from their boxes and uses the invoice date's day as its billing
            // day.
            if (strRecondMissionArg.strDateDelaiRglt.bDatasFromMission)
            {
                strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(strRecondMissionArg.strDateDelaiRglt.txtJourFacturation.Text, true), true);
            }
            else
            {
                strRecondMissionArg.strDateDelaiRglt.vDateEcheanceOld = ClassesDAO.CopyLibrary.vRenvoieDateWithString(strRecondMissionArg.strDateDelaiRglt.txtFacDateEcheance.Text);
                strRecondMissionArg.strDateDelaiRglt.vDateFacture = ClassesDAO.CopyLibrary.vRenvoieDateWithString(strRecondMissionArg.strDateDelaiRglt.txtFacDateFacture.Text);
                // Vérification du jour de facturation
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strDateDelaiRglt.vDateFacture))
                {
                    strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew = ClassesDAO.CopyLibrary.lJourDate(strRecondMissionArg.strDateDelaiRglt.vDateFacture);
                };
            }

            // Both flags and the type are reset before the option buttons are read, so an
            // unchecked option cannot leave a stale flag set.
            strRecondMissionArg.strDateDelaiRglt.viMisDeCeMoisSql = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
            strRecondMissionArg.strDateDelaiRglt.viEchJourDateFactureSql = ClassesDAO.Library.iRenvIntegerWithBoolean(false);

            strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew = (int)EnumTypeDateRglt.DateReglementIndefinie;

            // The checks run in sequence and a later checked option overrides the type set by an
            // earlier one. Inside these blocks the flags are only ever set, never cleared.
            if (strRecondMissionArg.strDateDelaiRglt.optDateRgltDateDeFacture.Checked)
            {
                strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew = (int)EnumTypeDateRglt.DateReglementDateFacture;
                strRecondMissionArg.strDateDelaiRglt.viEchJourDateFactureSql = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
            }

            if (strRecondMissionArg.strDateDelaiRglt.optDateRgltDeCeMois.Checked)
            {
                strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew = (int)EnumTypeDateRglt.DateReglementDeCeMois;
                strRecondMissionArg.strDateDelaiRglt.viMisDeCeMoisSql = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
            }

            // End of month sets only the type here; its day is fixed at 35 further down.
            if (strRecondMissionArg.strDateDelaiRglt.optDateRgltFinDeMois.Checked)
            {
                strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew = (int)EnumTypeDateRglt.DateReglementFinMois;
            }

            if (strRecondMissionArg.strDateDelaiRglt.optDateRgltIndefini.Checked)
            {
                strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew = (int)EnumTypeDateRglt.DateReglementIndefinie;
            }

            // All three next-month options give the same type. The 10 or 20 is carried only by the
            // day read from txtJourDateReglement below.
            if (strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant.Checked)
            {
                strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew = (int)EnumTypeDateRglt.DateReglementMoisSuivant;

            }

            if (strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant10.Checked)
            {
                strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew = (int)EnumTypeDateRglt.DateReglementMoisSuivant;

            }

            if (strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant20.Checked)
            {
                strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew = (int)EnumTypeDateRglt.DateReglementMoisSuivant;

            }

            // End of month stores SQL day 35 and no typed day; every other type takes the typed
            // day for both fields.
            if (strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew == (int)EnumTypeDateRglt.DateReglementFinMois)
            {
                // Fin de mois
                strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSaisi = null;
                strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql = 35;
            }
            else
            {
                // Jour
                strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSaisi = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(strRecondMissionArg.strDateDelaiRglt.txtJourDateReglement.Text, true), true);
                strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql = strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSaisi;
            }

            // The delay number is extracted from the combo label only when a label is present.
            // Otherwise vlNbreDelaiReglementNew keeps its previous value.
            strRecondMissionArg.strDateDelaiRglt.szLibelleDelaiReglementNew = ClassesDAO.Library.szRenvContenuDbComboWithTextAndPointInterrogation(strRecondMissionArg.strDateDelaiRglt.dbcDelaiReglement);
            if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strDateDelaiRglt.szLibelleDelaiReglementNew) != "")
            {
                strRecondMissionArg.strDateDelaiRglt.vlNbreDelaiReglementNew = ClassesDAO.Library.lExtraireEntierChaineSaisieXX(strRecondMissionArg.strDateDelaiRglt.szLibelleDelaiReglementNew);
            }
            // The payment mode is stored as the code ImprFact02 finds for the label shown.
            strRecondMissionArg.strDateDelaiRglt.vszCodeModeReglement = ClassesDAO.ImprFact02.szRenvCodeModeReglementWithLibelle(ClassesDAO.Library.szRenvContenuDbComboWithTextAndPointInterrogation(strRecondMissionArg.strDateDelaiRglt.dbcModeReglement));

            strRecondMissionArg.strDateDelaiRglt.vszLibelleTypeEcheance = ClassesDAO.Library.szRenvContenuDbComboWithTextAndPointInterrogation(strRecondMissionArg.strDateDelaiRglt.dbcTypeEcheance);
            // The code comes from the label through ImprFact02, but the switch below still works
            // on the label.
            strRecondMissionArg.strDateDelaiRglt.vszCodeTypeEcheance = ClassesDAO.ImprFact02.szRenvUnCodeTypeEcheanceWithLibelle(strRecondMissionArg.strDateDelaiRglt.vszLibelleTypeEcheance);
            // The monthly labels map to the month counts 1, 2, 3 and 6 that
            // RensZonesForMisOrFacWithStruRecondMission maps back. They must match the items
            // loaded by LoadControlesDbcTypeEcheance exactly. Example: 'Trimestrielle' gives SQL
            // interval 3 and clears the interval box.
            switch (strRecondMissionArg.strDateDelaiRglt.vszLibelleTypeEcheance)
            {
                case "Mensuelle":
                    strRecondMissionArg.strDateDelaiRglt.txtSemainesJoursIntervalle.Text = "";
                    strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSaisis = null;
                    strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSql = 1;
                    break;

                case "Bimensuelle":
                    strRecondMissionArg.strDateDelaiRglt.txtSemainesJoursIntervalle.Text = "";
                    strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSaisis = null;
                    strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSql = 2;
                    break;

                case "Trimestrielle":
                    strRecondMissionArg.strDateDelaiRglt.txtSemainesJoursIntervalle.Text = "";
                    strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSaisis = null;
                    strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSql = 3;
                    break;

                case "Semestrielle":
                    strRecondMissionArg.strDateDelaiRglt.txtSemainesJoursIntervalle.Text = "";
                    strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSaisis = null;
                    strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSql = 6;
                    break;

                // Week and day intervals come from the typed box and are stored the same in both
                // fields.
                case "A xx semaines d'intervalle":
                    strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSaisis = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(strRecondMissionArg.strDateDelaiRglt.txtSemainesJoursIntervalle.Text, true), true);
                    strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSql = strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSaisis;
                    break;

                case "A xx jours d'intervalle":
                    strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSaisis = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(strRecondMissionArg.strDateDelaiRglt.txtSemainesJoursIntervalle.Text, true), true);
                    strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSql = strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSaisis;
                    break;

                // Any other label, including '?', empties the interval and instalment-count boxes.
                // vlNbreSemJrsEcheanceSql is left unchanged.
                default:
                    strRecondMissionArg.strDateDelaiRglt.txtSemainesJoursIntervalle.Text = "";
                    strRecondMissionArg.strDateDelaiRglt.txtNombreEcheances.Text = "";
                    strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSaisis = null;
                    break;
            }

            // Read last, after the default branch may have emptied txtNombreEcheances.
            strRecondMissionArg.strDateDelaiRglt.vlNombreEcheance = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(strRecondMissionArg.strDateDelaiRglt.txtNombreEcheances.Text, true), true);
        }

        /// <summary>
        /// The two labels must match those converted by szRenvCodeInformationsBancairesWithLibelle
        /// and its inverse.
        /// </summary>
        public void LoadDbcInformationsBancaires(ref ComboBox dbcInformationsBancairesArg)
        {
            dbcInformationsBancairesArg.Items.Clear();
            dbcInformationsBancairesArg.Items.Add("Banque Virement paye");
            dbcInformationsBancairesArg.Items.Add("Banque Gestion Cabinet");
        }

        /// <summary>
        /// Rebuilds the instalment-type list with '?' first. The other items are the exact labels
        /// the switches in this file compare against.
        /// </summary>
        private void LoadControlesDbcTypeEcheance(ref StruRecondMission strRecondMissionArg)
        {
            strRecondMissionArg.strDateDelaiRglt.dbcTypeEcheance.Items.Clear();
            strRecondMissionArg.strDateDelaiRglt.dbcTypeEcheance.Items.Add("?");
            strRecondMissionArg.strDateDelaiRglt.dbcTypeEcheance.Items.Add("Mensuelle");
            strRecondMissionArg.strDateDelaiRglt.dbcTypeEcheance.Items.Add("Bimensuelle");
            strRecondMissionArg.strDateDelaiRglt.dbcTypeEcheance.Items.Add("Trimestrielle");
            strRecondMissionArg.strDateDelaiRglt.dbcTypeEcheance.Items.Add("Semestrielle");
            strRecondMissionArg.strDateDelaiRglt.dbcTypeEcheance.Items.Add("A xx semaines d'intervalle");
            strRecondMissionArg.strDateDelaiRglt.dbcTypeEcheance.Items.Add("A xx jours d'intervalle");
        }

        /// <summary>
        /// With bWithModeRgltIndefiniArg the '?' entry comes first, shifting every other item's
        /// index by one.
        /// </summary>
        public void LoadDbcModeReglement(ref ComboBox dbcModeReglementArg, bool bWithModeRgltIndefiniArg)
        {
            dbcModeReglementArg.Items.Clear();
            if (bWithModeRgltIndefiniArg)
            {
                dbcModeReglementArg.Items.Add("?");
            }
            dbcModeReglementArg.Items.Add("chèque");
            dbcModeReglementArg.Items.Add("prélèvement");
            dbcModeReglementArg.Items.Add("virement");
            dbcModeReglementArg.Items.Add("LCR acceptée");
            dbcModeReglementArg.Items.Add("LCR non acceptée");
            dbcModeReglementArg.Items.Add("BOR");
            dbcModeReglementArg.Items.Add("Autres encaissements");
            dbcModeReglementArg.Items.Add("Cartes bancaires");
            dbcModeReglementArg.Items.Add("Espèces");
        }

        /// <summary>
        /// Fills the struct's payment-term combos: the bank combo only when present, then payment
        /// modes with '?', the fixed delay list and the instalment types.
        /// </summary>
        public void LoadControlesDelaiDateReglement(ref StruRecondMission strRecondMissionArg)
        {
            // The struct may hold no bank-information combo; it is loaded only when bTesteIsNull
            // does not report it as null.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strDateDelaiRglt.dbcInformationsBancairesMission))
            {
                LoadDbcInformationsBancaires(ref strRecondMissionArg.strDateDelaiRglt.dbcInformationsBancairesMission);
            }

            LoadDbcModeReglement(ref strRecondMissionArg.strDateDelaiRglt.dbcModeReglement, true);

            // These delay labels must match the ones
            // RensLibelleDelaiReglementWithStruRecondMission produces and the texts the ApresModif
            // methods compare against.
            strRecondMissionArg.strDateDelaiRglt.dbcDelaiReglement.Items.Clear();
            strRecondMissionArg.strDateDelaiRglt.dbcDelaiReglement.Items.Add("?");
            strRecondMissionArg.strDateDelaiRglt.dbcDelaiReglement.Items.Add("à réception de facture");
            strRecondMissionArg.strDateDelaiRglt.dbcDelaiReglement.Items.Add("à 30 jours");
            strRecondMissionArg.strDateDelaiRglt.dbcDelaiReglement.Items.Add("à 45 jours");
            strRecondMissionArg.strDateDelaiRglt.dbcDelaiReglement.Items.Add("à 60 jours");
            strRecondMissionArg.strDateDelaiRglt.dbcDelaiReglement.Items.Add("à 90 jours");

            LoadControlesDbcTypeEcheance(ref strRecondMissionArg);
        }

        /// <summary>
        /// Sets a mission's default payment terms from the DP records. For payment mode, delay and
        /// settlement date, the dossier value wins and the entity value is used only when the
        /// dossier's is empty. The texts are then turned into numbers and flags. Example: the date
        /// text 'le 10 de ce mois' fails the 'fin de mois' and 'date de facture' tests. Its day
        /// comes from lExtraireEntierChaineSaisieXX, and the 'de ce mois' test sets
        /// viMisDeCeMoisSql and forces the delay to 0.
        /// </summary>
        public void RensVpdModeDelaiDateRegMissions(ref StruRecondMission strRecondMissionArg)
        {
            // Préraz code d'échéance
            strRecondMissionArg.strDateDelaiRglt.viEchJourDateFactureSql = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
            // Both flags start false so that only the text tests below can set them.
            strRecondMissionArg.strDateDelaiRglt.viMisDeCeMoisSql = ClassesDAO.Library.iRenvIntegerWithBoolean(false);

            // Récupération du mode de règlement mission au DP
            if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strDopDossier.vszDopModeReglement) != "")
            {
                // When neither record has a mode, vszCodeModeReglement keeps whatever value it
                // already held.
                strRecondMissionArg.strDateDelaiRglt.vszCodeModeReglement = ClassesDAO.ImprFact02.szRenvCodeModeReglementWithLibelle(strRecondMissionArg.strTablesMission.strDopDossier.vszDopModeReglement);
            }
            else if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strDopEntite.vszDopModeReglement) != "")
            {
                strRecondMissionArg.strDateDelaiRglt.vszCodeModeReglement = ClassesDAO.ImprFact02.szRenvCodeModeReglementWithLibelle(strRecondMissionArg.strTablesMission.strDopEntite.vszDopModeReglement);
            }

            // Récupération éventuelle du délai de règlement
            string szDelaiRglt = "";
            // Same dossier-first rule for the delay text, kept as text until the number is
            // extracted below.
            if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strDopDossier.vszDopDelaiReglementFacture) != "")
            {
                szDelaiRglt = strRecondMissionArg.strTablesMission.strDopDossier.vszDopDelaiReglementFacture;
            }
            else if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strDopEntite.vszDopDelaiReglementFacture) != "")
            {
                szDelaiRglt = strRecondMissionArg.strTablesMission.strDopEntite.vszDopDelaiReglementFacture;
            }

            // Récupération éventuelle de la date de règlement
            string szDateRglt = "";
            if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strDopDossier.vszDopDateReglementFacture) != "")
            {
                szDateRglt = strRecondMissionArg.strTablesMission.strDopDossier.vszDopDateReglementFacture;
            }
            else if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strDopEntite.vszDopDateReglementFacture) != "")
            {
                szDateRglt = strRecondMissionArg.strTablesMission.strDopEntite.vszDopDateReglementFacture;
            }
            // Recherche d'un nombre dans le délai de règlement
            if (ClassesDAO.CopyLibrary.szNullVide(szDelaiRglt) != "")
            {
                // Only a non-empty delay text changes the delay number; an empty one leaves
                // vlNbreDelaiReglementNew as it was.
                strRecondMissionArg.strDateDelaiRglt.vlNbreDelaiReglementNew = ClassesDAO.Library.lExtraireEntierChaineSaisieXX(szDelaiRglt);
            };

            // Recherche jour de la date de règlement
            if (Strings.UCase(szDateRglt) == Strings.UCase("fin de mois"))
            {
                // 'fin de mois' is compared as a whole string ignoring case. It is stored as SQL
                // day 35, the value RensStruDateDelaiRgltForMisOrFac and ApresModifDateReglement
                // also use for end of month.
                strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql = 35;
                strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSaisi = null;
            }
            else
            {
                // Any other text, including an empty one, has its day extracted by
                // lExtraireEntierChaineSaisieXX.
                strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSaisi = ClassesDAO.Library.lExtraireEntierChaineSaisieXX(szDateRglt);
                strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql = strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSaisi;
            }

            if (Strings.UCase(szDelaiRglt) == Strings.UCase("à réception de facture"))
            {
                // An exact 'à réception de facture' text, in any case, sets the delay to 0 and
                // overrides the number extracted above.
                strRecondMissionArg.strDateDelaiRglt.vlNbreDelaiReglementNew = 0;
            }

            // Critère 08/02/2019
            if (Strings.InStr(szDateRglt, "date de facture", Microsoft.VisualBasic.CompareMethod.Binary) != 0)
            {
                // Le viEchJourDateFactureSql qu'on trouve dans le délai de réglement est TRUE
                // On peut écraser les données du délai de règlement
                strRecondMissionArg.strDateDelaiRglt.vlNbreDelaiReglementNew = null;
                // Le viEchJourDateFactureSql qu'on trouve dans la date de règlement est TRUE
                // On peut écraser les données de la date de règlement
                strRecondMissionArg.strDateDelaiRglt.viEchJourDateFactureSql = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
            }
            else
            {
                // Days above 31 are cleared here, except the 35 set for end of month. This only
                // happens when the text does not contain "date de facture".
                if (strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql > 31
                    && Strings.UCase(szDateRglt) != Strings.UCase("fin de mois"))
                {
                    strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql = null;
                    strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSaisi = null;
                };
            }

            // Critère 08/02/2019
            if (Strings.InStr(szDateRglt, "de ce mois", Microsoft.VisualBasic.CompareMethod.Binary) != 0)
            {
                // 'de ce mois' is searched case-sensitively anywhere in the text. It forces the
                // delay to 0 after the 'date de facture' test, so a text containing both phrases
                // sets both flags.
                strRecondMissionArg.strDateDelaiRglt.viMisDeCeMoisSql = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                strRecondMissionArg.strDateDelaiRglt.vlNbreDelaiReglementNew = 0;
            }
        }

        /// <summary>
        /// Builds the delay label from the delay number and flags. The default is 'à réception de
        /// facture'; 30, 45, 60 and 90 get their own labels; any other non-zero number gives an
        /// empty label. lNullZero turns null into 0, so a null delay first gets the default and is
        /// then emptied by the null test. Example: 0 gives 'à réception de facture', null gives '',
        /// 15 gives ''.
        /// </summary>
        public void RensLibelleDelaiReglementWithStruRecondMission(ref StruRecondMission strRecondMissionArg)
        {
            strRecondMissionArg.strDateDelaiRglt.szLibelleDelaiReglementNew = "à réception de facture";
            switch (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlNbreDelaiReglementNew))
            {
                case 30:
                    strRecondMissionArg.strDateDelaiRglt.szLibelleDelaiReglementNew = "à 30 jours";
                    break;
                case 45:
                    strRecondMissionArg.strDateDelaiRglt.szLibelleDelaiReglementNew = "à 45 jours";
                    break;
                case 60:
                    strRecondMissionArg.strDateDelaiRglt.szLibelleDelaiReglementNew = "à 60 jours";
                    break;
                case 90:
                    strRecondMissionArg.strDateDelaiRglt.szLibelleDelaiReglementNew = "à 90 jours";
                    break;
                default:
                    if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlNbreDelaiReglementNew) != 0)
                    {
                        strRecondMissionArg.strDateDelaiRglt.szLibelleDelaiReglementNew = "";
                    };
                    break;
            }
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strDateDelaiRglt.vlNbreDelaiReglementNew))
            {
                strRecondMissionArg.strDateDelaiRglt.szLibelleDelaiReglementNew = "";
            };
            // Critère du 08/02/2019
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strDateDelaiRglt.viEchJourDateFactureSql))
            {
                strRecondMissionArg.strDateDelaiRglt.szLibelleDelaiReglementNew = "";
            };
        }

        /// <summary>
        /// Derives the settlement-date type from the SQL day and the flags, with later tests
        /// overriding earlier ones. Days 1 to 30 mean next month, 0 or null mean undefined, and any
        /// other day (31, 35 and above) stays end of month. The 'de ce mois' flag and then the
        /// 'date de facture' flag take precedence. Example: SQL day 31 with no flags gives end of
        /// month and clears the typed day.
        /// </summary>
        public void RensLibelleDateReglementWithStruRecondMission(ref StruRecondMission strRecondMissionArg)
        {
            strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew = (int)EnumTypeDateRglt.DateReglementFinMois;
            if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql) > 0
                && ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql) < 31)
            {
                strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew = (int)EnumTypeDateRglt.DateReglementMoisSuivant;
            };
            if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql) == 0)
            {
                strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew = (int)EnumTypeDateRglt.DateReglementIndefinie;
            };
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strDateDelaiRglt.viMisDeCeMoisSql))
            {
                strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew = (int)EnumTypeDateRglt.DateReglementDeCeMois;
            };
            // Critère du 08/02/2019
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strDateDelaiRglt.viEchJourDateFactureSql))
            {
                strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew = (int)EnumTypeDateRglt.DateReglementDateFacture;
            };
            // End of month drops the typed day, undefined leaves it untouched, and every other
            // type copies the SQL day into it.
            if (strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew == (int)EnumTypeDateRglt.DateReglementFinMois)
            {
                strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSaisi = null;
            }
            else if (strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew != (int)EnumTypeDateRglt.DateReglementIndefinie)
            {
                strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSaisi = strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql;
            };
        }

        /// <summary>
        /// Runs after the billing day changed. The billing day is clamped to the day of
        /// vDatePeriodeFin, and a 0 or null billing day is replaced the same way. Then, for a 'de
        /// ce mois' settlement, a settlement day earlier than the billing day is raised to it with
        /// a message. Example: period ending on the 30th, billing day 31 becomes 30; a settlement
        /// day of 10 'de ce mois' then becomes 30.
        /// </summary>
        public void ApresModifJourFacturation(ref StruRecondMission strRecondMissionArg)
        {
            // Variables locales
            string szMessDlg;
            string szConcatDeCeMois;

            // Initialisation des variables
            szConcatDeCeMois = Strings.Space(1) + "de ce mois";

            // The mission and invoice branches apply the same clamp against vDatePeriodeFin.
            if (strRecondMissionArg.strDateDelaiRglt.bDatasFromMission)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew) == 0
                    || ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew) > ClassesDAO.CopyLibrary.lJourDate(strRecondMissionArg.strDateDelaiRglt.vDatePeriodeFin))
                {
                    strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew = ClassesDAO.CopyLibrary.lJourDate(strRecondMissionArg.strDateDelaiRglt.vDatePeriodeFin);
                };
            }
            else
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew) == 0
                    || ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew) > ClassesDAO.CopyLibrary.lJourDate(strRecondMissionArg.strDateDelaiRglt.vDatePeriodeFin))
                {
                    strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew = ClassesDAO.CopyLibrary.lJourDate(strRecondMissionArg.strDateDelaiRglt.vDatePeriodeFin);
                };
            };

            if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew) == (int)EnumTypeDateRglt.DateReglementDeCeMois)
            {
                // The settlement day may not come before the billing day within the same month;
                // the typed day follows the SQL day.
                if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql) < ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew))
                {
                    szMessDlg = "Si la date de règlement est '";
                    szMessDlg += "le " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql)) + Strings.Space(1);
                    szMessDlg += "de ce mois',\r\n";
                    szMessDlg += Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql));
                    szMessDlg += " ne peut être inférieur au jour de facturation (";
                    szMessDlg += Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew));
                    szMessDlg += ") de la mission.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessDlg, "Sage Gestion Cabinet Experts");
                    strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql = strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew;
                    strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSaisi = strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql;
                };
                strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew = (int)EnumTypeDateRglt.DateReglementDeCeMois;
            }
        }

        /// <summary>
        /// Runs after the delay changed and enforces the delay each settlement-date type allows. An
        /// empty label means no delay. A 'de ce mois' date requires 'à réception de facture' with 0
        /// days. A 'date de facture' date requires no delay at all.
        /// </summary>
        public void ApresModifDelaiReglement(ref StruRecondMission strRecondMissionArg)
        {

            // Variables locales
            string szMessDlg;

            if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strDateDelaiRglt.szLibelleDelaiReglementNew) == "")
            {
                strRecondMissionArg.strDateDelaiRglt.vlNbreDelaiReglementNew = null;
            };

            // The label is replaced and the user told whenever it differs from 'à réception de
            // facture'.
            if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew) == (int)EnumTypeDateRglt.DateReglementDeCeMois
                && ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strDateDelaiRglt.szLibelleDelaiReglementNew) != "à réception de facture")
            {
                szMessDlg = "Si la date de règlement est '";
                szMessDlg += "le xx" + Strings.Space(1) + "de ce mois', le délai de règlement\r\n";
                szMessDlg += "doit être 'à réception de facture'.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessDlg, "Sage Gestion Cabinet Experts");
                strRecondMissionArg.strDateDelaiRglt.szLibelleDelaiReglementNew = "à réception de facture";
                strRecondMissionArg.strDateDelaiRglt.vlNbreDelaiReglementNew = 0;
            };

            // For this type the message appears every time, even when label and delay are already
            // empty, and both are then cleared.
            if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew) == (int)EnumTypeDateRglt.DateReglementDateFacture)
            {
                szMessDlg = "Si la date de règlement est '";
                szMessDlg += "à xx" + Strings.Space(1) + "jours date de facture', le délai de règlement\r\n";
                szMessDlg += "doit être indéfini.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessDlg, "Sage Gestion Cabinet Experts");
                strRecondMissionArg.strDateDelaiRglt.szLibelleDelaiReglementNew = null;
                strRecondMissionArg.strDateDelaiRglt.vlNbreDelaiReglementNew = null;
            }
        }

        /// <summary>
        /// Runs after the settlement date changed. It discards days beyond 31 unless the type
        /// explains them, stores 35 for end of month, resets both flags and sets the one matching
        /// the type, then adjusts the delay and billing day to fit. Here the billing day is moved
        /// to the settlement day; ApresModifJourFacturation moves the settlement day instead, so
        /// which value gives way depends on which field was edited.
        /// </summary>
        public void ApresModifDateReglement(ref StruRecondMission strRecondMissionArg)
        {
            // Variables locales
            string szMessDlg;

            if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew) != (int)EnumTypeDateRglt.DateReglementDateFacture
                && ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew) != (int)EnumTypeDateRglt.DateReglementFinMois)
            {
                // A day above 31 is valid only as the end-of-month 35. For other types the type
                // and both days are cleared, and the later tests then see type 0 through
                // lNullZero.
                if (strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql > 31)
                {
                    strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew = null;
                    strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql = null;
                    strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSaisi = null;
                };
            };

            // End of month always stores 35 with no typed day, whatever day was entered.
            if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew) == (int)EnumTypeDateRglt.DateReglementFinMois)
            {
                strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql = 35;
                strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSaisi = null;
            };

            // Flags reset so that only the current type sets one of them.
            strRecondMissionArg.strDateDelaiRglt.viMisDeCeMoisSql = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
            strRecondMissionArg.strDateDelaiRglt.viEchJourDateFactureSql = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
            if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew) == (int)EnumTypeDateRglt.DateReglementDateFacture)
            {
                strRecondMissionArg.strDateDelaiRglt.viEchJourDateFactureSql = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                // The warning appears only when a delay label was set, but delay and label are
                // cleared either way.
                if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strDateDelaiRglt.szLibelleDelaiReglementNew) != "")
                {
                    szMessDlg = "Si la date de règlement est 'à xx";
                    szMessDlg += Strings.Space(1) + "jours date de facture',\r\n";
                    szMessDlg += "le délai de règlement doit être indéfini.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessDlg, "Sage Gestion Cabinet Experts");
                }
                strRecondMissionArg.strDateDelaiRglt.vlNbreDelaiReglementNew = null;
                strRecondMissionArg.strDateDelaiRglt.szLibelleDelaiReglementNew = null;
            };

            if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlTypeDateReglementNew) == (int)EnumTypeDateRglt.DateReglementDeCeMois)
            {
                strRecondMissionArg.strDateDelaiRglt.viMisDeCeMoisSql = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                // Same pattern: warn only when the label differs, then force 0 days and 'à
                // réception de facture'.
                if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strDateDelaiRglt.szLibelleDelaiReglementNew) != "à réception de facture")
                {
                    szMessDlg = "Si la date de règlement est 'le xx";
                    szMessDlg += Strings.Space(1) + "de ce mois',\r\n";
                    szMessDlg += "le délai de règlement doit être égal à '";
                    szMessDlg += "à réception de facture'.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessDlg, "Sage Gestion Cabinet Experts");
                }
                strRecondMissionArg.strDateDelaiRglt.vlNbreDelaiReglementNew = 0;
                strRecondMissionArg.strDateDelaiRglt.szLibelleDelaiReglementNew = "à réception de facture";
                // An undefined billing day takes the settlement day. Example: settlement 'le 15 de
                // ce mois' with no billing day gives billing day 15.
                if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew) == 0
                    && ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql) != 0)
                {
                    szMessDlg = "La date de règlement est 'le ";
                    szMessDlg += Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql)) + Strings.Space(1) + "de ce mois'.\r\n";
                    szMessDlg += "Le jour de facturation qui n'est pas défini aura comme valeur : ";
                    szMessDlg += Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql));
                    szMessDlg += ".";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessDlg, "Sage Gestion Cabinet Experts");
                    strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew = strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql;
                };
                // A billing day after the settlement day is lowered to it. Example: settlement day
                // 10, billing day 15: after the message the billing day becomes 10. A zero
                // settlement day skips both adjustments.
                if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew) > ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql)
                    && ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql) != 0)
                {
                    szMessDlg = "Si la date de règlement est 'le ";
                    szMessDlg += Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql)) + Strings.Space(1) + "de ce mois',\r\n";
                    szMessDlg += Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql));
                    szMessDlg += " ne peut être inférieur au jour de facturation (";
                    szMessDlg += Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew));
                    szMessDlg += ") de la mission.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessDlg, "Sage Gestion Cabinet Experts");
                    strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew = strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql;
                }
            }
        }

        /// <summary>
        /// Converts a budget-management code to its label. With
        /// szRenvCodeModeGestionBudgetWithLibelle it forms an exact inverse pair over three values;
        /// anything else, null included, gives an empty string.
        /// </summary>
        public string szRenvLibelleModeGestionBudgetWithCode(string szCodeArg)
        {
            string szLibelleModeGestBudget = "";
            switch (szCodeArg)
            {
                case "PRIBEREL_DETAILLE":
                    szLibelleModeGestBudget = "Détaillé";
                    break;
                case "PRIBEREL_GLOBAL":
                    szLibelleModeGestBudget = "Global";
                    break;
                case "PRIBEREL_SANS":
                    szLibelleModeGestBudget = "Sans";
                    break;
            }
            return szLibelleModeGestBudget;
        }

        /// <summary>
        /// Label-to-code direction of the pair above; the labels must be spelled exactly as
        /// returned there.
        /// </summary>
        public string szRenvCodeModeGestionBudgetWithLibelle(string szLibelleArg)
        {
            string szCodeModeGestBudget = "";
            switch (szLibelleArg)
            {
                case "Détaillé":
                    szCodeModeGestBudget = "PRIBEREL_DETAILLE";
                    break;
                case "Global":
                    szCodeModeGestBudget = "PRIBEREL_GLOBAL";
                    break;
                case "Sans":
                    szCodeModeGestBudget = "PRIBEREL_SANS";
                    break;
            }
            return szCodeModeGestBudget;
        }

        /// <summary>
        /// Inverse pair for bank-information codes. The labels must match
        /// LoadDbcInformationsBancaires, and unknown values give an empty string.
        /// </summary>
        public string szRenvCodeInformationsBancairesWithLibelle(string szLibelleArg)
        {
            // Variables locales
            string szCodeInformationsBancaires = "";

            switch (szLibelleArg)
            {
                case "Banque Virement paye":
                    szCodeInformationsBancaires = "PAYE";
                    break;
                case "Banque Gestion Cabinet":
                    szCodeInformationsBancaires = "GESCAB";
                    break;
            }

            return szCodeInformationsBancaires;
        }

        public string szRenvLibelleInformationsBancairesWithCode(string szCodeArg)
        {
            // Variables locales
            string szLibelleInformationsBancaires = "";

            switch (szCodeArg)
            {
                case "PAYE":
                    szLibelleInformationsBancaires = "Banque Virement paye";
                    break;
                case "GESCAB":
                    szLibelleInformationsBancaires = "Banque Gestion Cabinet";
                    break;
            }

            return szLibelleInformationsBancaires;
        }

        /// <summary>
        /// SEPA sequence-type pair. The case labels require the EnumTypeClientSEPA members to be
        /// compile-time string constants. Unknown labels or codes give an empty string.
        /// </summary>
        public string szRenvCodeTypeSEPAWithLibelle(string szLibelleArg)
        {
            string szCodeTypeClientSEPA = "";
            switch (szLibelleArg)
            {
                case "Ponctuel":
                    szCodeTypeClientSEPA = (string)(EnumTypeClientSEPA.OOFF);
                    break;
                case "Premier (Initial)":
                    szCodeTypeClientSEPA = (string)(EnumTypeClientSEPA.FRST);
                    break;
                case "Suivant (Récurrent)":
                    szCodeTypeClientSEPA = (string)(EnumTypeClientSEPA.RCUR);
                    break;
                case "Dernier (Final)":
                    szCodeTypeClientSEPA = (string)(EnumTypeClientSEPA.FNAL);
                    break;
            }
            return szCodeTypeClientSEPA;
        }

        public string szRenvLibelleTypeSEPAWithCode(string szCodeArg)
        {
            string szLibelleTypeClientSEPA = "";
            switch (szCodeArg)
            {
                case (string)(EnumTypeClientSEPA.OOFF):
                    szLibelleTypeClientSEPA = "Ponctuel";
                    break;
                case (string)(EnumTypeClientSEPA.FRST):
                    szLibelleTypeClientSEPA = "Premier (Initial)";
                    break;
                case (string)(EnumTypeClientSEPA.RCUR):
                    szLibelleTypeClientSEPA = "Suivant (Récurrent)";
                    break;
                case (string)(EnumTypeClientSEPA.FNAL):
                    szLibelleTypeClientSEPA = "Dernier (Final)";
                    break;
            }
            return szLibelleTypeClientSEPA;
        }

        /// <summary>
        /// Writes the archive checkbox straight to the dossier record and logs the archive or
        /// unarchive action while the same connection is open. The flag is stored as the integer
        /// from iRenvIntegerWithBoolean and applies to the whole dossier, not only the mission.
        /// </summary>
        public void AfterCheckStateChangedChkDossierArchive(ref StruRecondMission strRecondMissionArg, ref CheckBox chkDossierArchiveOnMissionArg)
        {
            // Variables locales
            string szRequeteSql;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3,
            EnumBaseOpened.BaseGI, BillingCore.Database.EnumAffDialogException.No,
            BillingCore.Database.EnumEndPrgException.No);

            szRequeteSql = "Update Dossiers Set dosArchive = ";
            // The checkbox is read again for the log call below, so the log records the same state
            // only if the box is not changed in between.
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkDossierArchiveOnMissionArg, false)), false);
            szRequeteSql += " Where dosCodeDossier = ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.szCodeDossierFrm);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strRecondMissionArg.strArg.strTbaSql,
                BillingCore.Database.EnumAffDialogException.No, BillingCore.Database.EnumEndPrgException.No,
                EnumQUOTED_IDENTIFIER.No);

            // Logged after the UPDATE and before the connection is closed.
            ClassesDAO.DossiersCoala01.AjouterInfoDossierArchDesarchInErreursLog(ref strRecondMissionArg.strArg, strRecondMissionArg.szCodeDossierFrm,
            ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkDossierArchiveOnMissionArg, false)));

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Same direct write for the billing-threshold checkbox, stored on the dossier so it covers
        /// all its missions. No log entry is written.
        /// </summary>
        public void AfterCheckStateChangedChkSeuilFacturation(ref StruRecondMission strRecondMissionArg, ref CheckBox chkSeuilFacturationArg)
        {
            // Variables locales
            string szRequeteSql;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3,
            EnumBaseOpened.BaseGI, BillingCore.Database.EnumAffDialogException.No,
            BillingCore.Database.EnumEndPrgException.No);

            szRequeteSql = "Update Dossiers Set dosAvecSeuilFacturation = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSeuilFacturationArg, false)), false);
            szRequeteSql += " Where dosCodeDossier = ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.szCodeDossierFrm);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strRecondMissionArg.strArg.strTbaSql,
                BillingCore.Database.EnumAffDialogException.No, BillingCore.Database.EnumEndPrgException.No,
                EnumQUOTED_IDENTIFIER.No);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Lets the user choose a foreign currency for the current invoice and writes its label,
        /// record number and GUID to the Factures row. The form allows an empty choice and leaves
        /// localised currencies out.
        /// </summary>
        public void ClickOnCmdChoixDeviseEtrangere(ref StruRecondMission strRecondMissionArg, ref TextBox TxtLibelleDeviseEtrangereArg)
        {
            FrmChoixDevise01 FrmChoixDevise = new FrmChoixDevise01(ArgumentsDAO, ClassesDAO);

            // Stays false on cancel. Unlike the account pickers, it becomes true only after the
            // database work and the text box update.
            strRecondMissionArg.strModifyFacture.bChoixDeviseEtrangereOK = false;

            FrmChoixDevise.gbWithDeviseNullVpdFrm = true;
            FrmChoixDevise.gbWithDeviseLocaliseeFrm = false;

            FrmChoixDevise.ShowDialog();

            if (FrmChoixDevise.gbValiderResFrm)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3,
                EnumBaseOpened.BaseGI, BillingCore.Database.EnumAffDialogException.No,
                BillingCore.Database.EnumEndPrgException.No);

                // The currency record is looked up by the chosen ISO code into strDmo. The lookup
                // result is not checked, so the UPDATE writes whatever strDmo then holds.
                strRecondMissionArg.strModifyFacture.strDmo.vszDmoCodeDeviseISO = FrmChoixDevise.gszCodeISODeviseResFrm;
                ClassesDAO.RechEnregTables.bRechEnregTableDeviseMonnaieWithCode(strRecondMissionArg.strArg, strRecondMissionArg.strModifyFacture.strDmo);

                string szRequeteSql;
                szRequeteSql = "UPDATE Factures SET facLibelleDeviseEtrangere = ";
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strModifyFacture.strDmo.vszDmoLibelleDevise);
                szRequeteSql += ", facNoEnregDmo = ";
                szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.strDmo.vlDmoNoEnreg);
                szRequeteSql += ", facRefGuidDmo = ";
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strModifyFacture.strDmo.vszDmoGuid);
                szRequeteSql += " WHERE facNoEnreg = ";
                // The invoice row is chosen by vlNoEnregFacFrm, the same record number the
                // client-account picker uses for invoices.
                szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strRecondMissionArg.strArg.strTbaSql,
                    BillingCore.Database.EnumAffDialogException.No, BillingCore.Database.EnumEndPrgException.No,
                    EnumQUOTED_IDENTIFIER.No);

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);

                // The text box is updated from strDmo after the connection has been closed.
                TxtLibelleDeviseEtrangereArg.Text = strRecondMissionArg.strModifyFacture.strDmo.vszDmoLibelleDevise;
                strRecondMissionArg.strModifyFacture.bChoixDeviseEtrangereOK = true;
            }
        }
    }
}
