/*
 * Validates the user's temporary period rows before saving, and runs the product-family and
 * product maintenance dialogs for a dossier or entity. Rows of TempPeriodeFOAC are filtered by the
 * current user id and the application code "TEC_FOAC". They are checked one by one for required
 * values and date order, and for tariff data they are then counted against existing periods
 * through the Vpe01 alias to find overlaps. Each failed check shows a "Facturation Comptable"
 * dialog and makes the method return false. The family and product methods pair an ADO open with a
 * close around input boxes and modal forms, and write their results back into the form structure
 * passed by ref.
 */
using System;
using BillingDAO.ConstantsTypes;
using Microsoft.VisualBasic;
using ADODB;
using System.Windows.Forms;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.ConstantsTypes.Enums;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ProduitsCategorie;
using BillingDAO.Tables;

namespace BillingDAO.DatasHistoCollEntiteProduits
{
    /// <summary>
    /// Each method takes the form state structure by ref, so fields set here, such as strFamNew,
    /// szCodeProduit or vlNoEnregPrdAdded, are seen by the caller after the call.
    /// </summary>
    public class GestionCodeProduit02
    {
        #region tests_de_controles_avant_validation

        /// <summary>
        /// Shared argument holder from the constructor; its strArg is the connection used by the
        /// two product-choice form methods, while the other methods use
        /// strGestProdLoadFormArg.strArg.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Entry point to the libraries and the other DAO classes used throughout, such as Library,
        /// LibraryBdd, CopyLibrary, Produits01 and GestionCodeProduit13.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Used only to reset the category/family structure of the choice form before
        /// RensDatasAndOpenFrmChoixProduit03 shows it.
        /// </summary>
        private RazStructTables RazStructTables { get; set; }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Performs the family insertion in bAjoutFamilleGestionCodeProduit.
        /// </summary>
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        
        #endregion

        #region Constructeurs

        /// <summary>
        /// The two shared objects are kept as given, and the three helpers are built once here and
        /// reused by every method of the instance.
        /// </summary>
        public GestionCodeProduit02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO) {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }

        #endregion

        #region Datas de l'entreprise

        /// <summary>
        /// Returns true when no temporary row overlaps an existing period and false when the count
        /// query finds at least one. Example: a temporary period of 01/03 to 31/03 against an
        /// existing one of 15/03 to 15/04 matches the clause that places the temporary end inside
        /// the existing range, so the count is 1 and the result is false.
        /// </summary>
        bool bTesterChevauchementPeriodesWithTempFOAC(ref StruGestProdLoadForm strGestProdLoadFormArg) {
            Recordset rsChevauchement = new Recordset();
            bool bTesterChevauchementPeriodesWithTempFOACRet = true;
            // The alias Nbre0001 is the column read back after the query runs.
            string szSql = "SELECT Count(*) As Nbre0001 From TempPeriodeFOAC As Tmp01, ";
            // Vpe01 is not declared in this method, so its alias has to come from the subquery
            // text returned here. The integer added next is appended straight after that text,
            // with nothing between them.
            szSql += ClassesDAO.GestionCodeProduit13.szRenvSubQryForVpfAndVpe(ref strGestProdLoadFormArg);
            // A valuation type of 1 appends the integer 2; any other value, 0 included, appends 1.
            if (strGestProdLoadFormArg.vlVpfTypeValorisation == 1)
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(2, false);
            else
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
            // Only rows from the current user's workstation id and the TEC_FOAC application are
            // compared, so other users' temporary rows never count.
            szSql += " And Tmp01.tmpNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.strArg.GetUserIdCoalaFrm(), false);
            szSql += " And Tmp01.tmpCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL("TEC_FOAC", false);
            // Two periods overlap when either one's start or end lies inside the other, or when
            // one contains the other. The clauses with "is Null" treat a missing end as an
            // open-ended period that runs on from its start date.
            szSql += " And ((Tmp01.tmpVpfDateDebut >= Vpe01.vpeDateDebut And Tmp01.tmpVpfDateFin <= Vpe01.vpeDateFin) Or ";
            szSql += " (Tmp01.tmpVpfDateDebut >= Vpe01.vpeDateDebut And Tmp01.tmpVpfDateDebut <= Vpe01.vpeDateFin) Or ";
            szSql += " (Tmp01.tmpVpfDateFin >= Vpe01.vpeDateDebut And Tmp01.tmpVpfDateFin <= Vpe01.vpeDateFin) Or ";
            szSql += " (Tmp01.tmpVpfDateDebut >= Vpe01.vpeDateDebut And Vpe01.vpeDateFin is Null) Or ";
            szSql += " (Tmp01.tmpVpfDateDebut >= Vpe01.vpeDateDebut And Vpe01.vpeDateFin is Null) Or ";
            szSql += " (Vpe01.vpeDateDebut >= Tmp01.tmpVpfDateDebut And Vpe01.vpeDateFin <= Tmp01.tmpVpfDateFin) Or ";
            szSql += " (Vpe01.vpeDateDebut >= Tmp01.tmpVpfDateDebut And Vpe01.vpeDateDebut <= Tmp01.tmpVpfDateFin) Or ";
            szSql += " (Vpe01.vpeDateFin >= Tmp01.tmpVpfDateDebut And Vpe01.vpeDateFin <= Tmp01.tmpVpfDateFin) Or ";
            szSql += " (Vpe01.vpeDateDebut >= Tmp01.tmpVpfDateDebut And Tmp01.tmpVpfDateFin is Null))";
            // The recordset is filled with the single count row before the result is read.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsChevauchement, szSql, strGestProdLoadFormArg.strArg);
            if (rsChevauchement.RecordCount > 0) {
                rsChevauchement.MoveFirst();
                // A null count is turned into zero by lNullZero, so only a positive count marks an
                // overlap.
                if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rsChevauchement, "Nbre0001")) > 0)
                    bTesterChevauchementPeriodesWithTempFOACRet = false;
            }
            // The recordset is closed on both outcomes before the result is returned.
            rsChevauchement.Close();
            return bTesterChevauchementPeriodesWithTempFOACRet;
        }
        
        
        /// <summary>
        /// Checks every temporary row of the user, in start-date order, and stops at the first
        /// failure. lTypeDataArg picks the rules: 0 to 2 are tariff data and 3 to 7 are historical
        /// data. When it is null, no label is set, the type-specific checks are skipped, and rows
        /// are handled like tariff rows for dates. For types 1 and 2 a passing result is then
        /// checked for overlap with existing periods.
        /// </summary>
        public bool bTesterContenuTableauHistoriquePeriodeVapOrFOAC(ref StruGestProdLoadForm strGestProdLoadFormArg,
            int? lTypeDataArg = null)
        {
            Recordset rsPeriodes = new Recordset();
            // Same user and application filter as the overlap count, so both checks read the same
            // rows.
            string szSql = "Select * From TempPeriodeFOAC Where tmpNoPoste = ";
            szSql += ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.strArg.GetUserIdCoalaFrm(), false);
            szSql += " And tmpCodeApplication = " +
                     ClassesDAO.Library.szRenvChaineSQL("TEC_FOAC", false);
            // Ordering by start date is what makes comparing each row with the previous row's end
            // date meaningful.
            szSql += " Order By tmpVpfDateDebut";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsPeriodes, szSql, strGestProdLoadFormArg.strArg);

            bool bTesterContenuTableauHistoriquePeriodeVapOrFOACRet = true;
            // Holds the end date of the previous row; it is updated only after a row has been
            // fully checked.
            DateTime? vOldDateFin = null;
            DateTime? vDateForNextPeriode = null;
            string szMessage = "";
            if (rsPeriodes.RecordCount > 0)
            {
                // The row count is used to tell whether the current row is the last one, since
                // only the last row may leave its end date empty.
                int lNbrePeriode = rsPeriodes.RecordCount;
                // One-based position of the row being checked; it is compared with lNbrePeriode.
                long lIdPeriode = 1;
                // Set only when the recordset reaches EOF; a failed check ends the loop instead
                // through the result flag in the loop condition.
                bool breakLoop = false;
                // Stays false until a first row passes the checks, so the first row is never
                // compared with an empty previous end date.
                bool bExisteLigneDate = false;
                rsPeriodes.MoveFirst();
                // The loop ends either at EOF or as soon as one row fails, so the user sees at
                // most one error dialog per call.
                while (!breakLoop && bTesterContenuTableauHistoriquePeriodeVapOrFOACRet)
                {
                    if (!rsPeriodes.EOF)
                    {
                        // For the known types the label is reassigned with '=', which drops the
                        // previous row's text before the row number is appended.
                        if (lTypeDataArg != null)
                            switch (lTypeDataArg)
                            {
                                case 0:
                                    szMessage = "Tarifs toutes entités et tous dossiers";
                                    break;
                                case 2:
                                    szMessage = "Périodes d'application des tarifs";
                                    break;
                                case 1:
                                    // For type 1 the label names the entity or the dossier,
                                    // depending on the entity flag of the header filter.
                                    szMessage = "Tarif forfaitaire pour ";
                                    if (strGestProdLoadFormArg.strFiltrePrcp01.strFiltreDatasEntete
                                        .bVpfDatasForEntiteFrm)
                                        szMessage += "l'entité";
                                    else
                                        szMessage += "le dossier";
                                    break;
                                case 3:
                                    szMessage = "Données historiques collaborateur";
                                    break;
                                case 4:
                                    szMessage = "Données historiques entité";
                                    break;
                                case 5:
                                    szMessage = "Données historiques qualification";
                                    break;
                                case 6:
                                    szMessage = "Données historiques puissance fiscale véhicule";
                                    break;
                                case 7:
                                    szMessage = "Données historiques dossier";
                                    break;
                            }

                        // The row number shown to the user comes from tmpNoTranche, not from
                        // lIdPeriode.
                        szMessage += ". Ligne " +
                                     Convert.ToString(
                                         ClassesDAO.LibraryBdd.vlNullValueDbADODB(rsPeriodes, "tmpNoTranche")) +
                                     ".\r\n";
                        DateTime? vDateDebut = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(
                            rsPeriodes, "tmpVpfDateDebut");
                        DateTime? vDateFin = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(
                            rsPeriodes, "tmpVpfDateFin");
                        // Only type 2 rows need a period type label; an empty or null label fails
                        // the row.
                        if (lTypeDataArg == 2 &&
                            ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd
                                .vszNullValueDbADODB(rsPeriodes,
                                    "tmpVpfLibelleTypePeriodeFOAC")) == "")
                        {
                            szMessage += "Le type de période n'est pas renseigné.\r\n";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Facturation Comptable");
                            bTesterContenuTableauHistoriquePeriodeVapOrFOACRet = false;
                        }

                        //Contrôles identiques pour les deux types de données
                        if (lTypeDataArg == 0 ||
                            lTypeDataArg == 1)
                            if (
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(
                                    rsPeriodes,
                                    "tmpVapPrixUnitaireRevient")) == 0 &&
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(
                                    rsPeriodes,
                                    "tmpVapPrixUnitaireVente")) == 0 &&
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(
                                    rsPeriodes,
                                    "tmpVapMontantForfaitFD")) == 0 &&
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(
                                    rsPeriodes,
                                    "tmpVapMontantForfaitPxVenteTP")) == 0 &&
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(
                                    rsPeriodes,
                                    "tmpVapMontantForfaitPxRevientTP")) == 0 &&
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(
                                    rsPeriodes,
                                    "tmpVapMontantRemise")) == 0 &&
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(
                                    rsPeriodes,
                                    "tmpVapPourcentageRemise")) == 0
                            )
                            {
                                // Reaching this point means all seven price, amount and discount
                                // fields are zero or null once lfNullZero is applied. Categories
                                // RC and RF ask for an amount or a percentage; the others ask for
                                // a price.
                                if (strGestProdLoadFormArg.strCaf.vszCafCodeCategorie == "RC"
                                    || strGestProdLoadFormArg.strCaf.vszCafCodeCategorie == "RF")
                                    szMessage += "Vous devez renseigner le montant ou le pourcentage.\r\n";
                                else
                                    szMessage += "Vous devez renseigner au moins un prix.\r\n";
                                ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Facturation Comptable");
                                bTesterContenuTableauHistoriquePeriodeVapOrFOACRet = false;
                            }

                        // The date checks run only for a row that passed the value checks.
                        if (bTesterContenuTableauHistoriquePeriodeVapOrFOACRet)
                        {
                            // A null start date is allowed only for the historical types 3 to 7;
                            // every other type, null included, fails here. Because the following
                            // checks are else-if branches, a null start skips them.
                            if (ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebut))
                            {
                                if (!(lTypeDataArg == 3 ||
                                      lTypeDataArg == 4 ||
                                      lTypeDataArg == 5 ||
                                      lTypeDataArg == 6 ||
                                      lTypeDataArg == 7))
                                {
                                    szMessage += "La date début ne peut être nulle.";
                                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Facturation Comptable");
                                    bTesterContenuTableauHistoriquePeriodeVapOrFOACRet = false;
                                }
                            }

                            //Après les contrôles d'intégrité à la base pour les dates on affiche un message d'information
                            else if (ClassesDAO.CopyLibrary.bTesteIsNull(vDateFin) &&
                                     lIdPeriode < lNbrePeriode)
                            {
                                // With 3 rows, a null end on row 2 gives lIdPeriode 2 < 3 and
                                // fails here; on row 3 the test is 3 < 3, so the row passes.
                                szMessage += "Vérifier la chronologie des dates.\r\n";
                                szMessage += "Seule la période la plus récente peut\r\n";
                                szMessage += "avoir une date fin nulle.";
                                ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Facturation Comptable");
                                bTesterContenuTableauHistoriquePeriodeVapOrFOACRet = false;
                            }

                            //On empêche la saisie d'une date de fin si la date de début est inférieure et la date de début doit être toujours renseignée
                            else if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateFin) &&
                                     ClassesDAO.CopyLibrary.iCompDate(vDateDebut, vDateFin) < 0)
                            {
                                // A negative result of iCompDate(vDateDebut, vDateFin) is handled
                                // as an end date earlier than the start date, and the row fails.
                                szMessage += "La date fin ne peut être inférieure à\r\n";
                                szMessage += "la date début.";
                                ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Facturation Comptable");
                                bTesterContenuTableauHistoriquePeriodeVapOrFOACRet = false;
                            }

                            //On empêche la superposition de périodes ou le blocage en fonction du type de données
                            if (bTesterContenuTableauHistoriquePeriodeVapOrFOACRet)
                            {
                                // The first row that passes only records that a dated row exists;
                                // each later row is compared with the end date of the row before
                                // it.
                                if (!bExisteLigneDate)
                                    bExisteLigneDate = true;
                                else
                                {
                                    // Historical types need contiguous periods with no gap or
                                    // overlap. Example: a previous end of 31/01 and a start of
                                    // 01/02 give a difference of 1 day and pass; a start of 03/02
                                    // gives 3 and fails, and a start of 31/01 gives 0 and fails.
                                    if (lTypeDataArg == 3 ||
                                        lTypeDataArg == 4 ||
                                        lTypeDataArg == 5 ||
                                        lTypeDataArg == 6 ||
                                        lTypeDataArg == 7)
                                    {
                                        //On compare la date début de la période suivante à la date fin de la période précédente
                                        bool bOkNextPeriodeWithVapRevient = false;
                                        if (ClassesDAO.Library.DateDiff(EnumIntervalDate.Days,
                                                vOldDateFin,
                                                vDateDebut) == 1)
                                            bOkNextPeriodeWithVapRevient = true;
                                        if (!bOkNextPeriodeWithVapRevient)
                                        {
                                            // In the VB DateAdd function, interval "y" is day of
                                            // year, which adds days, so the suggested start is the
                                            // previous end plus one day.
                                            vDateForNextPeriode =
                                                DateAndTime.DateAdd("y", 1, vOldDateFin);
                                            szMessage +=
                                                "La date début de la ligne doit être égale\r\n";
                                            szMessage +=
                                                "à la date fin (";
                                            // Both dates in the message are formatted by
                                            // szRenvoieDatePourExportCoala.
                                            szMessage +=
                                                ClassesDAO.Library.szRenvoieDatePourExportCoala(
                                                    vOldDateFin);
                                            szMessage += ") de la ligne précédente\r\n";
                                            szMessage += "plus un jour, soit le ";
                                            szMessage += ClassesDAO.Library
                                                .szRenvoieDatePourExportCoala(vDateForNextPeriode) + ".";
                                            ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Facturation Comptable");
                                            bTesterContenuTableauHistoriquePeriodeVapOrFOACRet = false;
                                        }
                                    }
                                    else
                                    {
                                        //On compare la date début de la période suivante à la date fin de la période précédente
                                        bool bOkNextPeriodeWithVapRevient = false;
                                        // Tariff types, and a null type, only need the start to
                                        // come after the previous end, as the message states.
                                        // Unlike the historical types, gaps between periods are
                                        // allowed here.
                                        if (ClassesDAO.CopyLibrary.iCompDate(vOldDateFin,
                                                vDateDebut) > 0)
                                            bOkNextPeriodeWithVapRevient = true;
                                        if (!bOkNextPeriodeWithVapRevient)
                                        {
                                            szMessage += "La date début doit être supérieure d'au moins un jour\r\n";
                                            szMessage += "à la date fin de la période précédente.";
                                            ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Facturation Comptable");
                                            bTesterContenuTableauHistoriquePeriodeVapOrFOACRet = false;
                                        }
                                    }
                                }
                            }

                            //On empêche le blocage si une seule ligne de date a été saisie
                            if (bTesterContenuTableauHistoriquePeriodeVapOrFOACRet && lNbrePeriode == 1 &&
                                ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebut) &&
                                ClassesDAO.CopyLibrary.bTesteIsNull(vDateFin))
                            {
                                // This case can only be reached by types 3 to 7, because other
                                // types already failed on the null start. A single row with
                                // neither a start nor an end is rejected.
                                szMessage += "La date début et la date fin ne peuvent être nulles.";
                                ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Facturation Comptable");
                                bTesterContenuTableauHistoriquePeriodeVapOrFOACRet = false;
                            }
                        }

                        // The cursor, the counter and the previous end date advance together, so
                        // the next row is compared with this row's end.
                        rsPeriodes.MoveNext();
                        lIdPeriode += 1;
                        vOldDateFin = vDateFin;
                    }
                    else
                        breakLoop = true;
                }
            }
            else if (lTypeDataArg == 2)
            {
                // An empty table blocks saving only for type 2; for the other types, no rows means
                // the method returns true.
                szMessage = "Le tableau des périodes ne contient aucune donnée.\r\n";
                szMessage += "Sauvegarde impossible.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Facturation Comptable");
                bTesterContenuTableauHistoriquePeriodeVapOrFOACRet = false;
            }

            // The recordset is closed before the overlap query and its dialog open others.
            rsPeriodes.Close();

            //Pour les Datas des tarifs forfaitaires, on contrôle la superposition des périodes avec les Datas déjà existantes dans la table VPE
            if (bTesterContenuTableauHistoriquePeriodeVapOrFOACRet && (lTypeDataArg == 2 || lTypeDataArg == 1))
                if (!bTesterChevauchementPeriodesWithTempFOAC(ref strGestProdLoadFormArg))
                {
                    // When an overlap is found, the user decides in the modal form, and its
                    // gbValider flag becomes the result.
                    FrmPeriodeChevFOAC01 frmPeriodeChevFunc01 = new FrmPeriodeChevFOAC01(ArgumentsDAO, ClassesDAO);
                    frmPeriodeChevFunc01.ShowDialog();
                    bTesterContenuTableauHistoriquePeriodeVapOrFOACRet = frmPeriodeChevFunc01.gbValider;
                }

            return bTesterContenuTableauHistoriquePeriodeVapOrFOACRet;
        }

        #endregion

        #region Libelles_de_familles

        /// <summary>
        ///     AJOUTER une Famille de produit
        /// </summary>
        /// <param name="strGestProdLoadFormArg"></param>
        /// /// <remarks>Utilisée pour la gestion des Datas des produits par code produit pour un dossier ou une entité</remarks>
        public bool bAjoutFamilleGestionCodeProduit(ref StruGestProdLoadForm strGestProdLoadFormArg)
        {
            // A new TableFamille replaces any earlier strFamNew, so the fields filled below always
            // start from a fresh record.
            strGestProdLoadFormArg.strFamNew = new TableFamille();
            bool bAjoutFamilleGestionCodeProduitRet = false;

            //On ouvre la base mais plutôt via l'argument
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3,
                EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // The database is opened before the prompt, and it is closed at the end of the method
            // on every path, including an empty or cancelled label.
            string szLibelleFamille = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
                Interaction.InputBox("Libellé de la nouvelle famille", "Facturation Comptable"), true);
            // When the label is null after conversion, only a message is shown, nothing is
            // inserted, and the method returns false.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(szLibelleFamille))
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Libellé non précisé.", "Facturation Comptable");
            }
            else
            {
                // The code and category number are set before the lookup because the lookup
                // receives strFamNew and searches with its contents.
                strGestProdLoadFormArg.strFamNew.vszFamCodeFamille = szLibelleFamille;
                strGestProdLoadFormArg.strFamNew.vlFamNoEnregCaf = strGestProdLoadFormArg.strCaf.vlCafNoEnreg;

                //La famille existe déjà
                if (ClassesDAO.RechEnregTables.bRechEnregTableFamilleWithCode(strGestProdLoadFormArg.strArg,
                    strGestProdLoadFormArg.strFamNew))
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Cette famille existe déjà.", "Facturation Comptable");
                }
                else //Insertion
                {
                    // The true set here is replaced at once by the insertion result, so the method
                    // returns true only if the insert succeeds.
                    bAjoutFamilleGestionCodeProduitRet = true;
                    strGestProdLoadFormArg.strFamNew.vszFamCodeFamille = szLibelleFamille;
                    strGestProdLoadFormArg.strFamNew.vlFamNoEnregCaf = strGestProdLoadFormArg.strCaf.vlCafNoEnreg;
                    // The new family is linked to its category by the category GUID and gets a
                    // fresh GUID of its own.
                    strGestProdLoadFormArg.strFamNew.vszFamRefGuidCaf = strGestProdLoadFormArg.strCaf.vszCafGuid;
                    strGestProdLoadFormArg.strFamNew.vszFamGuid = ClassesDAO.CopyLibrary.szCreateGUID(true);
                    bAjoutFamilleGestionCodeProduitRet =
                        ReecritAjoutEnreg01.bAddRechEnregInTableFamille(ref strGestProdLoadFormArg.strArg,
                            ref strGestProdLoadFormArg.strFamNew);
                    if (!bAjoutFamilleGestionCodeProduitRet)
                        ClassesDAO.CopyLibrary.DialogMess(true, "Erreur insertion SQL.", "Facturation Comptable");
                }
            }


            // Closes the connection opened at the start of the method.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);
            return bAjoutFamilleGestionCodeProduitRet;
        }

        /// <summary>
        ///     SUPPRIMER une Famille de produit
        /// </summary>
        /// <param name="strGestProdLoadFormArg"></param>
        /// <remarks>Utilisée pour la gestion des Datas des produits par code produit pour un dossier ou une entité</remarks>
        public bool bSuppressionFamilleGestionCodeProduit(ref StruGestProdLoadForm strGestProdLoadFormArg)
        {
            // Deletion is delegated to Produits01 through a StruChgtMis filled with the current
            // filter and the family record number. The result is the bOkSupprFam flag it sets, and
            // with bDialogBoxForSuppr set to true a dialog is requested during the deletion.
            StruChgtMis strChgtMis = new StruChgtMis(ArgumentsDAO, ClassesDAO);
            strChgtMis.Initialize();
            strChgtMis.RensStruFiltrePrcp01(strGestProdLoadFormArg.strArg);
            strChgtMis.strMaintSql.strSupprOneData.bDialogBoxForSuppr = true;
            strChgtMis.strMaintSql.strSupprOneData.vlFamNoEnregSuppr = strGestProdLoadFormArg.strFam.vlFamNoEnreg;
            ClassesDAO.Produits01.LancerSuppressionFamilleWithStruChgtMis(ref strChgtMis, true, true);
            return strChgtMis.strMaintSql.strSupprOneData.bOkSupprFam;
        }

        #endregion

        #region Saisie des produits mouvementometre

        /// <summary>
        ///     AJOUT-SUPPRIMER un produit
        /// </summary>
        /// <param name="strGestProdLoadFormArg"></param>
        /// <param name="strFullProductCodeArg"></param>
        /// <remarks>Utilisée pour la gestion des Datas des produits par code produit pour un dossier ou une entité</remarks>
        public bool bAjoutProduitGestionCodeProduitWithStruGestProdLoadForm(
            ref StruGestProdLoadForm strGestProdLoadFormArg)
        {
            // The add-product form gets the category, the family, the dossier or entity code and
            // the entity flag. After it closes, the record number it returns is stored even when
            // the user did not confirm; the return value is the form's confirmation flag.
            FrmAjoutProduit01 frmAjoutProduit = new FrmAjoutProduit01(ArgumentsDAO, ClassesDAO);
            frmAjoutProduit.gszCodeCategorieProduit = strGestProdLoadFormArg.strCaf.vszCafCodeCategorie;
            frmAjoutProduit.gszCodeFamilleProduit = strGestProdLoadFormArg.strFam.vszFamCodeFamille;
            frmAjoutProduit.gszCodeDossier =
                ClassesDAO.GestionCodeProduit01.szRenvCodeDossierEntiteWithStruGestProdLoadForm(ref strGestProdLoadFormArg);
            frmAjoutProduit.gbVpfDatasForEntite = strGestProdLoadFormArg.strFiltrePrcp01.strFiltreDatasEntete.bVpfDatasForEntiteFrm;
            frmAjoutProduit.ShowDialog();
            strGestProdLoadFormArg.vlNoEnregPrdAdded = frmAjoutProduit.gvlNoEnregPrdResultFrm;
            return frmAjoutProduit.gbValiderResFrm;
        }

        #region Renommer un produit à partir de son code

        /// <summary>
        ///     RENOMMER un produit par son code
        /// </summary>
        /// <param name="strGestProdLoadFormArg"></param>
        /// <param name="strGestionProduitArg"></param>
        /// <remarks>Utilisée pour la gestion des Datas des produits par code produit pour un dossier ou une entité</remarks>
        public bool bProduitGestionRenommerCodeProduitWithStruGestProdLoadForm(
            ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            // Renaming is delegated to Produits01 with the old code and a new code typed in an
            // input box that is prefilled with the old code.
            StruChgtMis strChgtMis = new StruChgtMis(ArgumentsDAO, ClassesDAO);
            strChgtMis.Initialize();
            strChgtMis.RensStruFiltrePrcp01(strGestProdLoadFormArg.strArg);
            strChgtMis.strMaintSql.strSupprOneData.bDialogBoxForSuppr = true;
            strChgtMis.strMaintSql.vszCodeCategorie = strGestProdLoadFormArg.strCaf.vszCafCodeCategorie;
            strChgtMis.strMaintSql.vszCodeProduitOld = strGestProdLoadFormArg.szCodeProduit;
            strChgtMis.strMaintSql.vszCodeProduitNew = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
                Interaction.InputBox("Nouveau code", "Facturation Comptable", strChgtMis.strMaintSql.vszCodeProduitOld), true);

            //UPDATE et si réussi on rafraichi la résultat du produit
            ClassesDAO.Produits01.LancerRenommerCodeProduitWithStruChgtMis(ref strChgtMis, true, true);
            // Only after a successful rename are the product and Pte structures copied back from
            // the Clone results, and the form's product code changed to the new code.
            if (strChgtMis.strMaintSql.bOkRenommerCodeProduit)
            {
                strGestionProduitArg.strPrd = strChgtMis.strMaintSql.strPrdNew.Clone();
                strGestionProduitArg.strPte = strChgtMis.strMaintSql.strPteNew.Clone();
                strGestProdLoadFormArg.szCodeProduit = strChgtMis.strMaintSql.vszCodeProduitNew;
            }

            // The same flag drives the copy above and the return value, so a failed rename leaves
            // the caller's structures unchanged.
            return strChgtMis.strMaintSql.bOkRenommerCodeProduit;
        }

        #endregion

        /// <summary>
        ///     Lancement des Datas de la grille de produits
        /// </summary>
        /// <param name="frmChoixProduit01Arg"></param>
        /// <remarks>Utilisée pour la gestion des Datas des produits par code produit pour un dossier ou une entité</remarks>
        public void RensDatasAndOpenFrmChoixProduit01(ref ClsFrmChoixProduit01 frmChoixProduit01Arg,
            bool bProduitRegrptArg, bool bPrestationsForQualitatArg, bool bPrestationsForPackArg,
            bool bWithProduitNullVpdArg, bool bChoixProduitObligatoireArg)
        {
            // Configures the product-choice form, opens the database with ArgumentsDAO.strArg for
            // the length of the modal dialog, then closes it. The form is told not to close the
            // connection itself.
            frmChoixProduit01Arg.gEnumSaisieColumnCodeActiviteVpdFrm = EnumSaisieCodeActivite.Other;
            frmChoixProduit01Arg.gbOpenDatabaseAdoVpdFrm = true;
            //on la fermera au menu gestion des produits
            frmChoixProduit01Arg.gbCloseDatabaseAdoVpdFrm = false;
            frmChoixProduit01Arg.gbCategorieProductionVpdFrm = false;
            //le libelle de la famille de base sera utilisé partout sauf dans les datas
            frmChoixProduit01Arg.gbLibelleCategorieFamilleDeBaseVpdFrm = true;
            frmChoixProduit01Arg.gviChoixLettreMissionVpdFrm = 2;
            frmChoixProduit01Arg.gviChoixVerrouProduitVpdFrm = 1;
            //Le produit est facultatif mais la ligne est activée seulement si l'utilisateur a choisi de le remplir ,on garde le False
            frmChoixProduit01Arg.gbWithProduitNullVpdFrm = bWithProduitNullVpdArg;
            frmChoixProduit01Arg.gbChoixProduitObligatoireVpdFrm = bChoixProduitObligatoireArg;
            //On affiche tout les produits pour les valorisations
            frmChoixProduit01Arg.gClsSelProd01VpdFrm.gbSelProdFD = true;
            frmChoixProduit01Arg.gClsSelProd01VpdFrm.gbSelProdTP = true;
            frmChoixProduit01Arg.gClsSelProd01VpdFrm.gbSelProdBU = true;
            frmChoixProduit01Arg.gClsSelProd01VpdFrm.gbSelProdLI = true;
            // Regrouped products and qualitative services also enable the two NAM selections and
            // turn off the base family label.
            if (bPrestationsForQualitatArg || bProduitRegrptArg)
            {
                frmChoixProduit01Arg.gClsSelProd01VpdFrm.gbSelProdECRITURENAM = true;
                frmChoixProduit01Arg.gClsSelProd01VpdFrm.gbSelProdFACTURENAM = true;
                frmChoixProduit01Arg.gbLibelleCategorieFamilleDeBaseVpdFrm = false;
            }

            if (bPrestationsForQualitatArg || bProduitRegrptArg)
                frmChoixProduit01Arg.gbLibelleCategorieFamilleDeBaseVpdFrm = false;
            // The previous result is cleared and the category and product numbers are nulled, so
            // the dialog opens with nothing chosen.
            frmChoixProduit01Arg.clsChoixProduit01Frm.RazElementsForResultat();
            frmChoixProduit01Arg.gvlNoEnregCafVpdFrm = null;
            frmChoixProduit01Arg.gvlNoEnregPrdVpdFrm = null;

            //On ouvre la base ADO
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // The connection opened just above stays open while the modal form runs and is closed
            // when it returns.
            frmChoixProduit01Arg.ShowDialog();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
        }

        /// <summary>
        ///     Lancement des Datas de la grille de produits
        /// </summary>
        /// <param name="frmChoixProduit03Arg"></param>
        /// <remarks>Utilisée pour la gestion des Datas des produits par code produit pour un dossier ou une entité</remarks>
        public void RensDatasAndOpenFrmChoixProduit03(ref ClsFrmChoixProduit03 frmChoixProduit03Arg,
            bool bQualificationArg, bool bQualitatifNamArg, bool bPrestationPackArg, bool bWithProduitNullVpdArg,
            bool bChoixProduitObligatoireArg)
        {
            // This variant opens no connection itself; it gives the form strArg and sets its
            // open/close flag instead.
            frmChoixProduit03Arg.gbOpenCloseDatabaseVpdFrm = true;
            frmChoixProduit03Arg.gStrArg = ArgumentsDAO.strArg;
            frmChoixProduit03Arg.gEnumSaisieColumnCodeActiviteVpdFrm = EnumSaisieCodeActivite.Other;
            //Le produit affiché par défaut
            frmChoixProduit03Arg.gvlNoEnregPrdVpdFrm = null;
            //Le produit est facultatif mais la ligne est activée seulement si l'utilisateur a choisi de le remplir ,on garde le False
            frmChoixProduit03Arg.gbWithProduitNullVpdFrm = bWithProduitNullVpdArg;
            frmChoixProduit03Arg.gbChoixProduitObligatoireVpdFrm = bChoixProduitObligatoireArg;

            // The three options are applied in order, so a later one overwrites
            // gviChoixLettreMissionVpdFrm. For example, qualitative plus pack ends with 3, but
            // both the QUALITATIFNAM and TP selection flags stay set.
            if (bQualitatifNamArg)
            {
                frmChoixProduit03Arg.gviChoixLettreMissionVpdFrm = 2;
                frmChoixProduit03Arg.gClsSelProd01VpdFrm.gbSelProdQUALITATIFNAM = true;
            }

            if (bQualificationArg)
            {
                frmChoixProduit03Arg.gviChoixLettreMissionVpdFrm = 3;
                frmChoixProduit03Arg.gClsSelProd01VpdFrm.gbSelProdT = true;
            }

            if (bPrestationPackArg)
            {
                frmChoixProduit03Arg.gviChoixLettreMissionVpdFrm = 3;
                frmChoixProduit03Arg.gviChoixVerrouProduitVpdFrm = 1;
                frmChoixProduit03Arg.gClsSelProd01VpdFrm.gbSelProdTP = true;
            }

            // The form's category/family structure is reset just before the modal dialog opens.
            RazStructTables.RazStruTableCategorieFamille(frmChoixProduit03Arg.clsChoixProduit01Frm.strCafPrd);
            frmChoixProduit03Arg.ShowDialog();
        }

        #endregion
    }
}
