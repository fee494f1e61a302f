/******************************************************************************/
/***       Anciennement (VB6 Access) : mdlBilLetMiss02                      ***/
/***                                   mdlBilFisGenEnt02                    ***/
/***        - ChargerTableauGeneriqueForDossLstLettMiss                     ***/
/***                                                                        ***/
/***        - CreeColonnesTableauGeneriqueForDossLstLettMiss                ***/
/***        - ChargerTableauGeneriqueForDossLstLettMissForForm              ***/
/******************************************************************************/


using System.Windows;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;


using Newtonsoft.Json;

using ADODB;

using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Fills the mission-letter grid with one row per mission, for the whole dossier or for a
    /// single entity. ChargerTableauGeneriqueForDossLstLettMissForForm first rebuilds the ten
    /// columns through CreeColonnesTableauGeneriqueForDossLstLettMiss. It then opens the database,
    /// takes its query from LettMiss01.szRenvQryOneOrAllEntiteForLettMiss and writes each record
    /// into a new row. Columns and cells are matched by position, so the column creation order and
    /// the cell indices in the load loop must stay in step. The grid, the shared rcdMiss recordset
    /// and the row counter lIndiceLigne all travel in the structure passed by reference.
    /// </summary>
    public class LettMiss02
    {
        #region Constructeur

        ArgumentsDAO ArgumentsDAO { get; set; }

        ClassesDAO ClassesDAO { get; set; }

        RazStructTables RazStructTables { get; set; }

        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        DataGridView01 DataGridView01 { get; set; }



        /// <summary>
        /// Keeps the two shared objects and builds each helper from them, so the helpers share this
        /// class's context.
        /// </summary>
        public LettMiss02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {

            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        #endregion

        #region Fonctions utilisées pour remplir le tableau

        /// <summary>
        /// On cree les entetes des colonnes du datagridview
        /// </summary> 
        private void CreeColonnesTableauGeneriqueForDossLstLettMiss(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruRecondPriberel strRecondPriberelArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {

            // Reused for the three checkbox columns, each time with a new instance, because a
            // WinForms column object cannot be added to a grid twice.
            DataGridViewCheckBoxColumn cColumnCoche;



            // Initialisation des informations dui contols
            strMissionBudgetArg.grdDataGridLstMiss.Rows.Clear(); // on enlève les lignes
            strMissionBudgetArg.grdDataGridLstMiss.Columns.Clear(); // on enlève les colonnes
            strMissionBudgetArg.grdDataGridLstMiss.MultiSelect = true;
            // Without the blank new-row at the end, each Rows.Add appends at the index equal to
            // the number of records read so far; the load loop relies on this through
            // lIndiceLigne.
            strMissionBudgetArg.grdDataGridLstMiss.AllowUserToAddRows = false;
            strMissionBudgetArg.grdDataGridLstMiss.AllowUserToDeleteRows = false;
            // Users cannot drag columns, so the displayed order stays the same as the positional
            // indices written by the load.
            strMissionBudgetArg.grdDataGridLstMiss.AllowUserToOrderColumns = false;
            strMissionBudgetArg.grdDataGridLstMiss.AllowUserToResizeRows = false;
            strMissionBudgetArg.grdDataGridLstMiss.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;



            // Colonne coloLibelleEntite 
            strMissionBudgetArg.grdDataGridLstMiss.Columns.Add("coloLibelleEntite", "Entité");
            // Each column is read back by index just after Add, here 0 and then 1 to 9 below.
            // Inserting a column anywhere shifts every later index, both here and in the load
            // loop.
            DataGridViewColumn dgColonneCodeEntite = strMissionBudgetArg.grdDataGridLstMiss.Columns[0];
            // Hidden when the list covers a single entity, since every row would show the same
            // entity; shown for the dossier-wide list.
            dgColonneCodeEntite.Visible = !strGestionMissDossPriberelArg.bEstEntite;
            dgColonneCodeEntite.ReadOnly = true;
            dgColonneCodeEntite.Width = 160;
            
            // Colonne coloLibelleGroupeFact 
            strMissionBudgetArg.grdDataGridLstMiss.Columns.Add("coloLibelleGroupeFact", "Groupe de facturation");
            DataGridViewColumn dgColonneLibelleEntete = strMissionBudgetArg.grdDataGridLstMiss.Columns[1];
            dgColonneLibelleEntete.Visible = true;
            dgColonneLibelleEntete.ReadOnly = true;
            dgColonneLibelleEntete.Width = 90;
           
            // Colonne coloLibelleMission 
            strMissionBudgetArg.grdDataGridLstMiss.Columns.Add("coloLibelleMission", "Mission");
            DataGridViewColumn dgColonneLibelleMission = strMissionBudgetArg.grdDataGridLstMiss.Columns[2];
            dgColonneLibelleMission.Visible = true;
            dgColonneLibelleMission.ReadOnly = true;
            dgColonneLibelleMission.Width = 120;
            
            // Colonne coloMillesime 
            strMissionBudgetArg.grdDataGridLstMiss.Columns.Add("coloMillesime", "Millésime");
            DataGridViewColumn dgColonneCodeMillesime = strMissionBudgetArg.grdDataGridLstMiss.Columns[3];
            dgColonneCodeMillesime.Visible = true;
            dgColonneCodeMillesime.ReadOnly = true;
            dgColonneCodeMillesime.Width = 60;
            
            // Colonne coloLettMissDateDebut 
            strMissionBudgetArg.grdDataGridLstMiss.Columns.Add("coloLettMissDateDebut", "Date début");
            DataGridViewColumn dgColonneDateDebutMission = strMissionBudgetArg.grdDataGridLstMiss.Columns[4];
            dgColonneDateDebutMission.Visible = true;
            dgColonneDateDebutMission.ReadOnly = true;
            // "d" is the short date pattern of the current culture.
            dgColonneDateDebutMission.DefaultCellStyle.Format = "d";
            dgColonneDateDebutMission.Width = 80;
            
            // Colonne coloLettMissDateFin 
            strMissionBudgetArg.grdDataGridLstMiss.Columns.Add("coloLettMissDateFin", "Date fin");
            DataGridViewColumn dgColonneDateFinMission = strMissionBudgetArg.grdDataGridLstMiss.Columns[5];
            dgColonneDateFinMission.Visible = true;
            dgColonneDateFinMission.ReadOnly = true;
            dgColonneDateFinMission.DefaultCellStyle.Format = "d";
            dgColonneDateFinMission.Width = 80;
            
            // Colonne coloChkAnnexeTravaux 
            cColumnCoche = new DataGridViewCheckBoxColumn();
            cColumnCoche.HeaderText = "Annexe des travaux";
            cColumnCoche.Name = "coloChkAnnexeTravaux";
            strMissionBudgetArg.grdDataGridLstMiss.Columns.Add(cColumnCoche);
            DataGridViewColumn dgColonneAnnexeTravaux = strMissionBudgetArg.grdDataGridLstMiss.Columns[6];
            dgColonneAnnexeTravaux.Visible = true;
            // Read-only like every column, so the checkboxes only display the flags and cannot
            // change them.
            dgColonneAnnexeTravaux.ReadOnly = true;
            dgColonneAnnexeTravaux.Width = 80;
            
            //Colonne coloChkAnnexeObligLegales 
            cColumnCoche = new DataGridViewCheckBoxColumn();
            cColumnCoche.HeaderText = "Annexe oblig. légales";
            cColumnCoche.Name = "coloChkAnnexeObligLegales";
            strMissionBudgetArg.grdDataGridLstMiss.Columns.Add(cColumnCoche);
            DataGridViewColumn dgColonneObligLegales = strMissionBudgetArg.grdDataGridLstMiss.Columns[7];
            dgColonneObligLegales.Visible = true;
            dgColonneObligLegales.ReadOnly = true;
            dgColonneObligLegales.Width = 80;
            
            // Colonne coloLettMissDateSignature 
            strMissionBudgetArg.grdDataGridLstMiss.Columns.Add("coloLettMissDateSignature", "Date signature");
            DataGridViewColumn dgColonneDateSignature = strMissionBudgetArg.grdDataGridLstMiss.Columns[8];
            dgColonneDateSignature.Visible = true;
            dgColonneDateSignature.ReadOnly = true;
            dgColonneDateSignature.DefaultCellStyle.Format = "d";
            dgColonneDateSignature.Width = 80;
            
            // Colonne coloChkProductionFacturation 
            cColumnCoche = new DataGridViewCheckBoxColumn();
            cColumnCoche.HeaderText = "Production facturation";
            cColumnCoche.Name = "coloChkProductionFacturation";
            strMissionBudgetArg.grdDataGridLstMiss.Columns.Add(cColumnCoche);
            DataGridViewColumn dgColonneProductionFacturation = strMissionBudgetArg.grdDataGridLstMiss.Columns[9];
            dgColonneProductionFacturation.Visible = true;
            dgColonneProductionFacturation.ReadOnly = true;
            dgColonneProductionFacturation.Width = 80;

        }


        /// <summary>
        /// Charger le datagridview des lettres de mission
        /// </summary>
        public void ChargerTableauGeneriqueForDossLstLettMissForForm(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruRecondPriberel strRecondPriberelArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            
            // On cree les colonnes du tableau
            CreeColonnesTableauGeneriqueForDossLstLettMiss(ref strMissionBudgetArg, ref strRecondPriberelArg, ref strGestionMissDossPriberelArg);

            // On commence par vérifier la structure strMissionBudgetArg pour la gérer (controle les missions sans dossiers et controle les missions avec des dossiers en commentaires)
            ClassesDAO.BudgetsDossier01.RechMissionsForTreeViewMissionsBudget(ref strMissionBudgetArg, ref strRecondPriberelArg);

            // On ouvre la base
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);


            // On balaye les missions

            string szSql = ClassesDAO.LettMiss01.szRenvQryOneOrAllEntiteForLettMiss(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            // For an entity Tag this is the one-entity query, and szCodeEntiteForTreeView is
            // overwritten on the structure. For any other Tag it is the full tree query.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdMiss, szSql, strMissionBudgetArg.strArg);

            // With no rows the grid keeps only its headers, and the recordset and base are still
            // closed below.
            if (strMissionBudgetArg.rcdMiss.RecordCount > 0)
            {

                strMissionBudgetArg.rcdMiss.MoveFirst();
                bool bFin = false;
                // Starts at 0 because the rows were cleared when the columns were built, so the
                // counter always equals the index of the row just added. Example: on the third
                // record, Rows.Add creates row 2 and lIndiceLigne is 2.
                strMissionBudgetArg.lIndiceLigne = 0; // on commence par la ligne 0 pour la boucle

                while (!bFin)
                {
                    if (!(strMissionBudgetArg.rcdMiss.EOF))
                    {

                        // On rajoute la mission
                        strMissionBudgetArg.grdDataGridLstMiss.Rows.Add(); // On rajoute la ligne tout de suite
                        // Cells 0 to 3 take text fields read through vszNullValueDbADODB; each
                        // column name read here must exist in the query's result.
                        strMissionBudgetArg.grdDataGridLstMiss.Rows[strMissionBudgetArg.lIndiceLigne].Cells[0].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tmiLibelleEntite");
                        strMissionBudgetArg.grdDataGridLstMiss.Rows[strMissionBudgetArg.lIndiceLigne].Cells[1].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tmiLibelleGroupe");
                        strMissionBudgetArg.grdDataGridLstMiss.Rows[strMissionBudgetArg.lIndiceLigne].Cells[2].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "micLibelleMission");
                        strMissionBudgetArg.grdDataGridLstMiss.Rows[strMissionBudgetArg.lIndiceLigne].Cells[3].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mimCodeMillesime");
                        // Start and end dates are turned into text by szRenvoieDatePourExportCoala
                        // before going into their cells.
                        strMissionBudgetArg.grdDataGridLstMiss.Rows[strMissionBudgetArg.lIndiceLigne].Cells[4].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strMissionBudgetArg.rcdMiss, "misDateDebut"));
                        strMissionBudgetArg.grdDataGridLstMiss.Rows[strMissionBudgetArg.lIndiceLigne].Cells[5].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strMissionBudgetArg.rcdMiss, "misDateFin"));
                        // Annex and production flags are integers turned into booleans for the
                        // checkbox cells 6, 7 and 9.
                        strMissionBudgetArg.grdDataGridLstMiss.Rows[strMissionBudgetArg.lIndiceLigne].Cells[6].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "miaAnnexeActivitesTravaux"));
                        strMissionBudgetArg.grdDataGridLstMiss.Rows[strMissionBudgetArg.lIndiceLigne].Cells[7].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "miaAnnexeObligationsLegales"));
                        // Cell 9 is set before cell 8; each statement targets its own cell by
                        // index, so this order has no effect.
                        strMissionBudgetArg.grdDataGridLstMiss.Rows[strMissionBudgetArg.lIndiceLigne].Cells[9].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "misProductionFacturation"));
                        strMissionBudgetArg.grdDataGridLstMiss.Rows[strMissionBudgetArg.lIndiceLigne].Cells[8].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strMissionBudgetArg.rcdMiss, "miaDateSignatureLettreMissionParClient"));


                        // The record move and the counter increase go together, so the next record
                        // lands in the next row.
                        strMissionBudgetArg.rcdMiss.MoveNext();
                        strMissionBudgetArg.lIndiceLigne = strMissionBudgetArg.lIndiceLigne + 1;
                    }
                    else
                        bFin = true;
                }

            }

            // Closed after the loop on every path so rcdMiss can be reopened by a later load; the
            // base opened at the start is closed just after.
            strMissionBudgetArg.rcdMiss.Close();


            // On ferme la base
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }

        #endregion

    }
}
