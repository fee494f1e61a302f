/*
 * Builds and drives a budget-carry-over grid for one dossier or for every dossier, working against
 * the temporary table TempBudgAct10. ChargerTableauGeneriqueForRecondPriberelDossAllDossForForm
 * lays out the grid columns and fills one row per matching temporary record, with every row
 * ticked. ReconduireBudgetDossAllDoss then copies each row's tick back into the table and counts
 * the ticked rows. It either runs a stored procedure that rebuilds from existing budgets or opens
 * a detail or global form, depending on the chosen data origin. Every step opens its own client
 * connection and closes it before returning, and all queries are scoped by the user id and the
 * application code from szRenvCodeAppliForRecondPriberelDossAllDoss.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;

namespace BillingDAO.Budgets
{
    public class RecondBudgets04
    {
        #region PROPRIETES

        /// <summary>
        /// ArgumentsDAO and ClassesDAO are the two context objects used for every database and UI
        /// helper call here; they are also handed on to the forms opened by
        /// PreparerOpenFormForRecondBudgetDossAllDoss.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }
        #endregion
        #region CONSTRUCTEUR

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <remarks>
        /// </remarks>
        public RecondBudgets04(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            // The helper objects built below receive the same two context objects, so they all
            // share one configuration with this class.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            this.RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            this.RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new BillingDAO.Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }
        #endregion

        #region METHODES

        /// <summary>
        /// sRenvCodeAppliForRecondPriberelDossAllDoss
        /// </summary>
        /// <remarks>
        /// </remarks>
        private string szRenvCodeAppliForRecondPriberelDossAllDoss(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
        {
            // Gives the application code that scopes every TempBudgAct10 query, update and stored
            // procedure call in this class. A blank dossier code (empty, or null turned empty by
            // szNullVide) selects the all-dossiers code; for example, a dossier code "DOS01" gives
            // RECOND_PRIBEREL_TPS_SAIS_ONE_DOS.
            string szRenvCodeAppliForRecondPriberelDossAllDossRet = null;
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRecondPriberelArg.szCodeDossierOrModele)) == 0)
            {
                szRenvCodeAppliForRecondPriberelDossAllDossRet = "RECOND_PRIBEREL_TPS_SAIS_ALL_DOS";
            }
            else
            {
                szRenvCodeAppliForRecondPriberelDossAllDossRet = "RECOND_PRIBEREL_TPS_SAIS_ONE_DOS";
            }
            return szRenvCodeAppliForRecondPriberelDossAllDossRet;
        }

        /// <summary>
        /// CreeColonnesTableauGeneriqueForRecondPriberelDossAllDoss
        /// </summary>
        /// <remarks>
        /// </remarks>
        private void CreeColonnesTableauGeneriqueForRecondPriberelDossAllDoss(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
        {
            // Rebuilds the grid from scratch with a fixed column order. The loader and the
            // tick-reading loop address cells by index (0 = tick, 6 to 8 = hidden keys), so
            // adding, removing or reordering columns here must be mirrored in both places.
            DataGridViewCheckBoxColumn colCheckBox = new DataGridViewCheckBoxColumn();
            DataGridViewColumn columnGenere = new DataGridViewColumn();

            BillingDAO.ConstantsTypes.StruColorGrid strColorGrid = new BillingDAO.ConstantsTypes.StruColorGrid();
            strColorGrid.Initialize();
            // Fills the colour set from the collaborators' settings, so that the editable tick
            // column can be tinted with colorZoneEditableSeule below.
            DataGridView01.RensStruColorGridWithTableCollaborateurs(strRecondPriberelArg.strArg, ref strColorGrid, true);

            // Rows are cleared before columns, and the columns are cleared so that the Columns[n]
            // lookups below match the order in which columns are added.
            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            strGridGenerFormArg.grdDataGrid.Columns.Clear();
            strGridGenerFormArg.grdDataGrid.MultiSelect = true;
            strGridGenerFormArg.grdDataGrid.AllowUserToAddRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToDeleteRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToOrderColumns = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToResizeRows = false;
            strGridGenerFormArg.grdDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            // Reconduire
            colCheckBox = new DataGridViewCheckBoxColumn();
            // The tick column is the only one users can edit; every other column is set read-only.
            colCheckBox.HeaderText = "Recond.";
            colCheckBox.Name = "coloChkReconduire";
            strGridGenerFormArg.grdDataGrid.Columns.Add(colCheckBox);
            // Index 0 is correct only because the grid was emptied above; the same holds for
            // indexes 1 to 8 that follow.
            columnGenere = strGridGenerFormArg.grdDataGrid.Columns[0];
            columnGenere.Visible = true;
            columnGenere.ReadOnly = false;
            columnGenere.Width = 50;
            DataGridView01.SetBackColorToColumnGrid(ref columnGenere, strColorGrid.colorZoneEditableSeule, false);
            // The same context menu is attached to the tick column header here and to the whole
            // grid at the end of this method.
            columnGenere.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller;

            // Libellé dossier
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleDossier", "Dossier");
            columnGenere = strGridGenerFormArg.grdDataGrid.Columns[1];
            columnGenere.Visible = true;
            columnGenere.ReadOnly = true;
            columnGenere.Width = 120;

            // Libellé Mission
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleMission", "Mission");
            columnGenere = strGridGenerFormArg.grdDataGrid.Columns[2];
            columnGenere.Visible = true;
            columnGenere.ReadOnly = true;
            columnGenere.Width = 100;

            // Millèsime
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeMillesime", "Millésime");
            columnGenere = strGridGenerFormArg.grdDataGrid.Columns[3];
            columnGenere.Visible = true;
            columnGenere.ReadOnly = true;
            columnGenere.Width = 80;

            // BudgetDebutNew
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateDebutNew", "Date début budget");
            columnGenere = strGridGenerFormArg.grdDataGrid.Columns[4];
            columnGenere.Visible = true;
            columnGenere.ReadOnly = true;
            // The "d" format shows only the date part of the values the loader puts in this
            // column.
            columnGenere.DefaultCellStyle.Format = "d";
            columnGenere.Width = 100;

            // BudgetFinNew
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateFinNew", "Date fin budget");
            columnGenere = strGridGenerFormArg.grdDataGrid.Columns[5];
            columnGenere.Visible = true;
            columnGenere.ReadOnly = true;
            columnGenere.DefaultCellStyle.Format = "d";
            columnGenere.Width = 100;

            // Numéro enregistrement Tub
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregTub", "NoEnregTub");
            // Columns 6 to 8 are hidden but carry the key fields (tubNoEnreg, tubNoEnregMisOld,
            // tubCodeDossier). TesterBeforeReconduireBudgetMissionDossAllDoss uses them to target
            // each row's UPDATE.
            columnGenere = strGridGenerFormArg.grdDataGrid.Columns[6];
            columnGenere.Visible = false;
            columnGenere.ReadOnly = true;

            // Numéro enregistrement Mis
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregMisOld", "NoEnregMisOld");
            columnGenere = strGridGenerFormArg.grdDataGrid.Columns[7];
            columnGenere.Visible = false;
            columnGenere.ReadOnly = true;

            // DossCodeDossier
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDossCodeDossier", "DossCodeDossier");
            columnGenere = strGridGenerFormArg.grdDataGrid.Columns[8];
            columnGenere.Visible = false;
            columnGenere.ReadOnly = true;

            // Context Menu Tableau général
            strGridGenerFormArg.grdDataGrid.ContextMenuStrip = strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller;
        }

        /// <summary>
        /// szRenvQryForRecondPriberelDossAllDoss
        /// </summary>
        /// <remarks>
        /// Query requête pour ligne Dossier
        /// </remarks>
        private string szRenvQryForRecondPriberelDossAllDoss(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
        {
            // Builds the SELECT that feeds the grid, one row per temporary record prepared for
            // this user and application code.
            string szRenvQryForRecondPriberelDossAllDossRet = "Select tubNoEnreg, tubLibelleDossier, tubLibelleMission";
            szRenvQryForRecondPriberelDossAllDossRet += ", tubMisDateDebutOld, tubMisDateFinOld";
            szRenvQryForRecondPriberelDossAllDossRet += ", tubMisDateDebutBudgetOld, tubMisDateFinBudgetOld";
            szRenvQryForRecondPriberelDossAllDossRet += ", tubCodeMillesimeOld, tubCodeDossier, tubNoEnregMisOld ";
            szRenvQryForRecondPriberelDossAllDossRet += " From TempBudgAct10 ";
            // Filtering on the user id and the application code keeps rows from other users, and
            // from the other one-dossier/all-dossiers mode, out of the grid.
            szRenvQryForRecondPriberelDossAllDossRet += " Where tubNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm());
            szRenvQryForRecondPriberelDossAllDossRet += " And tubCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(this.szRenvCodeAppliForRecondPriberelDossAllDoss(ref strGridGenerFormArg, ref strRecondPriberelArg));
            // Only records whose tubDetailMissionBudget is null or 0 are listed. The count check
            // in PreparerOpenFormForRecondBudgetDossAllDoss looks instead at records where it
            // equals 1.
            szRenvQryForRecondPriberelDossAllDossRet += " And IsNull(tubDetailMissionBudget, 0) = 0";
            // The dossier filter is added only when a dossier code is given; with a blank code,
            // all dossiers for this user and application code are returned.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRecondPriberelArg.szCodeDossierOrModele)) != 0)
            {
                szRenvQryForRecondPriberelDossAllDossRet += " And tubCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeDossierOrModele);
            }
            // Only records whose new budget management type matches the type being carried over
            // are kept.
            szRenvQryForRecondPriberelDossAllDossRet += " And tubMisTypeGestionBudgetMissionNew = " + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szTypeGestionBudgetMissionReconduit);
            // Rows arrive sorted by dossier label, then mission label, then record number, and the
            // grid keeps that order.
            szRenvQryForRecondPriberelDossAllDossRet += " Order By tubLibelleDossier, tubLibelleMission, tubNoEnreg";
            return szRenvQryForRecondPriberelDossAllDossRet;
        }


        /// <summary>
        /// ChargerTableauGeneriqueForRecondBudget.
        /// </summary>
        /// <remarks>
        /// Fill Grille.
        /// </remarks>
        public void ChargerTableauGeneriqueForRecondPriberelDossAllDossForForm(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
        {
            // Columns must exist before rows are added, because the loop writes to cells by column
            // index.
            this.CreeColonnesTableauGeneriqueForRecondPriberelDossAllDoss(ref strGridGenerFormArg, ref strRecondPriberelArg);

            // Opens the client database connection; it is closed at the end of this method once
            // the recordset is closed.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);

            // 1- Restituer les enregistrements
            string szChaineSQL = this.szRenvQryForRecondPriberelDossAllDoss(ref strGridGenerFormArg, ref strRecondPriberelArg);
            // The recordset object comes from the caller's structure and is reused; it is opened
            // here and closed below.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRecondPriberelArg.rcdRecond, szChaineSQL, strRecondPriberelArg.strArg);
            // With no matching record, the grid keeps its columns but has no rows, and the
            // recordset and connection are still closed.
            if (strRecondPriberelArg.rcdRecond.RecordCount > 0)
            {
                strRecondPriberelArg.rcdRecond.MoveFirst();
                System.Nullable<bool> bFinFichier = false;
                // lIndiceLigne tracks the row that was just appended. Rows.Add appends at the end
                // of a grid cleared beforehand, so after three records it holds 3 and rows 0 to 2
                // are filled.
                strGridGenerFormArg.lIndiceLigne = 0;
                // The loop runs until EOF sets bFinFichier, reading one record per pass.
                while (!bFinFichier == true)
                {
                    if (!strRecondPriberelArg.rcdRecond.EOF)
                    {
                        strGridGenerFormArg.grdDataGrid.Rows.Add();
                        // Every loaded row starts ticked, so by default all listed missions are
                        // carried over unless the user unticks them.
                        strGridGenerFormArg.grdDataGrid[0, strGridGenerFormArg.lIndiceLigne].Value = true; // Reconduire
                        strGridGenerFormArg.grdDataGrid[1, strGridGenerFormArg.lIndiceLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tubLibelleDossier");
                        strGridGenerFormArg.grdDataGrid[2, strGridGenerFormArg.lIndiceLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tubLibelleMission");
                        strGridGenerFormArg.grdDataGrid[3, strGridGenerFormArg.lIndiceLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tubCodeMillesimeOld");
                        // The two date columns are filled from the tubMisDateDebutBudgetOld and
                        // tubMisDateFinBudgetOld fields through the date null-value helper.
                        strGridGenerFormArg.grdDataGrid[4, strGridGenerFormArg.lIndiceLigne].Value = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tubMisDateDebutBudgetOld");
                        strGridGenerFormArg.grdDataGrid[5, strGridGenerFormArg.lIndiceLigne].Value = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tubMisDateFinBudgetOld");
                        // The hidden key columns are filled here; they are read back by the update
                        // loop in TesterBeforeReconduireBudgetMissionDossAllDoss.
                        strGridGenerFormArg.grdDataGrid[6, strGridGenerFormArg.lIndiceLigne].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tubNoEnreg");
                        strGridGenerFormArg.grdDataGrid[7, strGridGenerFormArg.lIndiceLigne].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tubNoEnregMisOld");
                        strGridGenerFormArg.grdDataGrid[8, strGridGenerFormArg.lIndiceLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tubCodeDossier");
                        // The recordset moves forward before the row index is incremented, so the
                        // next pass adds a new row for the next record.
                        strRecondPriberelArg.rcdRecond.MoveNext();
                        strGridGenerFormArg.lIndiceLigne++;
                    } // not strRecondPriberelArg.rcdRecond.EOF
                    else
                    {
                        bFinFichier = true;
                    }
                }
            }
            // Releases the recordset first, then the connection opened at the start of this
            // method.
            strRecondPriberelArg.rcdRecond.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);
        }
        /// <summary>
        /// TesterBeforeReconduireBudgetMissionDossAllDoss.
        /// </summary>
        /// <remarks>
        /// Teste si il faut rentrer dans la boucle de décochage des lignes
        /// </remarks>
        private void TesterBeforeReconduireBudgetMissionDossAllDoss(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
        {
            // Resets the outcome fields on each call. ReconduireBudgetDossAllDoss reads
            // lNbreLinesReconduites right after this method returns.
            strRecondPriberelArg.bReconduire = true;
            strRecondPriberelArg.lNbreLinesReconduites = 0;

            // Ouvrir Connexion CLIENT
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);

            // Saves the counter label's state before the loop changes its text;
            // RemettreAffCompteurLblCompteurTxtEtatInitial restores it after the loop.
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);
            {
                string szChaineSQL;
                bool bisChkEchechk;

                int Index;
                int loopTo;
                // Every grid row is visited, ticked or not, so unticked rows get 0 written and
                // ticked rows get 1. An empty grid runs no pass and leaves the count at 0.
                for (Index = 0, loopTo = strGridGenerFormArg.grdDataGrid.Rows.Count - 1; Index <= loopTo; Index++) // Col ChkBox
                {
                    // The current row index is stored in the shared structure; the cell reads and
                    // the progress text below both take it from there.
                    strGridGenerFormArg.vlNoEnregLigne = Index;
                    // Reads the tick in column 0 through the library's boolean cell reader.
                    bisChkEchechk = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[0].Value);
                    if (bisChkEchechk == true)
                    {
                        // Counts ticked rows. For example, five rows with two unticked give 3, and
                        // zero here makes the caller stop before any carry-over.
                        strRecondPriberelArg.lNbreLinesReconduites++;
                    }

                    // Mise à jour colonne ChkBox
                    szChaineSQL = "Update TempBudgAct10 Set tubReconductionMission = ";
                    // The boolean is turned into an integer for the SQL, so a ticked row writes 1
                    // and an unticked row writes 0 into tubReconductionMission.
                    szChaineSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bisChkEchechk));
                    szChaineSQL += " Where tubNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm());
                    szChaineSQL += " And tubCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(this.szRenvCodeAppliForRecondPriberelDossAllDoss(ref strGridGenerFormArg, ref strRecondPriberelArg));
                    // The record is identified by user id, application code and the three hidden
                    // key cells. The tubNoEnreg value in column 6 goes through the
                    // number-formatting and integer helpers before being written into the SQL.
                    szChaineSQL += " And tubNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[6].Value))); // tubNoEnreg
                    szChaineSQL += " And tubCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[8].Value));
                    szChaineSQL += " And tubNoEnregMisOld = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[7].Value)));
                    // Sends one UPDATE per grid row on the connection opened at the start of this
                    // method.
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szChaineSQL, strRecondPriberelArg.strArg.strTbaSql);
                    // Shows the current row index as progress while the loop runs.
                    ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Traitement en cours " + System.Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)));
                }
            }
            // Remettre DataGrid en état initial
            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
            // Fermer Connexion CLIENT
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);
        }

        /// <summary>
        /// PreparerOpenFormForRecondBudgetDossAllDoss
        /// </summary>
        /// <remarks>
        /// </remarks>
        private void PreparerOpenFormForRecondBudgetDossAllDoss(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
        {
            // Stays true unless the count check below reports nothing to carry over; no form is
            // opened when it is false.
            bool bOuvrirForm = true;

            // Ouvrir Connexion CLIENT
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);

            // 1- Exécuter la procédure CLIENT "procGILireBuaAndProForTub"
            string szChaineSQL = "EXECUTE procGILireBuaAndProForTubAndTbe " + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), true);
            // Procedure arguments in order: user id, application code, dossier code, then an
            // integer flag.
            szChaineSQL += ClassesDAO.Library.szRenvChaineSQL(this.szRenvCodeAppliForRecondPriberelDossAllDoss(ref strGridGenerFormArg, ref strRecondPriberelArg), true);
            szChaineSQL += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeDossierOrModele, true);
            // The flag is the inverse of whether a dossier code is given. For example, "DOS01"
            // passes false and a blank code passes true, each turned into an integer.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRecondPriberelArg.szCodeDossierOrModele)) != 0)
            {
                szChaineSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
            }
            else
            {
                szChaineSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true));
            }
            // The procedure runs before the count below, and that count reads TempBudgAct10 with
            // the same user id and application code.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szChaineSQL, strRecondPriberelArg.strArg.strTbaSql);


            // Test la Table TEMP si la reconduction est à traiter
            var szNameChampReqSimple = "NbreTub002";// signifier le nom du champs dans la clause SELECT
            // Counts the detail-budget records (tubDetailMissionBudget = 1) for this user,
            // application code, optional dossier and budget management type. The alias NbreTub002
            // is the field name that bRechCountEnregInTable reads.
            szChaineSQL = "Select Count(*) As " + szNameChampReqSimple + " From TempBudgAct10 ";
            szChaineSQL += " Where tubNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm());
            szChaineSQL += " And tubCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(this.szRenvCodeAppliForRecondPriberelDossAllDoss(ref strGridGenerFormArg, ref strRecondPriberelArg));
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRecondPriberelArg.szCodeDossierOrModele)) != 0)
            {
                szChaineSQL += " And tubCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeDossierOrModele);
            }
            szChaineSQL += " And IsNull(tubDetailMissionBudget, 0) = 1";
            szChaineSQL += " And tubMisTypeGestionBudgetMissionNew = " + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szTypeGestionBudgetMissionReconduit);
            int lResult = 0;
            // When the count helper returns false, a message is shown and no form is opened; the
            // connection is still closed below.
            if (!ClassesDAO.RechEnregTables.bRechCountEnregInTable(strRecondPriberelArg.strArg, szChaineSQL, szNameChampReqSimple, ref lResult))
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Les missions sélectionnées n'ont pas de budget à reconduire", "Sage Gestion Cabinet Experts");
                bOuvrirForm = false;
            }

            // Fermer Connexion CLIENT
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);

            // The form opens only after the connection is closed, so the form works without this
            // method's connection.
            if (bOuvrirForm)
            {
                // Open Form
                switch (strRecondPriberelArg.szTypeGestionBudgetMissionReconduit ?? "")
                {
                    // A detailed budget type opens FrmRecondBudget02 with the carry-over context
                    // copied from the structure.
                    case "PRIBEREL_DETAILLE":
                        {
                            // open FrmRecondBudget02
                            FrmRecondBudget02 FrmRecondBudget02 = new FrmRecondBudget02(ArgumentsDAO, ClassesDAO);
                            FrmRecondBudget02.gszOrigDataRecondBudgetBudget = strRecondPriberelArg.szOrigDataRecondBudgetBudget;
                            FrmRecondBudget02.gvlNoEnregMisOld = strRecondPriberelArg.vlNoEnregMisOld;
                            FrmRecondBudget02.gvlNoEnregMisNew = strRecondPriberelArg.vlNoEnregMisNew;
                            FrmRecondBudget02.gszCodeDossier = strRecondPriberelArg.szCodeDossierOrModele;
                            FrmRecondBudget02.gszTypeGestionBudgetMissionReconduit = strRecondPriberelArg.szTypeGestionBudgetMissionReconduit;
                            FrmRecondBudget02.gszCodeApplicationTmiForCreePriberel = strRecondPriberelArg.szCodeApplicationTmiForCreePriberel;
                            // Both forms receive the same treatment-type code for this
                            // one-dossier/all-dossiers path.
                            FrmRecondBudget02.gszTypeTraitement = "RECOND_PRIBEREL_DOSSALLDOSS";
                            // ShowDialog is modal, so this method returns only after the user
                            // closes the form.
                            FrmRecondBudget02.ShowDialog();

                        }
                        break;
                    // A global budget type opens FrmRecondBudget03. On this form the dossier code
                    // goes into gszCodeDossierOrModele rather than gszCodeDossier.
                    case "PRIBEREL_GLOBAL":
                        {
                            // open FrmRecondBudget03
                            FrmRecondBudget03 FrmRecondBudget03 = new FrmRecondBudget03(ArgumentsDAO, ClassesDAO);
                            FrmRecondBudget03.gszOrigDataRecondBudgetBudget = strRecondPriberelArg.szOrigDataRecondBudgetBudget;
                            FrmRecondBudget03.gvlNoEnregMisOld = strRecondPriberelArg.vlNoEnregMisOld;
                            FrmRecondBudget03.gvlNoEnregMisNew = strRecondPriberelArg.vlNoEnregMisNew;
                            FrmRecondBudget03.gszCodeDossierOrModele = strRecondPriberelArg.szCodeDossierOrModele;
                            FrmRecondBudget03.gszTypeGestionBudgetMissionReconduit = strRecondPriberelArg.szTypeGestionBudgetMissionReconduit;
                            FrmRecondBudget03.gszCodeApplicationTmiForCreePriberel = strRecondPriberelArg.szCodeApplicationTmiForCreePriberel;
                            FrmRecondBudget03.gszTypeTraitement = "RECOND_PRIBEREL_DOSSALLDOSS";
                            FrmRecondBudget03.ShowDialog();
                        }
                        break;
                    // A type with no budget opens no form, and a type matching none of the cases
                    // also does nothing.
                    case "PRIBEREL_SANS":
                        break;
                }
            }

        }

        /// <summary>
        /// ReconduireBudgetDossAllDoss
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void ReconduireBudgetDossAllDoss(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
        {
            // Starts false, so an empty or unknown data origin takes the existing-budget branch
            // below, just like "BudgetExistant".
            bool bMajDonneType = false;

            // Tester si il faut rentrer dans la boucle de décochage des ligne
            this.TesterBeforeReconduireBudgetMissionDossAllDoss(ref strGridGenerFormArg, ref strRecondPriberelArg);
            // With no ticked row, bReconduire is set to false and the user is told so; no stored
            // procedure runs and no form opens.
            if (strRecondPriberelArg.lNbreLinesReconduites == 0)
            {
                strRecondPriberelArg.bReconduire = false;
                ClassesDAO.CopyLibrary.DialogMess(true, "Aucune mission n'est reconduite.", "Sage Gestion Cabinet Experts");
                return;
            }

            // Choisir le type de reconduction que l'utilisateur a demandé
            switch (strRecondPriberelArg.szOrigDataRecondBudgetBudget ?? "")
            {
                // "BudgetExistant" rebuilds from existing budgets. The two time-entry origins
                // below both go through the form path instead.
                case "BudgetExistant":
                    {
                        bMajDonneType = false;
                    }
                    break;
                case "TempsSaisis":
                    {
                        bMajDonneType = true;
                    }
                    break;
                case "TempsSaisisEtBudgetes":
                    {
                        bMajDonneType = true;
                    }
                    break;
            }


            // Test pour savoir si le choix de reconduction est BudgetExistant
            if (!bMajDonneType)
            {
                // Ouvrir Connexion CLIENT
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);

                // Lancer la procédure mémorisée qui va generer le Budget à partir de la table des Budget
                string szChaineSQL = "EXECUTE procGIReconduirePriberelWithExistant " + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), true);
                szChaineSQL += ClassesDAO.Library.szRenvChaineSQL(this.szRenvCodeAppliForRecondPriberelDossAllDoss(ref strGridGenerFormArg, ref strRecondPriberelArg), true);
                szChaineSQL += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeDossierOrModele, true);
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRecondPriberelArg.szCodeDossierOrModele)) != 0)
                {
                    szChaineSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                }
                else
                {
                    szChaineSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                }
                // Runs on a connection opened just for this call and closed right after it.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szChaineSQL, strRecondPriberelArg.strArg.strTbaSql);

                // Fermer Connexion CLIENT
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);
            }

            // Ouvrir form si la reconduction est pour une mission Budget detaillée
            // Ouvrir form si la reconduction est pour une mission Budget global
            // Ouvrir form si la reconduction est pour une mission sans Budget
            else
            {
                // PreparerOpenFormForRecondBudgetDossAllDoss opens its own connection, runs the
                // read procedure, checks the count, and then opens the form that matches the
                // budget management type.
                this.PreparerOpenFormForRecondBudgetDossAllDoss(ref strGridGenerFormArg, ref strRecondPriberelArg);
            }
        }

        #endregion
    }
}
