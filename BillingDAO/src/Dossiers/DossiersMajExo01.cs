/*
 * Lists the dossiers that are not archived in a grid and saves, for each one, whether its exercise
 * data should be exported to the SQL base. ChargerTableauGeneriqueDossiersMajExo first rebuilds
 * the grid's eleven columns. It then runs the dossier query through an ADO recordset and copies
 * each record into a row, using the strDos and strDot structures inside strGridGenerFormArg as
 * per-row working storage. EnregistrerCocherDecocherDossiersMajExo later reads the same grid by
 * column position and, for each row, calls a stored procedure and then updates DossierTer. Each of
 * these two methods opens the database connection itself and closes it when done.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore;
using CalneLia.BillingCore.Database;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Windows.Forms.VisualStyles;
using BillingDAO.Forms;

namespace BillingDAO.Dossiers
{
    /// <summary>
    /// Holds the objects shared by the grid loader and the saver; every database call here goes
    /// through ClassesDAO.LibraryBdd.
    /// </summary>
    public class DossiersMajExo01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Grid helper, used here to fill the color set and to tint the editable column.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }
        /// <summary>
        /// Keeps the two objects passed in and builds the helpers from them, so the helpers work
        /// with the same arguments and libraries as this class.
        /// </summary>
        public DossiersMajExo01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new RazStructTables();
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }
        /// <summary>
        /// Rebuilds the grid layout from scratch: rows and columns are cleared, the generic grid is
        /// prepared for simple entry, then columns 0 to 10 are added in a fixed order. The loader
        /// and the saver address cells by these positions, so inserting or moving a column means
        /// changing both of them.
        /// </summary>
        private void CreeColonnesTableauDossiersMajExo(ref StruGridGenerForm strGridGenerFormArg)
        {
            DataGridViewColumn dgcColonne;
            DataGridViewCheckBoxColumn chkcolumn = new DataGridViewCheckBoxColumn();
            StruColorGrid strStruColorGrid = new StruColorGrid();
            strStruColorGrid.Initialize();
            // The color set is filled before any column exists because column 9 needs its
            // editable-zone color.
            this.DataGridView01.RensStruColorGridWithTableCollaborateurs(strGridGenerFormArg.strArg, ref strStruColorGrid, true);
            // Raz des lignes de la grille.
            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            // Raz des colonnes de la grille.
            strGridGenerFormArg.grdDataGrid.Columns.Clear();
            // Prépare le tableau générique pour une saisie simple.
            this.ClassesDAO.GestionCodeProduit11.PreparerTableauGeneriquePourSaisieSimple(ref strGridGenerFormArg);

            // --------------------------------------------------------------------------------
            //
            // ALIMENTAT COLONNES GRILLE
            //
            // --------------------------------------------------------------------------------
            //       Index
            // Colonne en affichage !Nom     !Description
            // -------------------------------------------------------------------------------
            //       0
            //           !coloNomDossier
            //                             Dossier dossier.

            // Ajoute une colonne à la grille. Type = DataGridViewTextBoxColumn.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomDossier", "Dossier");
            // Each column is fetched back by position to set its display. The dossier columns are
            // all read-only, so only the export check box can be edited.
            dgcColonne = strGridGenerFormArg.grdDataGrid.Columns[0];
            dgcColonne.Visible = true;
            dgcColonne.ReadOnly = true;
            dgcColonne.Width = 200;

            // ---------------
            //       1
            //           !coloCodeDossier
            //                             Code dossier.

            // Ajoute une colonne à la grille. Type = DataGridViewTextBoxColumn.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeDossier", "Code dossier");
            dgcColonne = strGridGenerFormArg.grdDataGrid.Columns[1];
            dgcColonne.Visible = true;
            dgcColonne.ReadOnly = true;
            dgcColonne.Width = 100;

            // ---------------
            //       2
            //           !coloCodePostal
            //                             Code postal dossier.

            // Ajoute une colonne à la grille. Type = DataGridViewTextBoxColumn.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodePostal", "Code postal");
            dgcColonne = strGridGenerFormArg.grdDataGrid.Columns[2];
            dgcColonne.Visible = true;
            dgcColonne.ReadOnly = true;
            dgcColonne.Width = 60;

            // ---------------
            //       3
            //           !coloVille
            //                             Ville du dossier.

            // Ajoute une colonne à la grille. Type = DataGridViewTextBoxColumn.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloVille", "Ville");
            dgcColonne = strGridGenerFormArg.grdDataGrid.Columns[3];
            dgcColonne.Visible = true;
            dgcColonne.ReadOnly = true;
            dgcColonne.Width = 120;

            // ---------------
            //       4
            //           !coloGroupeDossier
            //                             Groupe du dossier.

            // Ajoute une colonne à la grille. Type = DataGridViewTextBoxColumn.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloGroupeDossier", "Groupe de dossier");
            dgcColonne = strGridGenerFormArg.grdDataGrid.Columns[4];
            dgcColonne.Visible = true;
            dgcColonne.ReadOnly = true;
            dgcColonne.Width = 120;

            // ---------------
            //       5
            //           !coloExpComptableSign
            //                             Expert comptable signataire du dossier.

            // Ajoute une colonne à la grille. Type = DataGridViewTextBoxColumn.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloExpComptableSign", "Expert comptable signataire");
            dgcColonne = strGridGenerFormArg.grdDataGrid.Columns[5];
            dgcColonne.Visible = true;
            dgcColonne.ReadOnly = true;
            dgcColonne.Width = 120;

            // ---------------
            //       6
            //           !coloResponsableDossier
            //                             Responsable du dossier.

            // Ajoute une colonne à la grille. Type = DataGridViewTextBoxColumn.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloResponsableDossier", "Responsable dossier");
            dgcColonne = strGridGenerFormArg.grdDataGrid.Columns[6];
            dgcColonne.Visible = true;
            dgcColonne.ReadOnly = true;
            dgcColonne.Width = 120;

            // ---------------
            //       7
            //           !coloDateDernierExo
            //                             Date fin dernier exercice.

            // Ajoute une colonne à la grille. Type = DataGridViewTextBoxColumn.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateDernierExo", "Date fin dernier exercice");
            dgcColonne = strGridGenerFormArg.grdDataGrid.Columns[7];
            dgcColonne.Visible = true;
            dgcColonne.ReadOnly = true;
            dgcColonne.Width = 100;

            // ---------------
            //       8
            //           !coloChkCabinetEntite
            //                             Coche si le dossier est une entité du cabinet.

            // Ajoute une colonne à la grille. Type = DataGridViewCheckBoxColumn.
            chkcolumn = new DataGridViewCheckBoxColumn();
            chkcolumn.HeaderText = "Entité";
            chkcolumn.Name = "coloChkCabinetEntite";
            strGridGenerFormArg.grdDataGrid.Columns.Add(chkcolumn);
            dgcColonne = strGridGenerFormArg.grdDataGrid.Columns[8];
            dgcColonne.Visible = true;
            // The entity flag is shown but locked; it also decides the sort order of the query.
            dgcColonne.ReadOnly = true;
            dgcColonne.Width = 55;

            // ---------------
            //       9
            //           !coloChkExporter
            //                             Coche si les données sont exportées dans la base SQL.

            // Ajoute une colonne à la grille. Type = DataGridViewCheckBoxColumn.
            chkcolumn = new DataGridViewCheckBoxColumn();
            chkcolumn.HeaderText = "Exporter";
            chkcolumn.Name = "coloChkExporter";
            strGridGenerFormArg.grdDataGrid.Columns.Add(chkcolumn);
            dgcColonne = strGridGenerFormArg.grdDataGrid.Columns[9];
            dgcColonne.Visible = true;
            // Column 9 is the only editable column, and its value is what
            // EnregistrerCocherDecocherDossiersMajExo writes back.
            dgcColonne.ReadOnly = false;
            dgcColonne.Width = 55;
            // Ajoute contextuellement un menu pour gestion des cocher/décocher sur colonne.
            dgcColonne.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxDeverrouMission;
            // Affecte un background couleur pour colonne editable seule.
            this.DataGridView01.SetBackColorToColumnGrid(ref dgcColonne, strStruColorGrid.colorZoneEditableSeule, false);
            
            // ---------------
            //      10
            //          !coloDosNoEnreg
            //                          DossiersNoEnreg.
            
            // Ajoute une colonne à la grille. Type = DataGridViewTextBoxColumn.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDosNoEnreg", "dosNoEnreg");
            // Hidden column carrying the dossier record number, which the saver uses as the key of
            // the DossierTer update.
            dgcColonne = strGridGenerFormArg.grdDataGrid.Columns[10];
            dgcColonne.Visible = false;
            dgcColonne.ReadOnly = true;
        }
        /// <summary>
        /// Builds the dossier list query. Left joins keep dossiers that have no DossierTer,
        /// DossierSuppl or matching collaborator rows, with null columns in those cases.
        /// </summary>
        private string szRenvQryForDossiersMajExo(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szQry;

            szQry = "Select Dos01.*, Dot01.*, Col03.colNomCollabo As colNomExpSignataire001, ";
            szQry += "Col01.colNomCollabo As colNomRspDossier001, ";
            // Correlated subquery giving the latest exercise end date for each dossier; a dossier
            // without exercises gets null.
            szQry += "(Select Max(Exe01.exeDateFin) From Exercices As Exe01 ";
            szQry += "Where Exe01.exeNoEnregDos = Dos01.dosNoEnreg) As MaxExeDateFin001 ";
            szQry += "From Dossiers As Dos01 ";
            szQry += " Left Join DossierTer As Dot01 On (Dot01.dotNoEnregDos = Dos01.dosNoEnreg) ";
            szQry += " Left Join DossierSuppl As Dop01 On (Dop01.dopNoEnregDos = Dos01.dosNoEnreg) ";
            // The signing expert is reached through DossierSuppl by collaborator record number,
            // while the responsible collaborator below is matched on the collaborator code
            // instead.
            szQry += " Left Join Collaborateurs As Col03 ";
            szQry += "ON (Dop01.dopNoEnregColExpertComptableSignataire = Col03.colNoEnreg) ";
            szQry += " Left Join Collaborateurs As Col01 ";
            szQry += "On (Col01.colCodeCollabo = Dos01.dosResponsableDossier) ";
            // IsNull treats a null archive flag as 0, so dossiers never flagged are kept and only
            // those with a nonzero flag are left out.
            szQry += " Where IsNull(Dos01.dosArchive, 0) = 0 ";
            // The descending sort on dosCabinetEntite lists higher flag values first, e.g. entity
            // dossiers with 1 before ordinary ones with 0, then sorts by name and code.
            szQry += " Order by Dos01.dosCabinetEntite DESC, Dos01.dosNomDossier, Dos01.dosCodeDossier";

            return szQry;
        }
        /// <summary>
        /// Loads the grid. The columns must exist before rows are added, and the connection is
        /// opened before the recordset and closed after it. f_iLigneCourante is both the target row
        /// index and the count of rows loaded.
        /// </summary>
        public void ChargerTableauGeneriqueDossiersMajExo(ref StruGridGenerForm strGridGenerFormArg)
        {
            ADODB.Recordset objRecordset = new ADODB.RecordsetClass();
            string szSQLQuery;
            bool bl_FinTraite;
            int f_iLigneCourante = 0;
            
            this.CreeColonnesTableauDossiersMajExo(ref strGridGenerFormArg);
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            szSQLQuery = this.szRenvQryForDossiersMajExo(ref strGridGenerFormArg);
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRecordset, szSQLQuery, strGridGenerFormArg.strArg);

            // The loop runs only when the recordset reports records, and EOF then ends it.
            if (objRecordset.RecordCount > 0)
            {
                objRecordset.MoveFirst();

                bl_FinTraite = false;
                f_iLigneCourante = 0;

                while (!bl_FinTraite) 
                {
                    if (!(objRecordset.EOF))
                    {
                        // Ajoute une ligne dans la grille.
                        strGridGenerFormArg.grdDataGrid.Rows.Add();

                        // Both structures are overwritten for each record and then read into the
                        // cells, so afterwards they hold only the last dossier loaded.
                        this.ClassesDAO.RensStructTables.RensStruTableDossiers(objRecordset, strGridGenerFormArg.strImprMandatSepa.strDos);
                        this.ClassesDAO.RensStructTables.RensStruTableDossierTerADODB(objRecordset, strGridGenerFormArg.strImprMandatSepa.strDot);

                        // Row index f_iLigneCourante matches the row just added because rows are
                        // appended in order to an emptied grid; e.g. the third record goes to
                        // index 2.
                        strGridGenerFormArg.grdDataGrid[0, f_iLigneCourante].Value = strGridGenerFormArg.strImprMandatSepa.strDos.vszDosNomDossier;
                        strGridGenerFormArg.grdDataGrid[1, f_iLigneCourante].Value = strGridGenerFormArg.strImprMandatSepa.strDos.vszDosCodeDossier;
                        strGridGenerFormArg.grdDataGrid[2, f_iLigneCourante].Value = strGridGenerFormArg.strImprMandatSepa.strDos.vszDosCodePostal;
                        strGridGenerFormArg.grdDataGrid[3, f_iLigneCourante].Value = strGridGenerFormArg.strImprMandatSepa.strDos.vszDosVille;
                        strGridGenerFormArg.grdDataGrid[4, f_iLigneCourante].Value = strGridGenerFormArg.strImprMandatSepa.strDos.vszDosGroupeDossier;
                        // Columns 5 and 6 come from the aliases in the query and are read through
                        // the null-value helper rather than from the structures.
                        strGridGenerFormArg.grdDataGrid[5, f_iLigneCourante].Value = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRecordset, "colNomExpSignataire001");
                        strGridGenerFormArg.grdDataGrid[6, f_iLigneCourante].Value = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRecordset, "colNomRspDossier001");
                        // The maximum end date from the subquery is converted to text by the date
                        // helper before display.
                        strGridGenerFormArg.grdDataGrid[7, f_iLigneCourante].Value = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(objRecordset, "MaxExeDateFin001"));
                        // Integer flags are turned into booleans for the check-box cells.
                        strGridGenerFormArg.grdDataGrid[8, f_iLigneCourante].Value = this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strImprMandatSepa.strDos.viDosCabinetEntite);
                        strGridGenerFormArg.grdDataGrid[9, f_iLigneCourante].Value = this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strImprMandatSepa.strDot.viDotExporterDatasExeCpxJouLigInBddSql);
                        // The record number is stored as text; the saver parses it back into an
                        // integer.
                        strGridGenerFormArg.grdDataGrid[10, f_iLigneCourante].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithInteger(strGridGenerFormArg.strImprMandatSepa.strDos.vlDosNoEnreg));

                        // Advancing the recordset and the index together keeps row and record in
                        // step; without MoveNext the loop would never reach EOF.
                        objRecordset.MoveNext();
                        f_iLigneCourante += 1;
                    }
                    else 
                    {
                        bl_FinTraite = true;
                    }
                }
            }
            objRecordset.Close();
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
            // Zero rows means no record was read, and the user is told that no dossier was
            // selected.
            if (f_iLigneCourante == 0)
            {
                this.ClassesDAO.CopyLibrary.DialogMess(true, "Aucun dossier n'a été sélectionné.", "Sage Gestion Cabinet Experts");
            }
        }
        /// <summary>
        /// Writes back every grid row, whether or not its box was changed. The counter display is
        /// saved first and restored at the end, and a single connection is opened around the whole
        /// loop.
        /// </summary>
        public void EnregistrerCocherDecocherDossiersMajExo(ref StruGridGenerForm strGridGenerFormArg)
        {
            this.ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            for (int f_iLigne = 0; f_iLigne <= (strGridGenerFormArg.grdDataGrid.Rows.Count - 1); f_iLigne++)
            {
                string szSqlInsert;
                string f_szDossier;
                Nullable<int> f_lDotNoEnregDos;
                bool f_bExporterDatasExeCpxJouLigInBddSql;

                // The current row index is kept in the shared structure and read back below for
                // each cell.
                strGridGenerFormArg.vlNoEnregLigne = f_iLigne;

                // Cell 1 holds the dossier code, cell 10 the hidden record number and cell 9 the
                // export box.
                f_szDossier = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[1].Value, true);
                // The record number text passes through the number formatter and is then parsed
                // into a nullable int.
                f_lDotNoEnregDos = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[10].Value), true);
                f_bExporterDatasExeCpxJouLigInBddSql = this.ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[9].Value);
                
                // Création enreg DossierTer.
                szSqlInsert = "EXECUTE procGITestAddEnregInDossierTer ";
                // The dossier code is turned into a SQL string by szRenvChaineSQL and appended as
                // the procedure's argument.
                szSqlInsert += this.ClassesDAO.Library.szRenvChaineSQL(f_szDossier, false);
                // The procedure runs before the Update, which changes only DossierTer rows that
                // already exist for dotNoEnregDos; the comment above says this call creates that
                // row.
                this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlInsert, strGridGenerFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                // Sauve le cocher/décocher.
                szSqlInsert = "Update DossierTer Set dotExporterDatasExeCpxJouLigInBddSql = ";
                // The box state becomes an integer, e.g. a checked row with record number 42 gives
                // an Update that sets the flag to the integer for true where dotNoEnregDos = 42.
                szSqlInsert += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(f_bExporterDatasExeCpxJouLigInBddSql), false);
                szSqlInsert += " Where dotNoEnregDos = ";
                szSqlInsert += this.ClassesDAO.Library.szRenvNbreSQLInteger(f_lDotNoEnregDos, false);
                this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlInsert, strGridGenerFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                // The progress text names the dossier code just processed.
                this.ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Traitement en cours " + f_szDossier);
            }
            // Closing after the loop lets all rows share one connection.
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
            this.ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
        }
        /// <summary>
        /// Shows the form modally with the DAO objects held by this instance; the call returns only
        /// once the form is closed.
        /// </summary>
        public void LancerOpenFrmDossiersMajExo01(StruArg strArgArg)
        {
            // Ouverture de la saisie des dossiers.
            FrmDossiersMajExo01 frmDossiersMajExo01 = new FrmDossiersMajExo01(ArgumentsDAO, ClassesDAO);
            frmDossiersMajExo01.ShowDialog();
        }
    }
}
