/*
 * Builds, fills and saves two Windows Forms grids for statements and reminders: a per-client
 * summary list and a per-invoice detail list for one account. Each Charger method first calls its
 * matching CreeColonnes method, then opens the SQL Server base through ADODB, reads the
 * TempRelevesRelances or TempEditRelance rows, copies each field into a fixed column index, and
 * closes the base. The save methods read those same fixed indexes back and send UPDATE statements
 * to the two temporary tables. All state moves through the StruGridGenerForm passed by ref: the
 * grid, the row cursor vlNoEnregLigne, the checkbox column index lNoColCocherDecocher, the
 * connection arguments strArg and the current summary row strOneRelRelGrid01.
 */
using ADODB;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

using Microsoft.VisualBasic;

using BillingCore = CalneLia.BillingCore;

using System;

namespace BillingDAO.RelevesRelances
{
    /// <summary>
    /// Every method reaches shared helpers, the database library and the formatting library through
    /// the ClassesDAO given to the constructor, so the instance does nothing useful before that
    /// object is set.
    /// </summary>
    public class RelevesRelances02
    {
        #region Propriétés

        /// <summary>
        /// Set once in the constructor from myArgumentsDAO and never reassigned afterwards.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// RazStructTables is built with no arguments, unlike the four helpers below, which each
        /// receive the same ArgumentsDAO and ClassesDAO pair as this class.
        /// </summary>
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }
        private RenvQryForRpt01 RenvQryForRpt01 { get; set; }

        #endregion

        #region Constructeur

        /// <summary>
        /// Stores both references and builds the helper objects without any null checks, so a null
        /// myClassesDAO is kept as is and only raises a NullReferenceException when a method first
        /// dereferences ClassesDAO.
        /// </summary>
        public RelevesRelances02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
            RenvQryForRpt01 = new RenvQryForRpt01(myArgumentsDAO, myClassesDAO);
        }

        #endregion

        /// <summary>
        /// PREPARE LE TABLEAU GENERIQUE POUR LA LISTE DES RELEVES RELANCES
        /// </summary>
        /// <param name="strGridGenerFormArg"></param>
        public void CreeColonnesTableauListeRelevesRelances(ref StruGridGenerForm strGridGenerFormArg)
        {
            // Both special column objects are created up front; the checkbox becomes column 13 and
            // the button becomes column 14, after the twelve text columns are added.
            var colonneCocherDecocher = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            var contenuBoutonSelectionLignes = new System.Windows.Forms.DataGridViewButtonColumn();

            //************************ PREPARATION DES CONFIGURATIONS COMMUNES POUR LE TABLEAU ****************************
            ClassesDAO.GestionCodeProduit11.PreparerTableauGeneriquePourSaisieSimple(ref strGridGenerFormArg);

            //*********************** CREATION ET FORMATAGE DES COLONNES POUR LE DATA GRID 0 ***************
            //COLONNE 0 
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCompte", "Compte");

            // Formatage de la colonne
            System.Windows.Forms.DataGridViewColumn colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[0];
            // Columns are addressed by position right after each Add, so index 0 here relies on
            // the grid holding no columns once PreparerTableauGeneriquePourSaisieSimple has run;
            // the load and save methods below use the same fixed indexes, so any reordering here
            // must be mirrored there.
            colonneTemp.Visible = ClassesDAO.Missions10.bColonneCodeGroupeVisibleOnDataGridView(ref strGridGenerFormArg);
            // Summary columns are read-only except the reminder level (12), the selection checkbox
            // (13) and the line-selection button (14).
            colonneTemp.ReadOnly = true;
            colonneTemp.Width = 70;

            //COLONNE 1 
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomDossier", "Nom dossier");

            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[1];
            colonneTemp.Visible = true;
            colonneTemp.ReadOnly = true;
            colonneTemp.Width = 120;

            //COLONNE 2 
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNombreFactures", "Nombre factures");

            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[2];
            colonneTemp.Visible = true;
            colonneTemp.ReadOnly = true;
            colonneTemp.Width = 60;
            // Right alignment is applied to every numeric column (counts, amounts, delay, level)
            // so figures line up by their last digit.
            colonneTemp.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;

            //COLONNE 3 
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMontantFacture", "Montant facturé");

            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[3];
            colonneTemp.Visible = true;
            colonneTemp.ReadOnly = true;
            colonneTemp.Width = 70;
            // "c" is the .NET currency format string and "d" below is the short date pattern, both
            // taken from the current culture.
            colonneTemp.DefaultCellStyle.Format = "c";
            colonneTemp.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            colonneTemp.ToolTipText = "Montant total des débits";

            //COLONNE 4 
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDatePremiereFacture", "1ère facture");

            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[4];
            colonneTemp.Visible = true;
            colonneTemp.ReadOnly = true;
            colonneTemp.Width = 70;
            colonneTemp.DefaultCellStyle.Format = "d";

            //COLONNE 5 
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMontantRegle", "Montant réglé");

            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[5];
            colonneTemp.Visible = true;
            colonneTemp.ReadOnly = true;
            colonneTemp.Width = 70;
            colonneTemp.DefaultCellStyle.Format = "c";
            colonneTemp.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            colonneTemp.ToolTipText = "Montant total des crédits";

            //COLONNE 6 
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateDernierReglt", "Dernier rglt");

            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[6];
            colonneTemp.Visible = true;
            colonneTemp.ReadOnly = true;
            colonneTemp.Width = 70;
            colonneTemp.DefaultCellStyle.Format = "d";

            //COLONNE 7 
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMontantImpaye", "Montant impaye");

            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[7];
            colonneTemp.Visible = true;
            colonneTemp.ReadOnly = true;
            colonneTemp.Width = 70;
            colonneTemp.DefaultCellStyle.Format = "c";
            colonneTemp.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // The grid does not compute this difference itself; the load method copies
            // trrMontantImpaye exactly as it is stored in the temporary table.
            colonneTemp.ToolTipText = "Montant facturé - Montant réglé";

            //COLONNE 8 
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMontantNePasRelancer", "Mt 'Ne pas relancer'");

            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[8];
            colonneTemp.Visible = true;
            colonneTemp.ReadOnly = true;
            colonneTemp.Width = 70;
            colonneTemp.DefaultCellStyle.Format = "c";
            colonneTemp.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // Environment.NewLine splits the tooltip into two lines when it is displayed.
            colonneTemp.ToolTipText = "Montant total des lignes marquées 'Ne pas relancer'" + System.Environment.NewLine +
                "dans la comptabilité Sage Production Experts";

            //COLONNE 9 
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMontantNePasRelancer", "Mt 'lignes sélectionnées'");

            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[9];
            colonneTemp.Visible = true;
            colonneTemp.ReadOnly = true;
            // This column is filled from trrMontantLignesSelectionnees, the total that
            // EnregistrerAllLinesDataGridListeRelevesRelancesDetail recomputes after the detail
            // selections are saved.
            colonneTemp.Width = 77;
            colonneTemp.DefaultCellStyle.Format = "c";
            colonneTemp.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            colonneTemp.ToolTipText = "Montant total des lignes sélectionnées via" + System.Environment.NewLine +
                "le bouton de la colonne 'Sélection lignes'";

            //COLONNE 10 
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDelaiReglt", "Délai rglt");

            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[10];
            colonneTemp.Visible = true;
            colonneTemp.ReadOnly = true;
            // The payment delay is written as integer text with no Format, so it is displayed
            // exactly as vszFixWithInteger returns it.
            colonneTemp.Width = 40;
            colonneTemp.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;

            //COLONNE 11 
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateDerniereRelance", "Dernière relance");

            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[11];
            colonneTemp.Visible = true;
            colonneTemp.ReadOnly = true;
            colonneTemp.Width = 70;
            colonneTemp.DefaultCellStyle.Format = "d";

            //COLONNE 12 
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNiveauRelance", "Niveau relance");

            //Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[12];
            colonneTemp.Visible = true;
            // The reminder level is editable; EnregistrerOneLineDataGridListeRelevesRelances reads
            // index 12 and writes it back to terNiveauRelance and trrNiveauRelance.
            colonneTemp.ReadOnly = false;
            colonneTemp.Width = 50;
            colonneTemp.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;

            //COLONNE 13 : Sélection du client
            colonneCocherDecocher.HeaderText = "Sélection";
            // The load method writes this column by index 13, while the save methods read the
            // checkbox through strGridGenerFormArg.lNoColCocherDecocher, so that field must point
            // at this same column for the summary grid.
            colonneCocherDecocher.Name = "coloSelectionRelRel";
            strGridGenerFormArg.grdDataGrid.Columns.Add(colonneCocherDecocher);
            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[13];
            colonneTemp.Visible = true;
            colonneTemp.ReadOnly = false;
            // The header cell receives the context menu held in the struct, so right-clicking the
            // column header opens it.
            colonneTemp.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxDeverrouMission;
            colonneTemp.Width = 60;
            colonneTemp.ToolTipText = "Cocher / décocher cette case pour prendre ou " + System.Environment.NewLine +
                "ne pas prendre en compte ce client lors de l'édition";

            //COLONNE 14 : Sélection des factures 
            contenuBoutonSelectionLignes.HeaderText = "Sélection lignes";
            contenuBoutonSelectionLignes.Name = "coloSelectionButtonRelRel";
            // With UseColumnTextForButtonValue set, every button cell shows the column Text "..."
            // instead of a cell value, which is why the load loop never writes column 14.
            contenuBoutonSelectionLignes.UseColumnTextForButtonValue = true;
            contenuBoutonSelectionLignes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            var colonneBouton = contenuBoutonSelectionLignes;
            // The style is set on CellTemplate before the column is added, so every cell later
            // created from that template starts with this back color.
            colonneBouton.CellTemplate.Style.BackColor = System.Drawing.Color.Honeydew;
            colonneBouton.Text = "...";
            strGridGenerFormArg.grdDataGrid.Columns.Add(contenuBoutonSelectionLignes);
            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[14];
            colonneTemp.Visible = true;
            colonneTemp.ReadOnly = false;
            colonneTemp.Width = 60;
            colonneTemp.ToolTipText = "Cliquer sur ce bouton pour masquer / afficher" + System.Environment.NewLine +
                "des factures lors de l'édition";

            //COLONNE 15 
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloTrrNoEnreg", "trrNoEnreg");

            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[15];
            // Hidden columns 15 to 17 carry record keys; index 15 holds trrNoEnreg, which the save
            // method uses to target one TempRelevesRelances row.
            colonneTemp.Visible = false;
            colonneTemp.ReadOnly = true;

            //COLONNE 16 
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloTrrCodeDossier", "trrCodeDossier");

            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[16];
            // Filled from trrCodeDossier during the load and never shown to the user.
            colonneTemp.Visible = false;
            colonneTemp.ReadOnly = true;

            //COLONNE 17 
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregDos", "NoEnregDos");

            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[17];
            // Filled from trrNoEnregDosDossier during the load and kept hidden and read-only.
            colonneTemp.Visible = false;
            colonneTemp.ReadOnly = true;
        }

        /// <summary>
        /// CHARGE LE TABLEAU GENERIQUE POUR LA LISTE DES RELEVES RELANCES
        /// </summary>
        /// <param name="strGridGenerFormArg"></param>
        public void ChargerTableauGeneriqueListeRelevesRelances(ref StruGridGenerForm strGridGenerFormArg, string vszCodeApplicationArg)
        {
            //***************************************** DECLARATION DES VARIABLES *************************************
            var rstDonneesTableau = new RecordsetClass();

            // Columns are created before the base is opened, so the grid layout exists even when
            // the query later returns no rows.
            CreeColonnesTableauListeRelevesRelances(ref strGridGenerFormArg);

            // Opens the base selected by BaseGI with the exception dialog and program-ending
            // options both set to No; the strTbaSql it uses is closed again at the end of the
            // method.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3,
                EnumBaseOpened.BaseGI, BillingCore.Database.EnumAffDialogException.No, BillingCore.Database.EnumEndPrgException.No);

            // The SELECT text comes from szRenvQryTempRelevesRelances, called with null, false and
            // the application code passed in by the caller.
            var szReqSql = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempRelevesRelances(strGridGenerFormArg.strArg, null, false, vszCodeApplicationArg);

            // Initialisaiton de l'enregistrement
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstDonneesTableau, szReqSql, strGridGenerFormArg.strArg);

            //**************************************** CHARGEMENTS DES DONNEES DANS LE TABLEAU SI IL Y A DES DONNEES ******
            if (rstDonneesTableau.RecordCount > 0)
            {
                // Reached only when RecordCount is positive, so an empty result leaves the grid
                // with columns but no rows.
                rstDonneesTableau.MoveFirst();
                // The flag loop is equivalent to reading records until EOF; it only becomes true
                // in the else branch.
                bool lbBoucleChargement = false;

                // The row cursor starts at 0, and each Rows.Add appends one row, so on a grid that
                // starts empty the new row index equals vlNoEnregLigne; for example the third
                // record lands in row 2.
                strGridGenerFormArg.vlNoEnregLigne = (int?)0;

                // Each pass either copies one record and advances, or sees EOF and ends the loop.
                while (lbBoucleChargement == false)
                {
                    if (rstDonneesTableau.EOF == false)
                    {
                        strGridGenerFormArg.grdDataGrid.Rows.Add();
                        // lNullZero turns the nullable cursor into the row index used for every
                        // cell of the current record.
                        strGridGenerFormArg.grdDataGrid[0, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstDonneesTableau, "trrCompteClient");
                        strGridGenerFormArg.grdDataGrid[1, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstDonneesTableau, "trrLibelleDossier");
                        // Counts pass through vszFixWithInteger and then szNullVide, so the cell
                        // receives text rather than a number.
                        strGridGenerFormArg.grdDataGrid[2, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstDonneesTableau, "trrNombreFactures")));
                        // Amounts are formatted with the decimal count returned by
                        // lRenvNbreDecimalesForMonnaie before being stored as text.
                        strGridGenerFormArg.grdDataGrid[3, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonneesTableau, "trrMontantFacture"),
                            ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        // Dates go through szRenvoieDatePourExportCoala, so the cell holds
                        // whatever that helper returns rather than a DateTime.
                        strGridGenerFormArg.grdDataGrid[4, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rstDonneesTableau, "trrDatePremiereFacture"));
                        strGridGenerFormArg.grdDataGrid[5, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonneesTableau, "trrMontantReglement"),
                            ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        strGridGenerFormArg.grdDataGrid[6, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rstDonneesTableau, "trrDateDernierReglement"));
                        strGridGenerFormArg.grdDataGrid[7, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonneesTableau, "trrMontantImpaye"),
                            ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        strGridGenerFormArg.grdDataGrid[8, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonneesTableau, "trrMontantPasRelancer"),
                            ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        strGridGenerFormArg.grdDataGrid[9, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonneesTableau, "trrMontantLignesSelectionnees"),
                            ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        strGridGenerFormArg.grdDataGrid[10, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstDonneesTableau, "trrDelaiReglement")));
                        strGridGenerFormArg.grdDataGrid[11, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rstDonneesTableau, "trrDateDerniereRelance"));
                        strGridGenerFormArg.grdDataGrid[12, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstDonneesTableau, "trrNiveauRelance")));
                        // The integer selection flag is turned into a boolean so the checkbox
                        // column can display it as checked or unchecked.
                        strGridGenerFormArg.grdDataGrid[13, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                             ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstDonneesTableau, "trrSelectionClient"));
                        // Column 14 is skipped because its button text comes from the column
                        // itself; columns 17 and 16 are filled in that order, which is harmless
                        // because each assignment targets a different cell.
                        strGridGenerFormArg.grdDataGrid[15, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstDonneesTableau, "trrNoEnreg")));
                        strGridGenerFormArg.grdDataGrid[17, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstDonneesTableau, "trrNoEnregDosDossier")));
                        strGridGenerFormArg.grdDataGrid[16, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstDonneesTableau, "trrCodeDossier");

                        // MoveNext comes before the cursor increment; after the last record EOF
                        // becomes true and the next pass ends the loop.
                        rstDonneesTableau.MoveNext();
                        // The cursor was set to 0 above, so adding 1 to the nullable value never
                        // yields null here.
                        strGridGenerFormArg.vlNoEnregLigne = strGridGenerFormArg.vlNoEnregLigne + 1;
                    }
                    else
                    {
                        lbBoucleChargement = true;
                    }
                }
            }

            // The recordset is closed before the connection it was opened on.
            rstDonneesTableau.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }

        /// <summary>
        /// ENREGISTRE UNE LIGNE
        /// </summary>
        /// <param name="strGridGenerFormArg"></param>
        /// <param name="bOpenAndCloseBddArg"></param>
        public void EnregistrerOneLineDataGridListeRelevesRelances(ref StruGridGenerForm strGridGenerFormArg, bool bOpenAndCloseBddArg,
            bool bReverseValueArg, bool bUpdateSelectionClientArg, bool bUpdateNiveauRelanceArg)
        {
            // On an empty grid nothing happens at all, including no database open or close.
            if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
            {
                // Callers that save many rows pass false and open the base once themselves, as
                // EnregistrerAllLinesDataGridListeRelevesRelances does.
                if (bOpenAndCloseBddArg == true)
                {
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3,
                        EnumBaseOpened.BaseGI, BillingCore.Database.EnumAffDialogException.No, BillingCore.Database.EnumEndPrgException.No);
                }

                int? vlNoEnregTerLocal;
                bool vbSelectionClientLocal;
                int? vlNoNiveauRelanceLocal;
                string vszSql;
                string vszReqUpdate;

                //******************** RECUPERATION DES DONNEES *********************
                //Récupération compteDossier
                string vszCompteDossier = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                    strGridGenerFormArg.grdDataGrid[0, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value, false);

                //Récupération vlNoEnreg TempEditRelance
                vszSql = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                    strGridGenerFormArg.grdDataGrid[15, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value, false);
                // The record number in hidden column 15 is read as text and then parsed into a
                // nullable integer.
                vlNoEnregTerLocal = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(vszSql, true);

                //Récupération vlNoNiveauRelance
                vszSql = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                    strGridGenerFormArg.grdDataGrid[12, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value, false);
                // The level comes from the editable column 12, so it reflects whatever the user
                // typed into that cell.
                vlNoNiveauRelanceLocal = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(vszSql, true);

                // Récupération vbSelectionClientLocal
                vbSelectionClientLocal = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.lNoColCocherDecocher,
                    ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);

                // Si on a besoin de reverser la valeur 
                if (bReverseValueArg == true)
                {
                    // Example: a checked cell read as true becomes false here, so a value of 0 is
                    // written instead of 1 when this flag is set.
                    vbSelectionClientLocal = !vbSelectionClientLocal;
                }

                //*********** On met à jour la table TempEditRelance ******************
                vszReqUpdate = "";

                // The SET list is built piece by piece; AjoutVirguleUpdateSql is called on the
                // accumulated text before each assignment, so with both flags set the two
                // assignments end up in one statement.
                if (bUpdateSelectionClientArg == true)
                {
                    ClassesDAO.Library.AjoutVirguleUpdateSql(ref vszReqUpdate);
                    vszReqUpdate += "TempEditRelance.terSelectionClient = ";
                    vszReqUpdate += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(vbSelectionClientLocal), false);
                }

                // With neither flag set vszReqUpdate stays empty and no UPDATE is sent to
                // TempEditRelance.
                if (bUpdateNiveauRelanceArg == true)
                {
                    ClassesDAO.Library.AjoutVirguleUpdateSql(ref vszReqUpdate);
                    vszReqUpdate += "TempEditRelance.terNiveauRelance = ";
                    vszReqUpdate += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoNiveauRelanceLocal, false);
                }

                //On met à jour la table TempEditRelance si c'est nécessaire
                if (Strings.Len(vszReqUpdate) > 0)
                {
                    // Requête
                    vszSql = "Update TempEditRelance Set " + vszReqUpdate;
                    // The WHERE clause keys on user post, application code and client account, so
                    // every TempEditRelance line of that account receives the same value.
                    vszSql = vszSql + Strings.Space(1) + "Where" + Strings.Space(1);
                    // The user id is quoted with szRenvChaineSQL before being put into the
                    // statement text.
                    vszSql = vszSql + "TempEditRelance.terNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), false);
                    vszSql = vszSql + Strings.Space(1) + "And" + Strings.Space(1);
                    vszSql = vszSql + "TempEditRelance.terCodeApplication = ";
                    // The application code comes from the RelevesRelances01 helper rather than
                    // from a method argument, so it must match the code the rows were loaded with.
                    vszSql = vszSql + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.RelevesRelances01.szRenvCodeApplicationForStruRelevesRelancesAndForm(
                        strGridGenerFormArg.strArg), false);
                    vszSql = vszSql + Strings.Space(1) + "And" + Strings.Space(1);
                    vszSql = vszSql + "TempEditRelance.terCompteClient = ";
                    vszSql = vszSql + ClassesDAO.Library.szRenvChaineSQL(vszCompteDossier, false);

                    // Runs the statement with the exception dialog and program-ending options both
                    // set to No.
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszSql, strGridGenerFormArg.strArg.strTbaSql,
                        BillingCore.Database.EnumAffDialogException.No, BillingCore.Database.EnumEndPrgException.No,
                        EnumQUOTED_IDENTIFIER.No);
                }

                //*********** On met à jour la table TempRelevesRelances ******************
                vszReqUpdate = "";

                // The same two flags drive a second SET list, this time for the summary temporary
                // table.
                if (bUpdateSelectionClientArg == true)
                {
                    ClassesDAO.Library.AjoutVirguleUpdateSql(ref vszReqUpdate);
                    vszReqUpdate += "TempRelevesRelances.trrSelectionClient = ";
                    vszReqUpdate += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(vbSelectionClientLocal), false);
                }

                if (bUpdateNiveauRelanceArg == true)
                {
                    ClassesDAO.Library.AjoutVirguleUpdateSql(ref vszReqUpdate);
                    vszReqUpdate += "TempRelevesRelances.trrNiveauRelance = ";
                    vszReqUpdate += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoNiveauRelanceLocal, false);
                }

                //On met à jour la table TempRelevesRelances si c'est nécessaire
                if (Strings.Len(vszReqUpdate) > 0)
                {
                    // Requête
                    vszSql = "Update TempRelevesRelances Set " + vszReqUpdate;
                    // Same WHERE prefix as above, but keyed on a single record instead of a whole
                    // client account.
                    vszSql = vszSql + Strings.Space(1) + "Where" + Strings.Space(1);
                    vszSql = vszSql + "TempRelevesRelances.trrNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), false);
                    vszSql = vszSql + Strings.Space(1) + "And" + Strings.Space(1);
                    vszSql = vszSql + "TempRelevesRelances.trrCodeApplication = ";
                    vszSql = vszSql + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.RelevesRelances01.szRenvCodeApplicationForStruRelevesRelancesAndForm(
                        strGridGenerFormArg.strArg), false);
                    vszSql = vszSql + Strings.Space(1) + "And" + Strings.Space(1);
                    // Only the single summary row whose trrNoEnreg came from hidden column 15 is
                    // updated.
                    vszSql = vszSql + "TempRelevesRelances.trrNoEnreg = ";
                    vszSql = vszSql + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregTerLocal, false);

                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszSql, strGridGenerFormArg.strArg.strTbaSql,
                        BillingCore.Database.EnumAffDialogException.No, BillingCore.Database.EnumEndPrgException.No,
                        EnumQUOTED_IDENTIFIER.No);
                }

                // The base is closed only when it was opened by this call, so a caller passing
                // false keeps its connection open.
                if (bOpenAndCloseBddArg == true)
                {
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
                }
            }
        }

        /// <summary>
        /// ENREGISTRE TOUTES LES LIGNES
        /// </summary>
        /// <param name="strGridGenerFormArg"></param>
        public void EnregistrerAllLinesDataGridListeRelevesRelancesDetail(ref StruGridGenerForm strGridGenerFormArg)
        {
            // Detail-grid save: writes every line's selection back to TempEditRelance, then
            // refreshes the selected total of the current summary row.
            int? vlNoEnregTerLocal;
            bool vbSelectionClientLocal;
            string vszSql;

            // Used only at the end to read back the recomputed selected total.
            var rstDonneesTableau = new RecordsetClass();

            // One connection serves every row update and the total refresh; it is closed at the
            // end of the method.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3,
                EnumBaseOpened.BaseGI, BillingCore.Database.EnumAffDialogException.No, BillingCore.Database.EnumEndPrgException.No);

            // Loops over every row, not only selected ones, so each visible detail line is written
            // back.
            for (int vlIndiceBoucle = 0; vlIndiceBoucle <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; vlIndiceBoucle++)
            {

                // The cursor is left at the last row index when the loop ends.
                strGridGenerFormArg.vlNoEnregLigne = vlIndiceBoucle;

                //******************** RECUPERATION DES DONNEES *********************

                //Récupération vlNoEnreg TempEditRelance
                vszSql = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                    strGridGenerFormArg.grdDataGrid[8, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value, false);
                // Index 8 is the hidden terNoEnreg column of the detail layout, so this method
                // expects the detail grid, not the summary grid.
                vlNoEnregTerLocal = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(vszSql, true);

                // Récupération vbSelectionClientLocal
                vbSelectionClientLocal = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.lNoColCocherDecocher,
                    ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);

                //*********** On met à jour la table TempEditRelance ******************

                // Requête
                vszSql = "Update TempEditRelance Set TempEditRelance.terSelectionClient = ";
                // Each detail line is updated by its own terNoEnreg, unlike the per-account update
                // in EnregistrerOneLineDataGridListeRelevesRelances.
                vszSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(vbSelectionClientLocal), false);
                vszSql = vszSql + Strings.Space(1) + "Where" + Strings.Space(1);
                vszSql = vszSql + "TempEditRelance.terNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), false);
                vszSql = vszSql + Strings.Space(1) + "And" + Strings.Space(1);
                vszSql = vszSql + "TempEditRelance.terCodeApplication = ";
                vszSql = vszSql + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.RelevesRelances01.szRenvCodeApplicationForStruRelevesRelancesAndForm(
                    strGridGenerFormArg.strArg), false);
                vszSql = vszSql + Strings.Space(1) + "And" + Strings.Space(1);
                vszSql = vszSql + "TempEditRelance.terNoEnreg = ";
                vszSql = vszSql + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregTerLocal, false);

                // Sent once per row, with the exception dialog and program-ending options both set
                // to No.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszSql, strGridGenerFormArg.strArg.strTbaSql,
                    BillingCore.Database.EnumAffDialogException.No, BillingCore.Database.EnumEndPrgException.No,
                    EnumQUOTED_IDENTIFIER.No);
            }

            // Mise à jour de la montant des lignes sélectionnées dans le grid principal
            string vszWhere = "Where trrNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), false);
            // The WHERE text targets the summary row vlNoEnregTrr held in strOneRelRelGrid01, the
            // row whose detail is displayed, and is reused for both the UPDATE and the SELECT
            // below.
            vszWhere = vszWhere + Strings.Space(1) + "And" + Strings.Space(1);
            vszWhere += "trrCodeApplication = ";
            vszWhere += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.RelevesRelances01.szRenvCodeApplicationForStruRelevesRelancesAndForm(
                    strGridGenerFormArg.strArg), false);
            vszWhere = vszWhere + Strings.Space(1) + "And" + Strings.Space(1);
            vszWhere += "trrNoEnreg = ";
            vszWhere += ClassesDAO.Library.szRenvNbreSQLInteger(strGridGenerFormArg.strOneRelRelGrid01.vlNoEnregTrr, false);

            // Sums terMontantFacture over that account's lines whose selection is 1; example:
            // lines of 100, 250 and 40 with the first and third selected give 140, and with none
            // selected SQL Sum returns NULL.
            vszSql = "Update TempRelevesRelances Set trrMontantLignesSelectionnees = (Select Sum(terMontantFacture) ";
            vszSql += "From TempEditRelance Where ";
            vszSql = vszSql + "TempEditRelance.terNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), false);
            vszSql = vszSql + Strings.Space(1) + "And" + Strings.Space(1);
            vszSql = vszSql + "TempEditRelance.terCodeApplication = ";
            vszSql += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.RelevesRelances01.szRenvCodeApplicationForStruRelevesRelancesAndForm(
                    strGridGenerFormArg.strArg), false);
            vszSql = vszSql + Strings.Space(1) + "And" + Strings.Space(1);
            vszSql += "TempEditRelance.terCompteClient = ";
            vszSql += ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strOneRelRelGrid01.szNumeroCompteDetail, false);
            vszSql += "And IsNull(TempEditRelance.terSelectionClient, 0) = 1) ";
            vszSql += vszWhere;

            // Runs after the loop so the total reflects the selections just written.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszSql, strGridGenerFormArg.strArg.strTbaSql,
                BillingCore.Database.EnumAffDialogException.No, BillingCore.Database.EnumEndPrgException.No,
                EnumQUOTED_IDENTIFIER.No);

            // Reads back the total just stored for the same summary row.
            vszSql = "Select trrMontantLignesSelectionnees From TempRelevesRelances ";
            vszSql += vszWhere;

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstDonneesTableau, vszSql, strGridGenerFormArg.strArg);

            // With no matching summary row, the else branch sets the total to 0.
            if (rstDonneesTableau.RecordCount > 0)
            {
                // The value goes through lfNullZero before being stored in strOneRelRelGrid01, for
                // use in the summary grid.
                strGridGenerFormArg.strOneRelRelGrid01.lfMontantLignesSelectionnees =
                    ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonneesTableau, "trrMontantLignesSelectionnees"));
            }
            else
            {
                // With no matching summary row the total is set to 0.
                strGridGenerFormArg.strOneRelRelGrid01.lfMontantLignesSelectionnees = 0;
            }

            // This method frees the recordset with CloseNothingRecordSetADO, while the load
            // methods call Close directly.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstDonneesTableau);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }

        /// <summary>
        /// ENREGISTRE TOUTES LES LIGNES
        /// </summary>
        /// <param name="strGridGenerFormArg"></param>
        public void EnregistrerAllLinesDataGridListeRelevesRelances(ref StruGridGenerForm strGridGenerFormArg)
        {
            // Opens the base once for the whole loop; each per-row call below receives false so it
            // neither reopens nor closes it.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3,
                EnumBaseOpened.BaseGI, BillingCore.Database.EnumAffDialogException.No, BillingCore.Database.EnumEndPrgException.No);

            for (int vlIndiceBoucle = 0; vlIndiceBoucle <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; vlIndiceBoucle++)
            {
                // Sets the row cursor that EnregistrerOneLineDataGridListeRelevesRelances uses to
                // address its cells.
                strGridGenerFormArg.vlNoEnregLigne = vlIndiceBoucle;

                // Arguments: no open or close, no value reversal, and both the selection and the
                // reminder level are written.
                EnregistrerOneLineDataGridListeRelevesRelances(ref strGridGenerFormArg, false, false, true, true);
            }

            // Closed once after every row has been saved.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }

        /// <summary>
        /// PREPARE LE TABLEAU GENERIQUE POUR LA LISTE DES RELEVES RELANCES DETAIL
        /// </summary>
        /// <param name="strGridGenerFormArg"></param>
        private void CreeColonnesTableauListeRelevesRelancesDetail(ref StruGridGenerForm strGridGenerFormArg)
        {
            // Called only from ChargerTableauGeneriqueListeRelevesRelancesDetail; the detail
            // layout has nine columns, the last one hidden.
            var colonneCocherDecocher = new System.Windows.Forms.DataGridViewCheckBoxColumn();

            //************************ PREPARATION DES CONFIGURATIONS COMMUNES POUR LE TABLEAU ****************************
            ClassesDAO.GestionCodeProduit11.PreparerTableauGeneriquePourSaisieSimple(ref strGridGenerFormArg);

            //*********************** CREATION ET FORMATAGE DES COLONNES POUR LE DATA GRID ***************
            //COLONNE 0 
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateFacture", "Date facture");

            // Formatage de la colonne
            System.Windows.Forms.DataGridViewColumn colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[0];
            // Both date columns take their visibility from the same Missions10 rule used for the
            // first summary column.
            colonneTemp.Visible = ClassesDAO.Missions10.bColonneCodeGroupeVisibleOnDataGridView(ref strGridGenerFormArg);
            colonneTemp.ReadOnly = true;
            colonneTemp.Width = 80;
            colonneTemp.DefaultCellStyle.Format = "d";

            //COLONNE 1 
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDatePiece", "Date pièce");

            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[1];
            // Same visibility rule as column 0, so the two date columns are shown or hidden
            // together.
            colonneTemp.Visible = ClassesDAO.Missions10.bColonneCodeGroupeVisibleOnDataGridView(ref strGridGenerFormArg);
            colonneTemp.ReadOnly = true;
            colonneTemp.Width = 80;
            colonneTemp.DefaultCellStyle.Format = "d";

            //COLONNE 2 
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPieceFacture", "Pièce facture");

            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[2];
            colonneTemp.Visible = true;
            colonneTemp.ReadOnly = true;
            colonneTemp.Width = 90;

            //COLONNE 3 
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleLigne", "Libellé");

            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[3];
            colonneTemp.Visible = true;
            colonneTemp.ReadOnly = true;
            colonneTemp.Width = 170;

            //COLONNE 4 
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateEcheance", "Date d'échéance");

            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[4];
            colonneTemp.Visible = true;
            colonneTemp.ReadOnly = true;
            colonneTemp.Width = 80;
            colonneTemp.DefaultCellStyle.Format = "d";

            //COLONNE 5 
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMontantTTC", "Montant TTC");

            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[5];
            colonneTemp.Visible = true;
            colonneTemp.ReadOnly = true;
            colonneTemp.Width = 80;
            colonneTemp.DefaultCellStyle.Format = "c";
            colonneTemp.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;

            //COLONNE 6 : Pas relancer RelRel
            colonneCocherDecocher.HeaderText = "Ne pas relancer";
            // This column shows the terLigPasRelancer flag and is read-only, so the user cannot
            // change it.
            colonneCocherDecocher.Name = "coloPasRelancerRelRelDetail";
            strGridGenerFormArg.grdDataGrid.Columns.Add(colonneCocherDecocher);
            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[6];
            colonneTemp.Visible = true;
            colonneTemp.ReadOnly = true;
            colonneTemp.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxDeverrouMission;
            colonneTemp.Width = 70;
            colonneTemp.ToolTipText = "Donnée non modifiable issue de la comptabilité Sage Production Experts :" + System.Environment.NewLine +
                "ligne marquée 'Ne pas relancer'";

            //COLONNE 7 : Sélection de la ligne RelRel
            colonneCocherDecocher = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            // A new column object is needed here because a DataGridViewColumn already added to a
            // grid cannot be added a second time.
            colonneCocherDecocher.HeaderText = "Sélection";
            colonneCocherDecocher.Name = "coloSelectionRelRelDetail";
            strGridGenerFormArg.grdDataGrid.Columns.Add(colonneCocherDecocher);
            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[7];
            colonneTemp.Visible = true;
            // The editable selection column; the detail save reads it through
            // lNoColCocherDecocher, which must therefore point at index 7 for this grid.
            colonneTemp.ReadOnly = false;
            colonneTemp.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxDeverrouMission;
            colonneTemp.Width = 60;
            colonneTemp.ToolTipText = "Cocher / décocher cette case pour prendre ou " + System.Environment.NewLine +
                "ne pas prendre en compte la ligne comptable lors de l'édition";

            //COLONNE 8 
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloTerNoEnreg", "terNoEnreg");

            // Formatage de la colonne
            colonneTemp = strGridGenerFormArg.grdDataGrid.Columns[8];
            // Hidden record key read back at index 8 by
            // EnregistrerAllLinesDataGridListeRelevesRelancesDetail to target each TempEditRelance
            // line.
            colonneTemp.Visible = false;
            colonneTemp.ReadOnly = true;
        }

        /// <summary>
        /// CHARGE LE TABLEAU GENERIQUE POUR LA LISTE DES RELEVES RELANCES DETAIL 
        /// </summary>
        /// <param name="strGridGenerFormArg"></param>
        public void ChargerTableauGeneriqueListeRelevesRelancesDetail(ref StruGridGenerForm strGridGenerFormArg, string vszCodeApplicationArg)
        {
            //***************************************** DECLARATION DES VARIABLES *************************************
            var rstDonneesTableau = new RecordsetClass();

            // Columns are built first so the layout exists even if no lines are returned.
            CreeColonnesTableauListeRelevesRelancesDetail(ref strGridGenerFormArg);

            // Opens the base selected by BaseGI; it is closed at the end of this method.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3,
                EnumBaseOpened.BaseGI, BillingCore.Database.EnumAffDialogException.No, BillingCore.Database.EnumEndPrgException.No);

            // The query is limited to one account, szNumeroCompteDetail from strOneRelRelGrid01,
            // so that field must be set before the call.
            var szReqSql = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempEditRelance(strGridGenerFormArg.strArg, vszCodeApplicationArg,
                strGridGenerFormArg.strOneRelRelGrid01.szNumeroCompteDetail, true);

            // Initialisaiton de l'enregistrement
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstDonneesTableau, szReqSql, strGridGenerFormArg.strArg);

            //**************************************** CHARGEMENTS DES DONNEES DANS LE TABLEAU SI IL Y A DES DONNEES ******
            if (rstDonneesTableau.RecordCount > 0)
            {
                // Reached only when the query returned at least one line.
                rstDonneesTableau.MoveFirst();
                bool lbBoucleChargement = false;

                // The row cursor restarts at 0 so each record's cells land on the row just added.
                strGridGenerFormArg.vlNoEnregLigne = (int?)0;

                while (lbBoucleChargement == false)
                {
                    // Each pass copies one record; EOF ends the loop on the following pass.
                    if (rstDonneesTableau.EOF == false)
                    {
                        strGridGenerFormArg.grdDataGrid.Rows.Add();
                        strGridGenerFormArg.grdDataGrid[0, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rstDonneesTableau, "terDateFactureFacture"));
                        // The piece date is read from terLigneDatePieceForEdition and converted
                        // with the same date helper used for the other dates.
                        strGridGenerFormArg.grdDataGrid[1, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rstDonneesTableau, "terLigneDatePieceForEdition"));
                        strGridGenerFormArg.grdDataGrid[2, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstDonneesTableau, "terLignePieceFacture");
                        strGridGenerFormArg.grdDataGrid[3, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstDonneesTableau, "terLigneLibelleFacture");
                        strGridGenerFormArg.grdDataGrid[4, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rstDonneesTableau, "terDateEcheanceFacture"));
                        // Amounts use the same currency decimal count as the summary grid.
                        strGridGenerFormArg.grdDataGrid[5, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonneesTableau, "terMontantFacture"),
                            ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        // terLigPasRelancer feeds the read-only column 6 and terSelectionClient
                        // feeds the editable column 7, both converted from integer to boolean.
                        strGridGenerFormArg.grdDataGrid[6, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstDonneesTableau, "terLigPasRelancer"));
                        strGridGenerFormArg.grdDataGrid[7, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                             ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstDonneesTableau, "terSelectionClient"));
                        // Fills the hidden key column 8 as integer text.
                        strGridGenerFormArg.grdDataGrid[8, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstDonneesTableau, "terNoEnreg")));

                        // MoveNext comes before the increment, mirroring the summary load loop.
                        rstDonneesTableau.MoveNext();
                        strGridGenerFormArg.vlNoEnregLigne = strGridGenerFormArg.vlNoEnregLigne + 1;
                    }
                    else
                    {
                        lbBoucleChargement = true;
                    }
                }
            }

            // The recordset is closed before the connection.
            rstDonneesTableau.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }

        /// <summary>
        ///  COCHE OU DECOCHE LES LIGNES RENVOYEES POUR LA CONSULTATION DES RELEVES RELANCES DETAIL
        /// </summary>
        /// <param name="strGridGenerFormArg"></param>
        public void CocherDecocherTableauGeneriqueMultiLinesForRelevesRelances(ref StruGridGenerForm strGridGenerFormArg)
        {
            // Applies one checked or unchecked value to the selected rows, or to the current row
            // when none are selected, and saves each row immediately.
            bool vbCocherDecocher;

            // On recupère l'action à effectuer
            if (strGridGenerFormArg.szActionCocherDecocher == "cocher")
            {
                // Exact, case-sensitive match; any other value, including null, unchecks.
                vbCocherDecocher = true;
            }
            else
            {
                vbCocherDecocher = false;
            }

            // Si il y a des lignes sélectionnées dans le grid
            if (strGridGenerFormArg.grdDataGrid.SelectedRows.Count > 0)
            {
                // On effectue l'action
                for (int vlIncreBoucle = 0; vlIncreBoucle <= strGridGenerFormArg.grdDataGrid.SelectedRows.Count - 1; vlIncreBoucle++)
                {
                    // lIndiceLigne is the position within SelectedRows, which need not match the
                    // grid row index.
                    strGridGenerFormArg.lIndiceLigne = vlIncreBoucle;

                    System.Windows.Forms.DataGridViewRow vrdgGridLineDatas = strGridGenerFormArg.grdDataGrid.SelectedRows[strGridGenerFormArg.lIndiceLigne];
                    // The real grid row index is copied into vlNoEnregLigne because the save
                    // method addresses cells through it.
                    strGridGenerFormArg.vlNoEnregLigne = vrdgGridLineDatas.Index;

                    // The cell is set before saving, so the save reads the new value and is called
                    // with no reversal.
                    strGridGenerFormArg.grdDataGrid.SelectedRows[strGridGenerFormArg.lIndiceLigne].Cells[strGridGenerFormArg.lNoColCocherDecocher].Value =
                        vbCocherDecocher;

                    // Each row opens and closes the base itself, and the save reads summary-layout
                    // columns 0, 12 and 15.
                    EnregistrerOneLineDataGridListeRelevesRelances(ref strGridGenerFormArg, true, false, true, true);
                }
            }
            else // Si il n'y a pas de lignes sélectionnées dans le grid
            {
                // Without a selection only the current row is changed, and only when the grid has
                // rows.
                if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
                {
                    // CurrentRow gives the row index that is both written and saved.
                    strGridGenerFormArg.vlNoEnregLigne = strGridGenerFormArg.grdDataGrid.CurrentRow.Index;
                    strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[
                        strGridGenerFormArg.lNoColCocherDecocher].Value = vbCocherDecocher;

                    // Same save call as in the selected-rows branch, with its own open and close
                    // of the base.
                    EnregistrerOneLineDataGridListeRelevesRelances(ref strGridGenerFormArg, true, false, true, true);
                }
            }
        }
    }
}
