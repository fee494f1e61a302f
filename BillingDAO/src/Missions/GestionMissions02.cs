/*
 * Lets a user pick missions in a grid and apply a chosen billing model to each one, with the
 * treatment code on the shared StruGridGenerForm deciding between a billing-plan import and a
 * forecast-activities reference import. The four launch methods only open a modal form with that
 * code. ChargerTableauGeneriqueImporterPlanFacturationOnMissions opens an ADO connection, builds
 * eleven fixed-position columns, fills one row per mission and closes the connection.
 * EnregistrerCocherDecocherTableauImporterPlanFacturationOnMission then walks the checked rows and
 * runs a stored procedure per mission. For billing-plan imports it also logs zero-amount rules to
 * an error table, which is turned into a report at the end.
 */
using System.Data;
using System.Windows.Forms;
using ADODB;
using Microsoft.VisualBasic;

namespace BillingDAO.Missions
{
    public class GestionMissions02
    {
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }
        private LibrariesBdd.RazStructTables RazStructTables { get; set; }
        /// <summary>
        /// Supplies the SELECT text used to fill the model drop-down in
        /// dtbPopulateForComboBoxModPlanFact.
        /// </summary>
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Both library helpers are built from the same arguments and class container that the
        /// methods below use through this.ClassesDAO.
        /// </summary>
        public GestionMissions02(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            RazStructTables = new LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }
        
        /// <summary>
        /// Loads the list of billing models for column 7's drop-down, using a connection held only
        /// for the duration of the load.
        /// </summary>
        private DataTable dtbPopulateForComboBoxModPlanFact()
        {
            LibrariesBdd.ClsForDataCombo ObjetClsForDataCombo = new LibrariesBdd.ClsForDataCombo(this.ArgumentsDAO, this.ClassesDAO);

            string szTableComboRef;
            System.Data.SqlClient.SqlConnection ObjetSqlConn = null;

            // The connection is passed by ref, so the helper sets ObjetSqlConn; it must be opened
            // before LoadDatas and is closed right after.
            this.ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref ObjetSqlConn, 3);

            // The same name labels the loaded table and is used to fetch it back on return, so
            // both uses must stay identical.
            szTableComboRef = "ModPlanFact";
            
            ObjetClsForDataCombo.LoadDatas(ObjetSqlConn, this.RenvQrySelectCtrl01.szQryCtrlModPlanFact(null), szTableComboRef);

            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(ObjetSqlConn);

            // The table is read after the connection is closed, so LoadDatas must have filled it
            // completely; the combo column keeps it as its DataSource.
            return ObjetClsForDataCombo.ObjetDataSetDbCombo.Tables[szTableComboRef];
        }

        /// <summary>
        /// Builds the drop-down column for the model code. Each call runs the model query again,
        /// because the data source is reloaded every time.
        /// </summary>
        private DataGridViewComboBoxColumn dtgCbcCreateComboBoxColumnModPlanFact()
        {
            DataGridViewComboBoxColumn rRetourDtcbColImportFact;
            rRetourDtcbColImportFact = new DataGridViewComboBoxColumn();

            rRetourDtcbColImportFact.HeaderText = "Modèle de mission";
            rRetourDtcbColImportFact.DropDownWidth = 160;
            rRetourDtcbColImportFact.Width = 130;
            // Value and display both use mofCodeModele, so a cell's Value is the model code string
            // itself. The save method reads that string from column 7 and passes it to the stored
            // procedure.
            rRetourDtcbColImportFact.DataSource = this.dtbPopulateForComboBoxModPlanFact();
            rRetourDtcbColImportFact.ValueMember = "mofCodeModele";
            rRetourDtcbColImportFact.DisplayMember = "mofCodeModele";

            // Return the resulting ComboBox column.
            return rRetourDtcbColImportFact;
        }

        /// <summary>
        /// Returns true only for the two IMP_PLAN_FACT_MISS codes. Every other code, listed or not,
        /// leaves false. For example, "IMP_FACTACTPREV_WITH_ACTIVITES" is absent from the switch
        /// and yields false. That code therefore gets the reference-activities column and flags
        /// instead of the billing-attributes ones.
        /// </summary>
        private bool bTraitementImportPlanFacturation(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            bool bImportPlanFacturation;

            bImportPlanFacturation = false;

            switch (strGridGenerFormArg.szTypeTraitement)
            {
                case "IMP_PLAN_FACT_MISS_WITH_REGLES":
                    bImportPlanFacturation = true;
                    break;
                case "IMP_PLAN_FACT_MISS_WITHOUT_REGLES":
                    bImportPlanFacturation = true;
                    break;
                case "RECONDUIRE_CALEND_CLD01":
                    break;
                case "SUPPRIMER_CALEND_COLL01":
                    break;
                case "MODIF_DATES_BUDG_MISS01":
                    break;
                case "DEVERROUILLER_BUDGETS01":
                    break;
                case "RECOND_MISS_AVEC_PLAN01":
                    break;
                case "RECOND_MISS_SANS_PLAN01":
                    break;
                case "SUPPRIMER_CALEND_CLD01":
                    break;
                case "AFFECTER_CALEND_COLL01":
                    break;
                case "VERROUILLER_MISSIONS01":
                    break;
                case "RECONDUIRE_CALEND_COLL01":
                    break;
                case "IMPORT_MODEL_BUDG_MISS01":
                    break;
                case "DEVERROUILLER_MISSIONS01":
                    break;
                case "VERROUILLER_BUDGETS01":
                    break;
                case "DECLOTURER_MISSIONS01":
                    break;
                case "SUPPR_FACTURES_PROJET":
                    break;
                case "DECLOTURER_BUDGETS01":
                    break;
                case "CLOTURER_BUDGETS01":
                    break;
                case "CLOTURER_MISSIONS01":
                    break;
                case "ENVOI_FACTURES_MAIL":
                    break;
                case "CREER_MISSIONS01":
                    break;
                case "IMP_FACTACTPREV_WITHOUT_ACTIVITES":
                    break;
                case "MAJ_REFACTACTPREV":
                    break;
            }

            return bImportPlanFacturation;
        }

        /// <summary>
        /// Subroutine CreeColonnesTableauImportPlanFacturationMission.
        /// Cette Sub crée les colonnes du tableau
        /// </summary>
        private void CreeColonnesTableauImportPlanFacturationMission(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            DataGridViewCheckBoxColumn objChkBoxColumn = new DataGridViewCheckBoxColumn();
            DataGridViewComboBoxColumn objComboBoxColumn = new DataGridViewComboBoxColumn();
            DataGridViewColumn objGridViewColumn;

            bool bImportPlanFacturation;

            // The Columns[n] lookups below assume this preparation leaves the grid with no
            // columns, so that each Add lands at the index read right after it.
            this.ClassesDAO.GestionCodeProduit11.PreparerTableauGeneriquePourSaisieSimple(ref strGridGenerFormArg);

            // Computed once here to decide which of the two attribute checkbox columns, 8 or 9, is
            // shown.
            bImportPlanFacturation = this.bTraitementImportPlanFacturation(ref strGridGenerFormArg);

            // Colonne 0 : Cocher Decocher.
            objChkBoxColumn = new DataGridViewCheckBoxColumn();
            objChkBoxColumn.HeaderText = "Importer";
            objChkBoxColumn.Name = "coloImportPlanFactMission";
            strGridGenerFormArg.grdDataGrid.Columns.Add(objChkBoxColumn);
            // Column positions are fixed by the order of the Add calls. The loader writes cells by
            // these indices and the save method reads columns 7 and 10 by index, so reordering
            // columns breaks both.
            objGridViewColumn = strGridGenerFormArg.grdDataGrid.Columns[0];
            objGridViewColumn.Visible = true;
            objGridViewColumn.ReadOnly = false;
            objGridViewColumn.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxDeverrouMission; 
            objGridViewColumn.Width = 60;

            // Colonne 1 : Groupe
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeGroupe", "Groupe");
            objGridViewColumn = strGridGenerFormArg.grdDataGrid.Columns[1];
            // Whether the group column shows is decided by Missions10 from the same form struct.
            objGridViewColumn.Visible = this.ClassesDAO.Missions10.bColonneCodeGroupeVisibleOnDataGridView(ref strGridGenerFormArg);
            objGridViewColumn.ReadOnly = true;
            objGridViewColumn.Width = 100;

            // Colonne 2 : Nom dossier
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomDossier", "Nom dossier");
            objGridViewColumn = strGridGenerFormArg.grdDataGrid.Columns[2];
            objGridViewColumn.Visible = true;
            objGridViewColumn.ReadOnly = true;
            objGridViewColumn.Width = 100;

            // Colonne 3 : Nom mission
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleMission", "Libellé mission");
            objGridViewColumn = strGridGenerFormArg.grdDataGrid.Columns[3];
            objGridViewColumn.Visible = true;
            objGridViewColumn.ReadOnly = true;
            objGridViewColumn.Width = 100;

            // Colonne 4 : Date de début
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateDebutMission", "Date début");
            objGridViewColumn = strGridGenerFormArg.grdDataGrid.Columns[4];
            objGridViewColumn.Visible = true;
            objGridViewColumn.ReadOnly = true;
            objGridViewColumn.Width = 80;
            // "d" is the standard .NET short-date pattern of the current culture.
            objGridViewColumn.DefaultCellStyle.Format = "d";

            // Colonne 5 : Date de fin
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateFinMission", "Date fin");
            objGridViewColumn = strGridGenerFormArg.grdDataGrid.Columns[5];
            objGridViewColumn.Visible = true;
            objGridViewColumn.ReadOnly = true;
            objGridViewColumn.Width = 80;
            objGridViewColumn.DefaultCellStyle.Format = "d";

            // Colonne 6 : Millésime
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeMillesime", "Millésime");
            objGridViewColumn = strGridGenerFormArg.grdDataGrid.Columns[6];
            objGridViewColumn.Visible = true;
            objGridViewColumn.ReadOnly = true;
            objGridViewColumn.Width = 80;

            // Colonne 7 : Modèle facturation Mission
            objComboBoxColumn = this.dtgCbcCreateComboBoxColumnModPlanFact();
            objComboBoxColumn.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxAffecterModPlanFact;
            strGridGenerFormArg.grdDataGrid.Columns.Add(objComboBoxColumn);

            // Colonne 8 : Attributs facturation.
            objChkBoxColumn = new DataGridViewCheckBoxColumn();
            objChkBoxColumn.HeaderText = "Attr. factur. Modèle";
            objChkBoxColumn.Name = "coloAttributsFacturationModele";
            strGridGenerFormArg.grdDataGrid.Columns.Add(objChkBoxColumn);
            objGridViewColumn = strGridGenerFormArg.grdDataGrid.Columns[8];
            // Exactly one of columns 8 and 9 is visible. The save method likewise reads column 8's
            // flag only for a plan import and column 9's flag otherwise.
            objGridViewColumn.Visible = bImportPlanFacturation;
            objGridViewColumn.ReadOnly = false;
            objGridViewColumn.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxAttributsFacturationModele;
            objGridViewColumn.Width = 80;
            objGridViewColumn.ToolTipText = "Importer les attributs 'facturation' (mode de règlement, date de règlement,...) du modèle dans les missions sélectionnées.";
            
            // Colonne 9 : Attributs Ref.
            objChkBoxColumn = new DataGridViewCheckBoxColumn();
            objChkBoxColumn.HeaderText = "Attributs 'Ref. act. prévues' du modèle";
            objChkBoxColumn.Name = "coloAttributsRefActPrev";
            strGridGenerFormArg.grdDataGrid.Columns.Add(objChkBoxColumn);
            objGridViewColumn = strGridGenerFormArg.grdDataGrid.Columns[9];
            // Visible for every treatment code that bTraitementImportPlanFacturation maps to
            // false.
            objGridViewColumn.Visible = !bImportPlanFacturation;
            objGridViewColumn.ReadOnly = false;
            objGridViewColumn.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxAttributsRefFactActPrevModele;
            objGridViewColumn.Width = 80;
            objGridViewColumn.ToolTipText = "Importer les attributs 'Référentiel : activités prévues - facturation' du modèle dans les missions sélectionnées.";

            // Colonne 10 : No Enreg.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMisNoEnreg", "misNoEnreg");
            objGridViewColumn = strGridGenerFormArg.grdDataGrid.Columns[10];
            objGridViewColumn.Visible = false;
            objGridViewColumn.ReadOnly = true;
        }

        /// <summary>
        /// Fills the grid for the form. It opens the ADO connection, creates the columns, fetches
        /// the mission query shared with Missions10's lock/unlock grid, and copies each record into
        /// a new row. It then closes the recordset and the connection in that order.
        /// </summary>
        public void ChargerTableauGeneriqueImporterPlanFacturationOnMissions(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            string szRenvQryProcedureAppelante;

            ADODB.Recordset rcdRefArg = new ADODB.RecordsetClass();

            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3);

            this.CreeColonnesTableauImportPlanFacturationMission(ref strGridGenerFormArg);

            szRenvQryProcedureAppelante = this.ClassesDAO.Missions10.szRenvQryForTableauVerrouDeverrouMissions(ref strGridGenerFormArg);

            // The query text comes from Missions10, so the field names read below must exist in
            // that query's result.
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdRefArg, szRenvQryProcedureAppelante, strGridGenerFormArg.strArg);

            // Rows are loaded only when RecordCount is positive; otherwise the grid keeps its
            // columns and no rows.
            if (rcdRefArg.RecordCount > 0)
            {
                rcdRefArg.MoveFirst();

                bool bQuitter;
                bQuitter = false;

                int Counter;
                Counter = 0;
                // Counter is the index of the row just appended by Rows.Add. It matches only
                // because the grid starts with no rows, so row n receives record n.
                while (!bQuitter)
                {
                    // Loops until EOF rather than counting to RecordCount.
                    if (rcdRefArg.EOF != true)
                    {
                        // Réglages de l'affichage de la ligne
                        strGridGenerFormArg.grdDataGrid.Rows.Add();

                        // Colonne 0 : Cocher Decocher.

                        // Colonne 1 : Code groupe.
                        strGridGenerFormArg.grdDataGrid[1, Counter].Value = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdRefArg, "grpCodeGroupe");
                        // Colonne 2 : Nom dossier.
                        strGridGenerFormArg.grdDataGrid[2, Counter].Value = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdRefArg, "dosNomDossier");
                        // Colonne 3 : Libellé mission.
                        strGridGenerFormArg.grdDataGrid[3, Counter].Value = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdRefArg, "micLibelleMission");
                        // Colonne 4 : Date début mission.
                        strGridGenerFormArg.grdDataGrid[4, Counter].Value = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdRefArg, "misDateDebut"));
                        // Colonne 5 : Date fin mission.
                        strGridGenerFormArg.grdDataGrid[5, Counter].Value = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdRefArg, "misDateFin"));
                        // Colonne 6 : Millésime.
                        strGridGenerFormArg.grdDataGrid[6, Counter].Value = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdRefArg, "misCodeMillesime");
                        // Colonne 7 : Modèle de plan de facturation.
                        
                        // Colonne 8 : Attributs facturation.

                        // Colonne 9 : Attributs Ref.

                        // Colonne 10 : No enreg.
                        strGridGenerFormArg.grdDataGrid[10, Counter].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithInteger(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdRefArg, "misNoEnreg")));
                        // Columns 0, 7, 8 and 9 are left unset. Each row therefore starts
                        // unchecked and with no model, and the save method skips rows whose column
                        // 7 is empty.
                        rcdRefArg.MoveNext();
                        Counter = Counter + 1;
                    }
                    else
                    {
                        bQuitter = true;
                    }
                }
            }

            // The recordset is closed before the connection it was opened on.
            rcdRefArg.Close();

            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Builds a readable prefix from the current record: the folder (name, business name,
        /// code), group, mission, vintage, and start and end dates. Each part ends with a period
        /// and a space. The recordset must sit on a row holding all ten fields, as the rule query
        /// below selects.
        /// </summary>
        public string szMessErreurDebutForMissionEntete(ref Recordset rcdRefArg)
        {
            string szMessRetour;
            szMessRetour = 
                "Dossier " + this.ClassesDAO.Library.szRenvChaineWith3Chaines(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdRefArg, "dosNomDossier"), this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdRefArg, "dosRaisonSociale"), this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdRefArg, "dosCodeDossier")) + "." + Strings.Space(1) +
                "Groupe : " + this.ClassesDAO.Library.szRenvChaineWith2Chaines(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdRefArg, "grpLibelle"), this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdRefArg, "grpCodeGroupe")) + "." + Strings.Space(1) +
                "Mission : " + this.ClassesDAO.Library.szRenvChaineWith2Chaines(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdRefArg, "micCodeMission"), this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdRefArg, "micLibelleMission")) + "." + Strings.Space(1) +
                "Millésime " + this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdRefArg, "misCodeMillesime") + "." + Strings.Space(1) +     
                "Date Début mission " + this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdRefArg, "misDateDebut")) + "." + Strings.Space(1) +     
                "Date fin mission " + this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdRefArg, "misDateFin")) + "." + Strings.Space(1);
            return szMessRetour;
        }

        /// <summary>
        /// For one mission, scans its rules in the listed categories and writes an error record for
        /// every rule with no amount. It reuses the ADO connection the caller left open and closes
        /// only its own recordset.
        /// </summary>
        private void RechercherReglesAyantMontantNULLImporterPlanFacturationOneMission(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg, int? vlNoEnregMisArg)
        {
            Recordset rcdRefArg = new RecordsetClass();
            bool bQuitter;
            bool bRegleFacturation;

            bool presenceErreur;
            string szMessEreur;

            // Only these columns feed szMessErreurDebutForMissionEntete and the checks below; the
            // rule, category, group and mission-code tables are read whole.
            string szRenvRqSql = "Select Reg01.*, Caf01.*, Grp01.*, Mic01.*, ";
            szRenvRqSql += " Dos01.dosCodeDossier, Dos01.dosNomDossier, Dos01.dosRaisonSociale, ";
            szRenvRqSql += " Mis01.misCodeMillesime, Mis01.misDateDebut, Mis01.misDateFin ";

            // Contenu de la requête.
            szRenvRqSql += " From Regles As Reg01 ";
            szRenvRqSql += " Inner Join viewMissions03 As Mis01 On (Reg01.regNoEnregMis = Mis01.misNoEnreg) ";
            szRenvRqSql += " Inner Join MissionCode As Mic01 On (Mis01.misNoEnregMic = Mic01.micNoEnreg) ";
            szRenvRqSql += " Inner Join Dossiers As Dos01 On (Mis01.misNoEnregDos = Dos01.dosNoEnreg) ";
            szRenvRqSql += " Inner Join Groupes As Grp01 On (Mis01.misNoEnregGrp = Grp01.grpNoEnreg) ";
            szRenvRqSql += " Inner Join CategorieFamille As Caf01 On (Reg01.regNoEnregCaf = Caf01.cafNoEnreg) ";
            szRenvRqSql += " Where Reg01.regNoEnregMis = " + this.ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregMisArg, false);
            // Rules in any category outside this list are never checked.
            szRenvRqSql += " And Caf01.cafCodeCategorie In ('FO', 'AC', 'PR', 'ACFO', 'CO', 'RC', 'RF')";
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdRefArg, szRenvRqSql, strGridGenerFormArg.strArg);

            if (rcdRefArg.RecordCount > 0)
            {
                rcdRefArg.MoveFirst();

                bQuitter = false;
                // presenceErreur means the header has not been built yet. It flips to false at the
                // first flagged rule, so the header is built only once per mission.
                presenceErreur = true;
                szMessEreur = "";
                while (bQuitter != true)
                {
                    if (rcdRefArg.EOF != true)
                    {
                        bRegleFacturation = false;
                        // Percentage-type categories count as empty only when amount and
                        // percentage are both zero, with null treated as zero. Other categories
                        // need only a zero amount. For example, a percentage rule with regMontant
                        // null and regPourcentage 10 is not flagged, while a non-percentage rule
                        // with regMontant null is flagged.
                        if (this.ClassesDAO.Missions03.bCategorieRegleFacturationPourcentage(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdRefArg, "cafCodeCategorie")))
                        {
                            if (this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRefArg, "regMontant")) == 0 && this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRefArg, "regPourcentage")) == 0)
                            {
                                bRegleFacturation = true;
                            }
                        }
                        else
                        {
                            if (this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRefArg, "regMontant")) == 0)
                            {
                                bRegleFacturation = true;
                            }
                        }

                        // En-tête du message pour la première règle en erreur.
                        if (presenceErreur)
                        {
                            // The header is taken from the first flagged row. Every row here
                            // belongs to the same mission, so its fields hold for all later
                            // messages.
                            if (bRegleFacturation)
                            {
                                presenceErreur = false;

                                szMessEreur = szMessErreurDebutForMissionEntete(ref rcdRefArg);
                            }
                        }

                        // Message d'erreur.
                        if (bRegleFacturation)
                        {
                            string szMessErreurTemp;
                            // szMessEreur keeps the header, so every logged message for this
                            // mission starts with it, followed by the rule's month and category.
                            szMessErreurTemp = szMessEreur + "Attention, montant nul pour le mois ";
                            szMessErreurTemp += this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdRefArg, "regMois"));
                            szMessErreurTemp += " pour la règle " + this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdRefArg, "cafCodeCategorie");
                            // Records go under szCodeAppliForErreur. The save method clears them
                            // before its loop and moves them into the report afterwards.
                            this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessErreurTemp);
                        }

                        rcdRefArg.MoveNext();
                    }
                    else
                    {
                        bQuitter = true;
                    }
                }
            }
            rcdRefArg.Close();
        }

        /// <summary>
        /// Applies the chosen model to each checked mission row. It saves the progress display,
        /// opens the ADO connection and clears earlier error records, then walks every row. Next it
        /// shows an end message for certain codes, transfers the logged errors to the report, and
        /// restores the progress display.
        /// </summary>
        public void EnregistrerCocherDecocherTableauImporterPlanFacturationOnMission(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            string szRenvRqSql;
            string szMessInfo;
            string szLabelTxtbox;
            bool bAttributsFacturationModeleTemp;
            bool bAttributsRefFactActPrevModeleTemp;
            bool bImportPlanFact;
            int? vlNoEnregMisTemp;
            string szVarStrStr;
            bool bAfficheMessEnd;

            bAfficheMessEnd = false;

            // Déterminer si c'est un import de plan de facturation.
            bImportPlanFact = bTraitementImportPlanFacturation(ref strGridGenerFormArg);

            // Paired with RemettreAffCompteurLblCompteurTxtEtatInitial at the end, which puts the
            // progress display back.
            this.ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3);

            // Clearing first means the final report lists only errors from this run for this
            // application code.
            this.ClassesDAO.SupprTablesTemp01.SupprTableErreur(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur);

            for (int ii = 0; ii <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; ii++)
            {
                // Ligne courante.
                strGridGenerFormArg.vlNoEnregLigne = ii;

                // Check if Coché ou Décoché.
                if (this.ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.lNoColCocherDecocher, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value))
                {
                    // Column 10 was filled at load with misNoEnreg as text. The formatted string
                    // serves both as the progress label and as the input parsed back into the
                    // record number.
                    szMessInfo = this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid[10, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value));

                    vlNoEnregMisTemp = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(szMessInfo, true, true);

                    // Lire les attributs.
                    bAttributsFacturationModeleTemp = false;
                    // Only one flag is read from the grid, and the other stays false. This matches
                    // the single attribute column that is visible.
                    bAttributsRefFactActPrevModeleTemp = false;
                    if(bImportPlanFact)
                    {
                        bAttributsFacturationModeleTemp = this.ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.strAddMissionGrid01.lNoColAttributsFacturationModele, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                    }
                    else
                    {
                        bAttributsRefFactActPrevModeleTemp = this.ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.strAddMissionGrid01.lNoColAttributsRefFactActPrevModele, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                    }

                    this.ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Traitement en cours " + szMessInfo);

                    // Column 7 holds the model code chosen in the drop-down. An empty value skips
                    // the row silently, even when it is checked, and nothing is logged.
                    szLabelTxtbox = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[7, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value, true);

                    if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(szLabelTxtbox)) > 0)
                    {
                        // The procedure arguments are positional, so their order must match the
                        // procedure's parameter list. In order they are: user id, a fixed mode
                        // string, mission number, model code, the billing-attributes flag, two
                        // false flags, the plan-import flag, a false flag, the inverse of the
                        // plan-import flag, and the reference-attributes flag. For a plan import
                        // with billing attributes checked, the seven integers are 1, 0, 0, 1, 0,
                        // 0, 0.
                        szRenvRqSql = "EXECUTE procGIAppliquerModeleSurMission ";
                        szRenvRqSql += this.ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), true);
                        szRenvRqSql += this.ClassesDAO.Library.szRenvChaineSQL("MOL_VERS_MBG", true);
                        szRenvRqSql += this.ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregMisTemp, true);
                        szRenvRqSql += this.ClassesDAO.Library.szRenvChaineSQL(szLabelTxtbox, true);
                        szRenvRqSql += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(bAttributsFacturationModeleTemp), true);
                        szRenvRqSql += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                        szRenvRqSql += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                        szRenvRqSql += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(bImportPlanFact), true);
                        szRenvRqSql += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                        szRenvRqSql += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(!bImportPlanFact), true);
                        // The last argument passes false where every earlier one passes true.
                        szRenvRqSql += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(bAttributsRefFactActPrevModeleTemp), false);
                        // Runs on the ADO connection opened before the loop, using the default
                        // dialog and end-program enum values.
                        this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvRqSql, strGridGenerFormArg.strArg.strTbaSql, default(CalneLia.BillingCore.Database.EnumAffDialogException), default(CalneLia.BillingCore.Database.EnumEndPrgException), ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                        // Ajouter pour chaque modèle des enreg dans la table des erreurs.
                        if (bImportPlanFact)
                        {
                            // Runs after the procedure, so the check sees this mission's rules as
                            // they stand once the model has been applied.
                            this.RechercherReglesAyantMontantNULLImporterPlanFacturationOneMission(ref strGridGenerFormArg, vlNoEnregMisTemp);
                        }
                    }
                }
            }

            // Display Message INFO.
            switch (strGridGenerFormArg.szTypeTraitement)
            {
                // Only these three codes show the end message. The plan-import codes finish with
                // the error report alone.
                case "IMP_FACTACTPREV_WITH_ACTIVITES":
                    bAfficheMessEnd = true;
                    break;
                case "IMP_FACTACTPREV_WITHOUT_ACTIVITES":
                    bAfficheMessEnd = true;
                    break;
                case "MAJ_REFACTACTPREV":
                    bAfficheMessEnd = true;
                    break;
                case "DEVERROUILLER_BUDGETS01":
                    break;
                case "MODIF_DATES_BUDG_MISS01":
                    break;
                case "RECOND_MISS_AVEC_PLAN01":
                    break;
                case "RECOND_MISS_SANS_PLAN01":
                    break;
                case "VERROUILLER_BUDGETS01":
                    break;
                case "DECLOTURER_MISSIONS01":
                    break;
                case "IMPORT_MODEL_BUDG_MISS01":
                    break;
                case "DEVERROUILLER_MISSIONS01":
                    break;
                case "DECLOTURER_BUDGETS01":
                    break;
                case "CLOTURER_BUDGETS01":
                    break;
                case "VERROUILLER_MISSIONS01":
                    break;
                case "CLOTURER_MISSIONS01":
                    break;
                case "IMP_PLAN_FACT_MISS_WITH_REGLES":
                    break;
            }
            if (bAfficheMessEnd)
            {
                // Message d'information.
                szVarStrStr = "Traitement terminé.";
                // A modal information box shown after all rows are processed.
                this.ClassesDAO.CopyLibrary.DialogMess(true, szVarStrStr, "Sage Gestion Cabinet Experts");
            }

            // Report Err.
            BillingDAO.LibrariesBdd.TempJournal01 ClassTempJournal01 = new BillingDAO.LibrariesBdd.TempJournal01(this.ArgumentsDAO, this.ClassesDAO);
            // Moves the error records logged under this application code into the journal and
            // shows the report, whether or not any rows were processed.
            ClassTempJournal01.TransfertErrVersTjoAndAfficheReport(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, false, true);

            // Restores the progress display saved before the loop.
            this.ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
        }


        /// <summary>
        /// Each launch method opens the same form modally with a treatment code. The code must
        /// match the strings tested in bTraitementImportPlanFacturation and in the save method's
        /// switch.
        /// </summary>
        public void LancerImportPlanFacturationMissionsAvecRegles()
        {
            BillingDAO.Forms.FrmVerrDeverrMiss01 ObjetFrmVerrDeverrMiss01 = new BillingDAO.Forms.FrmVerrDeverrMiss01(ArgumentsDAO, ClassesDAO);
            ObjetFrmVerrDeverrMiss01.gszTypeTraitement = "IMP_PLAN_FACT_MISS_WITH_REGLES";
            ObjetFrmVerrDeverrMiss01.ShowDialog();
        }

        /// <summary>
        /// bTraitementImportPlanFacturation maps this code to true as well, so the grid layout and
        /// procedure flags here are the same as for the with-rules import.
        /// </summary>
        public void LancerImportPlanFacturationMissionsSansRegles()
        {
            BillingDAO.Forms.FrmVerrDeverrMiss01 ObjetFrmVerrDeverrMiss01 = new BillingDAO.Forms.FrmVerrDeverrMiss01(ArgumentsDAO, ClassesDAO);
            ObjetFrmVerrDeverrMiss01.gszTypeTraitement = "IMP_PLAN_FACT_MISS_WITHOUT_REGLES";
            ObjetFrmVerrDeverrMiss01.ShowDialog();
        }

        /// <summary>
        /// This code is not in bTraitementImportPlanFacturation, so it gets the
        /// reference-activities column. It is one of the codes that show the end message.
        /// </summary>
        public void LancerImportListeActivitesRefFactActPrevWithActivites()
        {
            BillingDAO.Forms.FrmVerrDeverrMiss01 ObjetFrmVerrDeverrMiss01 = new BillingDAO.Forms.FrmVerrDeverrMiss01(ArgumentsDAO, ClassesDAO);
            ObjetFrmVerrDeverrMiss01.gszTypeTraitement = "IMP_FACTACTPREV_WITH_ACTIVITES";
            ObjetFrmVerrDeverrMiss01.ShowDialog();
        }

        /// <summary>
        /// Maps to false in bTraitementImportPlanFacturation, so the reference-activities column is
        /// used, and it also triggers the end message.
        /// </summary>
        public void LancerImportListeActivitesRefFactActPrevWithoutActivites()
        {
            BillingDAO.Forms.FrmVerrDeverrMiss01 ObjetFrmVerrDeverrMiss01 = new BillingDAO.Forms.FrmVerrDeverrMiss01(ArgumentsDAO, ClassesDAO);
            ObjetFrmVerrDeverrMiss01.gszTypeTraitement = "IMP_FACTACTPREV_WITHOUT_ACTIVITES";
            ObjetFrmVerrDeverrMiss01.ShowDialog();
        }
    }
}
