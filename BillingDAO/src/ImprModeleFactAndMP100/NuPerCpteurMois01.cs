/*
 * Shows and edits the monthly counter rows of the Compteur_Mois table for one dossier in a
 * DataGridView. The stored procedure procGIDeFaAddEnregInCompteur_MoisBoucle is run first, for the
 * current year and for the year of vDatePeriodeFinCoala. Loading pairs every visible value with a
 * hidden "old" copy in the grid. Validating a cell reads the row back, compares the new Numéro
 * with the old one, checks the value and rewrites the record. It then copies the new values into
 * the old ones so the row counts as saved again. All state travels in the StruModeleCrw passed by
 * ref, with StruOneLineNuPerCompteur as the scratch buffer for one row, and CreeColonnesTableau
 * must run before any grid access.
 */
using System;
using CalneLia.Billing;
using CalneLia.BillingCore.Database;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using BillingDAO.Others;
using Stru = BillingDAO.ConstantsTypes.Stru;

namespace BillingDAO.ImprModeleFactAndMP100
{
    /// <summary>
    /// Holds only helper objects; all grid, recordset and buffer state lives in the StruModeleCrw
    /// the caller passes, so one instance can serve any number of calls.
    /// </summary>
    public class NuPerCpteurMois01
    {
        // Les propriétés.
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Supplies the Library, CopyLibrary, LibraryBdd, RensStructTables and RechEnregTables
        /// helpers that every conversion, query and lookup below goes through.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }
        private Comptes01 Comptes01 { get; set; }

        /// <summary>
        /// Every helper is built from the same two arguments, so they all share the caller's
        /// ArgumentsDAO and ClassesDAO instances.
        /// </summary>
        public NuPerCpteurMois01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
        
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new RazStructTables();
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
            this.Comptes01 = new Comptes01(myArgumentsDAO, myClassesDAO);

        }

        /// <summary>
        /// Rebuilds the grid from nothing: rows and columns are cleared first so that reloading
        /// does not stack a second set of columns onto the first.
        /// </summary>
        private void CreeColonnesTableau(ref StruModeleCrw strModeleCrwArg)
        {
            strModeleCrwArg.grdDataGridNuPerMois.Rows.Clear();
            strModeleCrwArg.grdDataGridNuPerMois.Columns.Clear();
            // Users cannot add or delete rows, so grid row positions stay equal to the order in
            // which records were loaded, which the loader's lIndiceLigne counter relies on.
            strModeleCrwArg.grdDataGridNuPerMois.AllowUserToAddRows = false;
            strModeleCrwArg.grdDataGridNuPerMois.AllowUserToDeleteRows = false;
            strModeleCrwArg.grdDataGridNuPerMois.AllowUserToOrderColumns = false;
            strModeleCrwArg.grdDataGridNuPerMois.AllowUserToResizeRows = false;
            strModeleCrwArg.grdDataGridNuPerMois.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            strModeleCrwArg.grdDataGridNuPerMois.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            strModeleCrwArg.grdDataGridNuPerMois.ScrollBars = System.Windows.Forms.ScrollBars.Both;

            // Columns are found again by casting EnumGrilleNuPerMois to int, so each Add must land
            // at the position the enum gives; reordering these blocks without the enum binds
            // values to the wrong cells.
            strModeleCrwArg.grdDataGridNuPerMois.Columns.Add("coloAnnee", "Année");
            System.Windows.Forms.DataGridViewColumn colonneArg = strModeleCrwArg.grdDataGridNuPerMois.Columns[(int)EnumGrilleNuPerMois.lIndexColoAnnee];
            colonneArg.Visible = true;
            colonneArg.ReadOnly = true;
            colonneArg.Width = 60;
            strModeleCrwArg.grdDataGridNuPerMois.Columns.Add("coloMois", "Mois");
            System.Windows.Forms.DataGridViewColumn colonneArg1 = strModeleCrwArg.grdDataGridNuPerMois.Columns[(int)EnumGrilleNuPerMois.lIndexColoMois];
            colonneArg1.Visible = true;
            colonneArg1.ReadOnly = true;
            colonneArg1.Width = 60;
            strModeleCrwArg.grdDataGridNuPerMois.Columns.Add("coloNumero", "Numéro");
            System.Windows.Forms.DataGridViewColumn colonneArg2 = strModeleCrwArg.grdDataGridNuPerMois.Columns[(int)EnumGrilleNuPerMois.lIndexColoNumero];
            colonneArg2.Visible = true;
            // Numéro is the only editable column, and the validation path reacts only to changes
            // in it.
            colonneArg2.ReadOnly = false;
            colonneArg2.Width = 60;
            // Hidden record-number column; its value becomes the key used to find the
            // Compteur_Mois record when saving.
            strModeleCrwArg.grdDataGridNuPerMois.Columns.Add("coloNoEnregRegNew", "NoEnregRegNew");
            System.Windows.Forms.DataGridViewColumn colonneArg3 = strModeleCrwArg.grdDataGridNuPerMois.Columns[(int)EnumGrilleNuPerMois.lIndexColoNoEnregRegNew];
            colonneArg3.Visible = false;
            colonneArg3.ReadOnly = true;
            // The four hidden "Old" columns keep the values as last loaded or saved, and comparing
            // them with the visible ones is how an edit is detected.
            strModeleCrwArg.grdDataGridNuPerMois.Columns.Add("coloAnneeOld", "Année");
            System.Windows.Forms.DataGridViewColumn colonneArg4 = strModeleCrwArg.grdDataGridNuPerMois.Columns[(int)EnumGrilleNuPerMois.lIndexColoAnneeOld];
            colonneArg4.Visible = false;
            colonneArg4.ReadOnly = true;
            colonneArg4.Width = 60;
            strModeleCrwArg.grdDataGridNuPerMois.Columns.Add("coloMoisOld", "Année");
            System.Windows.Forms.DataGridViewColumn colonneArg5 = strModeleCrwArg.grdDataGridNuPerMois.Columns[(int)EnumGrilleNuPerMois.lIndexColoMoisOld];
            colonneArg5.Visible = false;
            colonneArg5.ReadOnly = true;
            colonneArg5.Width = 60;
            strModeleCrwArg.grdDataGridNuPerMois.Columns.Add("coloNumeroOld", "Numéro");
            System.Windows.Forms.DataGridViewColumn colonneArg6 = strModeleCrwArg.grdDataGridNuPerMois.Columns[(int)EnumGrilleNuPerMois.lIndexColoNumeroOld];
            colonneArg6.Visible = false;
            colonneArg6.ReadOnly = true;
            colonneArg6.Width = 60;
            strModeleCrwArg.grdDataGridNuPerMois.Columns.Add("coloNoEnregRegOld", "NoEnregRegOld");
            System.Windows.Forms.DataGridViewColumn colonneArg7 = strModeleCrwArg.grdDataGridNuPerMois.Columns[(int)EnumGrilleNuPerMois.lIndexColoNoEnregRegOld];
            colonneArg7.Visible = false;
            colonneArg7.ReadOnly = true;

        }

        /// <summary>
        /// Copies the current record, already read into strCmm, into both the New and Old halves of
        /// the buffer, so a freshly loaded line compares as unmodified.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLineNuPerCompteur(ref StruModeleCrw strModeleCrwArg)
        {
            strModeleCrwArg.StruOneLineNuPerCompteur.NoEnregNew = strModeleCrwArg.strCmm.vlCmmNoEnreg;
            strModeleCrwArg.StruOneLineNuPerCompteur.AnneeNew = strModeleCrwArg.strCmm.vlCmmAnnee;
            strModeleCrwArg.StruOneLineNuPerCompteur.MoisNew = strModeleCrwArg.strCmm.vlCmmMois;
            strModeleCrwArg.StruOneLineNuPerCompteur.NumeroNew = strModeleCrwArg.strCmm.vlCmmNumero;
            strModeleCrwArg.StruOneLineNuPerCompteur.NoEnregOld = strModeleCrwArg.strCmm.vlCmmNoEnreg;
            strModeleCrwArg.StruOneLineNuPerCompteur.AnneeOld = strModeleCrwArg.strCmm.vlCmmAnnee;
            strModeleCrwArg.StruOneLineNuPerCompteur.MoisOld = strModeleCrwArg.strCmm.vlCmmMois;
            strModeleCrwArg.StruOneLineNuPerCompteur.NumeroOld = strModeleCrwArg.strCmm.vlCmmNumero;
        }

        /// <summary>
        /// Discards pending edits in the buffer by copying Old back over New; the grid itself is
        /// not touched until TransfertStruOneLineNuPerCompteurOnOneLineDataGrid is called.
        /// </summary>
        private void RemettreOldValuesOnStruOneLineNuPerCompteur(ref Stru.StruOneLineNuPerCompteur strOneLineNuPerCompteurArg)
        {
            strOneLineNuPerCompteurArg.NoEnregNew = strOneLineNuPerCompteurArg.NoEnregOld;
            strOneLineNuPerCompteurArg.AnneeNew = strOneLineNuPerCompteurArg.AnneeOld;
            strOneLineNuPerCompteurArg.MoisNew = strOneLineNuPerCompteurArg.MoisOld;
            strOneLineNuPerCompteurArg.NumeroNew = strOneLineNuPerCompteurArg.NumeroOld;
        }

        /// <summary>
        /// Makes the New values the baseline after a successful save, so the next comparison finds
        /// no change and the row is not written again.
        /// </summary>
        private void SetNewValuesToOldValuesOnStruOneLineNuPerCompteur(ref Stru.StruOneLineNuPerCompteur strOneLineNuPerCompteurArg)
        {
            strOneLineNuPerCompteurArg.NoEnregOld = strOneLineNuPerCompteurArg.NoEnregNew;
            strOneLineNuPerCompteurArg.AnneeOld = strOneLineNuPerCompteurArg.AnneeNew;
            strOneLineNuPerCompteurArg.MoisOld = strOneLineNuPerCompteurArg.MoisNew;
            strOneLineNuPerCompteurArg.NumeroOld = strOneLineNuPerCompteurArg.NumeroNew;
        }

        /// <summary>
        /// Reads all eight cells of one row into the buffer, each through
        /// vszFormateNombreWithSeparateurDecimalWithObject and then
        /// vlRenvoieVariantIntegerWithString; lRowIndexArg must be an existing row, or the Rows
        /// indexer throws.
        /// </summary>
        private void TransfertOneLineOnStruOneLineNuPerCompteurDataGrid(ref StruModeleCrw strModeleCrwArg, ref Stru.StruOneLineNuPerCompteur strOneLineNuPerCompteurArg, int lRowIndexArg)
        {
            strOneLineNuPerCompteurArg.AnneeNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleCrwArg.grdDataGridNuPerMois.Rows[lRowIndexArg].Cells[(int)EnumGrilleNuPerMois.lIndexColoAnnee].Value), true);
            strOneLineNuPerCompteurArg.MoisNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleCrwArg.grdDataGridNuPerMois.Rows[lRowIndexArg].Cells[(int)EnumGrilleNuPerMois.lIndexColoMois].Value), true);
            strOneLineNuPerCompteurArg.NumeroNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleCrwArg.grdDataGridNuPerMois.Rows[lRowIndexArg].Cells[(int)EnumGrilleNuPerMois.lIndexColoNumero].Value), true);
            strOneLineNuPerCompteurArg.NoEnregNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleCrwArg.grdDataGridNuPerMois.Rows[lRowIndexArg].Cells[(int)EnumGrilleNuPerMois.lIndexColoNoEnregRegNew].Value), true);
            strOneLineNuPerCompteurArg.AnneeOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleCrwArg.grdDataGridNuPerMois.Rows[lRowIndexArg].Cells[(int)EnumGrilleNuPerMois.lIndexColoAnneeOld].Value), true);
            strOneLineNuPerCompteurArg.MoisOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleCrwArg.grdDataGridNuPerMois.Rows[lRowIndexArg].Cells[(int)EnumGrilleNuPerMois.lIndexColoMoisOld].Value), true);
            strOneLineNuPerCompteurArg.NumeroOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleCrwArg.grdDataGridNuPerMois.Rows[lRowIndexArg].Cells[(int)EnumGrilleNuPerMois.lIndexColoNumeroOld].Value), true);
            strOneLineNuPerCompteurArg.NoEnregOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleCrwArg.grdDataGridNuPerMois.Rows[lRowIndexArg].Cells[(int)EnumGrilleNuPerMois.lIndexColoNoEnregRegOld].Value), true);
        }

        /// <summary>
        /// Inverse of the reader above: writes the buffer into the row's eight cells, so the row
        /// must already exist, which is why the loader calls Rows.Add first.
        /// </summary>
        private void TransfertStruOneLineNuPerCompteurOnOneLineDataGrid(ref StruModeleCrw strModeleCrwArg, ref Stru.StruOneLineNuPerCompteur strOneLineNuPerCompteurArg, int lRowIndexArg)
        {
            strModeleCrwArg.grdDataGridNuPerMois.Rows[lRowIndexArg].Cells[(int)EnumGrilleNuPerMois.lIndexColoAnnee].Value = strOneLineNuPerCompteurArg.AnneeNew;
            strModeleCrwArg.grdDataGridNuPerMois.Rows[lRowIndexArg].Cells[(int)EnumGrilleNuPerMois.lIndexColoMois].Value = strOneLineNuPerCompteurArg.MoisNew;
            strModeleCrwArg.grdDataGridNuPerMois.Rows[lRowIndexArg].Cells[(int)EnumGrilleNuPerMois.lIndexColoNumero].Value = strOneLineNuPerCompteurArg.NumeroNew;
            strModeleCrwArg.grdDataGridNuPerMois.Rows[lRowIndexArg].Cells[(int)EnumGrilleNuPerMois.lIndexColoNoEnregRegNew].Value = strOneLineNuPerCompteurArg.NoEnregNew;
            strModeleCrwArg.grdDataGridNuPerMois.Rows[lRowIndexArg].Cells[(int)EnumGrilleNuPerMois.lIndexColoAnneeOld].Value = strOneLineNuPerCompteurArg.AnneeOld;
            strModeleCrwArg.grdDataGridNuPerMois.Rows[lRowIndexArg].Cells[(int)EnumGrilleNuPerMois.lIndexColoMoisOld].Value = strOneLineNuPerCompteurArg.MoisOld;
            strModeleCrwArg.grdDataGridNuPerMois.Rows[lRowIndexArg].Cells[(int)EnumGrilleNuPerMois.lIndexColoNumeroOld].Value = strOneLineNuPerCompteurArg.NumeroOld;
            strModeleCrwArg.grdDataGridNuPerMois.Rows[lRowIndexArg].Cells[(int)EnumGrilleNuPerMois.lIndexColoNoEnregRegOld].Value = strOneLineNuPerCompteurArg.NoEnregOld;
        }

        /// <summary>
        /// Only Numéro is compared, so a different year, month or record number alone does not
        /// count as a change; for example New 5 against Old 4 gives true, while 4 against 4 gives
        /// false.
        /// </summary>
        private bool bLigneModifieeForNuPerCompteurMoisDataGrid(ref Stru.StruOneLineNuPerCompteur strOneLineNuPerCompteurArg)
        {
            bool bLigneModifieeForNuPerCompteurMoisDataGridRet = false;
            if (!bLigneModifieeForNuPerCompteurMoisDataGridRet)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineNuPerCompteurArg.NumeroNew) != ClassesDAO.CopyLibrary.lNullZero(strOneLineNuPerCompteurArg.NumeroOld))
                {
                    bLigneModifieeForNuPerCompteurMoisDataGridRet = true;
                }
            }
            return bLigneModifieeForNuPerCompteurMoisDataGridRet;
        }

        /// <summary>
        /// Opens the connection once around both procedure runs; when vDatePeriodeFinCoala falls in
        /// the current year, the procedure simply runs twice with the same year.
        /// </summary>
        public void MajDatasInCompteur_Mois(ref StruModeleCrw strModeleCrwArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleCrwArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            MajDatasInCompteur_MoisExecute(ref strModeleCrwArg, DateTime.Now.Year);
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strModeleCrwArg.strFiltrePrcp01.strFlagsCommonAppli.vDatePeriodeFinCoala))
            {
                MajDatasInCompteur_MoisExecute(ref strModeleCrwArg, strModeleCrwArg.strFiltrePrcp01.strFlagsCommonAppli.vDatePeriodeFinCoala.Value.Year);
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleCrwArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Needs a connection that is already open; the command is the procedure name followed by
        /// the dossier code and the year, each formatted by the Library helpers.
        /// </summary>
        private void MajDatasInCompteur_MoisExecute(ref StruModeleCrw strModeleCrwArg, int lAnneeFinArg)
        {
            string szCommandeRequete;
            //** Mise à jour de la table [Compteur_Mois].
            szCommandeRequete = "EXECUTE procGIDeFaAddEnregInCompteur_MoisBoucle ";
            szCommandeRequete = szCommandeRequete + ClassesDAO.Library.szRenvChaineSQL(strModeleCrwArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, true);
            szCommandeRequete = szCommandeRequete + ClassesDAO.Library.szRenvNbreSQLInteger(lAnneeFinArg, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCommandeRequete, strModeleCrwArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Loads the grid for the dossier in vszCodeEntite1Frm: it builds the columns, queries
        /// Compteur_Mois joined to Dossiers, and fills one grid row per record.
        /// </summary>
        public void ChargerTableauGeneriqueForNuPerCompteurMoisForForm(ref StruModeleCrw strModeleCrwArg)
        {
            CreeColonnesTableau(ref strModeleCrwArg);
            string az;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleCrwArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            az = "Select Cmm01.* From Compteur_Mois As Cmm01 ";
            az = az + " Inner Join Dossiers As Dos01 ON (Dos01.dosNoEnreg = Cmm01.cmmNoEnregDos)";
            az = az + " Where Dos01.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strModeleCrwArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);
            // Unless the show-all-months flag is set, rows start at the year of
            // vDatePeriodeFinCoala, capped at the current year. A later end year therefore filters
            // from the current year, an earlier one shows more past years, and no date means no
            // year filter.
            if (!strModeleCrwArg.bChkNuPerAffAllMonths)
            {
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strModeleCrwArg.strFiltrePrcp01.strFlagsCommonAppli.vDatePeriodeFinCoala))
                {
                    int lAnneeRef;
                    lAnneeRef = strModeleCrwArg.strFiltrePrcp01.strFlagsCommonAppli.vDatePeriodeFinCoala.Value.Year;
                    if (lAnneeRef > DateTime.Now.Year)
                    {
                        lAnneeRef = DateTime.Now.Year;
                    }
                    az = az + " And Cmm01.cmmAnnee >= " + ClassesDAO.Library.szRenvNbreSQLInteger(lAnneeRef, false);
                }
            }
            // Ordering by year then month keeps grid rows in chronological order.
            az = az + " Order By Cmm01.cmmAnnee, Cmm01.cmmMois";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strModeleCrwArg.rcdCmmCma, az, strModeleCrwArg.strArg);
            // The loop only starts when the recordset holds rows and stops at EOF. lIndiceLigne
            // starts at 0 and always equals the index of the row just added, because the grid was
            // cleared and users cannot add rows.
            if (strModeleCrwArg.rcdCmmCma.RecordCount > 0)
            {
                strModeleCrwArg.rcdCmmCma.MoveFirst();
                bool bDernEnreg;
                bDernEnreg = false;

                strModeleCrwArg.lIndiceLigne = 0;
                while (!bDernEnreg)
                {
                    if (!strModeleCrwArg.rcdCmmCma.EOF)
                    {
                        //Raz Structure.
                        ClassesDAO.RensStructTables.RensStruTableCompteur_MoisADODB(strModeleCrwArg.rcdCmmCma, strModeleCrwArg.strCmm);
                        //Ajout ligne.
                        strModeleCrwArg.grdDataGridNuPerMois.Rows.Add();
                        // Both buffer halves are filled from strCmm before the write, so each new
                        // row's hidden Old cells equal its visible ones.
                        TransfertOneEnregRcdOnStruOneLineNuPerCompteur(ref strModeleCrwArg);
                        TransfertStruOneLineNuPerCompteurOnOneLineDataGrid(ref strModeleCrwArg, ref strModeleCrwArg.StruOneLineNuPerCompteur, strModeleCrwArg.lIndiceLigne);
                        strModeleCrwArg.rcdCmmCma.MoveNext();
                        strModeleCrwArg.lIndiceLigne = strModeleCrwArg.lIndiceLigne + 1;
                    }
                    else
                    {
                        bDernEnreg = true;
                    }
                }
            }
            // The recordset and connection are closed whether or not any row was read.
            strModeleCrwArg.rcdCmmCma.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleCrwArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Saves the buffer, not the grid cell, so
        /// TransfertOneLineOnStruOneLineNuPerCompteurDataGrid must have run first for the intended
        /// row.
        /// </summary>
        private void EnregOneLineForNuPerCompteurMois(ref StruModeleCrw strModeleCrwArg, int lRowIndexArg)
        {

            Tables.TableCompteur_Mois strCmmArg = new Tables.TableCompteur_Mois();
            //** Mise à jour des données sur tables SQLServer.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleCrwArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            //** Lecture table.
            strCmmArg.vlCmmNoEnreg = strModeleCrwArg.StruOneLineNuPerCompteur.NoEnregNew;
            // The record is located by NoEnregNew; only when the lookup succeeds are year, month
            // and number overwritten and the update issued, otherwise nothing is written.
            if (ClassesDAO.RechEnregTables.bRechEnregTableCompteur_MoisWithNoEnreg(strModeleCrwArg.strArg, strCmmArg))
            {
                strCmmArg.vlCmmAnnee = strModeleCrwArg.StruOneLineNuPerCompteur.AnneeNew;
                strCmmArg.vlCmmMois = strModeleCrwArg.StruOneLineNuPerCompteur.MoisNew;
                strCmmArg.vlCmmNumero = strModeleCrwArg.StruOneLineNuPerCompteur.NumeroNew;
                ReecritAjoutEnreg01.bUpdateEnregTableCompteur_Mois(ref strModeleCrwArg.strArg, ref strCmmArg);
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleCrwArg.strArg.strTbaSql);
        }

        /// <summary>
        /// The only rule checked is that Numéro is not negative; DialogMess receives
        /// bDialogMessArg, so whether a message appears is up to the caller.
        /// </summary>
        private bool bTesterDatasNuPerCompteurMois01(ref Stru.StruOneLineNuPerCompteur strOneLineNuPerCompteurArg, ref StruModeleCrw strModeleCrwArg, int lRowIndexArg, bool bDialogMessArg)
        {
            bool bRet = true;
            //** Test saisie.
            if (bRet)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineNuPerCompteurArg.NumeroNew) < 0)
                {
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "La valeur du numéro ne peut être négative.", "Sage Gestion Cabinet Experts");
                    bRet = false;
                    // Stores 2 in lNoZoneInError for the caller to read after a failed check.
                    strModeleCrwArg.lNoZoneInError = 2;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Returns true without touching the database when Numéro is unchanged. For example,
        /// editing 3 to 7 saves the record and makes 7 the new Old value. Editing 3 to -1 returns
        /// false and leaves the Old value at 3, so the row still reads as modified.
        /// </summary>
        public bool bTesterOneLineForForNuPerCompteurMois(ref StruModeleCrw strModeleCrwArg, int lRowIndexArg, bool bDialogMessArg)
        {
            bool bRet = true;
            bool bTestDatas;
            TransfertOneLineOnStruOneLineNuPerCompteurDataGrid(ref strModeleCrwArg, ref strModeleCrwArg.StruOneLineNuPerCompteur, lRowIndexArg);
            bTestDatas = false;
            if (bLigneModifieeForNuPerCompteurMoisDataGrid(ref strModeleCrwArg.StruOneLineNuPerCompteur))
            {
                bTestDatas = true;
            }
            if (bTestDatas)
            {
                bRet = bTesterDatasNuPerCompteurMois01(ref strModeleCrwArg.StruOneLineNuPerCompteur, ref strModeleCrwArg, lRowIndexArg, bDialogMessArg);
                if (bRet)
                {
                    // The connection is opened here and again inside
                    // EnregOneLineForNuPerCompteurMois, and each of the two methods closes its
                    // own.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleCrwArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                    EnregOneLineForNuPerCompteurMois(ref strModeleCrwArg, lRowIndexArg);
                    SetNewValuesToOldValuesOnStruOneLineNuPerCompteur(ref strModeleCrwArg.StruOneLineNuPerCompteur);
                    // Pushes the rebased buffer back to the row so the hidden Old cells hold the
                    // saved values; without this, the next read from the grid would see the edit
                    // as pending again.
                    TransfertStruOneLineNuPerCompteurOnOneLineDataGrid(ref strModeleCrwArg, ref strModeleCrwArg.StruOneLineNuPerCompteur, lRowIndexArg);
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleCrwArg.strArg.strTbaSql);
                }
            }
            return bRet;
        }

        /// <summary>
        /// Runs after a cell is validated: it reads the row back, and only when that cell is Numéro
        /// and its value differs from the Old copy does it validate and save.
        /// </summary>
        public void dtgViewForNuPerCompteurMoisCellValidated01(ref StruModeleCrw strModeleCrwArg, int lRowIndexArg, int lColumnIndexArg)
        {
            bool bTestLigneVide;
            bool bTestDatas;
            bTestLigneVide = true;
            bTestDatas = false;
            TransfertOneLineOnStruOneLineNuPerCompteurDataGrid(ref strModeleCrwArg, ref strModeleCrwArg.StruOneLineNuPerCompteur, lRowIndexArg);
            if (!bLigneModifieeForNuPerCompteurMoisDataGrid(ref strModeleCrwArg.StruOneLineNuPerCompteur))
            {
                bTestLigneVide = false;
            }
            if (bTestLigneVide)
            {
                if (lColumnIndexArg == (int)EnumGrilleNuPerMois.lIndexColoNumero)
                {
                    // Same Numéro comparison as bLigneModifieeForNuPerCompteurMoisDataGrid,
                    // applied once the column is known.
                    if (ClassesDAO.CopyLibrary.lNullZero(strModeleCrwArg.StruOneLineNuPerCompteur.NumeroNew ) != ClassesDAO.CopyLibrary.lNullZero( strModeleCrwArg.StruOneLineNuPerCompteur.NumeroOld))
                    {
                        bTestDatas = true;
                    }
                }
            }
            if (bTestDatas)
            {
                // Called with messages off, and its result is ignored, so a rejected value here
                // gives no message and leaves the row unsaved and still modified.
                bTesterOneLineForForNuPerCompteurMois(ref strModeleCrwArg, lRowIndexArg, false);
            }
        }

        /// <summary>
        /// Saves the current row with messages on; an empty grid counts as success, and otherwise
        /// the result of bTesterOneLineForForNuPerCompteurMois is returned.
        /// </summary>
        private bool bTesterAndEnregCurrentLine(ref StruModeleCrw strModeleCrwArg)
        {
            bool bRet;
            //** Test si selection d'une ligne non sauvegardée et la sauvegarde automatique si ok.
            if (strModeleCrwArg.grdDataGridNuPerMois.Rows.Count > 0)
            {
                bRet = bTesterOneLineForForNuPerCompteurMois(ref strModeleCrwArg, strModeleCrwArg.grdDataGridNuPerMois.CurrentRow.Index, true);
            }
            else
            {
                bRet = true;
            }
            return bRet;
        }
    }
}
