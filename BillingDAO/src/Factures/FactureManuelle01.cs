/*
 * Creates manual billing records (an invoice, a direct debit outside an invoice, a credit note or
 * a down payment) and credit notes drawn from an existing sales invoice, all through ADODB on a
 * SQL Server base. Every step works on one StruFactureMan passed by reference: it carries the form
 * input in, gathers the mission, group, dossier, category and closure records, and holds the
 * computed dates, accounts and new invoice number. LancerAjouterFactureManuelle runs the whole
 * chain: it validates the input, loads the related records, inserts the Factures row, adds the
 * line through a stored procedure, then stamps the user's NumAutoUser row. Due dates are computed
 * by a SQL function rather than in C#.
 */
using System;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using ADODB;
using System.Windows.Forms;
using BillingDAO.Tables;
using Microsoft.VisualBasic;

namespace BillingDAO.Factures
{
    /// <summary>
    /// Helper objects are built once in the constructor, and every public entry point either opens
    /// the base itself or expects the caller to have opened strArg.strTbaSql.
    /// </summary>
    public class FactureManuelle01
    {
        ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Supplies every library used here: Library for SQL literal formatting, LibraryBdd for
        /// connections and recordsets, CopyLibrary for null and date helpers and dialogs,
        /// RechEnregTables for record lookups, and PrelvtSEPA01.
        /// </summary>
        ClassesDAO ClassesDAO { get; set; }
        RazStructTables RazStructTables { get; set; }
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Used only by AjouterEnregInTableFactures, which inserts the Factures row and reads it
        /// back so that strFac gets its generated vlFacNoEnreg.
        /// </summary>
        ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        public FactureManuelle01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // The same ArgumentsDAO and ClassesDAO are handed to the helpers here and to each
            // NumAutoUser01 built later, so all of them work against the same context.
            ArgumentsDAO = myArgumentsDAO; ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary> Calcul de la date d'échéance pour une facture, un prlvt hors facture.
        /// <para>Travail == 2 -->  vlJourFacArg
        ///                1 -->  DateSerial(Year(vMoisArg), Month(vMoisArg), vlJourFacArg)</para>
        /// <para>Prendre 'Select dbo.vGIDateJJMMAAAAWithDateTime(dbo.vCalcDateEcheance(...))' soit la meme
        ///        procedure avec la conversion en VB.</para></summary>
        //-----------------------------------------------------------------------------------------------------------
        public DateTime? vCalcDateEcheanceWithVB(ref StruArg strArgArg, int? vlJourFacArg, int? vlDelaiRArg, DateTime? vMoisArg,
                                                 int? vlDateRArg, int? vlDeCeMoisArg, int? vlMisEchJourDateFactureArg)
        {
            // A fresh recordset per call; it is closed at the end of the method whether or not a
            // row came back.
            Recordset RdoSql = new Recordset();
            DateTime? vDateEcheance = null;
            // Version TravVbOrSql.
            string szSQL = "Select dbo.vGIDateJJMMAAAAWithDateTime(";

            // The arguments are positional and several are integers, so swapping two of them still
            // builds valid SQL but computes the wrong date. The trailing flag passed to each
            // formatter is true on every argument but the last, which is followed by the closing
            // parentheses.
            szSQL = szSQL + "dbo.vCalcDateEcheance(" + ClassesDAO.Library.szRenvNbreSQLInteger(vlJourFacArg, true);
            szSQL = szSQL + ClassesDAO.Library.szRenvNbreSQLInteger(vlDelaiRArg, true);
            // The current date from vDateJour goes in third, between the payment delay and the
            // billing month, so the result can depend on the day the invoice is entered and not
            // only on its month.
            szSQL = szSQL + ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.CopyLibrary.vDateJour(), true);
            szSQL = szSQL + ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(vMoisArg, true);
            szSQL = szSQL + ClassesDAO.Library.szRenvNbreSQLInteger(vlDateRArg, true);
            szSQL = szSQL + ClassesDAO.Library.szRenvNbreSQLInteger(vlDeCeMoisArg, true);
            szSQL = szSQL + ClassesDAO.Library.szRenvNbreSQLInteger(vlMisEchJourDateFactureArg, false);
            szSQL = szSQL + "))";

            // The alias is the column name read back below; renaming one without the other leaves
            // the result null.
            szSQL = szSQL + " As DateEcheance001";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RdoSql, szSQL, strArgArg);
            // With no row the method returns null, and RechDateEcheanceForFactureAdded then falls
            // back to the invoice date.
            if (RdoSql.RecordCount > 0)
            {
                vDateEcheance = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(RdoSql, "DateEcheance001");
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RdoSql);

            return vDateEcheance;
        }

        /// <summary> Lance la requête pour rechercher le jour de facturation à partir de la mission. </summary>
        //-----------------------------------------------------------------------------------------------------------
        public int? vlRechJourFacturationWithMission(ref StruArg strArgArg, int? vlNoEnregMisArg, bool bCloseDataBaseArg)
        {
            // The lookup fills a mission and three related records in one call, so all four table
            // objects must exist even though only TableMissionAutre is read.
            TableMissionCode TableMissionCode = new TableMissionCode();
            TableMissionMillesime TableMissionMillesime = new TableMissionMillesime();
            TableMissions TableMissions = new TableMissions();
            TableMissionAutre TableMissionAutre = new TableMissionAutre();
            // The base is opened on every call, while closing depends on bCloseDataBaseArg, so a
            // caller can chain several lookups on one connection and close it once.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            TableMissions.vlMisNoEnreg = vlNoEnregMisArg;
            ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strArgArg, TableMissions, TableMissionAutre,
                                                                             TableMissionCode, TableMissionMillesime);
            // If the mission is not found, the value is whatever a freshly built TableMissionAutre
            // holds.
            int? vlRenv = TableMissionAutre.vlMiaJourFacturation;
            // Pass false when the caller still needs strTbaSql open for later queries.
            if (bCloseDataBaseArg) ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
            return vlRenv;
        }

        /// <summary> Lance la requête pour rechercher le taux de tva à partir de la mission. </summary>
        //-----------------------------------------------------------------------------------------------------------
        public double? vlfRechTauxTVAWithMission(ref StruArg strArgArg, int? vlNoEnregMisArg, bool bCloseDataBaseArg)
        {
            // Same lookup as vlRechJourFacturationWithMission; only the field read back differs.
            TableMissionCode TableMissionCode = new TableMissionCode();
            TableMissionMillesime TableMissionMillesime = new TableMissionMillesime();
            TableMissions TableMissions = new TableMissions();
            TableMissionAutre TableMissionAutre = new TableMissionAutre();
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            TableMissions.vlMisNoEnreg = vlNoEnregMisArg;
            ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strArgArg, TableMissions, TableMissionAutre,
                                                                             TableMissionCode, TableMissionMillesime);
            // The VAT rate comes from the same TableMissionAutre record as the billing day.
            double? vlRenv = TableMissionAutre.vlfMiaTauxTVA;
            // The close follows the same rule as in the billing-day lookup: only when
            // bCloseDataBaseArg is true.
            if (bCloseDataBaseArg) ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
            return vlRenv;
        }

        /// <summary> Calcul de la date d'échéance d'une facture manuelle ajoutée. </summary>
        //-----------------------------------------------------------------------------------------------------------
        public void RechDateEcheanceForFactureAdded(ref StruFactureMan strFactureManArg, bool bCalcDateEcheanceForPHFArg)
        {
            // The billing day is clamped to the month. If the month-end date has day 30, a form
            // day of 31, 0 or null becomes 30, while a form day of 15 stays 15. The test uses the
            // day of vDateFinMoisFactureFrm as the month length, so that field must hold the last
            // day of the month.
            if (ClassesDAO.CopyLibrary.lNullZero(strFactureManArg.vlJourFacturationFrm) <= 0 ||
                ClassesDAO.CopyLibrary.lNullZero(strFactureManArg.vlJourFacturationFrm) > ClassesDAO.CopyLibrary.lJourDate(strFactureManArg.vDateFinMoisFactureFrm))
            {
                strFactureManArg.vlJourFacturationCalc = ClassesDAO.CopyLibrary.lJourDate(strFactureManArg.vDateFinMoisFactureFrm);
            }
            else
            {
                strFactureManArg.vlJourFacturationCalc = strFactureManArg.vlJourFacturationFrm;
            }
            // The invoice date combines the year and month of the month-end date with the clamped
            // day. This keeps DateSerial from rolling a day past the month end into the next
            // month.
            strFactureManArg.strFac.vFacDate = DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strFactureManArg.vDateFinMoisFactureFrm),
                                                                      ClassesDAO.CopyLibrary.lMoisDate(strFactureManArg.vDateFinMoisFactureFrm),
                                                                      ClassesDAO.CopyLibrary.lNullZero(strFactureManArg.vlJourFacturationCalc));

            // Only the four listed types get a due date here; any other value leaves
            // vFacDateEcheance unchanged before the final check below.
            switch (strFactureManArg.enumTypeFactureForAddFrm)
            {
                case EnumTypeFactureForAdd.Facture:
                    // A normal invoice takes its payment terms from the mission's strMia record:
                    // delay, fixed payment day, the 'de ce mois' flag and the due-on-invoice-day
                    // flag.
                    strFactureManArg.strFac.vFacDateEcheance = vCalcDateEcheanceWithVB(ref strFactureManArg.strArg, strFactureManArg.vlJourFacturationCalc, 
                                                                                       strFactureManArg.strMia.vlMiaDelaiReglement, strFactureManArg.vDateFinMoisFactureFrm, 
                                                                                       strFactureManArg.strMia.vlMiaDateReglement,
                                                                                       strFactureManArg.strMia.viMiaDeCeMois, strFactureManArg.strMia.viMiaEchJourDateFacture);
                    break;
                case EnumTypeFactureForAdd.PrlvtHorsFacture:
                    // A direct debit outside an invoice keeps the date typed on the form unless
                    // the caller forces a new computation or no date was given.
                    // AjouterEnregInTableFactures passes false, so a typed date wins there.
                    if (bCalcDateEcheanceForPHFArg || ClassesDAO.CopyLibrary.bTesteIsNull(strFactureManArg.vDateEcheanceAcomptePHFFrm))
                    {
                        strFactureManArg.strFac.vFacDateEcheance = vCalcDateEcheanceWithVB(ref strFactureManArg.strArg, strFactureManArg.vlJourFacturationCalc,
                                                                                           strFactureManArg.strMia.vlMiaDelaiReglement, strFactureManArg.vDateFinMoisFactureFrm,
                                                                                           strFactureManArg.strMia.vlMiaDateReglement,
                                                                                           strFactureManArg.strMia.viMiaDeCeMois, strFactureManArg.strMia.viMiaEchJourDateFacture);
                    }
                    else
                    {
                        strFactureManArg.strFac.vFacDateEcheance = strFactureManArg.vDateEcheanceAcomptePHFFrm;
                    }
                    break;
                case EnumTypeFactureForAdd.Avoir:
                    // A credit note gets no due date of its own; the check after the switch sets
                    // it to the invoice date.
                    strFactureManArg.strFac.vFacDateEcheance = null;
                    break;
                case EnumTypeFactureForAdd.Acompte:
                    strFactureManArg.strFac.vFacDateEcheance = null;

                    // For a down payment the payment date typed on the form replaces the invoice
                    // date built above, so the clamped billing day has no effect on it.
                    strFactureManArg.strFac.vFacDate = strFactureManArg.vDateEcheanceAcomptePHFFrm;
                    break;
            }
            // Cas où les PHF.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strFactureManArg.strFac.vFacDateEcheance) || ClassesDAO.CopyLibrary.iCompDate(strFactureManArg.strFac.vFacDateEcheance, strFactureManArg.strFac.vFacDate) > 0)
            {
                strFactureManArg.strFac.vFacDateEcheance = strFactureManArg.strFac.vFacDate;
            }
        }

        /// <summary>
        /// This must run after LoadDatasInStruFactureManBeforeAdd, because it reads strGrpFac,
        /// strMis, strMia and strDcc, which that method fills.
        /// </summary>
        private void AjouterEnregInTableFactures(ref StruFactureMan strFactureManArg)
        {
            // The dates are computed first, since later steps (the closure month, the line label,
            // the down-payment account lookup) read strFac.vFacDate.
            RechDateEcheanceForFactureAdded(ref strFactureManArg, false);

            // The invoice is tied to the billing group and the mission's dossier by both numeric
            // id and GUID.
            strFactureManArg.strFac.vlFacNoEnregGrp = strFactureManArg.strGrpFac.vlGrpNoEnreg;
            strFactureManArg.strFac.vszFacRefGuidGrp = strFactureManArg.strGrpFac.vszGrpGuid;
            strFactureManArg.strFac.vlFacNoEnregDos = strFactureManArg.strMis.vlMisNoEnregDos;
            strFactureManArg.strFac.vszFacRefGuidDos = strFactureManArg.strMis.vszMisRefGuidDos;
            // The flags are stored as integers, so each boolean goes through
            // iRenvIntegerWithBoolean. Manual is set to true and the other flags start at false
            // before the per-type switch.
            strFactureManArg.strFac.viFacManuelle = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
            strFactureManArg.strFac.viFacVerrouillee = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
            strFactureManArg.strFac.viFacRepriseAN = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
            strFactureManArg.strFac.viFacMoyPai100 = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
            strFactureManArg.strFac.viFacImprAnnexeRARAFO = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
            strFactureManArg.strFac.viFacLigneFactureTPSansNomCollabo = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
            switch (strFactureManArg.enumTypeFactureForAddFrm)
            {
                // A normal invoice copies its payment mode and all its instalment and payment
                // terms from the mission, the same values used for its due date.
                case EnumTypeFactureForAdd.Facture:
                    strFactureManArg.strFac.vszFacModeReglement = strFactureManArg.strMia.vszMiaModeReglement;
                    strFactureManArg.strFac.vszFacEtat = "P";
                    strFactureManArg.strFac.viFacVerrouillee = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                    strFactureManArg.strFac.vlFacNombreEcheance = strFactureManArg.strMia.vlMiaNombreEcheance;
                    strFactureManArg.strFac.vszFacTypeEcheance = strFactureManArg.strMia.vszMiaTypeEcheance;
                    strFactureManArg.strFac.vlFacNbreJoursMoisSemEcheance = strFactureManArg.strMia.vlMiaNbreJoursMoisSemEcheance;
                    strFactureManArg.strFac.viFacRegltDeCeMois = strFactureManArg.strMia.viMiaDeCeMois;
                    strFactureManArg.strFac.viFacRegltEchJourDateFacture = strFactureManArg.strMia.viMiaEchJourDateFacture;
                    strFactureManArg.strFac.vlFacRegltDelaiReglement = strFactureManArg.strMia.vlMiaDelaiReglement;
                    strFactureManArg.strFac.vlFacRegltDateReglement = strFactureManArg.strMia.vlMiaDateReglement;
                    break;
                case EnumTypeFactureForAdd.PrlvtHorsFacture:
                    // A direct debit outside an invoice uses literal codes for its mode and state,
                    // and is locked only if the form asked for it.
                    strFactureManArg.strFac.vszFacModeReglement = "P";
                    strFactureManArg.strFac.vszFacEtat = "H";
                    strFactureManArg.strFac.viFacVerrouillee = ClassesDAO.Library.iRenvIntegerWithBoolean(strFactureManArg.bAcomptePHFVerrouilleFrm);
                    break;
                case EnumTypeFactureForAdd.Avoir:
                    strFactureManArg.strFac.vszFacModeReglement = null;
                    strFactureManArg.strFac.vszFacEtat = "P";
                    strFactureManArg.strFac.viFacVerrouillee = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                    // The credit-note flag is set only in this case; the other types leave
                    // viFacAvoir as the structure already holds it.
                    strFactureManArg.strFac.viFacAvoir = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                    break;
                case EnumTypeFactureForAdd.Acompte:
                    strFactureManArg.strFac.vszFacModeReglement = strFactureManArg.vszCodeModeReglement;
                    // A locked down payment gets a null state; an unlocked one gets "P", the same
                    // state used by invoices and credit notes.
                    if (strFactureManArg.bAcomptePHFVerrouilleFrm)
                    {
                        strFactureManArg.strFac.vszFacEtat = null;
                    }
                    else
                    {
                        strFactureManArg.strFac.vszFacEtat = "P";
                    }
                    strFactureManArg.strFac.viFacVerrouillee = ClassesDAO.Library.iRenvIntegerWithBoolean(strFactureManArg.bAcomptePHFVerrouilleFrm);
                    // The down-payment flag is set only here; the lock flag follows the same form
                    // field as the state above.
                    strFactureManArg.strFac.viFacAcompte = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                    break;
            }
            strFactureManArg.strFac.viFacLimiterFraisComplAuxFO_AC = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
            // These fields are common to all types: the intra-EU VAT flag from the mission, plus
            // the client account and analytic section from the client account record loaded for
            // the dossier and entity.
            strFactureManArg.strFac.viFacAvecNoTVAIntra = strFactureManArg.strMia.viMiaAvecTVAIntra;
            strFactureManArg.strFac.vszFacCompteClient = strFactureManArg.strDcc.vszDccCompte;
            strFactureManArg.strFac.vszFacCodeSectionAnalytique = strFactureManArg.strDcc.vszDccCodeSectionAnalytique;
            // Ref GUID.
            strFactureManArg.strFac.vszFacGuid = ClassesDAO.CopyLibrary.szCreateGUID(true);
            // Ajouter enreg in table Factures.
            if (!ReecritAjoutEnreg01.bAddRechEnregInTableFactures(ref strFactureManArg.strArg, ref strFactureManArg.strFac))
            {
                string szMess = "Erreur SQL\r\n";
                szMess += "Impossible de rechercher la facture ajoutée.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "");
            }
        }

        /// <summary>
        /// The sales account and the analytic section are resolved separately, each falling back in
        /// turn from the mission defaults to the group account for the category (strGrc) and then
        /// to the dossier account table. Example: an empty mission account with a filled group
        /// account stops at the group.
        /// </summary>
        private void RechComptesSectAnaLigneFacture(ref StruFactureMan strFactureManArg)
        {
            TableDossierCompte TableDossierCompte = new TableDossierCompte();
            strFactureManArg.vszCompte = strFactureManArg.strMia.vszMiaCompteVenteDefaut;
            strFactureManArg.vszSectAna = strFactureManArg.strMia.vszMiaCodeSectionAnalytique;
            // Cas où bMiaProFormaLocal où les miCompte et miCodeSection sont vides).
            if (ClassesDAO.CopyLibrary.szNullVide(strFactureManArg.vszCompte) == "")
            {
                strFactureManArg.vszCompte = strFactureManArg.strGrc.vszGrcCompte;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strFactureManArg.vszSectAna) == "")
            {
                strFactureManArg.vszSectAna = strFactureManArg.strGrc.vszGrcCodeSectionAnalytique;
            }
            // The dossier account is keyed by the entity's dossier and the category. When both the
            // account and the section are still empty, the same record is queried twice.
            if (ClassesDAO.CopyLibrary.szNullVide(strFactureManArg.vszCompte) == "")
            {
                TableDossierCompte.vlDceNoEnregDos = strFactureManArg.strDopEntite.vlDopNoEnregDos;
                TableDossierCompte.vlDceNoEnregCaf = strFactureManArg.strCaf.vlCafNoEnreg;
                ClassesDAO.RechEnregTables.bRechEnregTableDossierCompte(strFactureManArg.strArg, TableDossierCompte);
                strFactureManArg.vszCompte = TableDossierCompte.vszDceCompte;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strFactureManArg.vszSectAna) == "")
            {
                TableDossierCompte.vlDceNoEnregDos = strFactureManArg.strDopEntite.vlDopNoEnregDos;
                TableDossierCompte.vlDceNoEnregCaf = strFactureManArg.strCaf.vlCafNoEnreg;
                ClassesDAO.RechEnregTables.bRechEnregTableDossierCompte(strFactureManArg.strArg, TableDossierCompte);
                strFactureManArg.vszSectAna = TableDossierCompte.vszDceCodeSectionAnalytique;
            }
        }

        /// <summary>
        /// A down payment uses the group's default 'acompte déduit' account instead of the
        /// mission's. The analytic section is taken only from the group, with no fallback.
        /// </summary>
        private void RechComptesSectAnaLigneFactureAcompte(ref StruFactureMan strFactureManArg)
        {
            TableHistoDossier TableHistoDossier = new TableHistoDossier();
            strFactureManArg.vszCompte = ClassesDAO.CopyLibrary.szNullVide(strFactureManArg.strGraFac.vszGraCompteDefautAcompteDeduit);
            strFactureManArg.vszSectAna = ClassesDAO.CopyLibrary.szNullVide(strFactureManArg.strGraFac.vszGraCodeSectAnaDefautAcompteDeduit);
            // Cas où bMiaProFormaLocal où les miCompte et miCodeSection sont vides).
            if (Strings.Len(strFactureManArg.vszCompte) == 0)
            {
                // The history record is looked up at strFac.vFacDate, which for a down payment is
                // the payment date set in RechDateEcheanceForFactureAdded. This method therefore
                // depends on that method having run first.
                ClassesDAO.RechEnregTables.bRechEnregHistoDossierWithOneDate(strFactureManArg.strArg, TableHistoDossier, 
                                                                             strFactureManArg.strDosEntite, strFactureManArg.strFac.vFacDate);
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(TableHistoDossier.vszHdoCompteDefautAcompteDeduit)) > 0)
                {
                    strFactureManArg.vszCompte = TableHistoDossier.vszHdoCompteDefautAcompteDeduit;
                }
                else
                {
                    // This literal account number is used when neither the group nor the dossier
                    // history gives an account.
                    strFactureManArg.vszCompte = "4191";
                }
            }
        }

        /// <summary> Ajoute une ligne felles. </summary>
        //-----------------------------------------------------------------------------------------------------------
        public void AjouterLigneFactureManuelle(ref StruFactureMan strFactureManArg)
        {
            // The label "Nouvelle facture" stays in place for invoices and credit notes; the two
            // other types replace it below.
            string szLigneFacture, szSqlWhere;
            double? vlfMontantHTFac = null, vlfMontantTTCFac = null;
            szLigneFacture = "Nouvelle facture";
            switch (strFactureManArg.enumTypeFactureForAddFrm)
            {
                case EnumTypeFactureForAdd.Facture:
                    vlfMontantHTFac = null;
                    // For an invoice no amount is sent, and the mission's VAT rate travels in
                    // vlfMontantTTCFac. That variable is the argument written after the account
                    // below, with 2 decimals.
                    vlfMontantTTCFac = strFactureManArg.strMia.vlfMiaTauxTVA;
                    // Cas où les factures sans tva.
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strFactureManArg.strGraFac.viGraFactureSansTVA))
                    {
                        vlfMontantTTCFac = null;
                    }
                    RechComptesSectAnaLigneFacture(ref strFactureManArg);
                    break;
                case EnumTypeFactureForAdd.PrlvtHorsFacture:
                    vlfMontantHTFac = strFactureManArg.vlfMontantEcheanceAcomptePHFFrm;
                    vlfMontantTTCFac = null;
                    // The label takes the month name and year of the invoice date, e.g. a February
                    // invoice date gives the month name followed by its year.
                    szLigneFacture = "Prélèvement sans facture" + Strings.Space(1) + ClassesDAO.Library.szRenvNomMois(strFactureManArg.strFac.vFacDate, true) + Strings.Space(1) + ClassesDAO.CopyLibrary.lAnneeDate(strFactureManArg.strFac.vFacDate);
                    RechComptesSectAnaLigneFacture(ref strFactureManArg);
                    break;
                case EnumTypeFactureForAdd.Avoir:
                    vlfMontantHTFac = null;
                    vlfMontantTTCFac = null;
                    RechComptesSectAnaLigneFacture(ref strFactureManArg);
                    break;
                case EnumTypeFactureForAdd.Acompte:
                    // A down payment sends both the amount typed on the form and its own VAT rate
                    // from the form, not the mission's.
                    vlfMontantHTFac = strFactureManArg.vlfMontantEcheanceAcomptePHFFrm;
                    vlfMontantTTCFac = strFactureManArg.vlfTauxTVAAcompteFrm;
                    szLigneFacture = "Acompte" + Strings.Space(1) + ClassesDAO.Library.szRenvNomMois(strFactureManArg.strFac.vFacDate, true) + Strings.Space(1) + ClassesDAO.CopyLibrary.lAnneeDate(strFactureManArg.strFac.vFacDate);
                    RechComptesSectAnaLigneFactureAcompte(ref strFactureManArg);
                    break;
            }
            // Sql.
            szSqlWhere = "EXECUTE procGIApresModifLigneFacture ";
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvChaineSQL(strFactureManArg.strArg.GetUserIdCoalaFrm(), true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvChaineSQL(strFactureManArg.szCodeAppli, true);
            // The number of decimals for the currency is sent as a parameter and also used to
            // format the amount below, so the two stay consistent.
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvNbreSQLInteger(null, true);
            // This is the invoice number filled by the insert in AjouterEnregInTableFactures. The
            // line must be added after that insert.
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvNbreSQLInteger(strFactureManArg.strFac.vlFacNoEnreg, true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvNbreSQLInteger(null, true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvNbreSQLInteger(null, true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvDateSQLSqlSrvr(null, true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvNbreSQLInteger(null, true);
            // The entity dossier code, the mission group code, the mission dossier code, the
            // mission code and label, the millésime and the category all come from records loaded
            // by LoadDatasInStruFactureManBeforeAdd.
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvChaineSQL(strFactureManArg.strDosEntite.vszDosCodeDossier, true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvChaineSQL(strFactureManArg.strGrpLfa.vszGrpCodeGroupe, true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvChaineSQL(strFactureManArg.strDosDossier.vszDosCodeDossier, true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvChaineSQL(strFactureManArg.strMic.vszMicCodeMission, true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvChaineSQL(strFactureManArg.strMic.vszMicLibelleMission, true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvChaineSQL(strFactureManArg.strMim.vszMimCodeMillesime, true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvChaineSQL(strFactureManArg.strCaf.vszCafCodeCategorie, true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvChaineSQL(null, true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvNbreSQLDouble(null, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvNbreSQLInteger(null, true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvChaineSQL(szLigneFacture, true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvNbreSQLDouble(null, 2, true, true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvNbreSQLDouble(null, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true, true);
            // The amount uses the currency's decimal count, while the argument after the account
            // is formatted with 2 decimals.
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvNbreSQLDouble(vlfMontantHTFac, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvChaineSQL(strFactureManArg.vszCompte, true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvNbreSQLDouble(vlfMontantTTCFac, 2, true, true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvNbreSQLInteger(null, true);
            // Four consecutive integer flags are sent as true.
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvChaineSQL(strFactureManArg.vszSectAna, true);
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvNbreSQLInteger(null, true);
            // The invoice GUID closes the argument list and links the line to the row inserted
            // earlier.
            szSqlWhere = szSqlWhere + ClassesDAO.Library.szRenvChaineSQL(strFactureManArg.strFac.vszFacGuid, false);
            // This runs on the connection that the caller opened; the method neither opens nor
            // closes it.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlWhere, strFactureManArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Stores the new invoice number on the NumAutoUser row matching the current user and
        /// application code. It is called only once the invoice and its line exist.
        /// </summary>
        private void SetFlagNauNoEnregFac(ref StruFactureMan strFactureManArg)
        {
            string szSQL = "Update NumAutoUser Set nauNoEnregFac = ";
            szSQL = szSQL + ClassesDAO.Library.szRenvNbreSQLInteger(strFactureManArg.strFac.vlFacNoEnreg, false);
            szSQL = szSQL + Strings.Space(1) + "Where" + Strings.Space(1) + "nauUser = ";
            szSQL = szSQL + ClassesDAO.Library.szRenvChaineSQL(strFactureManArg.strArg.GetUserIdCoalaFrm(), false);
            szSQL = szSQL + " And nauCodeApplication = ";
            szSQL = szSQL + ClassesDAO.Library.szRenvChaineSQL(strFactureManArg.szCodeAppli, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQL, strFactureManArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// The order matters: strGrpFac must be loaded first, because the client account, the
        /// entity dossier and the group account are all keyed by its dossier or id.
        /// </summary>
        public void LoadDatasInStruFactureManBeforeAdd(ref StruFactureMan strFactureManArg)
        {
            // Normally the invoice goes to the mission's own group. In the all-missions mode the
            // group chosen on the form is used instead, which LancerAjouterFactureManuelle
            // requires to be non-zero.
            if (!strFactureManArg.bAllMissEntiteForAddFactureManuelle)
            {
                strFactureManArg.strGrpFac.vlGrpNoEnreg = strFactureManArg.strMis.vlMisNoEnregGrp;
            }
            else
            {
                strFactureManArg.strGrpFac.vlGrpNoEnreg = strFactureManArg.vlNoEnregGroupeFacture;
            }
            ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg(strFactureManArg.strArg, strFactureManArg.strGrpFac, strFactureManArg.strGraFac);
            // The line group strGrpLfa is always the mission's group, so it can differ from the
            // invoice group strGrpFac in the all-missions mode.
            strFactureManArg.strGrpLfa.vlGrpNoEnreg = strFactureManArg.strMis.vlMisNoEnregGrp;
            ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg(strFactureManArg.strArg, strFactureManArg.strGrpLfa, strFactureManArg.strGraLfa);
            // The client account is keyed by the mission's dossier together with the billing
            // group's dossier, which is the entity.
            strFactureManArg.strDcc.vlDccNoEnregDosDossier = strFactureManArg.strMis.vlMisNoEnregDos;
            strFactureManArg.strDcc.vlDccNoEnregDosEntite = strFactureManArg.strGrpFac.vlGrpNoEnregDos;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierCompteClient(strFactureManArg.strArg, strFactureManArg.strDcc);
            strFactureManArg.strDosEntite.vlDosNoEnreg = strFactureManArg.strGrpFac.vlGrpNoEnregDos;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strFactureManArg.strArg, strFactureManArg.strDosEntite);
            strFactureManArg.strDosDossier.vlDosNoEnreg = strFactureManArg.strMis.vlMisNoEnregDos;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strFactureManArg.strArg, strFactureManArg.strDosDossier);
            // The category code depends on the type. A credit note sets no code here, so strCaf
            // keeps whatever it already holds when the category is looked up.
            switch (strFactureManArg.enumTypeFactureForAddFrm)
            {
                case EnumTypeFactureForAdd.Facture:
                    strFactureManArg.strCaf.vszCafCodeCategorie = "FO";
                    break;
                case EnumTypeFactureForAdd.PrlvtHorsFacture:
                    strFactureManArg.strCaf.vszCafCodeCategorie = "PR";
                    break;
                case EnumTypeFactureForAdd.Acompte:
                    strFactureManArg.strCaf.vszCafCodeCategorie = "AC";
                    break;
            }
            ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strFactureManArg.strArg, strFactureManArg.strCaf);
            // The group account is keyed by the category id just loaded and the billing group, and
            // it feeds the account fallback in RechComptesSectAnaLigneFacture.
            strFactureManArg.strGrc.vlGrcNoEnregCaf = strFactureManArg.strCaf.vlCafNoEnreg;
            strFactureManArg.strGrc.vlGrcNoEnregGrp = strFactureManArg.strGrpFac.vlGrpNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableGroupeCompte(strFactureManArg.strArg, strFactureManArg.strGrc);
            ClassesDAO.RechEnregTables.bRechEnregTableDossierSupplWithCode(strFactureManArg.strArg, strFactureManArg.strDopEntite, strFactureManArg.strDosEntite);
            // The closure record is read last because it needs the final billing group id.
            LoadDatasClotureGroupe(ref strFactureManArg);
        }

        /// <summary>
        /// Picks the month whose closure is checked. For an invoice or a direct debit this is the
        /// month-end date from the form. For a credit note or a down payment it is the month end of
        /// the credit-note date or the payment date, so a mid-month date maps to the month's last
        /// day.
        /// </summary>
        private void LoadDatasClotureGroupe(ref StruFactureMan strFactureManArg)
        {
            strFactureManArg.strClo.vlCloNoEnregGrp = strFactureManArg.strGrpFac.vlGrpNoEnreg;
            switch (strFactureManArg.enumTypeFactureForAddFrm)
            {
                case EnumTypeFactureForAdd.Facture:
                    strFactureManArg.strClo.vCloMois = strFactureManArg.vDateFinMoisFactureFrm;
                    break;
                case EnumTypeFactureForAdd.PrlvtHorsFacture:
                    strFactureManArg.strClo.vCloMois = strFactureManArg.vDateFinMoisFactureFrm;
                    break;
                case EnumTypeFactureForAdd.Avoir:
                    strFactureManArg.strClo.vCloMois = ClassesDAO.CopyLibrary.vRechDateFinMois(strFactureManArg.vDateFactureAvoirFrm);
                    break;
                case EnumTypeFactureForAdd.Acompte:
                    strFactureManArg.strClo.vCloMois = ClassesDAO.CopyLibrary.vRechDateFinMois(strFactureManArg.vDateEcheanceAcomptePHFFrm);
                    break;
            }
            // The closure record is looked up by group and month; bTesteGroupeCloture then reads
            // its viCloCloture.
            ClassesDAO.RechEnregTables.bRechEnregTableClotureGroupe(strFactureManArg.strArg, strFactureManArg.strClo);
        }

        /// <summary>
        /// Returns false and shows a dialog when the loaded closure record is marked closed,
        /// otherwise true. It only reads strClo, so LoadDatasClotureGroupe must run first.
        /// </summary>
        private bool bTesteGroupeCloture(ref StruFactureMan strFactureManArg)
        {
            string szMess;
            bool bRenv = true;
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strFactureManArg.strClo.viCloCloture))
            {
                szMess = "Impossible d'ajouter la facture car le groupe (";
                szMess += ClassesDAO.CopyLibrary.szNullVide(strFactureManArg.strGrpFac.vszGrpCodeGroupe);
                szMess += ")\r\n";
                // The message names either the selected mission or the document type, depending on
                // whether the group came from the mission or from the form.
                if (!strFactureManArg.bAllMissEntiteForAddFactureManuelle)
                {
                    szMess += "de la mission sélectionnée";
                }
                else
                {
                    switch (strFactureManArg.enumTypeFactureForAddFrm)
                    {
                        case EnumTypeFactureForAdd.Facture:
                            szMess += "de la facture";
                            break;
                        case EnumTypeFactureForAdd.PrlvtHorsFacture:
                            szMess += "du prélèvement hors facture";
                            break;
                        case EnumTypeFactureForAdd.Avoir:
                            szMess += "de l'avoir";
                            break;
                        case EnumTypeFactureForAdd.Acompte:
                            szMess += "de l'acompte";
                            break;
                    }
                }
                szMess += " est clôturé.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "");
                bRenv = false;
            }
            return bRenv;
        }

        /// <summary>
        /// Lancer l'ajout d'une facture manuelle, prlvt hors facture ou avoir.
        /// </summary>
        //-----------------------------------------------------------------------------------------------------------
        public void LancerAjouterFactureManuelle(StruFactureMan strFactureManArg)
        {
            string szMess;
            bool bEnr = true;
            // The base is opened here and closed at the end of the method whatever the outcome, so
            // every step in between shares this one connection.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strFactureManArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // Reaffecter tous les enregistrements numa de l'agent.
            NumAutoUser01 NumAutoUser = new NumAutoUser01(ArgumentsDAO, ClassesDAO);
            // The user's NumAutoUser records are prepared before any check, so this happens even
            // when validation later fails.
            NumAutoUser.PrepareNumAutoUser(ref strFactureManArg.strArg, strFactureManArg.szCodeAppli, false);
            // Each check below runs only while bEnr is still true, so at most one error dialog is
            // shown per attempt and nothing is written once a check fails.
            if (ClassesDAO.CopyLibrary.lNullZero(strFactureManArg.vlNoEnregMisFrm) == 0)
            {
                szMess = "La mission n'a pas été précisée.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "");
                bEnr = false;
            }
            // La mission
            if (bEnr)
            {
                strFactureManArg.strMis.vlMisNoEnreg = strFactureManArg.vlNoEnregMisFrm;
                // This fills strMis, strMia, strMic and strMim, which the later steps all read.
                // Without them the dates, accounts and line arguments would be empty.
                if (!ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strFactureManArg.strArg, strFactureManArg.strMis, strFactureManArg.strMia,
                                                                                      strFactureManArg.strMic, strFactureManArg.strMim))
                {
                    szMess = "Erreur SQL\r\n";
                    szMess += "Impossible de rechercher la mission sélectionnée.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "");
                    bEnr = false;
                }
            }
            // In the all-missions mode the billing group must come from the form, since
            // LoadDatasInStruFactureManBeforeAdd takes it from vlNoEnregGroupeFacture.
            if (bEnr && strFactureManArg.bAllMissEntiteForAddFactureManuelle && ClassesDAO.CopyLibrary.lNullZero(strFactureManArg.vlNoEnregGroupeFacture) == 0)
            {
                szMess = "Le groupe de facturation de la facture n'a pas été précisé.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "");
                bEnr = false;
            }
            if (bEnr)
            {
                switch (strFactureManArg.enumTypeFactureForAddFrm)
                {
                    case EnumTypeFactureForAdd.PrlvtHorsFacture:
                        // A null amount counts as zero through lfNullZero, so a missing amount and
                        // an amount of exactly 0 are both refused.
                        if (ClassesDAO.CopyLibrary.lfNullZero(strFactureManArg.vlfMontantEcheanceAcomptePHFFrm) == 0)
                        {
                            szMess = "Le montant du prélèvement hors facture n'a pas été précisé.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMess, "");
                            bEnr = false;
                        }
                        break;
                    case EnumTypeFactureForAdd.Acompte:
                        if (ClassesDAO.CopyLibrary.lfNullZero(strFactureManArg.vlfMontantEcheanceAcomptePHFFrm) == 0)
                        {
                            szMess = "Le montant de l'acompte n'a pas été précisé.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMess, "");
                            bEnr = false;
                        }
                        else if (string.IsNullOrWhiteSpace(strFactureManArg.vszCodeModeReglement))
                        {
                            szMess = "Le mode de règlement n'a pas été précisé.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMess, "");
                            bEnr = false;
                        }
                        break;
                }
            }
            if (bEnr)
            {
                switch (strFactureManArg.enumTypeFactureForAddFrm)
                {
                    case EnumTypeFactureForAdd.PrlvtHorsFacture:
                        // The same form date is called the due date for a direct debit and the
                        // payment date for a down payment.
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strFactureManArg.vDateEcheanceAcomptePHFFrm))
                        {
                            szMess = "La date d'échéance n'a pas été précisée.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMess, "");
                            bEnr = false;
                        }
                        break;
                    case EnumTypeFactureForAdd.Acompte:
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strFactureManArg.vDateEcheanceAcomptePHFFrm))
                        {
                            szMess = "La date du versement n'a pas été précisée.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMess, "");
                            bEnr = false;
                        }
                        break;
                }
            }
            // Les infos, on sait que la mission est dans le fichier !!!
            if (bEnr) LoadDatasInStruFactureManBeforeAdd(ref strFactureManArg);
            // Le groupe de facturation.
            if (bEnr && ClassesDAO.CopyLibrary.lNullZero(strFactureManArg.strGrpFac.vlGrpNoEnreg) == 0)
            {
                szMess = "Erreur SQL\r\n";
                szMess += "Impossible de rechercher le groupe de facturation de la facture.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "");
                bEnr = false;
            }
            // Le groupe de facturation n'est pas clos.
            if (bEnr)
            {
                bEnr = bTesteGroupeCloture(ref strFactureManArg);
            }
            if (bEnr)
            {
                // The invoice row is written first. The line and the NumAutoUser update follow
                // only when the insert produced an invoice number, and only then is bOk set.
                AjouterEnregInTableFactures(ref strFactureManArg);
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFactureManArg.strFac.vlFacNoEnreg))
                {
                    AjouterLigneFactureManuelle(ref strFactureManArg);
                    SetFlagNauNoEnregFac(ref strFactureManArg);
                    strFactureManArg.bOk = true;
                }
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strFactureManArg.strArg.strTbaSql);
        }

        /// <summary>
        /// The view is filtered by the given WHERE text and sorted by millésime descending, so the
        /// first row is the most recent one. Its id is then used to reload the full mission
        /// records.
        /// </summary>
        private bool bRechMissionForOneFactureOpenRecordset(ref StruFactureMan strFactureManArg, string szQryWhereArg)
        {
            string szSQL;
            Recordset RdoSql = new Recordset();
            bool bRenv = false;

            szSQL = "Select * From viewMissions03 ";
            szSQL = szSQL + Strings.Space(1) + "Where" + Strings.Space(1) + szQryWhereArg;
            szSQL += " Order By misCodeMillesime DESC";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RdoSql, szSQL, strFactureManArg.strArg);
            // Returns false when no row matches or when the full reload fails; strMis.vlMisNoEnreg
            // may already have been overwritten in the second case.
            if (RdoSql.RecordCount > 0)
            {
                strFactureManArg.strMis.vlMisNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(RdoSql, "misNoEnreg");
                if (ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strFactureManArg.strArg, strFactureManArg.strMis,
                                                                                  strFactureManArg.strMia, strFactureManArg.strMic, strFactureManArg.strMim))
                {
                    bRenv = true;
                }
            }

            return bRenv;
        }

        /// <summary> Rechercher la mission sur l'entité, le groupe et le dossier (millésime le plus récent). </summary>
        //-----------------------------------------------------------------------------------------------------------
        public bool bRechMissionForOneFactureAndAddLigneFacture(ref StruFactureMan strFactureManArg)
        {
            string szQryWhereEH;
            bool bRenv = false;
            // Entité & Groupe & Dossier.
            szQryWhereEH = "grpCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(strFactureManArg.strAddLigneFacture.szCodeEntite, false);
            // AjoutAndSqlWhereFrm is called on the accumulated text between two conditions to join
            // them.
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereEH);
            szQryWhereEH = szQryWhereEH + "grpCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(strFactureManArg.strAddLigneFacture.szCodeEntite, false);
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereEH);
            szQryWhereEH = szQryWhereEH + "misCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strFactureManArg.strAddLigneFacture.szCodeDossier, false);
            if (bRechMissionForOneFactureOpenRecordset(ref strFactureManArg, szQryWhereEH)) bRenv = true;
            // Entité & Dossier.
            if (!bRenv)
            {
                szQryWhereEH = "grpCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(strFactureManArg.strAddLigneFacture.szCodeEntite, false);
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereEH);
                szQryWhereEH = szQryWhereEH + "misCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strFactureManArg.strAddLigneFacture.szCodeDossier, false);
                if (bRechMissionForOneFactureOpenRecordset(ref strFactureManArg, szQryWhereEH)) bRenv = true;
            }
            // Dossier.
            if (!bRenv)
            {
                // The last fallback filters on the dossier alone, so it can match a mission from
                // any entity, the most recent millésime coming first.
                szQryWhereEH = "misCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strFactureManArg.strAddLigneFacture.szCodeDossier, false);
                if (bRechMissionForOneFactureOpenRecordset(ref strFactureManArg, szQryWhereEH)) bRenv = true;
            }
            return bRenv;
        }

        /// <summary> Ajouter un avoir pour une facture. </summary>
        //-----------------------------------------------------------------------------------------------------------
        public void LancerAjouterAvoirFacture(ref StruFactureMan strFactureManArg)
        {
            string szSQL, szMess, szMessFixe;
            bool bEnr = true;
            szMessFixe = "Vous ne pouvez pas créer l'avoir : ";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strFactureManArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // As in LancerAjouterFactureManuelle, each later check runs only while bEnr is still
            // true, so at most one dialog is shown.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strFactureManArg.vDateFactureAvoirFrm))
            {
                bEnr = false;
                szMess = szMessFixe + "la date de l'avoir n'est pas précisée.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "");
            }
            if (bEnr && ClassesDAO.CopyLibrary.iCompDate(strFactureManArg.vDateFactureAvoirFrm, strFactureManArg.strFac.vFacDate) > 0)
            {
                bEnr = false;
                szMess = szMessFixe + "la date de l'avoir '";
                szMess += ClassesDAO.Library.szRenvoieDatePourExportCoala(strFactureManArg.vDateFactureAvoirFrm);
                szMess += "' est inférieure à la date de la facture de vente '";
                szMess += ClassesDAO.Library.szRenvoieDatePourExportCoala(strFactureManArg.strFac.vFacDate);
                szMess += "'.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "");
            }
            // The credit-note date is passed by reference to bTesterMoisClotureDefinitif, so it
            // can come back from that call changed before the closure and procedure steps use it.
            if (bEnr && !ClassesDAO.PrelvtSEPA01.bTesterMoisClotureDefinitif(ref strFactureManArg.strArg, strFactureManArg.strDosEntite.vszDosCodeDossier, ref strFactureManArg.vDateFactureAvoirFrm, false))
            {
                bEnr = false;
                szMess = szMessFixe + "sur cette entité, le mois est clôturé définitivement.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "");
            }
            // Le groupe de facturation n'est pas clos.
            if (bEnr) 
            {
                // The closure month is the month end of the credit-note date, checked for the
                // billing group already held in strGrpFac.
                LoadDatasClotureGroupe(ref strFactureManArg);
                bEnr = bTesteGroupeCloture(ref strFactureManArg);
            }
            if (bEnr)
            {
                // The credit note is created entirely by the stored procedure, from the invoice
                // number held in vlNoEnregFacAvoirAdd and the credit-note date; the invoice date
                // is passed last without a trailing separator.
                szSQL = "EXECUTE procGICreerAvoirDepuisFactureVente ";
                szSQL = szSQL + ClassesDAO.Library.szRenvChaineSQL(strFactureManArg.strArg.GetUserIdCoalaFrm(), true);
                szSQL = szSQL + ClassesDAO.Library.szRenvChaineSQL(strFactureManArg.szCodeAppli, true);
                szSQL = szSQL + ClassesDAO.Library.szRenvNbreSQLInteger(strFactureManArg.vlNoEnregFacAvoirAdd, true);
                szSQL = szSQL + ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strFactureManArg.vDateFactureAvoirFrm, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQL, strFactureManArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                // Reaffecter tous les enregistrements numa de l'agent.
                NumAutoUser01 NumAutoUser = new NumAutoUser01(ArgumentsDAO, ClassesDAO);
                // The user's NumAutoUser row is read back into strNau after the procedure runs, so
                // the caller can pick up what the procedure recorded there.
                strFactureManArg.strNau.vszNauUser = strFactureManArg.strArg.GetUserIdCoalaFrm();
                strFactureManArg.strNau.vszNauCodeApplication = strFactureManArg.szCodeAppli;
                NumAutoUser.bRechEnregTableNumAutoUser(strFactureManArg.strArg, strFactureManArg.strNau, 1);
                // bOk is set right after the procedure and the lookup run; no result from either
                // is checked here.
                strFactureManArg.bOk = true;
            }
            // The base is closed on every path, including after a failed check.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strFactureManArg.strArg.strTbaSql);
        }
    }
}
