#region Directive

using System;
using System.Windows.Forms;

#endregion Directive

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Loads one employee's absences for a chosen period into a read-only grid: the columns are
    /// built first, then an SQL Server query is run and each record becomes one row.
    /// </summary>
    public class GestionBudgets06
    {
        #region Accesseurs

        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }

        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }

        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        private BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }

        #endregion Accesseurs

        #region Constructeur

        /// <summary>
        /// The helper objects share the same arguments and class containers passed in, so they all
        /// work against the same context.
        /// </summary>
        public GestionBudgets06(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        #endregion Constructeur

        #region Procedures Creation Colonnes Tableau

        /// <summary>
        /// Creation des colonnes Absences Priberel.
        /// </summary>
        /// <param name="strGridGenerFormArg">Paramètres de forms d'appel.</param>
        /// <param name="strPlannCollPriberelArg">Paramètres de plannings.</param>
        private void CreeColonnesTableauGeneriqueForGridAbsencesPriberel(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Nettoyage DataGridView.
            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            // Columns are cleared after rows so the grid is rebuilt from scratch on every load;
            // the fill loop writes by column index 0, 1, 2, so the order of the Add calls below
            // must not change.
            strGridGenerFormArg.grdDataGrid.Columns.Clear();

            // Création colonnes.
            strGridGenerFormArg.grdDataGrid.MultiSelect = false;
            // Disallowing user-added rows keeps the new-row placeholder out of the grid, which
            // would otherwise sit at the end and break the index arithmetic of the fill loop.
            strGridGenerFormArg.grdDataGrid.AllowUserToAddRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToDeleteRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToOrderColumns = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToResizeRows = false;
            strGridGenerFormArg.grdDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            // Colonne 00 : Date.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelAbsencesDate", "Date");
            DataGridViewColumn myColumn00 = strGridGenerFormArg.grdDataGrid.Columns[0];
            myColumn00.Visible = true;
            myColumn00.DefaultCellStyle.Format = "d";
            myColumn00.ReadOnly = true;
            myColumn00.Width = 70;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelAlerteLibelleAbsence", "Absence");
            DataGridViewColumn myColumn01 = strGridGenerFormArg.grdDataGrid.Columns[1];
            myColumn01.Visible = true;
            myColumn01.ReadOnly = true;
            myColumn01.Width = 170;

            // Colonne 02 : Nombre heures.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelAbsencesNombreHeures", "Nombre heures");
            DataGridViewColumn myColumn02 = strGridGenerFormArg.grdDataGrid.Columns[2];
            myColumn02.Visible = true;
            // The "MM" in this format is a month specifier, not minutes; it only affects DateTime
            // values, and the cells below receive a string, so the pattern is not applied.
            myColumn02.DefaultCellStyle.Format = "HH:MM";
            myColumn02.ReadOnly = true;
            myColumn02.Width = 110;
        }

        #endregion Procedures Creation Colonnes Tableau

        #region Procedures de remplissage de grid

        /// <summary>
        /// Renvoi la chaine SQL de selection pour liste Absences d'un collaborateur sur une priberel.
        /// </summary>
        /// <param name="strPlannCollPriberelArg">Strings de liste d'absences d'un collaborateur sur une priberel.</param>
        private string szRenvQryForTableauGeneriqueForPriberelAbsences(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Instanciation.
            string szQryForPriberelAbs = "";
            szQryForPriberelAbs = ClassesDAO.BudgetsActivites04.szRenvQryForAbsencesPriberelCollaboDebutSelect();

            // En tete Clause da filtrage de la chaine mere de renvoi de query Absences.
            szQryForPriberelAbs += " Where Col01.colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannAbsences.vszCodeCollaboAbs, false);

            // Ajout Clause de filtrage de la chaine mere de renvoi de query Priberel : Dates.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannAbsences.vDateDebutMonthFrm) && !ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannAbsences.vDateFinMonthFrm))
            {
                // Ajout "And" si deja WHERE sur le rqt.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryForPriberelAbs);
                // The date range is added only when both bounds are present; if either is null,
                // every absence of the employee is returned with no month restriction.
                szQryForPriberelAbs += " Ptc01.ptcDateCalendrier >= " + ClassesDAO.Library.szRenvDateSQL(strPlannCollPriberelArg.strPlannAbsences.vDateDebutMonthFrm, true, false);

                // Ajout "And" si deja WHERE sur le rqt.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryForPriberelAbs);
                // Both bounds are inclusive, so a month running from the 1st to the 31st includes
                // both the first and last day.
                szQryForPriberelAbs += " Ptc01.ptcDateCalendrier <= " + ClassesDAO.Library.szRenvDateSQL(strPlannCollPriberelArg.strPlannAbsences.vDateFinMonthFrm, true, false);
            }

            // Retour fonction.
            return szQryForPriberelAbs;
        }

        /// <summary>
        /// Procédure de chargement du Grid pour les listes Absences d'un collaborateur sur une priberel.
        /// </summary>
        /// <param name="strGridGenerFormArg">Paramètres de forms d'appel.</param>
        /// <param name="strPlannCollPriberelArg">Paramètres de plannings.</param>
        public void ChargerTableauGeneriqueForPriberelAbsencesForForm(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Ouverture RecordSet ADODB.
            ADODB.Recordset myRecordSetADODB = new ADODB.Recordset();
            System.Boolean bEOF = false;
            // Row index into the grid; it stays equal to the number of rows added, because the
            // grid is emptied and AllowUserToAddRows is false, so no placeholder row shifts the
            // indexes.
            int nIndexForArrayTab = 0;

            // Création Colonnes du Grid.
            CreeColonnesTableauGeneriqueForGridAbsencesPriberel(ref strGridGenerFormArg, ref strPlannCollPriberelArg);

            // Ouverture de la connexion SqlServerADO.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // Lancement de la procédure de constitution de la query générique de liste Absences.
            string szQryForSelect = szRenvQryForTableauGeneriqueForPriberelAbsences(ref strPlannCollPriberelArg);

            // Lancer la requete de selection des enregistrements.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(myRecordSetADODB, szQryForSelect, strGridGenerFormArg.strArg);

            // Positionnement recordset sur le debut.
            if (myRecordSetADODB.RecordCount > 0)
            {
                // MoveFirst is only called when RecordCount is positive; with no rows the grid
                // stays empty but its columns are still created. RecordCount can be -1 with some
                // cursor types, in which case the loop is skipped entirely.
                myRecordSetADODB.MoveFirst();

                // Boucler sur le recordset.
                while (!(bEOF))
                {
                    // verifier si enregistrements.
                    if (!(myRecordSetADODB.EOF))
                    {
                        // Ajouter une ligne.
                        strGridGenerFormArg.grdDataGrid.Rows.Add();

                        // Colonne : Date
                        strGridGenerFormArg.grdDataGrid[0, nIndexForArrayTab].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(myRecordSetADODB, "ptcDateCalendrier"));

                        // Colonne : LibelleAbsence
                        strGridGenerFormArg.grdDataGrid[1, nIndexForArrayTab].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(myRecordSetADODB, "prdLibelleProduit");

                        // Colonne : Nombre heures
                        strGridGenerFormArg.grdDataGrid[2, nIndexForArrayTab].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(myRecordSetADODB, "ptnNombreMinutesNonTravaillees")));

                        // Enregistrement suivant ADODB.
                        myRecordSetADODB.MoveNext();

                        // Mise à jour Index.
                        nIndexForArrayTab++;
                    }
                    else
                    {
                        // Sortie de boucle.
                        bEOF = true;
                    }
                }
            }

            // Fermeture base ADODB.
            myRecordSetADODB.Close();

            // Fermeture Base ADODB.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }

        #endregion Procedures de remplissage de grid
    }
}
