/*
 * Loads the Compteur_Annee rows of one dossier into a six-column grid, and writes a changed Numéro
 * back to the database. Each row keeps new and old copies of year, number and record key. Loading
 * runs: recordset, then strCma, then the StruOneLineNuPerCompteur buffer inside StruModeleCrw,
 * then grid cells. Saving runs the other way: grid cells, then the buffer, then a comparison and a
 * check, then an update by record key, after which the old values are set equal to the new ones.
 * MajDatasInCompteur_Annee separately runs a stored procedure on the GI base for one or two years.
 */
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Others;
using BillingDAO.Tables;
using BillingDAO.Forms;
using System;
using System.Text;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes.Stru;
using CalneLia.BillingCore.Database;

namespace BillingDAO.ImprModeleFactAndMP100
{
    // Structure -----------------------------------------------------------------------------
    // Procédures et fonctions
    //     bTesterAndEnregCurrentLine
    //     bTesterOneLineForForNuPerCompteurAnnee
    //     bLigneModifieeForNuPerCompteurAnneeDataGrid
    //     bTesterDatasNuPerCompteurAnnee01
    //     ChargerTableauGeneriqueForNuPerCompteurAnneeForForm
    //     CreeColonnesTableau
    //     dtgViewForNuPerCompteurAnneeCellValidated01
    //     EnregOneLineForNuPerCompteurAnnee
    //     MajDatasInCompteur_Annee
    //     RemettreOldValuesOnStruOneLineNuPerCompteur
    //     SetNewValuesToOldValuesOnStruOneLineNuPerCompteur
    //     TransfertStruOneLineNuPerCompteurOnOneLineDataGrid
    //     TransfertOneLineOnStruOneLineNuPerCompteurDataGrid
    //     TransfertOneEnregRcdOnStruOneLineNuPerCompteur
    // ----------------------------------------------------------------------------------------

    /// <summary>
    /// Comptage compteurs
    /// </summary>
    public class NuPerCpteurAnnee01
    {
        /// <summary>
        /// Helper objects built once per instance by the constructor. In the shown code, only
        /// ReecritAjoutEnreg01 is called, to rewrite the Compteur_Annee record in
        /// EnregOneLineForNuPerCompteurAnnee.
        /// </summary>
        ArgumentsDAO ArgumentsDAO { get; set; }
        ClassesDAO ClassesDAO { get; set; }
        RazStructTables RazStructTables { get; set; }
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        DataGridView01 DataGridView01 { get; set; }
        Comptes01 Comptes01 { get; set; }

        #region Création des classes d'objet
        /// <summary>
        /// Keeps the two shared DAO arguments and builds every helper with them, except
        /// RazStructTables, which takes no arguments.
        /// </summary>
        public NuPerCpteurAnnee01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
            Comptes01 = new Comptes01(myArgumentsDAO, myClassesDAO);
        }
        #endregion

        #region CreeColonnesTableauNuPerCompteurAnnee
        /// <summary>
        /// Empties the grid and rebuilds exactly six columns in a fixed order. The transfer methods
        /// read and write cells by index 0 to 5, and the validation handler tests column index 1,
        /// so adding, removing or reordering columns here breaks both sides unless they are changed
        /// too.
        /// </summary>
        private void CreeColonnesTableau(ref ConstantsTypes.StruModeleCrw strModeleCrwArg)
        {
            // Rows are cleared together with the columns, so a reload never keeps lines from an
            // earlier dossier.
            strModeleCrwArg.grdDataGridNuPerAnnee.Rows.Clear();
            strModeleCrwArg.grdDataGridNuPerAnnee.Columns.Clear();
            strModeleCrwArg.grdDataGridNuPerAnnee.AllowUserToAddRows = false;
            strModeleCrwArg.grdDataGridNuPerAnnee.AllowUserToDeleteRows = false;
            strModeleCrwArg.grdDataGridNuPerAnnee.AllowUserToOrderColumns = false;
            strModeleCrwArg.grdDataGridNuPerAnnee.AllowUserToResizeRows = false;
            strModeleCrwArg.grdDataGridNuPerAnnee.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            strModeleCrwArg.grdDataGridNuPerAnnee.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            strModeleCrwArg.grdDataGridNuPerAnnee.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            // optionnel
            strModeleCrwArg.grdDataGridNuPerAnnee.Columns.Add("coloAnnee", "Année");
            System.Windows.Forms.DataGridViewColumn oColonne = strModeleCrwArg.grdDataGridNuPerAnnee.Columns[0];
            oColonne.Visible = true;
            oColonne.ReadOnly = true;
            oColonne.Width = 60;
            // optionnel
            strModeleCrwArg.grdDataGridNuPerAnnee.Columns.Add("coloNumero", "Numéro");
            System.Windows.Forms.DataGridViewColumn oColonne1 = strModeleCrwArg.grdDataGridNuPerAnnee.Columns[1];
            oColonne1.Visible = true;
            // Numéro is the only editable column; it is the one value a user can change and the
            // one the save path compares.
            oColonne1.ReadOnly = false;
            oColonne1.Width = 60;
            // optionnel
            strModeleCrwArg.grdDataGridNuPerAnnee.Columns.Add("coloNoEnregRegNew", "NoEnregRegNew");
            System.Windows.Forms.DataGridViewColumn oColonne2 = strModeleCrwArg.grdDataGridNuPerAnnee.Columns[2];
            // Hidden, read-only columns carry the record key and the old values, so a row can be
            // compared and saved later without querying the database again.
            oColonne2.Visible = false;
            oColonne2.ReadOnly = true;
            // optionnel
            strModeleCrwArg.grdDataGridNuPerAnnee.Columns.Add("coloAnneeOld", "Année");
            System.Windows.Forms.DataGridViewColumn oColonne3 = strModeleCrwArg.grdDataGridNuPerAnnee.Columns[3];
            oColonne3.Visible = false;
            oColonne3.ReadOnly = true;
            oColonne3.Width = 60;
            // optionnel
            strModeleCrwArg.grdDataGridNuPerAnnee.Columns.Add("coloNumeroOld", "Numéro");
            System.Windows.Forms.DataGridViewColumn oColonne4 = strModeleCrwArg.grdDataGridNuPerAnnee.Columns[4];
            oColonne4.Visible = false;
            oColonne4.ReadOnly = true;
            oColonne4.Width = 60;
            // optionnel
            strModeleCrwArg.grdDataGridNuPerAnnee.Columns.Add("coloNoEnregRegOld", "NoEnregRegOld");
            System.Windows.Forms.DataGridViewColumn oColonne5 = strModeleCrwArg.grdDataGridNuPerAnnee.Columns[5];
            oColonne5.Visible = false;
            oColonne5.ReadOnly = true;
        }
        #endregion

        #region Fonctions de transfert dans les structures
        /// <summary>
        /// Copies the record just read into strCma into both halves of the line buffer. A freshly
        /// loaded row therefore starts with new equal to old and does not count as modified.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLineNuPerCompteur(ref ConstantsTypes.StruModeleCrw strModeleCrwArg)
        {
            strModeleCrwArg.StruOneLineNuPerCompteur.NoEnregNew = strModeleCrwArg.strCma.vlCmaNoEnreg;
            strModeleCrwArg.StruOneLineNuPerCompteur.AnneeNew = strModeleCrwArg.strCma.vlCmaAnnee;
            strModeleCrwArg.StruOneLineNuPerCompteur.NumeroNew = strModeleCrwArg.strCma.vlCmaNumero;

            strModeleCrwArg.StruOneLineNuPerCompteur.NoEnregOld = strModeleCrwArg.strCma.vlCmaNoEnreg;
            strModeleCrwArg.StruOneLineNuPerCompteur.AnneeOld = strModeleCrwArg.strCma.vlCmaAnnee;
            strModeleCrwArg.StruOneLineNuPerCompteur.NumeroOld = strModeleCrwArg.strCma.vlCmaNumero;
            return;
        }

        /// <summary>
        /// Undoes an edit in the buffer by copying each old value back over its new value.
        /// </summary>
        private void RemettreOldValuesOnStruOneLineNuPerCompteur(ref ConstantsTypes.Stru.StruOneLineNuPerCompteur strOneLineNuPerCompteurArg)
        {
            strOneLineNuPerCompteurArg.NoEnregNew = strOneLineNuPerCompteurArg.NoEnregOld;
            strOneLineNuPerCompteurArg.AnneeNew = strOneLineNuPerCompteurArg.AnneeOld;
            strOneLineNuPerCompteurArg.NumeroNew = strOneLineNuPerCompteurArg.NumeroOld;
        }

        /// <summary>
        /// Marks the buffer as committed: once the old values equal the new ones,
        /// bLigneModifieeForNuPerCompteurAnneeDataGrid returns false until the user edits again.
        /// </summary>
        private void SetNewValuesToOldValuesOnStruOneLineNuPerCompteur(ref ConstantsTypes.Stru.StruOneLineNuPerCompteur strOneLineNuPerCompteurArg)
        {
            strOneLineNuPerCompteurArg.NoEnregOld = strOneLineNuPerCompteurArg.NoEnregNew;
            strOneLineNuPerCompteurArg.AnneeOld = strOneLineNuPerCompteurArg.AnneeNew;
            strOneLineNuPerCompteurArg.NumeroOld = strOneLineNuPerCompteurArg.NumeroNew;
        }

        // lRowIndexArg : index de ligne de la grille
        private void TransfertOneLineOnStruOneLineNuPerCompteurDataGrid(ref ConstantsTypes.StruModeleCrw strModeleCrwArg, ref ConstantsTypes.Stru.StruOneLineNuPerCompteur strOneLineNuPerCompteurArg, int lRowIndexArg)
        {
            // Reads the six cells of one grid row back into the buffer, in the column order set by
            // CreeColonnesTableau. Each cell goes through the same two library conversions, so
            // values written as integers at load time and text typed by the user are handled by
            // one path.
            strOneLineNuPerCompteurArg.AnneeNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleCrwArg.grdDataGridNuPerAnnee.Rows[lRowIndexArg].Cells[0].Value), true);
            strOneLineNuPerCompteurArg.NumeroNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleCrwArg.grdDataGridNuPerAnnee.Rows[lRowIndexArg].Cells[1].Value), true);
            strOneLineNuPerCompteurArg.NoEnregNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleCrwArg.grdDataGridNuPerAnnee.Rows[lRowIndexArg].Cells[2].Value), true);

            strOneLineNuPerCompteurArg.AnneeOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleCrwArg.grdDataGridNuPerAnnee.Rows[lRowIndexArg].Cells[3].Value), true);
            strOneLineNuPerCompteurArg.NumeroOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleCrwArg.grdDataGridNuPerAnnee.Rows[lRowIndexArg].Cells[4].Value), true);
            strOneLineNuPerCompteurArg.NoEnregOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleCrwArg.grdDataGridNuPerAnnee.Rows[lRowIndexArg].Cells[5].Value), true);

            return;
        }

        // lRowIndexArg : index de ligne de la grille
        private void TransfertStruOneLineNuPerCompteurOnOneLineDataGrid(ref ConstantsTypes.StruModeleCrw strModeleCrwArg, ref ConstantsTypes.Stru.StruOneLineNuPerCompteur strOneLineNuPerCompteurArg, int lRowIndexArg)
        {
            // Writes the buffer into an existing grid row. The row at lRowIndexArg must already
            // exist; during loading, Rows.Add is called just before this.
            strModeleCrwArg.grdDataGridNuPerAnnee.Rows[lRowIndexArg].Cells[0].Value = strOneLineNuPerCompteurArg.AnneeNew;
            strModeleCrwArg.grdDataGridNuPerAnnee.Rows[lRowIndexArg].Cells[1].Value = strOneLineNuPerCompteurArg.NumeroNew;
            strModeleCrwArg.grdDataGridNuPerAnnee.Rows[lRowIndexArg].Cells[2].Value = strOneLineNuPerCompteurArg.NoEnregNew;

            strModeleCrwArg.grdDataGridNuPerAnnee.Rows[lRowIndexArg].Cells[3].Value = strOneLineNuPerCompteurArg.AnneeOld;
            strModeleCrwArg.grdDataGridNuPerAnnee.Rows[lRowIndexArg].Cells[4].Value = strOneLineNuPerCompteurArg.NumeroOld;
            strModeleCrwArg.grdDataGridNuPerAnnee.Rows[lRowIndexArg].Cells[5].Value = strOneLineNuPerCompteurArg.NoEnregOld;

            return;
        }



        /// <summary>
        /// A line counts as modified only when Numéro differs between its new and old copies. Both
        /// sides pass through lNullZero before they are compared. Year and record key are never
        /// compared. Example: new 5 and old 4 gives true; new 4 and old 4 gives false.
        /// </summary>
        private bool bLigneModifieeForNuPerCompteurAnneeDataGrid(ref ConstantsTypes.Stru.StruOneLineNuPerCompteur strOneLineNuPerCompteurArg)
        {
            bool functionReturnValue = false;

            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineNuPerCompteurArg.NumeroNew) != ClassesDAO.CopyLibrary.lNullZero(strOneLineNuPerCompteurArg.NumeroOld))
                {
                    functionReturnValue = true;
                }
            }
            return functionReturnValue;
        }
        #endregion

        #region Fonctions DAO
        /// <summary>
        /// Opens the GI base and runs the counter procedure for the current year. If a period-end
        /// date is set, it runs the procedure a second time for that date's year, then closes the
        /// base. When both years are equal, the procedure runs twice with the same year.
        /// </summary>
        public void MajDatasInCompteur_Annee(ref ConstantsTypes.StruModeleCrw strModeleCrwArg)
        {

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleCrwArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            MajDatasInCompteur_AnneeExecute(ref strModeleCrwArg, System.DateTime.Now.Year);
            // The cast to DateTime happens only after the null test, so an unset period end never
            // reaches it.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strModeleCrwArg.strFiltrePrcp01.strFlagsCommonAppli.vDatePeriodeFinCoala) == false)
            {
                MajDatasInCompteur_AnneeExecute(ref strModeleCrwArg, ((DateTime)strModeleCrwArg.strFiltrePrcp01.strFlagsCommonAppli.vDatePeriodeFinCoala).Year);
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleCrwArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Builds an EXECUTE statement with two arguments: the entity code from the filter header,
        /// turned into an SQL string, and lAnneeFinArg as an integer. It runs on the base already
        /// opened by MajDatasInCompteur_Annee, so it must not be called without that open.
        /// </summary>
        private void MajDatasInCompteur_AnneeExecute(ref ConstantsTypes.StruModeleCrw strModeleCrwArg, int lAnneeFinArg)
        {
            // Mettre à jour Compteur_Annee sur base Gi
            string szSql = "EXECUTE procGIDeFaAddEnregInCompteur_AnneeBoucle ";
            szSql += ClassesDAO.Library.szRenvChaineSQL(strModeleCrwArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, true);
            szSql += ClassesDAO.Library.szRenvNbreSQLInteger(lAnneeFinArg, false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strModeleCrwArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }

        #endregion
        #region ChargerTableauGeneriqueForNuPerCompteurAnnee
        public void ChargerTableauGeneriqueForNuPerCompteurAnneeForForm(ref ConstantsTypes.StruModeleCrw strModeleCrwArg)
        {
            // Rebuilding the columns first also empties the grid, so the loop below always starts
            // at row index 0.
            CreeColonnesTableau(ref strModeleCrwArg);

            // Ouvrir la base
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleCrwArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);


            var sbRequete = new StringBuilder();

            sbRequete.AppendLine("Select Cma01.* From Compteur_Annee As Cma01 ");
            sbRequete.AppendLine(" Inner Join Dossiers As Dos01 ON (Dos01.dosNoEnreg = Cma01.cmaNoEnregDos)");

            // Restricts the query to the counters of the dossier whose code equals the entity code
            // selected in the filter.
            sbRequete.AppendLine(" Where Dos01.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strModeleCrwArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false));

            // Filtre Année
            if ((strModeleCrwArg.bChkNuPerAffAllYears == false) && ClassesDAO.CopyLibrary.bTesteIsNull(strModeleCrwArg.strFiltrePrcp01.strFlagsCommonAppli.vDatePeriodeFinCoala) == false)
            {
                // The lower year bound is the period-end year, capped at the current year. For
                // example, a period end two years ahead yields the current year as the bound. The
                // bound applies only when "all years" is unchecked and a period end is set;
                // otherwise every year of the dossier is loaded.
                int lAnneeDebCompteurAnnee = ((DateTime)strModeleCrwArg.strFiltrePrcp01.strFlagsCommonAppli.vDatePeriodeFinCoala).Year;
                if (lAnneeDebCompteurAnnee > System.DateTime.Now.Year)
                {
                    lAnneeDebCompteurAnnee = System.DateTime.Now.Year;
                }

                sbRequete.AppendLine(" And Cma01.cmaAnnee >= " + ClassesDAO.Library.szRenvNbreSQLInteger(lAnneeDebCompteurAnnee, false));
            }
            // Sorting by year makes grid rows run in ascending year order, which matches the load
            // order.
            sbRequete.AppendLine(" Order By Cma01.cmaAnnee");
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strModeleCrwArg.rcdCmmCma, sbRequete.ToString(), strModeleCrwArg.strArg);

            // The RecordCount test keeps MoveFirst away from an empty recordset. With no rows, the
            // grid stays empty, but the recordset and base are still closed below.
            if (strModeleCrwArg.rcdCmmCma.RecordCount > 0)
            {
                strModeleCrwArg.rcdCmmCma.MoveFirst();
                bool bEOF = false;
                // lIndiceLigne follows the grid row index. Each loop pass appends exactly one row,
                // so the counter and the last added row stay aligned.
                strModeleCrwArg.lIndiceLigne = 0;
                while (!(bEOF))
                {
                    if ((strModeleCrwArg.rcdCmmCma.EOF == false))
                    {
                        // Remplir la structure
                        ClassesDAO.RensStructTables.RensStruTableCompteur_AnneeADODB(strModeleCrwArg.rcdCmmCma, strModeleCrwArg.strCma);

                        // Ajouter une ligne à la grille datagrid
                        strModeleCrwArg.grdDataGridNuPerAnnee.Rows.Add();

                        // Déplacer les zones d'enreg sur la structure de la ligne
                        TransfertOneEnregRcdOnStruOneLineNuPerCompteur(ref strModeleCrwArg);

                        // Déplacer la ligne Compteur_Annee de la structure vers la ligne de la datagrille
                        TransfertStruOneLineNuPerCompteurOnOneLineDataGrid(ref strModeleCrwArg, ref strModeleCrwArg.StruOneLineNuPerCompteur, strModeleCrwArg.lIndiceLigne);

                        // The recordset advances and the index grows in the same pass. The loop
                        // stops when EOF becomes true on the following test.
                        strModeleCrwArg.rcdCmmCma.MoveNext();
                        strModeleCrwArg.lIndiceLigne += 1; // Passer à la ligne datagrid suivante
                    }
                    else
                    {
                        bEOF = true;
                    }
                }
            }

            // The recordset is closed before the base connection that it used.
            strModeleCrwArg.rcdCmmCma.Close();

            // Fermer la base
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleCrwArg.strArg.strTbaSql);
        }
        #endregion

        #region EnregOneLineForNuPerCompteurAnnee
        /// <summary>
        /// Looks up the Compteur_Annee record by the buffer's NoEnregNew and, if found, overwrites
        /// its year and number with the buffer's new values before rewriting it. If no record
        /// matches, nothing is written and no message is shown. The base is opened and closed here
        /// even when the caller already holds it open.
        /// </summary>
        private void EnregOneLineForNuPerCompteurAnnee(ref ConstantsTypes.StruModeleCrw strModeleCrwArg, int lRowIndexArg)
        {
            // lRowIndexArg : index de ligne de la grille
            var with20 = new TableCompteur_Annee();

            // Ouvrir la base
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleCrwArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            // The hidden record-key cell, carried in the buffer, is the only key used to find the
            // row.
            with20.vlCmaNoEnreg = strModeleCrwArg.StruOneLineNuPerCompteur.NoEnregNew;
            if (ClassesDAO.RechEnregTables.bRechEnregTableCompteur_AnneeWithNoEnreg(strModeleCrwArg.strArg, with20))
            {
                with20.vlCmaAnnee  = strModeleCrwArg.StruOneLineNuPerCompteur.AnneeNew;
                with20.vlCmaNumero = strModeleCrwArg.StruOneLineNuPerCompteur.NumeroNew;

                ReecritAjoutEnreg01.bUpdateEnregTableCompteur_Annee(ref strModeleCrwArg.strArg, ref with20);
            }

            // Fermer la base
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleCrwArg.strArg.strTbaSql);

        }
        #endregion

        #region Contrôle de données Compteur_Annee
        /// <summary>
        /// The only rule checked is that Numéro is not negative. On failure, the message goes
        /// through DialogMess with bDialogMessArg, zone 1 is stored in lNoZoneInError, and false is
        /// returned. lRowIndexArg is not read.
        /// </summary>
        private bool bTesterDatasNuPerCompteurAnnee01(ref ConstantsTypes.Stru.StruOneLineNuPerCompteur strOneLineNuPerCompteurArg,
        ref ConstantsTypes.StruModeleCrw strModeleCrwArg, int lRowIndexArg, bool bDialogMessArg)
        {
            bool functionReturnValue = true;
            if (functionReturnValue)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineNuPerCompteurArg.NumeroNew) < 0)
                {
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "La valeur du numéro ne peut être négative.", "Gestion Cabinet Experts");
                    functionReturnValue = false;
                    strModeleCrwArg.lNoZoneInError = 1;
                }
            }

            return functionReturnValue;
        }
        #endregion

        /// <summary>
        /// Full save path for one grid row: grid row to buffer, then the modified test, the data
        /// check, the update, the commit of old to new, and the buffer back to the grid. It returns
        /// true when the row was unchanged or saved, and false only when the check fails. In that
        /// case, nothing is reverted: the grid keeps the rejected value, and new still differs from
        /// old.
        /// </summary>
        public bool bTesterOneLineForForNuPerCompteurAnnee(ref ConstantsTypes.StruModeleCrw strModeleCrwArg, int lRowIndexArg, bool bDialogMessArg)
        {
            bool functionReturnValue = true;
            bool bLigneModifiee = false;

            // Déplacer la ligne Compteur_Annee de la datagrille vers la structure
            TransfertOneLineOnStruOneLineNuPerCompteurDataGrid(ref strModeleCrwArg, ref strModeleCrwArg.StruOneLineNuPerCompteur, lRowIndexArg);

            if (bLigneModifieeForNuPerCompteurAnneeDataGrid(ref strModeleCrwArg.StruOneLineNuPerCompteur))
            {
                bLigneModifiee = true;
            }

            if (bLigneModifiee)
            {
                functionReturnValue = bTesterDatasNuPerCompteurAnnee01(ref strModeleCrwArg.StruOneLineNuPerCompteur, ref strModeleCrwArg, lRowIndexArg, bDialogMessArg);
                if (functionReturnValue)
                {
                    // Ouvrir la base
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleCrwArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                    // Enreg
                    EnregOneLineForNuPerCompteurAnnee(ref strModeleCrwArg, lRowIndexArg);

                    // The commit must come after the update and before writing back to the grid.
                    // Otherwise the hidden old cells would keep the previous number, and the row
                    // would look modified again at the next check.
                    SetNewValuesToOldValuesOnStruOneLineNuPerCompteur(ref strModeleCrwArg.StruOneLineNuPerCompteur);
                    // Déplacer la ligne Compteur_Annee de la structure vers la ligne de la datagrille
                    TransfertStruOneLineNuPerCompteurOnOneLineDataGrid(ref strModeleCrwArg, ref strModeleCrwArg.StruOneLineNuPerCompteur, lRowIndexArg);

                    // Fermer la base
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleCrwArg.strArg.strTbaSql);
                }
            }
            return functionReturnValue;
        }

        #region dtgViewForNuPerCompteurAnneeCellValidated01

        // lRowIndexArg : index de ligne de la grille
        public void dtgViewForNuPerCompteurAnneeCellValidated01(ref ConstantsTypes.StruModeleCrw strModeleCrwArg, int lRowIndexArg, int lColumnIndexArg)
        {
            // Runs after a cell is validated. A save is attempted only when the edited cell is in
            // column 1 and its number differs from the stored old value. Dialogs are turned off
            // and the result is ignored, so a rejected negative number leaves only lNoZoneInError
            // set.
            bool bTesterEnregDatasInLine;
            bool bLigneModifiee = true;

            bTesterEnregDatasInLine = false;

            // Déplacer la ligne Compteur_Annee de la datagrille vers la structure
            TransfertOneLineOnStruOneLineNuPerCompteurDataGrid(ref strModeleCrwArg, ref strModeleCrwArg.StruOneLineNuPerCompteur, lRowIndexArg);

            if ((bLigneModifieeForNuPerCompteurAnneeDataGrid(ref strModeleCrwArg.StruOneLineNuPerCompteur) == false))
            {
                bLigneModifiee = false;
            }

            if ((bLigneModifiee))
            {
                // Column index 1 is Numéro, as built by CreeColonnesTableau. Edits reported for
                // other columns never trigger a save.
                if (lColumnIndexArg == 1)
                {
                    if (ClassesDAO.CopyLibrary.lNullZero(strModeleCrwArg.StruOneLineNuPerCompteur.NumeroNew) != ClassesDAO.CopyLibrary.lNullZero(strModeleCrwArg.StruOneLineNuPerCompteur.NumeroOld))
                    {
                        bTesterEnregDatasInLine = true;
                    }
                }
            }

            if (bTesterEnregDatasInLine)
            {
                bool bDialogMess = false;

                // The modified and check steps run again inside this call, on the buffer just
                // filled from the same row.
                bTesterOneLineForForNuPerCompteurAnnee(ref strModeleCrwArg, lRowIndexArg, bDialogMess);
            }
        }
        #endregion

        #region Access Routine.bTesterAndEnregCurrentLine
        // Tester et buffer la ligne courante
        private bool bTesterAndEnregCurrentLine(ref ConstantsTypes.StruModeleCrw strModeleCrwArg)
        {
            // With an empty grid there is nothing to save, so the method returns true. Otherwise
            // it saves the current row with dialogs on, so a negative number shows its message
            // here.
            bool functionReturnValue = false;

            if (strModeleCrwArg.grdDataGridNuPerAnnee.Rows.Count > 0)
            {
                // Tester et enregistrer la ligne courante si elle a été modifiée
                functionReturnValue = bTesterOneLineForForNuPerCompteurAnnee(ref strModeleCrwArg, strModeleCrwArg.grdDataGridNuPerAnnee.CurrentRow.Index, true);
            }
            else
            {
                functionReturnValue = true;
            }

            return functionReturnValue;
        }
        #endregion



    }
}
