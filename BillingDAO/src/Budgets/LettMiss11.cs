/*
 * Shows the invoices of a dossier in a WinForms grid, keeps HT, TVA and TTC totals in three
 * labels, and runs the actions on one listed invoice: lock or unlock, delete, manual add, edit and
 * export to Excel. The grid methods all work on a StruMissionBudget passed by ref, and they share
 * its grid, its ADODB recordset rcdMiss, its one-row buffer strOneLineLstFactLettMiss and its
 * reload flag bRechargerTableauLstFact. Loading moves data from a recordset row to the buffer and
 * then to a grid row. Later actions read a grid row back into the same buffer by fixed column
 * index, so the column layout and the three transfer methods must stay in step. Database work
 * opens the base with OuvrirBaseSqlServerADO and closes it with CloseBaseSqlServerADO inside the
 * same method. Actions that change an invoice set bRechargerTableauLstFact, so the grid gets
 * rebuilt either by the caller or, after a manual add, by this class itself.
 */
using System;
using System.Linq;
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using System.Windows.Forms;
using BillingDAO.Forms;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Holds only helper objects built once in the constructor. All invoice and grid state lives in
    /// the structures the callers pass by ref, so one instance can serve any number of loads and
    /// actions in turn.
    /// </summary>
    public class LettMiss11
    {
        /// <summary>
        /// Shared arguments object, passed on to every form and helper created below; the Excel
        /// export also takes its DatasCopyFilesOdbcVALBEDOR from it.
        /// </summary>
        ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Entry point to the libraries used throughout (Library, CopyLibrary, LibraryBdd,
        /// RechEnregTables, RensStructTables, PrelvtSEPA01, CoalaIni), which do the conversions,
        /// formatting, dialogs and database calls.
        /// </summary>
        ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Used only to clear the group structures when the group search does not return exactly
        /// one row.
        /// </summary>
        LibrariesBdd.RazStructTables RazStructTables { get; set; }
        LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Grid helper that sets column back colours and moves the current row after a reload.
        /// </summary>
        DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Stores the two shared objects and builds each helper from them. No grid or database work
        /// happens at construction time.
        /// </summary>
        public LettMiss11(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new LibrariesBdd.RazStructTables();
            this.RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// The tooltip texts below are fixed strings, each attached to one check-box column of the
        /// invoice grid.
        /// </summary>
        public string szRenvToolTipTextChkFactureVerrouillee()
        {
            return "Facture verrouillée";
        }

        public string szRenvToolTipTextChkFactureAcompte()
        {
            return "Si la case est cochée, la facture est un acompte.";
        }

        public string szRenvToolTipTextChkFactureAvoir()
        {
            return "Si la case est cochée, la facture est un avoir issu d'une facture de vente.";
        }

        /// <summary>
        /// Wraps the menu title in apostrophes through Library.szEntourerChaineWithApostrophes, and
        /// the embedded CR LF splits the tooltip over two lines.
        /// </summary>
        string szRenvToolTipTextChkFactureRepriseANouveaux()
        {
            return "Si la case est cochée, la facture est issue de\r\n" + ClassesDAO.Library.szEntourerChaineWithApostrophes("Saisie des reprises d'à nouveaux : reprise des factures") + ".";
        }

        /// <summary>
        /// The embedded CR LF shows this tooltip on two lines as well.
        /// </summary>
        string szRenvToolTipTextChkFactureNonPrelevee()
        {
            return "Si la case est cochée, la facture ne sera pas\r\nprise en compte dans l'état des prélèvements.";
        }
        
        /// <summary>
        /// Rebuilds the invoice grid from nothing. It clears rows and columns and turns off user
        /// row adding, deleting, column reordering and row resizing. It then adds 19 read-only
        /// columns at indexes 0 to 18. Calling it drops every row already shown, which is why each
        /// load starts here.
        /// </summary>
        private void CreeColonnesTableauGeneriqueForDossLettMissLstFact(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            DataGridViewColumn SType_DataGridViewColumn;
            DataGridViewCheckBoxColumn SType_DataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            ConstantsTypes.StruColorGrid SType_StruColorGrid = new ConstantsTypes.StruColorGrid();

            // The colour set is reset and then filled from the collaborator settings held in
            // strArg. Of that set, only colorZoneWithClickDroitSeul is applied to the columns
            // below.
            SType_StruColorGrid.Initialize();
            this.DataGridView01.RensStruColorGridWithTableCollaborateurs(strMissionBudgetArg.strArg, ref SType_StruColorGrid, true);
            strMissionBudgetArg.grdDataGridLstFact.Rows.Clear();
            strMissionBudgetArg.grdDataGridLstFact.Columns.Clear();
            // Single selection matters because lock, delete and edit act on CurrentRow alone. With
            // AllowUserToAddRows false the grid also has no trailing new-row placeholder, which
            // the row loops below rely on.
            strMissionBudgetArg.grdDataGridLstFact.MultiSelect = false;
            strMissionBudgetArg.grdDataGridLstFact.AllowUserToAddRows = false;
            strMissionBudgetArg.grdDataGridLstFact.AllowUserToDeleteRows = false;
            strMissionBudgetArg.grdDataGridLstFact.AllowUserToOrderColumns = false;
            strMissionBudgetArg.grdDataGridLstFact.AllowUserToResizeRows = false;
            strMissionBudgetArg.grdDataGridLstFact.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // Entité
            strMissionBudgetArg.grdDataGridLstFact.Columns.Add("coloLibelleEntite", "Entité");
            // Columns were cleared above, so each Add lands at the next index. The numbers 0 to 18
            // used here are the same ones the transfer methods read and write, so a column that is
            // inserted or moved must be changed in all three places.
            SType_DataGridViewColumn = strMissionBudgetArg.grdDataGridLstFact.Columns[0];
            SType_DataGridViewColumn.Visible = true;
            SType_DataGridViewColumn.ReadOnly = true;
            this.DataGridView01.SetBackColorToColumnGrid(ref SType_DataGridViewColumn, SType_StruColorGrid.colorZoneWithClickDroitSeul, false);
            SType_DataGridViewColumn.Width = 100;
            // Groupe
            strMissionBudgetArg.grdDataGridLstFact.Columns.Add("coloCodeGroupeFact", "Groupe facturation");
            SType_DataGridViewColumn = strMissionBudgetArg.grdDataGridLstFact.Columns[1];
            SType_DataGridViewColumn.Visible = true;
            SType_DataGridViewColumn.ReadOnly = true;
            this.DataGridView01.SetBackColorToColumnGrid(ref SType_DataGridViewColumn, SType_StruColorGrid.colorZoneWithClickDroitSeul, false);
            SType_DataGridViewColumn.Width = 80;
            // Numéro facture
            strMissionBudgetArg.grdDataGridLstFact.Columns.Add("coloNumeroPiece", "Numéro facture");
            SType_DataGridViewColumn = strMissionBudgetArg.grdDataGridLstFact.Columns[2];
            SType_DataGridViewColumn.Visible = true;
            SType_DataGridViewColumn.ReadOnly = true;
            this.DataGridView01.SetBackColorToColumnGrid(ref SType_DataGridViewColumn, SType_StruColorGrid.colorZoneWithClickDroitSeul, false);
            SType_DataGridViewColumn.Width = 120;
            // Date facture
            strMissionBudgetArg.grdDataGridLstFact.Columns.Add("coloDateFacture", "Date facture");
            SType_DataGridViewColumn = strMissionBudgetArg.grdDataGridLstFact.Columns[3];
            SType_DataGridViewColumn.Visible = true;
            SType_DataGridViewColumn.ReadOnly = true;
            // Standard format string for a short date in the current culture.
            SType_DataGridViewColumn.DefaultCellStyle.Format = "d";
            this.DataGridView01.SetBackColorToColumnGrid(ref SType_DataGridViewColumn, SType_StruColorGrid.colorZoneWithClickDroitSeul, false);
            SType_DataGridViewColumn.Width = 70;
            // Libellé facture
            strMissionBudgetArg.grdDataGridLstFact.Columns.Add("coloLibelleFacture", "Libellé facture");
            SType_DataGridViewColumn = strMissionBudgetArg.grdDataGridLstFact.Columns[4];
            SType_DataGridViewColumn.Visible = true;
            SType_DataGridViewColumn.ReadOnly = true;
            this.DataGridView01.SetBackColorToColumnGrid(ref SType_DataGridViewColumn, SType_StruColorGrid.colorZoneWithClickDroitSeul, false);
            SType_DataGridViewColumn.Width = 120;
            // Montant HT
            strMissionBudgetArg.grdDataGridLstFact.Columns.Add("coloMontantHT", "Montant HT");
            SType_DataGridViewColumn = strMissionBudgetArg.grdDataGridLstFact.Columns[5];
            SType_DataGridViewColumn.Visible = true;
            SType_DataGridViewColumn.ReadOnly = true;
            // The three amount columns, 5 to 7, use the currency format string and are
            // right-aligned.
            SType_DataGridViewColumn.DefaultCellStyle.Format = "c";
            SType_DataGridViewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.DataGridView01.SetBackColorToColumnGrid(ref SType_DataGridViewColumn, SType_StruColorGrid.colorZoneWithClickDroitSeul, false);
            SType_DataGridViewColumn.Width = 60;
            // Montant TVA
            strMissionBudgetArg.grdDataGridLstFact.Columns.Add("coloMontantTVA", "Montant TVA");
            SType_DataGridViewColumn = strMissionBudgetArg.grdDataGridLstFact.Columns[6];
            SType_DataGridViewColumn.Visible = true;
            SType_DataGridViewColumn.ReadOnly = true;
            SType_DataGridViewColumn.DefaultCellStyle.Format = "c";
            SType_DataGridViewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.DataGridView01.SetBackColorToColumnGrid(ref SType_DataGridViewColumn, SType_StruColorGrid.colorZoneWithClickDroitSeul, false);
            SType_DataGridViewColumn.Width = 60;
            // Montant TTC
            strMissionBudgetArg.grdDataGridLstFact.Columns.Add("coloMontantTTC", "Montant TTC");
            SType_DataGridViewColumn = strMissionBudgetArg.grdDataGridLstFact.Columns[7];
            SType_DataGridViewColumn.Visible = true;
            SType_DataGridViewColumn.ReadOnly = true;
            SType_DataGridViewColumn.DefaultCellStyle.Format = "c";
            SType_DataGridViewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.DataGridView01.SetBackColorToColumnGrid(ref SType_DataGridViewColumn, SType_StruColorGrid.colorZoneWithClickDroitSeul, false);
            SType_DataGridViewColumn.Width = 70;
            // Etat facture
            strMissionBudgetArg.grdDataGridLstFact.Columns.Add("coloEtatFacture", "Etat");
            SType_DataGridViewColumn = strMissionBudgetArg.grdDataGridLstFact.Columns[8];
            SType_DataGridViewColumn.Visible = true;
            SType_DataGridViewColumn.ReadOnly = true;
            this.DataGridView01.SetBackColorToColumnGrid(ref SType_DataGridViewColumn, SType_StruColorGrid.colorZoneWithClickDroitSeul, false);
            SType_DataGridViewColumn.Width = 80;
            // Facture verrouillée
            SType_DataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            SType_DataGridViewCheckBoxColumn.HeaderText = "Ver.";
            SType_DataGridViewCheckBoxColumn.Name = "coloFactureVerrouillee";
            strMissionBudgetArg.grdDataGridLstFact.Columns.Add(SType_DataGridViewCheckBoxColumn);
            SType_DataGridViewColumn = strMissionBudgetArg.grdDataGridLstFact.Columns[9];
            SType_DataGridViewColumn.Visible = true;
            SType_DataGridViewColumn.ReadOnly = true;
            this.DataGridView01.SetBackColorToColumnGrid(ref SType_DataGridViewColumn, SType_StruColorGrid.colorZoneWithClickDroitSeul, false);
            SType_DataGridViewColumn.Width = 40;
            // The header is abbreviated to fit the 40-pixel width, and the tooltip gives the full
            // meaning.
            SType_DataGridViewColumn.ToolTipText = szRenvToolTipTextChkFactureVerrouillee();
            // Facture non prélevee
            SType_DataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            SType_DataGridViewCheckBoxColumn.HeaderText = "Non prél.";
            SType_DataGridViewCheckBoxColumn.Name = "coloFactureNonPrelevee";
            strMissionBudgetArg.grdDataGridLstFact.Columns.Add(SType_DataGridViewCheckBoxColumn);
            SType_DataGridViewColumn = strMissionBudgetArg.grdDataGridLstFact.Columns[10];
            SType_DataGridViewColumn.Visible = true;
            SType_DataGridViewColumn.ReadOnly = true;
            this.DataGridView01.SetBackColorToColumnGrid(ref SType_DataGridViewColumn, SType_StruColorGrid.colorZoneWithClickDroitSeul, false);
            SType_DataGridViewColumn.Width = 40;
            SType_DataGridViewColumn.ToolTipText = szRenvToolTipTextChkFactureNonPrelevee();
            // Reprise AN
            SType_DataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            SType_DataGridViewCheckBoxColumn.HeaderText = "Repr. AN";
            SType_DataGridViewCheckBoxColumn.Name = "coloFactureRepriseANouveau";
            strMissionBudgetArg.grdDataGridLstFact.Columns.Add(SType_DataGridViewCheckBoxColumn);
            SType_DataGridViewColumn = strMissionBudgetArg.grdDataGridLstFact.Columns[11];
            SType_DataGridViewColumn.Visible = true;
            SType_DataGridViewColumn.ReadOnly = true;
            this.DataGridView01.SetBackColorToColumnGrid(ref SType_DataGridViewColumn, SType_StruColorGrid.colorZoneWithClickDroitSeul, false);
            SType_DataGridViewColumn.Width = 40;
            SType_DataGridViewColumn.ToolTipText = szRenvToolTipTextChkFactureRepriseANouveaux();
            // Facture acompte
            SType_DataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            SType_DataGridViewCheckBoxColumn.HeaderText = "Acompte";
            SType_DataGridViewCheckBoxColumn.Name = "coloChkFactureAcompte";
            strMissionBudgetArg.grdDataGridLstFact.Columns.Add(SType_DataGridViewCheckBoxColumn);
            SType_DataGridViewColumn = strMissionBudgetArg.grdDataGridLstFact.Columns[12];
            SType_DataGridViewColumn.Visible = true;
            SType_DataGridViewColumn.ReadOnly = true;
            SType_DataGridViewColumn.Width = 50;
            SType_DataGridViewColumn.ToolTipText = szRenvToolTipTextChkFactureAcompte();
            // Facture avoir
            SType_DataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            SType_DataGridViewCheckBoxColumn.HeaderText = "Avoir";
            SType_DataGridViewCheckBoxColumn.Name = "coloChkFactureAvoir";
            strMissionBudgetArg.grdDataGridLstFact.Columns.Add(SType_DataGridViewCheckBoxColumn);
            SType_DataGridViewColumn = strMissionBudgetArg.grdDataGridLstFact.Columns[13];
            SType_DataGridViewColumn.Visible = true;
            SType_DataGridViewColumn.ReadOnly = true;
            SType_DataGridViewColumn.Width = 40;
            SType_DataGridViewColumn.ToolTipText = szRenvToolTipTextChkFactureAvoir();
            // Libellé mission
            strMissionBudgetArg.grdDataGridLstFact.Columns.Add("coloLibelleMission", "Mission");
            SType_DataGridViewColumn = strMissionBudgetArg.grdDataGridLstFact.Columns[14];
            SType_DataGridViewColumn.Visible = true;
            SType_DataGridViewColumn.ReadOnly = true;
            this.DataGridView01.SetBackColorToColumnGrid(ref SType_DataGridViewColumn, SType_StruColorGrid.colorZoneWithClickDroitSeul, false);
            SType_DataGridViewColumn.Width = 60;
            // Code mission
            strMissionBudgetArg.grdDataGridLstFact.Columns.Add("coloCodeMission", "Code mission");
            SType_DataGridViewColumn = strMissionBudgetArg.grdDataGridLstFact.Columns[15];
            // The code-mission column, like columns 17 and 18, is visible only when
            // strArg.GetCoalaEnDevFrm() returns true. Hidden columns are still filled and read
            // back, so the record number and state code stay available to the actions either way.
            SType_DataGridViewColumn.Visible = strMissionBudgetArg.strArg.GetCoalaEnDevFrm();
            SType_DataGridViewColumn.ReadOnly = true;
            this.DataGridView01.SetBackColorToColumnGrid(ref SType_DataGridViewColumn, SType_StruColorGrid.colorZoneWithClickDroitSeul, false);
            SType_DataGridViewColumn.Width = 50;
            // Millésime mission
            strMissionBudgetArg.grdDataGridLstFact.Columns.Add("coloEtatFacture", "Mill.");
            SType_DataGridViewColumn = strMissionBudgetArg.grdDataGridLstFact.Columns[16];
            SType_DataGridViewColumn.Visible = true;
            SType_DataGridViewColumn.ReadOnly = true;
            this.DataGridView01.SetBackColorToColumnGrid(ref SType_DataGridViewColumn, SType_StruColorGrid.colorZoneWithClickDroitSeul, false);
            SType_DataGridViewColumn.Width = 50;
            // No enreg facture
            strMissionBudgetArg.grdDataGridLstFact.Columns.Add("coloNoEnregFac", "NoEnregFac");
            SType_DataGridViewColumn = strMissionBudgetArg.grdDataGridLstFact.Columns[17];
            SType_DataGridViewColumn.Visible = strMissionBudgetArg.strArg.GetCoalaEnDevFrm();
            SType_DataGridViewColumn.ReadOnly = true;
            this.DataGridView01.SetBackColorToColumnGrid(ref SType_DataGridViewColumn, SType_StruColorGrid.colorZoneWithClickDroitSeul, false);
            SType_DataGridViewColumn.Width = 50;
            // Code état facture
            strMissionBudgetArg.grdDataGridLstFact.Columns.Add("coloCodeEtat", "Code état");
            SType_DataGridViewColumn = strMissionBudgetArg.grdDataGridLstFact.Columns[18];
            SType_DataGridViewColumn.Visible = strMissionBudgetArg.strArg.GetCoalaEnDevFrm();
            SType_DataGridViewColumn.ReadOnly = true;
            this.DataGridView01.SetBackColorToColumnGrid(ref SType_DataGridViewColumn, SType_StruColorGrid.colorZoneWithClickDroitSeul, false);
            SType_DataGridViewColumn.Width = 50;
        }

        /// <summary>
        /// Copies the record on which rcdMiss is positioned into the row buffer, so the caller must
        /// not call it at EOF. NULL fields are turned into plain values through the
        /// NullValueDbADODB helpers of LibraryBdd. The state label is then derived from facEtat and
        /// the lock flag, not read from the view.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLineLstFactLettMiss(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // The flag fields come back as integers, and bRenvBooleanWithInteger turns each one
            // into the boolean that the check-box cells take.
            strMissionBudgetArg.strOneLineLstFactLettMiss.bChkFactureRepriseANouveaux = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "facRepriseAN"));
            strMissionBudgetArg.strOneLineLstFactLettMiss.bChkFactureNonPrelevee = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "facFactureNonPrelevee"));
            strMissionBudgetArg.strOneLineLstFactLettMiss.bChkFactureVerrouillee = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "facVerrouillee"));
            strMissionBudgetArg.strOneLineLstFactLettMiss.vbChkFactureAcompte = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "facAcompte"));
            strMissionBudgetArg.strOneLineLstFactLettMiss.vbChkFactureAvoir = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "facAvoir"));
            // The date goes through the date-specific NULL helper, while the amounts use the vlf
            // helper and the texts use the vsz helper.
            strMissionBudgetArg.strOneLineLstFactLettMiss.vDateFacture = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strMissionBudgetArg.rcdMiss, "facDate");
            strMissionBudgetArg.strOneLineLstFactLettMiss.vlNoEnregFac = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "facNoEnreg");
            strMissionBudgetArg.strOneLineLstFactLettMiss.vlfMontantHT = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "lfaMontantHT001");
            strMissionBudgetArg.strOneLineLstFactLettMiss.vlfMontantTTC = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "lfaMontantTTC001");
            strMissionBudgetArg.strOneLineLstFactLettMiss.vlfMontantTVA = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "lfaMontantTVA001");
            // dosNomDossierEntite is the alias the grid query adds for the entity dossier name
            // taken from Dossiers.
            strMissionBudgetArg.strOneLineLstFactLettMiss.szLibelleEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "dosNomDossierEntite");
            strMissionBudgetArg.strOneLineLstFactLettMiss.szCodeGroupeFact = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "grpCodeGroupe");
            strMissionBudgetArg.strOneLineLstFactLettMiss.szNumeroFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "facNumeroPiece");
            strMissionBudgetArg.strOneLineLstFactLettMiss.szLibelleFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "lfaLibelle001");
            strMissionBudgetArg.strOneLineLstFactLettMiss.szLibelleMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "lfaLibelleMission001");
            strMissionBudgetArg.strOneLineLstFactLettMiss.szCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "lfaCodeMission001");
            strMissionBudgetArg.strOneLineLstFactLettMiss.szCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "lfaMillesimeMission001");
            strMissionBudgetArg.strOneLineLstFactLettMiss.szCodeEtatFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "facEtat");
            // The same code letter reads differently depending on the lock state. For example,
            // facEtat "H" gives "PHF Verrouillé" on a locked invoice and plain "PHF" on an
            // unlocked one. A letter not listed falls back to "Verrouillée" when locked and
            // "Inconnu" when not.
            if (strMissionBudgetArg.strOneLineLstFactLettMiss.bChkFactureVerrouillee)
            {
                switch (strMissionBudgetArg.strOneLineLstFactLettMiss.szCodeEtatFacture)
                {
                    case "I": // Imprimée
                        strMissionBudgetArg.strOneLineLstFactLettMiss.szLibelleEtatFacture = "Imprimée";
                        break;
                    case "H": // PHF Verrouillé
                        // Space(1) supplies the single blank between the two words.
                        strMissionBudgetArg.strOneLineLstFactLettMiss.szLibelleEtatFacture = "PHF" + Microsoft.VisualBasic.Strings.Space(1) + "Verrouillé";
                        break;
                    case "C": // Comptabilisée
                        strMissionBudgetArg.strOneLineLstFactLettMiss.szLibelleEtatFacture = "Comptabilisée";
                        break;
                    default: // Verrouillée
                        strMissionBudgetArg.strOneLineLstFactLettMiss.szLibelleEtatFacture = "Verrouillée";
                        break;
                }
            }
            else
            {
                // Unlocked invoices know only "P" and "H"; "I" or "C" on an unlocked invoice shows
                // as "Inconnu".
                switch (strMissionBudgetArg.strOneLineLstFactLettMiss.szCodeEtatFacture)
                {
                    case "P": // Projet
                        strMissionBudgetArg.strOneLineLstFactLettMiss.szLibelleEtatFacture = "Projet";
                        break;
                    case "H": // PHF
                        strMissionBudgetArg.strOneLineLstFactLettMiss.szLibelleEtatFacture = "PHF";
                        break;
                    default: // Inconnu
                        strMissionBudgetArg.strOneLineLstFactLettMiss.szLibelleEtatFacture = "Inconnu";
                        break;
                }
            }
        }

        /// <summary>
        /// Reads row lRowIndexArg back into strOneLineLstFactLettMiss, using the same fixed indexes
        /// that the writer below uses. lRowIndexArg must be a valid row index of the grid. The
        /// state label is copied as shown in column 8 rather than derived again, so it stays
        /// whatever the loader wrote.
        /// </summary>
        private void TransfertOneLineOnStruOneLineLstFactLettMissDataGrid(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg,
                                                                        ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg,
                                                                        int lRowIndexArg)
        {
            // Check-box values go through bReadOnDataGridViewCell, which receives the raw cell
            // object.
            strMissionBudgetArg.strOneLineLstFactLettMiss.bChkFactureRepriseANouveaux = ClassesDAO.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[11].Value);
            strMissionBudgetArg.strOneLineLstFactLettMiss.bChkFactureNonPrelevee = ClassesDAO.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[10].Value);
            strMissionBudgetArg.strOneLineLstFactLettMiss.bChkFactureVerrouillee = ClassesDAO.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[9].Value);
            // The date cell is read as an object and turned back into a date by
            // vRenvoieDateWithStringWithObject.
            strMissionBudgetArg.strOneLineLstFactLettMiss.vDateFacture = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[3].Value);
            // The record number and the three amounts follow the same path: the cell object is
            // first made into text by vszFormateNombreWithSeparateurDecimalWithObject, and that
            // text is then parsed into a number.
            strMissionBudgetArg.strOneLineLstFactLettMiss.vlNoEnregFac = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[17].Value), true);
            strMissionBudgetArg.strOneLineLstFactLettMiss.vlfMontantHT = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[5].Value), true, true);
            strMissionBudgetArg.strOneLineLstFactLettMiss.vlfMontantTTC = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[7].Value), true, true);
            strMissionBudgetArg.strOneLineLstFactLettMiss.vlfMontantTVA = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[6].Value), true, true);
            // Text cells are read through vszRenvoieVariantChaineWithObject with the same true
            // argument for each column.
            strMissionBudgetArg.strOneLineLstFactLettMiss.szLibelleEntite = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[0].Value, true);
            strMissionBudgetArg.strOneLineLstFactLettMiss.szCodeGroupeFact = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[1].Value, true);
            strMissionBudgetArg.strOneLineLstFactLettMiss.szNumeroFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[2].Value, true);
            strMissionBudgetArg.strOneLineLstFactLettMiss.szLibelleFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[4].Value, true);
            strMissionBudgetArg.strOneLineLstFactLettMiss.szLibelleMission = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[14].Value, true);
            strMissionBudgetArg.strOneLineLstFactLettMiss.szCodeMission = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[15].Value, true);
            strMissionBudgetArg.strOneLineLstFactLettMiss.szCodeMillesime = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[16].Value, true);
            strMissionBudgetArg.strOneLineLstFactLettMiss.szCodeEtatFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[18].Value, true);
            // Column 8 is the displayed state label, which the lock and delete checks do not use;
            // those checks reload the invoice from the database.
            strMissionBudgetArg.strOneLineLstFactLettMiss.szLibelleEtatFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[8].Value, true);
        }

        /// <summary>
        /// Writes the buffer into row lRowIndexArg. The row must already exist, which is why the
        /// loader adds it just before calling this method. This method and the reader above must
        /// keep the same index for each field.
        /// </summary>
        private void TransfertStruOneLineLstFactLettMissDataGridOnOneLineDataGrid(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg,
                                                                                ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg,
                                                                                int lRowIndexArg)
        {
            // Columns 9 to 13 receive the five flags as booleans, so their check boxes show ticked
            // or clear.
            strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[11].Value = strMissionBudgetArg.strOneLineLstFactLettMiss.bChkFactureRepriseANouveaux;
            strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[10].Value = strMissionBudgetArg.strOneLineLstFactLettMiss.bChkFactureNonPrelevee;
            strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[9].Value = strMissionBudgetArg.strOneLineLstFactLettMiss.bChkFactureVerrouillee;
            strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[12].Value = strMissionBudgetArg.strOneLineLstFactLettMiss.vbChkFactureAcompte;
            strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[13].Value = strMissionBudgetArg.strOneLineLstFactLettMiss.vbChkFactureAvoir;
            // The date is written as produced by szRenvoieDatePourExportCoala from the buffer's
            // date.
            strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[3].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strMissionBudgetArg.strOneLineLstFactLettMiss.vDateFacture);
            strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[17].Value = strMissionBudgetArg.strOneLineLstFactLettMiss.vlNoEnregFac;
            // Amounts are rounded to lRenvNbreDecimalesForMonnaie decimals by vszFixWithDouble and
            // passed through szNullVide before going into the cells. The totals later read these
            // cells back, so they sum the rounded amounts.
            strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[5].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble((double?)strMissionBudgetArg.strOneLineLstFactLettMiss.vlfMontantHT, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[7].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble((double?)strMissionBudgetArg.strOneLineLstFactLettMiss.vlfMontantTTC, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[6].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble((double?)strMissionBudgetArg.strOneLineLstFactLettMiss.vlfMontantTVA, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[0].Value = strMissionBudgetArg.strOneLineLstFactLettMiss.szLibelleEntite;
            strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[1].Value = strMissionBudgetArg.strOneLineLstFactLettMiss.szCodeGroupeFact;
            strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[2].Value = strMissionBudgetArg.strOneLineLstFactLettMiss.szNumeroFacture;
            strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[4].Value = strMissionBudgetArg.strOneLineLstFactLettMiss.szLibelleFacture;
            strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[14].Value = strMissionBudgetArg.strOneLineLstFactLettMiss.szLibelleMission;
            strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[15].Value = strMissionBudgetArg.strOneLineLstFactLettMiss.szCodeMission;
            strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[16].Value = strMissionBudgetArg.strOneLineLstFactLettMiss.szCodeMillesime;
            // Both the raw code in column 18 and its label in column 8 are written, so each one
            // can be read back separately.
            strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[18].Value = strMissionBudgetArg.strOneLineLstFactLettMiss.szCodeEtatFacture;
            strMissionBudgetArg.grdDataGridLstFact.Rows[lRowIndexArg].Cells[8].Value = strMissionBudgetArg.strOneLineLstFactLettMiss.szLibelleEtatFacture;
        }

        /// <summary>
        /// Builds the WHERE clause shared by the grid query and the Excel export. It always filters
        /// on the dossier code. For an entity it also filters on grpCodeEntite. Unless all invoices
        /// are requested or the year is empty or zero, it keeps only invoices dated in
        /// vlYearPriberel or in the year before.
        /// </summary>
        private string szRenvQryWhereForListeFacturesDossier(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, string szAliasArg)
        {
            string szSql, szPrefixAlias;

            // An empty or null alias gives bare column names. Otherwise each column gets the
            // prefix "alias.", so "LstFac01" gives LstFac01.dosCodeDossier.
            if (ClassesDAO.CopyLibrary.szNullVide(szAliasArg) == "")
            {
                szPrefixAlias = "";
            }
            else
            {
                szPrefixAlias = szAliasArg + ".";
            }
            // The dossier code is turned into an SQL literal by szRenvChaineSQL before being
            // appended.
            szSql = " WHERE " + szPrefixAlias + "dosCodeDossier = ";
            szSql = szSql + ClassesDAO.Library.szRenvChaineSQL(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier, false);
            // For an entity, grpCodeEntite is matched against the entity's own code from
            // strDosEntite, while dosCodeDossier keeps the dossier's code.
            if (strGestionMissDossPriberelArg.bEstEntite)
            {
                szSql = szSql + " And " + szPrefixAlias + "grpCodeEntite = ";
                szSql = szSql + ClassesDAO.Library.szRenvChaineSQL(strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vszDosCodeDossier, false);
            }
            // lNullZero reads a null year as 0, which turns the year filter off in the same way
            // bAfficherAllFacturesInGridLstFact does.
            if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.vlYearPriberel) != 0
                && strMissionBudgetArg.strLettMissLstFact.bAfficherAllFacturesInGridLstFact == false)
            {
                // Year N gives " And (Year(facDate) = N Or Year(facDate) = N-1)", with the alias
                // prefix in front of facDate, so the grid spans two calendar years.
                szSql = szSql + " And (Year(" + szPrefixAlias + "facDate) = ";
                szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.vlYearPriberel, false);
                szSql = szSql + " Or Year(" + szPrefixAlias + "facDate) = ";
                szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger((strMissionBudgetArg.vlYearPriberel - 1), false);
                szSql = szSql + ")";
            }
            return szSql;
        }

        /// <summary>
        /// Selects every column of viewListeFacturesEntiteGroupe06 plus the entity dossier name,
        /// joined from Dossiers on grpCodeEntite. Because the join is inner, an invoice whose
        /// entity code has no Dossiers row is left out. Rows come newest first, then by entity,
        /// group, mission label, millésime and record number.
        /// </summary>
        private string szRenvQryForTableauGeneriqueMissionLstFact(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szSql;

            szSql = "Select LstFac01.*, Dos02.dosNomDossier As dosNomDossierEntite";
            szSql = szSql + " From viewListeFacturesEntiteGroupe06 As LstFac01 ";
            szSql = szSql + " Inner Join Dossiers As Dos02 On (Dos02.dosCodeDossier = LstFac01.grpCodeEntite)";
            // The WHERE clause is built with the alias LstFac01, so every filtered column points
            // at the view and none at Dossiers.
            szSql = szSql + szRenvQryWhereForListeFacturesDossier(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, "LstFac01");
            szSql = szSql + " Order By LstFac01.facDate DESC, LstFac01.grpCodeEntite, LstFac01.grpCodeGroupe, ";
            szSql = szSql + "LstFac01.lfaLibelleMission001, LstFac01.lfaMillesimeMission001, ";
            szSql = szSql + "LstFac01.facNoEnreg";
            return szSql;
        }

        /// <summary>
        /// Sums the HT, TVA and TTC amounts of every grid row, reading each row back through the
        /// buffer, and shows the totals in the three labels with the currency decimal count. Empty
        /// amounts count as 0 through lfNullZero, so an empty grid gives totals of 0. The method
        /// overwrites strOneLineLstFactLettMiss and lNoEnregLigne, so afterwards these hold the
        /// last row, not a selected one.
        /// </summary>
        private void CalcAndAffMontantTotalInGridLstFact(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            double? dMontantTotalHTWork, dMontantTotalTVAWork, dMontantTotalTTCWork;

            // The sums start at 0 rather than null because adding anything to a null double? gives
            // null, and one null would then blank the whole total.
            dMontantTotalHTWork = 0;
            dMontantTotalTVAWork = 0;
            dMontantTotalTTCWork = 0;
            // Rows.Count - 1 as the upper bound visits each row exactly once; the grid has no
            // placeholder row to skip.
            for (int i = 0; i <= strMissionBudgetArg.grdDataGridLstFact.Rows.Count - 1; i++)
            {
                strMissionBudgetArg.lNoEnregLigne = i;
                this.TransfertOneLineOnStruOneLineLstFactLettMissDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lNoEnregLigne);
                // The amounts come from the text cells parsed back by the reader, so they are the
                // rounded values shown, not the raw database values.
                dMontantTotalTTCWork = dMontantTotalTTCWork + ClassesDAO.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLstFactLettMiss.vlfMontantTTC);
                dMontantTotalTVAWork = dMontantTotalTVAWork + ClassesDAO.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLstFactLettMiss.vlfMontantTVA);
                dMontantTotalHTWork = dMontantTotalHTWork + ClassesDAO.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLstFactLettMiss.vlfMontantHT);
            }
            // Each label shows a prefix followed by the fixed-decimal total, for example "HT : "
            // followed by the HT sum.
            strMissionBudgetArg.strLettMissLstFact.lblLstFactMontantTotalHT.Text = "HT : " + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(dMontantTotalHTWork, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strMissionBudgetArg.strLettMissLstFact.lblLstFactMontantTotalTVA.Text = "TVA : " + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(dMontantTotalTVAWork, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strMissionBudgetArg.strLettMissLstFact.lblLstFactMontantTotalTTC.Text = "TTC : " + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(dMontantTotalTTCWork, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
        }

        /// <summary>
        /// Rebuilds the grid in three steps: it first recreates the columns, which clears the old
        /// rows, then adds one grid row per record of the query, then computes the totals. The
        /// recordset and the connection are closed before the totals are computed, because the
        /// totals read only the grid.
        /// </summary>
        public void ChargerTableauGeneriqueForDossLettMissLstFact(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            this.CreeColonnesTableauGeneriqueForDossLettMissLstFact(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            // Opens the connection that rcdMiss needs. CloseBaseSqlServerADO on strTbaSql closes
            // it again after the loop.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
            var input = this.szRenvQryForTableauGeneriqueMissionLstFact(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdMiss, input, strMissionBudgetArg.strArg);
            // Rows are loaded only when RecordCount reports more than zero. Otherwise the grid
            // keeps its empty columns and the totals come out as 0.
            if (strMissionBudgetArg.rcdMiss.RecordCount > 0)
            {
                strMissionBudgetArg.rcdMiss.MoveFirst();
                bool bEOF_Rcd = false;
                // lIndiceLigne tracks the index of the row just added. The grid was emptied, so
                // record k goes to row k; the third record, for example, is written to row 2.
                strMissionBudgetArg.lIndiceLigne = 0;
                while (!bEOF_Rcd)
                {
                    // The loop ends on the first pass that finds EOF, which is set by the MoveNext
                    // of the previous pass.
                    if (!strMissionBudgetArg.rcdMiss.EOF)
                    {
                        // The row is added before the buffer is written because the writer indexes
                        // an existing row.
                        strMissionBudgetArg.grdDataGridLstFact.Rows.Add();
                        // Each record starts from a freshly initialized buffer before its fields
                        // are copied in.
                        strMissionBudgetArg.strOneLineLstFactLettMiss.Initialize();
                        this.TransfertOneEnregRcdOnStruOneLineLstFactLettMiss(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                        this.TransfertStruOneLineLstFactLettMissDataGridOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lIndiceLigne);
                        // The recordset advances before the index is incremented, so the next pass
                        // writes the next record to the next row.
                        strMissionBudgetArg.rcdMiss.MoveNext();
                        strMissionBudgetArg.lIndiceLigne = strMissionBudgetArg.lIndiceLigne + 1;
                    }
                    else
                    {
                        bEOF_Rcd = true;
                    }
                }
            }
            // rcdMiss is closed here on both paths, empty or not, and it stays in the structure
            // for the next load to reopen.
            strMissionBudgetArg.rcdMiss.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            // Totals are computed from the rows just written, after the connection is already
            // closed.
            this.CalcAndAffMontantTotalInGridLstFact(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
        }
        
        /// <summary>
        /// Sends the grid's WHERE clause to the Excel export. A fresh main filter is initialized
        /// and reset, then filled with the bare-column WHERE clause, the view name and the file
        /// name "ListeFacturesDossier", with an empty field list and no GROUP BY. The filter is
        /// then handed to AttacherTable01 together with strArg.
        /// </summary>
        public void LancerExportExcelListesFacturesWithStruMissionBudget(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 SType_strFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 SType_AppliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            string String_WhereSql, String_AttachSqlTable;

            // Initialize and then RazStruFiltreFrmPrincip01 leave the filter with no values from
            // earlier use before the export fields are set.
            SType_strFiltrePrcp01.Initialize();
            SType_AppliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref SType_strFiltrePrcp01);
            // No alias is given, since the clause is applied to the view named below rather than
            // to LstFac01. The year filter and the entity filter follow the same rules as in the
            // grid.
            String_WhereSql = this.szRenvQryWhereForListeFacturesDossier(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, "");
            String_AttachSqlTable = "ListeFacturesDossier";
            SType_strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
            SType_strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = String_WhereSql;
            SType_strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
            // The export reads the view alone, so the entity dossier name that the grid query
            // joins from Dossiers is not part of it.
            SType_strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = "viewListeFacturesEntiteGroupe06";
            SType_strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = String_AttachSqlTable;
            Others.AttacherTable01 SType_AttacherTable01 = new Others.AttacherTable01(this.ArgumentsDAO, this.ClassesDAO);
            SType_AttacherTable01.LancerExportVersExcelDAOWithStruFiltrePrcp01(strMissionBudgetArg.strArg, SType_strFiltrePrcp01, true);
        }

        /// <summary>
        /// Locks or unlocks the invoice on the grid's current row, after checking that invoice
        /// against the database: iTypeTraitementArg 19 uses the locking messages and 20 the
        /// unlocking ones. The request stops with a message if the invoice is gone, if it already
        /// has the requested state, or, when unlocking, if its viFacRepriseAN flag is set.
        /// Otherwise the work is passed to VerrouFactures01 with the same type code. When no row is
        /// current, nothing happens.
        /// </summary>
        public void VerrouillerDeverrouillerLigForLettMissGridLstFact(
            ref ConstantsTypes.StruMissionBudget strMissionBudgetArg,
            ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg,
            int iTypeTraitementArg)
        {
            string szMess;
            string szMessStart;
            bool bTraitementOk = true;

            // The type code picks the message prefix. Any value other than 19 or 20 gets no prefix
            // and skips the state checks below, so it reaches VerrouFactures01 as soon as the
            // invoice is found.
            switch (iTypeTraitementArg)
            {
                case 19:
                    szMessStart = "Verrouillage impossible.\r\n";
                    break;
                case 20:
                    szMessStart = "Déverrouillage impossible.\r\n";
                    break;
                default:
                    szMessStart = "";
                    break;
            }
            // With no current row the whole method is skipped, including opening the connection.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strMissionBudgetArg.grdDataGridLstFact.CurrentRow) == false)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
                // Reads the current row back into the buffer to get its record number from column
                // 17.
                this.TransfertOneLineOnStruOneLineLstFactLettMissDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.grdDataGridLstFact.CurrentRow.Index);
                strMissionBudgetArg.strLettMissLstFact.strFac.vlFacNoEnreg = strMissionBudgetArg.strOneLineLstFactLettMiss.vlNoEnregFac;
                // When the invoice is found, strFac is filled from Factures. The checks below test
                // the lock flag, state and reprise flag of strFac, not the grid cells, so a grid
                // that is out of date cannot let a wrong request through.
                if (ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(strMissionBudgetArg.strArg, strMissionBudgetArg.strLettMissLstFact.strFac) == false)
                {
                    szMess = szMessStart;
                    szMess = szMess + "La facture n'existe plus en base de données.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                    bTraitementOk = false;
                }
                // The connection is closed before the state checks, which use only strFac, and
                // before VerrouFactures01 runs.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
                if (bTraitementOk == true)
                {
                    switch (iTypeTraitementArg)
                    {
                        case 19:
                            // Locking is refused when viFacVerrouillee already reads true.
                            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strLettMissLstFact.strFac.viFacVerrouillee))
                            {
                                szMess = szMessStart;
                                // State "H" gets the wording about a prélèvement hors facture,
                                // with its first letter lowered by szFirstCaracterLower, for
                                // example "Le prélèvement hors facture est déjà verrouillé."
                                if (strMissionBudgetArg.strLettMissLstFact.strFac.vszFacEtat == "H")
                                {
                                    szMess = szMess + "Le " + ClassesDAO.Library.szFirstCaracterLower("Prélèvement hors facture");
                                    szMess = szMess + " est déjà verrouillé.";
                                }
                                else
                                {
                                    szMess = szMess + "La facture est déjà verrouillée.";
                                }
                                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                                bTraitementOk = false;
                            }
                            break;
                        case 20:
                            // Unlocking is refused when viFacVerrouillee already reads false.
                            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strLettMissLstFact.strFac.viFacVerrouillee) == false)
                            {
                                szMess = szMessStart;
                                if (strMissionBudgetArg.strLettMissLstFact.strFac.vszFacEtat == "H")
                                {
                                    szMess = szMess + "Le " + ClassesDAO.Library.szFirstCaracterLower("Prélèvement hors facture");
                                    szMess = szMess + " est déjà déverrouillé.";
                                }
                                else
                                {
                                    szMess = szMess + "La facture est déjà déverrouillée.";
                                }
                                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                                bTraitementOk = false;
                            }
                            // Runs only if the invoice passed the already-unlocked test, so at
                            // most one message is shown for a single request.
                            if ((bTraitementOk == true) && ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strLettMissLstFact.strFac.viFacRepriseAN))
                            {
                                szMess = szMessStart;
                                szMess = szMess + "Il n'est pas possible de déverrouiller une facture saisie ";
                                szMess = szMess + "dans les reprises d'à nouveaux.";
                                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                                bTraitementOk = false;
                            }
                            break;
                        default:
                            break;
                    }
                    szMessStart = "";
                }
                if (bTraitementOk == true)
                {
                    // Reached only when the invoice exists and, for type 19 or 20, has passed its
                    // checks. The structures passed by ref carry the current row for the locking
                    // helper.
                    ImprModeleFactAndMP100.VerrouFactures01 SType_VerrouFactures01 = new ImprModeleFactAndMP100.VerrouFactures01(this.ArgumentsDAO, this.ClassesDAO);
                    SType_VerrouFactures01.LancerVerrouillerFacturesWithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, iTypeTraitementArg);
                }
            }
        }

        /// <summary>
        /// Deletes the invoice on the current row after three checks: it must still exist in
        /// Factures, it must not be locked, and the user must confirm. Deletion runs
        /// procGISupprFactLigFactAvantGenFact, then removes the row from the grid and sets
        /// bRechargerTableauLstFact. The connection is opened first and closed at the end on every
        /// path, including when no row is current.
        /// </summary>
        public void SuppressionLigForLettMissGridLstFact(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            Tables.TableFactures SType_TableFactures = new Tables.TableFactures();
            string szMess, szSqlLigFact;
            bool bTraitementOk = true;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
            // When there is no current row, only the open and close of the connection take place.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strMissionBudgetArg.grdDataGridLstFact.CurrentRow) == false)
            {
                this.TransfertOneLineOnStruOneLineLstFactLettMissDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.grdDataGridLstFact.CurrentRow.Index);
                SType_TableFactures.vlFacNoEnreg = strMissionBudgetArg.strOneLineLstFactLettMiss.vlNoEnregFac;
                // A found invoice is loaded into SType_TableFactures, whose lock flag and state
                // are tested next.
                if (ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(strMissionBudgetArg.strArg, SType_TableFactures) == false)
                {
                    szMess = "Suppression impossible.\r\n";
                    szMess = szMess + "La facture n'existe plus en base de données.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                    bTraitementOk = false;
                }
                // A locked invoice is refused with the same "H" wording rule as for locking.
                if ((bTraitementOk == true) && ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(SType_TableFactures.viFacVerrouillee))
                {
                    szMess = "Suppression impossible.\r\n";
                    if (SType_TableFactures.vszFacEtat == "H")
                    {
                        szMess = szMess + "Le " + ClassesDAO.Library.szFirstCaracterLower("Prélèvement hors facture");
                        szMess = szMess + " est verrouillé.";
                    }
                    else
                    {
                        szMess = szMess + "La facture est verrouillée.";
                    }
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                    bTraitementOk = false;
                }
                // Confirmation is asked only after both checks pass. When bDialogMess returns
                // false the deletion is cancelled without a further message; the default button is
                // Yes.
                if (bTraitementOk == true)
                {
                    szMess = "Confirmez-vous la suppression de cette facture ?";
                    if (ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes) == false)
                    {
                        bTraitementOk = false;
                    }
                }
                if (bTraitementOk == true)
                {
                    // The procedure arguments are positional, so their order must match the
                    // procedure: four NULLs, 1, the invoice record number, the value from
                    // CoalaIni.iRenvMajProdModif, and 1.
                    szSqlLigFact = "EXECUTE procGISupprFactLigFactAvantGenFact ";
                    szSqlLigFact = szSqlLigFact + "NULL";
                    szSqlLigFact = szSqlLigFact + ", NULL";
                    szSqlLigFact = szSqlLigFact + ", NULL";
                    szSqlLigFact = szSqlLigFact + ", NULL";
                    szSqlLigFact = szSqlLigFact + ", 1";
                    szSqlLigFact = szSqlLigFact + ", " + ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLstFactLettMiss.vlNoEnregFac, false);
                    szSqlLigFact = szSqlLigFact + ", " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CoalaIni.iRenvMajProdModif(), false);
                    szSqlLigFact = szSqlLigFact + ", 1";
                    // Runs on the connection still open from the start of the method.
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlLigFact, strMissionBudgetArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                    // The flag asks the caller to reload the grid, and the row is removed at once
                    // so the grid matches the database until that reload.
                    strMissionBudgetArg.bRechargerTableauLstFact = true;
                    strMissionBudgetArg.grdDataGridLstFact.Rows.RemoveAt(strMissionBudgetArg.grdDataGridLstFact.CurrentRow.Index);
                }
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }
        
        /// <summary>
        /// Looks for the billing groups of the entity that carry at least one mission of this
        /// dossier matching three conditions: misCloture and misTransferee, with NULL read as 0,
        /// must equal the integer for false, and misProductionFacturation must equal the integer
        /// for true. The number of rows returned goes into lNbreMissFacturablesOnDossier. With
        /// exactly one row, that group and its GroupeAutre data are copied into strGrp and strGra;
        /// with any other count both structures are reset.
        /// </summary>
        private void RechIfDossierInOneGroupeFactAddFactMan(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            Recordset rcdTest;
            string szSql;

            rcdTest = new ADODB.Recordset();
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
            // Gra01 columns come first in the select list, followed by Grp01, so the Rens helpers
            // below read both from the same row.
            szSql = "Select Gra01.*, Grp01.* From Groupes As Grp01 ";
            // The left join keeps groups that have no GroupeAutre row; for those groups the Gra01
            // columns come back NULL.
            szSql = szSql + " Left Join GroupeAutre As Gra01 On (Grp01.grpNoEnreg = Gra01.graNoEnregGrp) ";
            szSql = szSql + Microsoft.VisualBasic.Strings.Space(1) + "Where" + Microsoft.VisualBasic.Strings.Space(1);
            szSql = szSql + "Grp01.grpNoEnregDos = ";
            szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vlDosNoEnreg, false);
            // The subquery limits the groups to those that own a qualifying mission of the dossier
            // through misNoEnregGrp; the entity is matched on both sides through vlDosNoEnreg.
            szSql = szSql + " And Grp01.grpNoEnreg In (Select misNoEnregGrp From viewMissions02 As Mis01 ";
            szSql = szSql + " Where Mis01.misNoEnregDos = ";
            szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vlDosNoEnreg, false);
            szSql = szSql + " And Mis01.grpNoEnregDos = ";
            szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vlDosNoEnreg, false);
            // IsNull(..., 0) makes a NULL flag compare like 0.
            szSql = szSql + " And IsNull(Mis01.misCloture, 0) = ";
            szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            szSql = szSql + " And IsNull(Mis01.misTransferee, 0) = ";
            szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            szSql = szSql + " And IsNull(Mis01.misProductionFacturation, 0) = ";
            szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            szSql = szSql + ")";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTest, szSql, strMissionBudgetArg.strArg);
            // Stores the number of group rows returned. Two matching groups, for example, give 2
            // and reset structures, which leaves the choice to the user.
            strMissionBudgetArg.lNbreMissFacturablesOnDossier = rcdTest.RecordCount;
            if (strMissionBudgetArg.lNbreMissFacturablesOnDossier == 1)
            {
                // With one row, the recordset sits on that row after opening, so both Rens calls
                // read that same group.
                ClassesDAO.RensStructTables.RensStruTableGroupes(rcdTest, strMissionBudgetArg.strTablesMission.strGrp);
                ClassesDAO.RensStructTables.RensStruTableGroupeAutre(rcdTest, strMissionBudgetArg.strTablesMission.strGra);
            }
            else
            {
                RazStructTables.RazStruTableGroupes(strMissionBudgetArg.strTablesMission.strGrp);
                RazStructTables.RazStruTableGroupeAutre(strMissionBudgetArg.strTablesMission.strGra);
            }
            // The recordset and the connection are both closed before returning, whatever the
            // count.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdTest);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Decides which billing group a manual invoice goes to and returns whether adding may go
        /// on. With no group it shows a message and returns false. With one group it returns true,
        /// with strGrp and strGra as filled by the search. With several groups the user picks one,
        /// the pick is looked up again by code under the entity, and the group must not be closed
        /// for the month in vDateFinMonthOfDbComboFrm.
        /// </summary>
        private bool bRechGroupeForAddFactureManuelle(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szMess;

            this.RechIfDossierInOneGroupeFactAddFactMan(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            // The switch is on the row count set by the search just above.
            switch (strMissionBudgetArg.lNbreMissFacturablesOnDossier)
            {
                case 0:
                    szMess = "Le dossier n'a pas de mission facturable sur l'entité courante.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                    return false;
                // One group: the search already filled strGrp and strGra, and the method returns
                // true after the switch.
                case 1:
                    break;
                default:
                    // The form is tied to the current entity, with its entity control disabled and
                    // no group preselected; gbCloseDatabaseOnCloseForm is set to true.
                    Forms.FrmChoixGroupeFacturation01 SType_FrmChoixGroupeFacturation01 = new Forms.FrmChoixGroupeFacturation01(this.ArgumentsDAO, this.ClassesDAO);
                    SType_FrmChoixGroupeFacturation01.RazElementsForResultat();
                    SType_FrmChoixGroupeFacturation01.gvlNoEnregEntVpdFrm = strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vlDosNoEnreg;
                    SType_FrmChoixGroupeFacturation01.gvlNoEnregGrpVpdFrm = null;
                    SType_FrmChoixGroupeFacturation01.gbCloseDatabaseOnCloseForm = true;
                    SType_FrmChoixGroupeFacturation01.gbEnableDbcEntiteForm = false;
                    SType_FrmChoixGroupeFacturation01.ShowDialog();
                    // Cancelling the form leaves gbOkChoixGrpResFrm false, so the lookup and the
                    // closure test are both skipped and false is returned.
                    if (SType_FrmChoixGroupeFacturation01.gbOkChoixGrpResFrm == true)
                    {
                        // The connection is opened only for the lookup by code and closed right
                        // after it.
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
                        strMissionBudgetArg.strTablesMission.strGrp.vszGrpCodeGroupe = SType_FrmChoixGroupeFacturation01.gszCodeGroupeFacturationResFrm;
                        // The lookup result replaces gbOkChoixGrpResFrm, so a code missing from
                        // the database turns the pick into a refusal. strGrp, already carrying the
                        // chosen code, and strGra are passed to the lookup together with the
                        // entity.
                        SType_FrmChoixGroupeFacturation01.gbOkChoixGrpResFrm = ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithCode(strMissionBudgetArg.strArg, strMissionBudgetArg.strTablesMission.strGrp, strMissionBudgetArg.strTablesMission.strGra, strGestionMissDossPriberelArg.strTablesMission.strDosEntite);
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
                        if (SType_FrmChoixGroupeFacturation01.gbOkChoixGrpResFrm == false)
                        {
                            szMess = "Le groupe de facturation sélectionné n'existe pas en base SQL.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                        }
                    }
                    // When bTesterGroupeFacturationCloture returns false, the pick is turned into
                    // a refusal with a message; vDateFinMonthOfDbComboFrm is passed by ref to that
                    // test.
                    if (SType_FrmChoixGroupeFacturation01.gbOkChoixGrpResFrm == true)
                    {
                        // On teste si le groupe de facturation est verrouillé (mois clôturé)
                        if (ClassesDAO.PrelvtSEPA01.bTesterGroupeFacturationCloture(ref strMissionBudgetArg.strArg, strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vszDosCodeDossier, strMissionBudgetArg.strTablesMission.strGrp.vszGrpCodeGroupe, ref strMissionBudgetArg.vDateFinMonthOfDbComboFrm, true) == false)
                        {
                            SType_FrmChoixGroupeFacturation01.gbOkChoixGrpResFrm = false;
                            szMess = "Le groupe de facturation sélectionné est clôturé sur le mois sélectionné. ";
                            szMess = szMess + "Il n'est pas possible d'ajouter une facture.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                        }
                    }
                    // Returns the pick after the lookup and the closure test have both had their
                    // say.
                    return SType_FrmChoixGroupeFacturation01.gbOkChoixGrpResFrm;
            }
            return true;
        }

        /// <summary>
        /// After a reload, makes the row of the invoice just added the current row. Each row is
        /// read back and its record number compared with vlFacNoEnregAdded, with nulls on either
        /// side counting as 0. The loop never stops early, so if several rows match, the last one
        /// stays current; with no match the current row is left as the reload set it.
        /// </summary>
        private void SetFactureAddedToCurrentLineOnGrid(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            for (int i = 0; i <= strMissionBudgetArg.grdDataGridLstFact.Rows.Count - 1; i++)
            {
                strMissionBudgetArg.lNoEnregLigne = i;
                this.TransfertOneLineOnStruOneLineLstFactLettMissDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lNoEnregLigne);
                if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLstFactLettMiss.vlNoEnregFac) == ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strLettMissLstFact.vlFacNoEnregAdded))
                {
                    // Column 0 is used as the current cell of the matching row.
                    this.DataGridView01.SetCurrentRowAndCurrentCell(ref strMissionBudgetArg.grdDataGridLstFact, strMissionBudgetArg.lNoEnregLigne, 0, false);
                }
            }
        }

        /// <summary>
        /// Guides the user through adding a manual invoice. It refuses if the month is closed for
        /// good on the entity, then asks for the invoice type and settles the billing group. It
        /// then opens FrmAjoutFactureMan02 when viGraAllMissEntiteForAddFactureManuelle is set and
        /// FrmAjoutFactureMan01 otherwise, both fed the same StruFactureMan. The form's validation
        /// result goes into bRechargerTableauLstFact and its record number into vlFacNoEnregAdded;
        /// on a reload the grid is rebuilt and that invoice selected.
        /// </summary>
        public void AddOnefactureForLettMissGridLstFact(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            ConstantsTypes.StruFactureMan SType_StruFactureMan = new ConstantsTypes.StruFactureMan(this.ArgumentsDAO, this.ClassesDAO);
            Forms.FrmChoixTypeFacture01 SType_FrmChoixTypeFacture01 = new Forms.FrmChoixTypeFacture01(this.ArgumentsDAO, this.ClassesDAO);
            string szMess;
            bool bTraitementOk = true;

            // StruFactureMan is initialized and given strArg's main filter before any check runs.
            SType_StruFactureMan.Initialize();
            SType_StruFactureMan.RensStruFiltrePrcp01(ref strMissionBudgetArg.strArg);
            // Test si mois clôturé définitivement
            if (ClassesDAO.PrelvtSEPA01.bTesterMoisClotureDefinitif(ref strMissionBudgetArg.strArg, strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vszDosCodeDossier, ref strMissionBudgetArg.vDateFinMonthOfDbComboFrm, true) == false)
            {
                // A false result from bTesterMoisClotureDefinitif stops every later step after the
                // message.
                bTraitementOk = false;
                szMess = "Vous ne pouvez ajouter de facture : ";
                szMess = szMess + "sur cette entité, le mois est clôturé définitivement.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
            }
            if (bTraitementOk == true)
            {
                // Closing the type dialog without validating leaves gbValiderResFrm false, which
                // ends the add.
                SType_FrmChoixTypeFacture01.ShowDialog();
                bTraitementOk = SType_FrmChoixTypeFacture01.gbValiderResFrm;
            }
            if (bTraitementOk == true)
            {
                // Choix du groupe de facturation
                if (this.bRechGroupeForAddFactureManuelle(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg))
                {
                    // Tous les dossiers de l'entité parente ont-ils la même mission sur le groupe de facturation courant ?
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strGra.viGraAllMissEntiteForAddFactureManuelle) == false)
                    {
                        Forms.FrmAjoutFactureMan01 SType_FrmAjoutFactureMan01 = new Forms.FrmAjoutFactureMan01(this.ArgumentsDAO, this.ClassesDAO);
                        // CopyAttributes takes the invoice type chosen in the first dialog and the
                        // month end from the combo. The entity, group and dossier codes are set
                        // right after it, and the same steps are repeated in the other branch.
                        SType_StruFactureMan.CopyAttributes(true, SType_FrmChoixTypeFacture01.gEnumTypeFactureForAddResFrm, strMissionBudgetArg.vDateFinMonthOfDbComboFrm);
                        SType_StruFactureMan.bAllMissEntiteForAddFactureManuelle = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strGra.viGraAllMissEntiteForAddFactureManuelle);
                        SType_StruFactureMan.vszCodeEntiteVpdFrm = strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vszDosCodeDossier;
                        SType_StruFactureMan.vszCodeGroupeFactVpdFrm = strMissionBudgetArg.strTablesMission.strGrp.vszGrpCodeGroupe;
                        SType_StruFactureMan.vszCodeDossierVpdFrm = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier;
                        SType_FrmAjoutFactureMan01.gStrFactureMan = SType_StruFactureMan;
                        SType_FrmAjoutFactureMan01.ShowDialog();
                        // Validation on the add form sets the reload flag, and the new invoice's
                        // record number is kept for selecting its row afterwards.
                        strMissionBudgetArg.bRechargerTableauLstFact = SType_FrmAjoutFactureMan01.gbValidateResFrm;
                        strMissionBudgetArg.strLettMissLstFact.vlFacNoEnregAdded = SType_FrmAjoutFactureMan01.gvlFacNoEnregResFrm;
                    }
                    else
                    {
                        Forms.FrmAjoutFactureMan02 SType_FrmAjoutFactureMan02 = new Forms.FrmAjoutFactureMan02(this.ArgumentsDAO, this.ClassesDAO);
                        SType_StruFactureMan.CopyAttributes(true, SType_FrmChoixTypeFacture01.gEnumTypeFactureForAddResFrm, strMissionBudgetArg.vDateFinMonthOfDbComboFrm);
                        SType_StruFactureMan.bAllMissEntiteForAddFactureManuelle = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strGra.viGraAllMissEntiteForAddFactureManuelle);
                        SType_StruFactureMan.vszCodeEntiteVpdFrm = strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vszDosCodeDossier;
                        SType_StruFactureMan.vszCodeGroupeFactVpdFrm = strMissionBudgetArg.strTablesMission.strGrp.vszGrpCodeGroupe;
                        SType_StruFactureMan.vszCodeDossierVpdFrm = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier;
                        SType_FrmAjoutFactureMan02.gStrFactureMan = SType_StruFactureMan;
                        SType_FrmAjoutFactureMan02.ShowDialog();
                        strMissionBudgetArg.bRechargerTableauLstFact = SType_FrmAjoutFactureMan02.gbValidateResFrm;
                        strMissionBudgetArg.strLettMissLstFact.vlFacNoEnregAdded = SType_FrmAjoutFactureMan02.gvlFacNoEnregResFrm;
                    }
                }
                // The reload runs whenever the flag is true, whatever set it.
                if (strMissionBudgetArg.bRechargerTableauLstFact == true)
                {
                    this.ChargerTableauGeneriqueForDossLettMissLstFact(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                    // The selection comes after the reload because the reload rebuilt every row of
                    // the grid.
                    this.SetFactureAddedToCurrentLineOnGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                }
            }
        }

        /// <summary>
        /// Opens the invoice edit form for row lRowIndexArg, passing the invoice's record number
        /// and a period end date, and records in bRechargerTableauLstFact whether the form changed
        /// the invoice.
        /// </summary>
        public void AppelFenetresChoixForLettMissLstFact01(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e)
        {
            Forms.FrmFactureModif01 SType_FrmFactureModif01 = new Forms.FrmFactureModif01(this.ArgumentsDAO, this.ClassesDAO);
            DateTime? vDatePeriodeFinWork;

            this.TransfertOneLineOnStruOneLineLstFactLettMissDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            // A row with no invoice date takes vDateFinMonthOfDbComboFrm. When that is empty too,
            // it takes the period end that vRenvDatePeriodeFinCoalaWithStruArgTrait derives from
            // strArg.strArgConst.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strMissionBudgetArg.strOneLineLstFactLettMiss.vDateFacture))
            {
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strMissionBudgetArg.vDateFinMonthOfDbComboFrm))
                {
                    vDatePeriodeFinWork = ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strMissionBudgetArg.strArg.strArgConst);
                }
                else
                {
                    vDatePeriodeFinWork = strMissionBudgetArg.vDateFinMonthOfDbComboFrm;
                }
            }
            else
            {
                // A dated invoice uses the last day of its own month, so an invoice dated
                // mid-month gets the end of that same month.
                vDatePeriodeFinWork = ClassesDAO.CopyLibrary.vRechDateFinMois(strMissionBudgetArg.strOneLineLstFactLettMiss.vDateFacture);
            }
            SType_FrmFactureModif01.gvlNoEnregFacFrm = strMissionBudgetArg.strOneLineLstFactLettMiss.vlNoEnregFac;
            SType_FrmFactureModif01.gvDatePeriodeFinVpdFrm = vDatePeriodeFinWork;
            SType_FrmFactureModif01.ShowDialog();
            // The caller decides whether to reload based on this flag; nothing is refreshed here.
            strMissionBudgetArg.bRechargerTableauLstFact = SType_FrmFactureModif01.gbDatasFactureModified;
        }
    }
}
