/*
 * Builds a grid of the non-archived dossiers of one entity that carry a SEPA mandate reference
 * (RUM) for pay transfer or firm management, lets the user tick the ones to print, then writes the
 * ticked ones to a temporary table and opens the SEPA direct debit screen FrmPrelvtSEPA04.
 * ChargerTableauGeneriqueImprMandatSepa opens the database, rebuilds the columns, runs the query
 * and fills one row per record, then closes everything. EnregistrerCocherDecocherImprMandatSepa
 * later reads the same grid by fixed column positions, so the column order set in
 * CreeColonnesTableauImprMandatSepa binds the two public methods together. Both work through the
 * StruGridGenerForm passed by reference, whose strImprMandatSepa part carries the entity number,
 * the per-record structures and the temporary-table destination.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace BillingDAO.PrelvtSEPA
{
    /// <summary>
    /// Its own properties are set only in the constructor; everything that changes between calls
    /// lives in the StruGridGenerForm argument.
    /// </summary>
    public class PrelvtSEPA09
    {
        /// <summary>
        /// Keeps the shared argument and class containers and builds its helper objects from them;
        /// the methods below reach the database and common routines through ClassesDAO.
        /// </summary>
        public PrelvtSEPA09(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        private ArgumentsDAO ArgumentsDAO { get; set; }

        private ClassesDAO ClassesDAO { get; set; }

        private RazStructTables RazStructTables { get; set; }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Clears and rebuilds the grid with eleven columns in a fixed order: nine read-only text
        /// columns at indices 0 to 8, the editable "Imprimer" check box at index 9 and a hidden
        /// column at index 10 holding the dossier record number. The loader writes cells and the
        /// saver reads cells 1, 9 and 10 by these positions, so inserting or reordering a column
        /// here must be mirrored in both methods.
        /// </summary>
        private void CreeColonnesTableauImprMandatSepa(ref StruGridGenerForm strGridGenerFormArg)
        {
            DataGridViewCheckBoxColumn coloCheckBox1 = new DataGridViewCheckBoxColumn();
            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            strGridGenerFormArg.grdDataGrid.Columns.Clear();
            // The text columns below are fetched back by position 0 to 8, which matches the column
            // just added only while this preparation call leaves the grid with no columns.
            ClassesDAO.GestionCodeProduit11.PreparerTableauGeneriquePourSaisieSimple(ref strGridGenerFormArg);
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomDossier", "Dossier");
            DataGridViewColumn cloNomDossier = strGridGenerFormArg.grdDataGrid.Columns[0];
            cloNomDossier.Visible = true;
            cloNomDossier.ReadOnly = true;
            cloNomDossier.Width = 200;
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeDossier", "Code dossier");
            DataGridViewColumn coloCodeDossier = strGridGenerFormArg.grdDataGrid.Columns[1];
            coloCodeDossier.Visible = true;
            coloCodeDossier.ReadOnly = true;
            coloCodeDossier.Width = 100;
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodePostal", "Code postal");
            DataGridViewColumn coloCodePostal = strGridGenerFormArg.grdDataGrid.Columns[2];
            coloCodePostal.Visible = true;
            coloCodePostal.ReadOnly = true;
            coloCodePostal.Width = 60;
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloVille", "Ville");
            DataGridViewColumn coloVille = strGridGenerFormArg.grdDataGrid.Columns[3];
            coloVille.Visible = true;
            coloVille.ReadOnly = true;
            coloVille.Width = 120;
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloBanqueDossier", "Banque dossier");
            DataGridViewColumn coloBanqueDossier = strGridGenerFormArg.grdDataGrid.Columns[4];
            coloBanqueDossier.Visible = true;
            coloBanqueDossier.ReadOnly = true;
            coloBanqueDossier.Width = 120;
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloRUMVirementPaye", "RUM bq vrt paye");
            DataGridViewColumn coloRUMVirementPaye = strGridGenerFormArg.grdDataGrid.Columns[5];
            coloRUMVirementPaye.Visible = true;
            coloRUMVirementPaye.ReadOnly = true;
            coloRUMVirementPaye.Width = 120;
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateSignatureSEPAPaye", "Date signature bq vrt paye");
            DataGridViewColumn coloDateSignatureSEPAPaye = strGridGenerFormArg.grdDataGrid.Columns[6];
            coloDateSignatureSEPAPaye.Visible = true;
            coloDateSignatureSEPAPaye.ReadOnly = true;
            coloDateSignatureSEPAPaye.Width = 100;
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloRUMGestionCabinet", "RUM bq gestion cabinet");
            DataGridViewColumn coloRUMGestionCabinet = strGridGenerFormArg.grdDataGrid.Columns[7];
            coloRUMGestionCabinet.Visible = true;
            coloRUMGestionCabinet.ReadOnly = true;
            coloRUMGestionCabinet.Width = 120;
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateSignatureSEPAGesCab", "Date signature bq gest cab");
            DataGridViewColumn coloDateSignatureSEPAGesCab = strGridGenerFormArg.grdDataGrid.Columns[8];
            coloDateSignatureSEPAGesCab.Visible = true;
            coloDateSignatureSEPAGesCab.ReadOnly = true;
            coloDateSignatureSEPAGesCab.Width = 100;
            coloCheckBox1 = new DataGridViewCheckBoxColumn();
            coloCheckBox1.HeaderText = "Imprimer";
            coloCheckBox1.Name = "coloChkImmprimer";
            strGridGenerFormArg.grdDataGrid.Columns.Add(coloCheckBox1);
            // This is the only writable column, so it is the one the user changes; its value is
            // read back as a boolean in EnregistrerCocherDecocherImprMandatSepa.
            DataGridViewColumn coloCheckChkBox1 = strGridGenerFormArg.grdDataGrid.Columns["coloChkImmprimer"];
            coloCheckChkBox1.Visible = true;
            coloCheckChkBox1.ReadOnly = false;
            coloCheckChkBox1.Width = 55;
            // Ajouter ménu contextuel //
            coloCheckChkBox1.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxDeverrouMission;
            // The hidden column carries the dossier record number so the saver can copy it into
            // tdoNoEnregDos straight from the grid, next to the code it reads from column 1.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDosNoEnreg", "dosNoEnreg");
            DataGridViewColumn coloDosNoEnreg = strGridGenerFormArg.grdDataGrid.Columns["coloDosNoEnreg"];
            coloDosNoEnreg.Visible = false;
            coloDosNoEnreg.ReadOnly = true;
        }

        /// <summary>
        /// Builds the SELECT for the load: each dossier with a client account row for the entity in
        /// strImprMandatSepa.vlNoEnregDosEntite, its optional DossierAutre row, at least one
        /// non-empty RUM and no archive flag, sorted by dossier name then code.
        /// </summary>
        private string szRenvQryForImprMandatSepa(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szRenvQryForImprMandatSepaArg = "";
            szRenvQryForImprMandatSepaArg = szRenvQryForImprMandatSepaArg + "Select Dos01.*, Dcc01.*, Dod01.* " + "From Dossiers As Dos01 ";
            // LEFT JOIN keeps dossiers that have no DossierAutre row; their Dod01 columns come
            // back NULL and the bank column then depends on the fallback in
            // szRenvNomBanqueDossierImprMandatSepa.
            szRenvQryForImprMandatSepaArg = szRenvQryForImprMandatSepaArg + "LEFT JOIN dbo.DossierAutre As Dod01 ON (Dod01.dodNoEnregDos = Dos01.dosNoEnreg) ";
            // The INNER JOIN, with the entity condition inside ON, drops every dossier lacking a
            // client account for that entity.
            szRenvQryForImprMandatSepaArg = szRenvQryForImprMandatSepaArg + "Inner Join DossierCompteClient As Dcc01 ";
            szRenvQryForImprMandatSepaArg = szRenvQryForImprMandatSepaArg + "On (Dcc01.dccNoEnregDosDossier = Dos01.dosNoEnreg And ";
            // The entity number is turned into a SQL integer literal by the library helper and
            // concatenated into the query text.
            szRenvQryForImprMandatSepaArg = szRenvQryForImprMandatSepaArg + "Dcc01.dccNoEnregDosEntite = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGridGenerFormArg.strImprMandatSepa.vlNoEnregDosEntite, false) + ")";
            // Cocher seulement les dossiers avec RUM pour virement de paye ou gestion cabinet //
            szRenvQryForImprMandatSepaArg = szRenvQryForImprMandatSepaArg + " Where (IsNull(Dcc01.dccNumeroMandatSEPAGesCab, '') <> '' Or " + "IsNull(Dcc01.dccNumeroMandatSEPAPaye, '') <> '') And ";
            // Supprimer les dossiers archivés //
            szRenvQryForImprMandatSepaArg = szRenvQryForImprMandatSepaArg + "IsNull(Dos01.dosArchive, 0) = 0 ";
            // This ordering fixes the grid row order, and with it the order in which ticked rows
            // are numbered when saved.
            szRenvQryForImprMandatSepaArg = szRenvQryForImprMandatSepaArg + " Order by Dos01.dosNomDossier, Dos01.dosCodeDossier";
            return szRenvQryForImprMandatSepaArg;
        }

        /// <summary>
        /// Returns the label shown in the "Banque dossier" column: the DossierAutre banking
        /// information when its text is not empty, otherwise the code "PAYE", in both cases passed
        /// through szRenvLibelleInformationsBancairesWithCode. It reads strDod, so it must run
        /// after that structure has been filled from the current record, as the loader does.
        /// </summary>
        private string szRenvNomBanqueDossierImprMandatSepa(ref StruGridGenerForm strGridGenerFormArg)
        {
            string i_szRenvNomBanqueDossierImprMandatSepaArg;
            if ((Strings.Len((ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strImprMandatSepa.strDod.vszDodInformationsBancaires))) > 0))
            {
                i_szRenvNomBanqueDossierImprMandatSepaArg = strGridGenerFormArg.strImprMandatSepa.strDod.vszDodInformationsBancaires;
            }
            else
            {
                // Example: a dossier whose banking field is empty is looked up as "PAYE", so it
                // shows the same label as a dossier whose banking information holds that code.
                i_szRenvNomBanqueDossierImprMandatSepaArg = "PAYE";
            }

            return ClassesDAO.Missions06.szRenvLibelleInformationsBancairesWithCode(i_szRenvNomBanqueDossierImprMandatSepaArg);
        }

        /// <summary>
        /// Opens the database, rebuilds the columns, runs the query and adds one grid row per
        /// record, then closes the recordset and the connection. vlNoEnregLigneGrid counts rows
        /// written and doubles as the grid row index, which holds because
        /// CreeColonnesTableauImprMandatSepa cleared the rows first, so Rows.Add puts the n-th
        /// record at index n. A final count of 0 shows the "no RUM" message.
        /// </summary>
        public void ChargerTableauGeneriqueImprMandatSepa(ref StruGridGenerForm strGridGenerFormArg)
        {
            ADODB.Recordset rstImprMandatSepa = new Recordset();
            string szQryImprMandatSepa;
            bool bQuitterOrdreParcourt;
            int vlNoEnregLigneGrid = 0;
            // ouvre la base de données SQLServer avec ADO //
            // un message d'erreur de connexion sera créé si nécessaire //
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // Créer les colonnes du tableau //
            CreeColonnesTableauImprMandatSepa(ref strGridGenerFormArg);
            // Préparation de la requête SQL pour l'impression des man //
            szQryImprMandatSepa = szRenvQryForImprMandatSepa(ref strGridGenerFormArg);
            // Ouverture du rst impression man //
            // RecordCount nécessite de déclarer le rst en keyset ou static //
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstImprMandatSepa, szQryImprMandatSepa, strGridGenerFormArg.strArg);
            // When RecordCount is not positive the loop is skipped, the counter stays 0 and the
            // message at the end is shown.
            if (rstImprMandatSepa.RecordCount > 0)
            {
                rstImprMandatSepa.MoveFirst();
                // Sortir dès que EOF est atteint //
                bQuitterOrdreParcourt = false;
                vlNoEnregLigneGrid = 0;
                // The loop ends only through the EOF branch below; the MoveNext on each row is
                // what brings it there.
                while (!(bQuitterOrdreParcourt))
                {
                    if (!(rstImprMandatSepa.EOF))
                    {
                        strGridGenerFormArg.grdDataGrid.Rows.Add();
                        // The three structures in strImprMandatSepa are refilled from the current
                        // record before any cell is written, since the bank column helper reads
                        // strDod.
                        ClassesDAO.RensStructTables.RensStruTableDossierAutreADODB(rstImprMandatSepa, strGridGenerFormArg.strImprMandatSepa.strDod);
                        ClassesDAO.RensStructTables.RensStruTableDossiers(rstImprMandatSepa, strGridGenerFormArg.strImprMandatSepa.strDos);
                        ClassesDAO.RensStructTables.RensStruTableDossierCompteClient(rstImprMandatSepa, strGridGenerFormArg.strImprMandatSepa.strDcc);
                        strGridGenerFormArg.grdDataGrid[0, vlNoEnregLigneGrid].Value = strGridGenerFormArg.strImprMandatSepa.strDos.vszDosNomDossier;
                        strGridGenerFormArg.grdDataGrid[1, vlNoEnregLigneGrid].Value = strGridGenerFormArg.strImprMandatSepa.strDos.vszDosCodeDossier;
                        strGridGenerFormArg.grdDataGrid[2, vlNoEnregLigneGrid].Value = strGridGenerFormArg.strImprMandatSepa.strDos.vszDosCodePostal;
                        strGridGenerFormArg.grdDataGrid[3, vlNoEnregLigneGrid].Value = strGridGenerFormArg.strImprMandatSepa.strDos.vszDosVille;
                        strGridGenerFormArg.grdDataGrid[4, vlNoEnregLigneGrid].Value = szRenvNomBanqueDossierImprMandatSepa(ref strGridGenerFormArg);
                        strGridGenerFormArg.grdDataGrid[5, vlNoEnregLigneGrid].Value = strGridGenerFormArg.strImprMandatSepa.strDcc.vszDccNumeroMandatSEPAPaye;
                        strGridGenerFormArg.grdDataGrid[6, vlNoEnregLigneGrid].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGridGenerFormArg.strImprMandatSepa.strDcc.vDccDateSignatureSEPAPaye);
                        strGridGenerFormArg.grdDataGrid[7, vlNoEnregLigneGrid].Value = strGridGenerFormArg.strImprMandatSepa.strDcc.vszDccNumeroMandatSEPAGesCab;
                        strGridGenerFormArg.grdDataGrid[8, vlNoEnregLigneGrid].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGridGenerFormArg.strImprMandatSepa.strDcc.vDccDateSignatureSEPAGesCab);
                        // Column 10 receives the dossier record number as text, which the saver
                        // parses back to an integer; column 9 starts unchecked, so nothing is
                        // selected for printing until the user ticks rows.
                        strGridGenerFormArg.grdDataGrid[10, vlNoEnregLigneGrid].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strGridGenerFormArg.strImprMandatSepa.strDos.vlDosNoEnreg));
                        strGridGenerFormArg.grdDataGrid[9, vlNoEnregLigneGrid].Value = false;
                        rstImprMandatSepa.MoveNext();
                        vlNoEnregLigneGrid = vlNoEnregLigneGrid + 1;
                    }
                    else
                        bQuitterOrdreParcourt = true;
                }
            }

            // The recordset and connection are closed before the message below, so the dialog does
            // not keep them open.
            rstImprMandatSepa.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
            // Pas de dossiers avec RUM //
            if (vlNoEnregLigneGrid == 0)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Aucun dossier non archivé n'a de RUM.", "Sage Gestion Cabinet Experts");
            }
        }

        /// <summary>
        /// Writes each ticked grid row to the temporary table under the code "TDO_IMPR_SEPA" with a
        /// running number starting at 1, then opens FrmPrelvtSEPA04 modally. The calling screen's
        /// counter display is saved first, updated for every row and restored at the end. If no row
        /// is ticked, a message is shown and the form is not opened.
        /// </summary>
        public void EnregistrerCocherDecocherImprMandatSepa(ref StruGridGenerForm strGridGenerFormArg)
        {
            // Sauver l'état actuel des contrôles Affichage compteur dans les contrôles de prélévmt SEPA //
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // lNoEnregTdo is both the next tdoNoEnreg and, after the loop, the count of ticked
            // rows that decides whether the form opens; resetting it here keeps a count from an
            // earlier call from carrying over.
            strGridGenerFormArg.strImprMandatSepa.lNoEnregTdo = 0;
            // The removal uses the same application code that is written to tdoCodeApplication
            // below, and comes before the destination recordset in strRcdDestTdo is prepared on
            // the next line.
            ClassesDAO.SupprTablesTemp01.SupprTempDossiers(strGridGenerFormArg.strArg, "TDO_IMPR_SEPA");
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strGridGenerFormArg.strImprMandatSepa.strRcdDestTdo, strGridGenerFormArg.strArg);
            {
                string szCodeDossier;
                int? vlNoEnregDos;
                int vlNoEnregLigneGrid = 0;
                // The upper bound is the last row index, so an empty grid runs the loop zero times
                // and leaves the counter at 0.
                var forEndVar1 = (strGridGenerFormArg.grdDataGrid.Rows.Count - 1);
                for (vlNoEnregLigneGrid = 0; vlNoEnregLigneGrid <= forEndVar1; vlNoEnregLigneGrid++)
                {
                    strGridGenerFormArg.vlNoEnregLigne = vlNoEnregLigneGrid;
                    // The row index goes through the shared vlNoEnregLigne field; the code in
                    // column 1 and the record number in column 10 are read for every row, ticked
                    // or not, because the progress text below shows the code.
                    szCodeDossier = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[1].Value, true);
                    // The hidden text from column 10 passes through the decimal-separator
                    // formatting helper and is then converted to a nullable integer, the value
                    // written to tdoNoEnregDos.
                    vlNoEnregDos = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[10].Value), true);
                    // Mettre à jour les propriétés du contrôle en fonction des entités cochées //
                    // Imprimmer //
                    if (ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[9].Value))
                    {
                        // Example: with rows 0 and 2 ticked and row 1 not, row 0 gets tdoNoEnreg 1
                        // and row 2 gets 2, so numbers follow grid order with no gaps.
                        strGridGenerFormArg.strImprMandatSepa.lNoEnregTdo = strGridGenerFormArg.strImprMandatSepa.lNoEnregTdo + 1;
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strGridGenerFormArg.strImprMandatSepa.strRcdDestTdo, strGridGenerFormArg.strArg);
                        // Each added row is stamped with the current user id and the code
                        // "TDO_IMPR_SEPA" alongside its running number.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strImprMandatSepa.strRcdDestTdo.rcdDest, "tdoNoPoste", strGridGenerFormArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strImprMandatSepa.strRcdDestTdo.rcdDest, "tdoCodeApplication", "TDO_IMPR_SEPA");
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strImprMandatSepa.strRcdDestTdo.rcdDest, "tdoNoEnreg", strGridGenerFormArg.strImprMandatSepa.lNoEnregTdo);
                        // szCodeDossier : Code dossier du grid //
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strImprMandatSepa.strRcdDestTdo.rcdDest, "tdoCodeDossier", szCodeDossier);
                        // Retrouver le vlNoEnregDos du code dossier de grid //
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strImprMandatSepa.strRcdDestTdo.rcdDest, "tdoNoEnregDos", vlNoEnregDos);
                        // The new record is committed once per ticked row, after all its fields
                        // have been set.
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strGridGenerFormArg.strImprMandatSepa.strRcdDestTdo, strGridGenerFormArg.strArg);
                    }

                    // Mettre à jour l'affichage dans le contrôle de l'écran précédent //
                    ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Traitement en cours " + szCodeDossier);
                }
            }

            // The destination recordset and connection are closed and the display restored before
            // the empty check, so the early return below leaves neither open.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strGridGenerFormArg.strImprMandatSepa.strRcdDestTdo, strGridGenerFormArg.strArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
            // Remettre les contrôles d'affichage de l'écran précédent dans l'état initial //
            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
            // Otherwise FrmPrelvtSEPA04 is opened with gbImprimerOneDossierFrm false, no dossier
            // code, the entity code from szCodeEntitePrlvt and the application code from
            // strFiltrePrcp01, and the call blocks until that dialog closes.
            if (strGridGenerFormArg.strImprMandatSepa.lNoEnregTdo == 0)
            {
                // aucun dossier n'a été sélectionné pour l'impression //
                ClassesDAO.CopyLibrary.DialogMess(true, "Aucun dossier n'a été sélectionné.", "Sage Gestion Cabinet Experts");
                return;
            }

            // Aller à l'écran des prélèvements SEPA //
            new FrmPrelvtSEPA04(ArgumentsDAO, ClassesDAO) { gbImprimerOneDossierFrm = false, gszCodeApplicationForEditionDevisPresentation = strGridGenerFormArg.strFiltrePrcp01.strFiltreDevisLM.szCodeApplicationForEditionDevisPresentation, gvszCodeDossierDossierFrm = null, gvszCodeDossierEntiteFrm = strGridGenerFormArg.strImprMandatSepa.szCodeEntitePrlvt }.ShowDialog();
        }
    }
}
