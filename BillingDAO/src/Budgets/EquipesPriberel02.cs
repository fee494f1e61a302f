/*
 * Builds and fills the week grid of the multi-collaborator planning: either the time grid or the
 * leave/RTT grid held in strPlannMultiColl. ChargerTableauGeneriqueForEquActPlanBudgForForm first
 * has RensStruNameSemaine fill the week names and dates from vDateFinBua.
 * CreeColonnesTableauGeneriqueForEquipePlannMultiColl then clears the chosen grid and adds nine
 * columns whose headers come from those names. Next, the ADO connection is opened, the rows of the
 * temporary-table query built for "CALC_ETATS_PRIBEREL" are read, and one grid row is written per
 * record, with vlNoLigneForAffSem as the running row index. Column positions 0 to 8 created by the
 * first method are the cell indexes the second method writes, so the two must change together.
 */
using System.Windows.Forms;
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Same construction as EquipesPriberel01: the helpers are built once, and the grid methods
    /// work on the caller's StruPlannCollPriberel passed by ref.
    /// </summary>
    public class EquipesPriberel02
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        // LibrariesBdd:
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        // Libraries:
        private DataGridView01 DataGridView01 { get; set; }

        // Constructeur de la classe :
        public EquipesPriberel02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // On mémorise les variables passées en argument, pour les rendre accessible dans toutes les fonctions de la Library :
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // LibrariesBdd :
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);

            // Library :
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        #region FONCTIONS POUR PLANNING MULTI-COLLABORATEURS

        #region FONCTIONS POUR JOURNAL DES CONGES RTT
        // FONCTIONS POUR JOURNAL DES CONGES RTT


        /// <summary>Crée les colonnes sur les data grid view, pour les équipes dans PlanMultiCollaborateurs().</summary>
        private void CreeColonnesTableauGeneriqueForEquipePlannMultiColl(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionPlannMultiColl strGestionPlannMultiCollArg, ref Libraries.CustomDataGridView grdDataArg)
        {
            // Rebuilds the grid from scratch: three read-only label columns (team, name, code),
            // then six week columns that are read-only, right-aligned and nRequestedSize (125)
            // pixels wide.
            DataGridViewColumn ColForEach;
            int nRequestedSize = 125;

            // Initialisation du datagrid : champs à activer.
            grdDataArg.Rows.Clear();
            // Rows are cleared along with columns, so the loader starts from an empty grid and the
            // row it adds lands at index vlNoLigneForAffSem.
            grdDataArg.Columns.Clear();
            // Permet: multi-lignes sélectionnables avec ctrl click.
            grdDataArg.MultiSelect = true;
            // On a une feuille excel ! On ne doit pas pouvoir rajouter de lignes !
            grdDataArg.AllowUserToAddRows = false;
            // On ne peut pas supprimer une ligne.
            grdDataArg.AllowUserToDeleteRows = false;
            grdDataArg.AllowUserToOrderColumns = false;
            grdDataArg.AllowUserToResizeRows = false;
            // S'adapte à l'intérieur du datagridview !
            grdDataArg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            // Demande de création d'une colonne, avec la première et la deuxième exactement comme Datagridview1().
            grdDataArg.Columns.Add("coloLibelleEquipe", "Equipe");
            // Each new column is fetched back as the last item of Columns so its properties can be
            // set.
            ColForEach = grdDataArg.Columns[grdDataArg.Columns.Count - 1];
            // When the structure passed in has bEstEquipe set, the team column is hidden;
            // otherwise it stays visible.
            if (strGestionPlannMultiCollArg.bEstEquipe)
            {
                ColForEach.Visible = false;
            }
            else
            {
                ColForEach.Visible = true;
            }
            ColForEach.ReadOnly = true;
            ColForEach.Width = 100;

            // Demande de création d'une colonne, avec la première et la deuxième exactement comme Datagridview1().
            grdDataArg.Columns.Add("coloLibelleCollaborateur", "Nom collaborateur");
            ColForEach = grdDataArg.Columns[grdDataArg.Columns.Count - 1];
            ColForEach.Visible = true;
            ColForEach.ReadOnly = true;
            ColForEach.Width = 110;

            // Demande de création d'une colonne, avec la première et la deuxième exactement comme Datagridview1().
            grdDataArg.Columns.Add("coloCodeCollaborateur", "Code collab.");
            ColForEach = grdDataArg.Columns[grdDataArg.Columns.Count - 1];
            ColForEach.Visible = true;
            ColForEach.ReadOnly = true;
            ColForEach.Width = 70;

            // Demande de création d'une colonne pour les semaine N° 1.
            grdDataArg.Columns.Add("coloSemaine01", strPlannCollPriberelArg.strNameSemaine.szNameSem01);
            // The week headers come from strNameSemaine, which RensStruNameSemaine must have
            // filled before this method runs.
            ColForEach = grdDataArg.Columns[grdDataArg.Columns.Count - 1];
            ColForEach.Visible = true;
            ColForEach.ReadOnly = true;
            ColForEach.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            ColForEach.Width = nRequestedSize;

            // Demande de création d'une colonne pour les semaine N° 2.
            grdDataArg.Columns.Add("coloSemaine02", strPlannCollPriberelArg.strNameSemaine.szNameSem02);
            ColForEach = grdDataArg.Columns[grdDataArg.Columns.Count - 1];
            ColForEach.Visible = true;
            ColForEach.ReadOnly = true;
            ColForEach.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            ColForEach.Width = nRequestedSize;

            // Demande de création d'une colonne pour les semaine N° 3.
            grdDataArg.Columns.Add("coloSemaine03", strPlannCollPriberelArg.strNameSemaine.szNameSem03);
            ColForEach = grdDataArg.Columns[grdDataArg.Columns.Count - 1];
            ColForEach.Visible = true;
            ColForEach.ReadOnly = true;
            ColForEach.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            ColForEach.Width = nRequestedSize;

            // Demande de création d'une colonne pour les semaine N° 4.
            grdDataArg.Columns.Add("coloSemaine04", strPlannCollPriberelArg.strNameSemaine.szNameSem04);
            ColForEach = grdDataArg.Columns[grdDataArg.Columns.Count - 1];
            ColForEach.Visible = true;
            ColForEach.ReadOnly = true;
            ColForEach.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            ColForEach.Width = nRequestedSize;

            // Demande de création d'une colonne pour les semaine N° 5.
            grdDataArg.Columns.Add("coloSemaine05", strPlannCollPriberelArg.strNameSemaine.szNameSem05);
            ColForEach = grdDataArg.Columns[grdDataArg.Columns.Count - 1];
            // Week 5 is shown only when both its start and end dates are non-null. If either is
            // null, the column is hidden but still created, so the loader can still write Cells[7]
            // safely by index.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strNameSemaine.vDateDebSem05) && !ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strNameSemaine.vDateFinSem05))
            {
                ColForEach.Visible = true;
            }
            else
            {
                ColForEach.Visible = false;
            }
            ColForEach.ReadOnly = true;
            ColForEach.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            ColForEach.Width = nRequestedSize;

            // Demande de création d'une colonne pour les semaine N° 6.
            grdDataArg.Columns.Add("coloSemaine06", strPlannCollPriberelArg.strNameSemaine.szNameSem06);
            ColForEach = grdDataArg.Columns[grdDataArg.Columns.Count - 1];
            // Same rule for week 6, whose hidden column keeps Cells[8] available to the loader.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strNameSemaine.vDateDebSem06) && !ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strNameSemaine.vDateFinSem06))
            {
                ColForEach.Visible = true;
            }
            else
            {
                ColForEach.Visible = false;
            }
            ColForEach.ReadOnly = true;
            ColForEach.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            ColForEach.Width = nRequestedSize;
        }
        #endregion

        #region FONCTIONS POUR PLANNING MULTI COLLABORATEURS
        // FONCTIONS POUR PLANNING MULTI COLLABORATEURS


        /// <summary>Pour charger le tableau de planning Billing en VB.Net.</summary>
        /// <param name="bEquActPlanArg">Si bEquActPlanArg = True Then on est sur la saisie de temps multi-Collaborateurs !</param>
        public void ChargerTableauGeneriqueForEquActPlanBudgForForm(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionPlannMultiColl strGestionPlannMultiCollArg, bool bEquActPlanArg)
        {
            // Fills one of two grids depending on bEquActPlanArg: grdDataGridEquActPlan when true,
            // grdDataGridEquCongesRtt when false. Both branches write the same nine fields in the
            // same order.
            Recordset rcdPlanSemPriberelLocal = new Recordset();
            string szRequeteSQLForEach;

            // Fills the week names and start/end dates from vDateFinBua. It must run before the
            // columns are created, since their headers and the visibility of weeks 5 and 6 read
            // strNameSemaine.
            ClassesDAO.EtatPriberelPlannSem01.RensStruNameSemaine(ref strPlannCollPriberelArg.strNameSemaine, ref strPlannCollPriberelArg.vDateFinBua);

            if (bEquActPlanArg)
            {
                CreeColonnesTableauGeneriqueForEquipePlannMultiColl(ref strPlannCollPriberelArg, ref strGestionPlannMultiCollArg, ref strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquActPlan);
            }
            else
            {
                CreeColonnesTableauGeneriqueForEquipePlannMultiColl(ref strPlannCollPriberelArg, ref strGestionPlannMultiCollArg, ref strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquCongesRtt);
            }

            // The connection must be open before OpenRecordSetADODB, and it is closed only after
            // the recordset.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // The loop reads tbnLibelleEquipe, tbnLibelleCollabo, tbnCodeCollabo and tbnSem01 to
            // tbnSem06HourMinChaineTotalColl from this query's result, so the query must return
            // those columns.
            szRequeteSQLForEach = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct26(strPlannCollPriberelArg.strArg, "CALC_ETATS_PRIBEREL");
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdPlanSemPriberelLocal, szRequeteSQLForEach, strPlannCollPriberelArg.strArg);

            // With no rows, the grid keeps its columns only, and the recordset is still closed
            // below.
            if (rcdPlanSemPriberelLocal.RecordCount > 0)
            {
                rcdPlanSemPriberelLocal.MoveFirst();
                bool bBoucle = false;
                // The counter is reset to 0 because the grid was just cleared; for example, the
                // third record goes to Rows[2].
                strPlannCollPriberelArg.vlNoLigneForAffSem = 0;
                while (!bBoucle)
                {
                    if (!rcdPlanSemPriberelLocal.EOF)
                    {
                        // Charger les colonnes de la grille des semaines.
                        if (bEquActPlanArg)
                        {
                            // Rows.Add appends at the end, which is index vlNoLigneForAffSem,
                            // because each pass adds exactly one row and then increments the
                            // counter.
                            strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquActPlan.Rows.Add();
                            // Each value is read through vszNullValueDbADODB by field name, and
                            // lNullZero turns the nullable counter into the row index.
                            strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquActPlan.Rows[ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.vlNoLigneForAffSem)].Cells[0].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPlanSemPriberelLocal, "tbnLibelleEquipe");
                            strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquActPlan.Rows[ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.vlNoLigneForAffSem)].Cells[1].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPlanSemPriberelLocal, "tbnLibelleCollabo");
                            strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquActPlan.Rows[ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.vlNoLigneForAffSem)].Cells[2].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPlanSemPriberelLocal, "tbnCodeCollabo");
                            strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquActPlan.Rows[ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.vlNoLigneForAffSem)].Cells[3].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPlanSemPriberelLocal, "tbnSem01HourMinChaineTotalColl");
                            strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquActPlan.Rows[ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.vlNoLigneForAffSem)].Cells[4].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPlanSemPriberelLocal, "tbnSem02HourMinChaineTotalColl");
                            strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquActPlan.Rows[ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.vlNoLigneForAffSem)].Cells[5].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPlanSemPriberelLocal, "tbnSem03HourMinChaineTotalColl");
                            strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquActPlan.Rows[ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.vlNoLigneForAffSem)].Cells[6].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPlanSemPriberelLocal, "tbnSem04HourMinChaineTotalColl");
                            strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquActPlan.Rows[ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.vlNoLigneForAffSem)].Cells[7].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPlanSemPriberelLocal, "tbnSem05HourMinChaineTotalColl");
                            // Weeks 5 and 6 are written even when their columns are hidden.
                            strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquActPlan.Rows[ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.vlNoLigneForAffSem)].Cells[8].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPlanSemPriberelLocal, "tbnSem06HourMinChaineTotalColl");
                        }
                        else
                        {
                            strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquCongesRtt.Rows.Add();
                            strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquCongesRtt.Rows[ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.vlNoLigneForAffSem)].Cells[0].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPlanSemPriberelLocal, "tbnLibelleEquipe");
                            strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquCongesRtt.Rows[ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.vlNoLigneForAffSem)].Cells[1].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPlanSemPriberelLocal, "tbnLibelleCollabo");
                            strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquCongesRtt.Rows[ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.vlNoLigneForAffSem)].Cells[2].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPlanSemPriberelLocal, "tbnCodeCollabo");
                            strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquCongesRtt.Rows[ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.vlNoLigneForAffSem)].Cells[3].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPlanSemPriberelLocal, "tbnSem01HourMinChaineTotalColl");
                            strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquCongesRtt.Rows[ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.vlNoLigneForAffSem)].Cells[4].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPlanSemPriberelLocal, "tbnSem02HourMinChaineTotalColl");
                            strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquCongesRtt.Rows[ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.vlNoLigneForAffSem)].Cells[5].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPlanSemPriberelLocal, "tbnSem03HourMinChaineTotalColl");
                            strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquCongesRtt.Rows[ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.vlNoLigneForAffSem)].Cells[6].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPlanSemPriberelLocal, "tbnSem04HourMinChaineTotalColl");
                            strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquCongesRtt.Rows[ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.vlNoLigneForAffSem)].Cells[7].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPlanSemPriberelLocal, "tbnSem05HourMinChaineTotalColl");
                            strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquCongesRtt.Rows[ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.vlNoLigneForAffSem)].Cells[8].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPlanSemPriberelLocal, "tbnSem06HourMinChaineTotalColl");
                        }

                        // Déplacement dans la table !
                        rcdPlanSemPriberelLocal.MoveNext();
                        // The row index moves forward together with the recordset, so grid rows
                        // follow the query's record order one to one.
                        strPlannCollPriberelArg.vlNoLigneForAffSem = strPlannCollPriberelArg.vlNoLigneForAffSem + 1;
                    }
                    else
                    {
                        bBoucle = true;
                    }
                }
            }
            // The local recordset is closed before the connection it depends on.
            rcdPlanSemPriberelLocal.Close();

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }
        #endregion
        #endregion
    }
}
