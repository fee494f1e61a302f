/*
 * Maintains a grid of rule order numbers for one entity and pushes those numbers into the
 * database. ChargerTableauDatasEntiteOrdreRegle builds the columns once, runs a stored procedure
 * for the entity, then fills one row per DossierOrdreRegle record.
 * dtgViewForDatasOrdreRegleEntiteValueChanged01 raises the modification flag when an edited order
 * differs from the loaded one, and bEnregistrerDatasEntiteOrdreRegle writes every row back by
 * record number. The two Maj/Lancer methods copy the saved order numbers into Regles or
 * ModelesRegles after a confirmation dialog. All grid methods share the StruDatasHistoEntCol
 * passed by ref, which holds the grid, the recordset, the row counter, the current line struct and
 * the flags, so saving relies on the hidden columns that loading fills.
 */
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using ADODB;

using CalneLia.BillingCore.FileCopier;
using CalneLia.BillingCore.Database;

using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.DatasHistoCollEntiteProduits {
    public class GestionDatasHistoEntCol04 {
        /// <summary>
        /// Bundles received by the constructor; ClassesDAO supplies the database, SQL formatting,
        /// null-conversion and dialog helpers used by every method below.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Used to prepare the grid, to fetch the colour set and to colour the editable column when
        /// the columns are built.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }
        // #Fin Propriétés.

        // Constructeur.
        public GestionDatasHistoEntCol04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO) {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        } // #Fin Constructeur.

        /// <summary>
        /// Builds seven columns in a fixed order, and the transfer methods address them only by
        /// position (0 number, 1 code, 2 label, 3 order, 4 record number, 5 guid, 6 old order), so
        /// any reorder must be mirrored there. bTableauOrdreRegleConstruit makes the build run
        /// once, so later loads do not add the columns again.
        /// </summary>
        private void CreeColonnesDatasEntiteOrdreRegle(ref StruDatasHistoEntCol strDatasHistoEntColArg) {
            DataGridViewColumn datagridviewcolumn;
            StruColorGrid strDatasColorGrid = new StruColorGrid();

            if (!strDatasHistoEntColArg.bTableauOrdreRegleConstruit) {
                strDatasColorGrid.Initialize();
                this.DataGridView01.RensStruColorGridWithTableCollaborateurs(strDatasHistoEntColArg.strArg, ref strDatasColorGrid, true);

                // 1. Colonnes du grid.
                this.DataGridView01.AvantAjoutColonnesOnDataGridView(ref strDatasHistoEntColArg.grdDataGridOrdreRegle);
                // Each column is read back by index right after it is added, so that index must
                // equal the number of columns added before it.
                strDatasHistoEntColArg.grdDataGridOrdreRegle.Columns.Add("coloNoTrancheDoe", "No");
                datagridviewcolumn = strDatasHistoEntColArg.grdDataGridOrdreRegle.Columns[0];

                datagridviewcolumn.Visible = true;
                datagridviewcolumn.ReadOnly = true;
                datagridviewcolumn.Width = 50; // #VP10

                strDatasHistoEntColArg.grdDataGridOrdreRegle.Columns.Add("coloCodeCategorie", "Code");
                datagridviewcolumn = strDatasHistoEntColArg.grdDataGridOrdreRegle.Columns[1];

                datagridviewcolumn.Visible = true;
                datagridviewcolumn.ReadOnly = true;
                datagridviewcolumn.Width = 60; // #VP10

                strDatasHistoEntColArg.grdDataGridOrdreRegle.Columns.Add("coloLibelleCategorie", "Libellé");
                datagridviewcolumn = strDatasHistoEntColArg.grdDataGridOrdreRegle.Columns[2];

                datagridviewcolumn.Visible = true;
                datagridviewcolumn.ReadOnly = true;
                datagridviewcolumn.Width = 150;

                // Column 3 is the only visible column the user can edit. F0 shows the order as a
                // whole number, and sorting is turned off so the rows keep the order the query
                // gave them.
                strDatasHistoEntColArg.grdDataGridOrdreRegle.Columns.Add("coloNumeroOrdre", "Ordre");
                datagridviewcolumn = strDatasHistoEntColArg.grdDataGridOrdreRegle.Columns[3];

                datagridviewcolumn.Visible = true;
                datagridviewcolumn.ReadOnly = false;
                this.DataGridView01.SetBackColorToColumnGrid(ref datagridviewcolumn, strDatasColorGrid.colorZoneEditableSeule, false);
                datagridviewcolumn.DefaultCellStyle.Format = "F0";
                datagridviewcolumn.Width = 60;
                datagridviewcolumn.SortMode = DataGridViewColumnSortMode.NotSortable;

                // The hidden columns 4 to 6 carry the record number, the guid and the order number
                // as loaded. Saving targets the update with column 4, and the change check
                // compares column 3 against column 6.
                strDatasHistoEntColArg.grdDataGridOrdreRegle.Columns.Add("coloDoeNoEnreg", "doeNoEnreg");
                datagridviewcolumn = strDatasHistoEntColArg.grdDataGridOrdreRegle.Columns[4];

                datagridviewcolumn.Visible = false;
                datagridviewcolumn.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridOrdreRegle.Columns.Add("coloDoeGuid", "doeGuid");
                datagridviewcolumn = strDatasHistoEntColArg.grdDataGridOrdreRegle.Columns[5];

                datagridviewcolumn.Visible = false;
                datagridviewcolumn.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridOrdreRegle.Columns.Add("coloNumeroOrdreOld", "OrdreOld");
                datagridviewcolumn = strDatasHistoEntColArg.grdDataGridOrdreRegle.Columns[6];

                datagridviewcolumn.Visible = false;
                datagridviewcolumn.ReadOnly = false;

                // Set only after all seven columns exist, which guards the next call.
                strDatasHistoEntColArg.bTableauOrdreRegleConstruit = true;
            }
        }

        /// <summary>
        /// Transfert des données de l'enregistrement courant de DossierOrdreRegle on struOneLineOrdreRegleEnt.
        /// </summary>
        /// <param name="strDatasHistoEntColArg"></param>
        /// <param name="strOneLineOrdreRegleEntArg"></param>
        private void TransfertOneEnregRcdOnStruOneLineOrdreRegleEnt(ref StruDatasHistoEntCol strDatasHistoEntColArg, ref StruOneLineOrdreRegleEnt strOneLineOrdreRegleEntArg) {
            // 1. Données de la table doe.
            strOneLineOrdreRegleEntArg.vlNoTrancheDoe = strDatasHistoEntColArg.lIndiceLigne + 1;
            // The displayed number comes from the row counter plus one, so the record at index 2
            // shows 3. The values below are read from the current record of rcdRef, so the caller
            // must position the recordset first.
            strOneLineOrdreRegleEntArg.vszCodeCategorieDoe = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "cafCodeCategorie");
            strOneLineOrdreRegleEntArg.vszLibelleCategorieDoe = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "cafLibelleCategorie");
            strOneLineOrdreRegleEntArg.vlNoEnregDoe = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "doeNoEnreg");
            strOneLineOrdreRegleEntArg.vszGuidDoe = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "doeGuid");
            strOneLineOrdreRegleEntArg.vlNumeroOrdreDoeNew = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "doeNumeroOrdre");
            // Copies the loaded order into the old order, so a freshly loaded line compares as
            // unchanged until the user edits column 3.
            this.SetNewValuesToOldValuesOnStruOneLineOrdreRegleEnt(ref strOneLineOrdreRegleEntArg);
        } // #Fin TransfertOneEnregRcdOnStruOneLineOrdreRegleEnt.

        /// <summary>
        /// Charge le tableau Gi_Datas_Entité_Ordre_des_règles.
        /// </summary>
        /// <param name="strDatasHistoEntColArg"></param>
        public void ChargerTableauDatasEntiteOrdreRegle(ref StruDatasHistoEntCol strDatasHistoEntColArg) {
            // Builds the columns, opens the database, runs the procedure, reads the records into
            // the grid, then closes the recordset and the database. The method adds rows and
            // removes none.
            string szRequeteSql;
            bool bExit = false;

            CreeColonnesDatasEntiteOrdreRegle(ref strDatasHistoEntColArg);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasHistoEntColArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // 2. Remplissage du grid.
            szRequeteSql = "EXECUTE procGIInsertEnregIntoDossierOrdreRegle ";
            // The entity code goes to the procedure as a quoted SQL string. Running it before the
            // select means any rows it inserts for the entity are included in the load.
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strDatasHistoEntColArg.szCodeEntite, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strDatasHistoEntColArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // b. Requête de remplissage.
            szRequeteSql = "Select Doe01.*, Caf01.* ";
            // Each DossierOrdreRegle row is joined to its category, for the code and the label,
            // and to its dossier, whose code is matched against the entity.
            szRequeteSql += " From DossierOrdreRegle As Doe01 ";
            szRequeteSql += " Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Doe01.doeNoEnregCaf)";
            szRequeteSql += " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Doe01.doeNoEnregDos)";
            szRequeteSql += " Where" + Strings.Space(1) + "Dos01.dosCodeDossier = ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strDatasHistoEntColArg.szCodeEntite, false);

            // When bFactActPrevActivation is false, categories with a non-zero
            // cafDroitGenerationExpert are left out. IsNull turns a null into 0, so those
            // categories stay in.
            if (!strDatasHistoEntColArg.bFactActPrevActivation) {
                szRequeteSql += " And IsNull(Caf01.cafDroitGenerationExpert, 0) = 0";
            }
            // Rows come by order number, and rows with the same number are sorted by category
            // code.
            szRequeteSql += " Order By Doe01.doeNumeroOrdre, Caf01.cafCodeCategorie";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strDatasHistoEntColArg.rcdRef, szRequeteSql, strDatasHistoEntColArg.strArg);
            // With no records the loop is skipped and the grid gains no rows, but the recordset is
            // still closed below.
            if (strDatasHistoEntColArg.rcdRef.RecordCount > 0) {
                strDatasHistoEntColArg.rcdRef.MoveFirst();
                strDatasHistoEntColArg.lIndiceLigne = 0;
                // The loop stops at EOF. Each pass adds an empty row and writes into the row at
                // index lIndiceLigne, which starts at 0. The values therefore land in the row just
                // added only when the grid began with no rows.
                while (!bExit) {
                    if (!strDatasHistoEntColArg.rcdRef.EOF) {
                        strDatasHistoEntColArg.grdDataGridOrdreRegle.Rows.Add();
                        this.TransfertOneEnregRcdOnStruOneLineOrdreRegleEnt(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineOrdreRegleEnt);
                        this.TransfertStruOneLineOrdreRegleEntOnOneLineDataGrid(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineOrdreRegleEnt, strDatasHistoEntColArg.lIndiceLigne);

                        strDatasHistoEntColArg.rcdRef.MoveNext();
                        strDatasHistoEntColArg.lIndiceLigne = strDatasHistoEntColArg.lIndiceLigne + 1;
                    }
                    else {
                        bExit = true;
                    }
                }
            }

            // The recordset is closed before the connection is released. The flag is then reset
            // because the grid now matches the database.
            strDatasHistoEntColArg.rcdRef.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasHistoEntColArg.strArg.strTbaSql);
            strDatasHistoEntColArg.bModifDataGridOrdreRegle = false;
        } // #Fin ChargerTableauDatasEntiteOrdreRegle.

        /// <summary>
        /// Enregistrement de chaque ligne du tableau Gi_Datas_Entité_Ordre_des_règles dans Dossier.
        /// </summary>
        /// <param name="strDatasHistoEntColArg"></param>
        /// <returns></returns>
        public bool bEnregistrerDatasEntiteOrdreRegle(ref StruDatasHistoEntCol strDatasHistoEntColArg) {
            // Writes the order number of every row, changed or not, with one update each, all on a
            // single connection.
            bool bFinTraitement = true;
            string szRequeteSql;
            int lIndiceLigneDataGrid;

            // #FAT4.CAF3.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasHistoEntColArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // Runs over all grid rows from index 0 to Count - 1. An empty grid runs no update but
            // still opens and closes the database.
            for (lIndiceLigneDataGrid = 0; lIndiceLigneDataGrid <= strDatasHistoEntColArg.grdDataGridOrdreRegle.Rows.Count - 1; lIndiceLigneDataGrid++) {
                // lNoEnregTmp holds the row index here, not a database record number.
                strDatasHistoEntColArg.lNoEnregTmp = lIndiceLigneDataGrid; // Chargement du no d'enreg de la ligne du grid.
                this.TransfertOneLineOnStruOneLineOrdreRegleEntDataGrid(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineOrdreRegleEnt, strDatasHistoEntColArg.lNoEnregTmp);

                // The new order is read from column 3 and passed through lNullZero before it is
                // formatted as an SQL integer.
                szRequeteSql = "Update DossierOrdreRegle Set doeNumeroOrdre = " +
                    ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.lNullZero(strDatasHistoEntColArg.strOneLineOrdreRegleEnt.vlNumeroOrdreDoeNew), false);
                szRequeteSql += " Where doeNoEnreg = ";
                // The row is targeted by doeNoEnreg, which comes from hidden column 4 filled at
                // load time.
                szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasHistoEntColArg.strOneLineOrdreRegleEnt.vlNoEnregDoe, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strDatasHistoEntColArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            // Closed once, after the last row's update.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasHistoEntColArg.strArg.strTbaSql);

            // 3. RAZ du témoin de modification du grid.
            strDatasHistoEntColArg.bModifDataGridOrdreRegle = false;
            // bFinTraitement is set to true at the start and no step changes it, so the method
            // returns true.
            return bFinTraitement;
        } // #Fin bEnregistrerDatasEntiteOrdreRegle.

        /// <summary>
        /// Recopie le nouveau numéro d'ordre dans l'ancien numéro d'ordre de la ligne.
        /// </summary>
        /// <param name="strOneLineOrdreRegleEntArg"></param>
        private void SetNewValuesToOldValuesOnStruOneLineOrdreRegleEnt(ref StruOneLineOrdreRegleEnt strOneLineOrdreRegleEntArg) {
            // Sets the baseline that bLigneModifieeForDataOrdreRegleEntiteDataGrid compares
            // against.
            strOneLineOrdreRegleEntArg.vlNumeroOrdreDoeOld = strOneLineOrdreRegleEntArg.vlNumeroOrdreDoeNew;
        }

        /// <summary>
        /// Transfert de la struct strOneLineOrdreRegleEntArg vers le Dgrid.
        /// </summary>
        /// <param name="strDatasHistoEntColArg"></param>
        /// <param name="strOneLineOrdreRegleEntArg"></param>
        /// <param name="lRowIndexArg"></param>
        private void TransfertStruOneLineOrdreRegleEntOnOneLineDataGrid(ref StruDatasHistoEntCol strDatasHistoEntColArg, ref StruOneLineOrdreRegleEnt strOneLineOrdreRegleEntArg, int lRowIndexArg) {
            // 1. Données de la table DossierOrdreRegle.
            strDatasHistoEntColArg.grdDataGridOrdreRegle[0, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineOrdreRegleEntArg.vlNoTrancheDoe));
            // Writes each field to the column index defined in CreeColonnesDatasEntiteOrdreRegle.
            // The numeric fields go through vszFixWithInteger and szNullVide, while the code, the
            // label and the guid are assigned as they are.
            strDatasHistoEntColArg.grdDataGridOrdreRegle[1, lRowIndexArg].Value = strOneLineOrdreRegleEntArg.vszCodeCategorieDoe;
            strDatasHistoEntColArg.grdDataGridOrdreRegle[2, lRowIndexArg].Value = strOneLineOrdreRegleEntArg.vszLibelleCategorieDoe;
            strDatasHistoEntColArg.grdDataGridOrdreRegle[3, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineOrdreRegleEntArg.vlNumeroOrdreDoeNew));
            strDatasHistoEntColArg.grdDataGridOrdreRegle[5, lRowIndexArg].Value = strOneLineOrdreRegleEntArg.vszGuidDoe;
            strDatasHistoEntColArg.grdDataGridOrdreRegle[4, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineOrdreRegleEntArg.vlNoEnregDoe)); // Affectation au grid.
            strDatasHistoEntColArg.grdDataGridOrdreRegle[6, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineOrdreRegleEntArg.vlNumeroOrdreDoeOld));
        } // #Fin TransfertStruOneLineOrdreRegleEntOnOneLineDataGrid.

        /// <summary>
        /// Transfère des colonnes d'une ligne du tableau Gi_Datas_Entité_Ordre_des_règles du datagrid dans la structure de la ligne.
        /// </summary>
        /// <param name="strDatasHistoEntColArg"></param>
        /// <param name="strOneLineOrdreRegleEntArg"></param>
        /// <param name="lRowIndexArg"></param>
        private void TransfertOneLineOnStruOneLineOrdreRegleEntDataGrid(ref StruDatasHistoEntCol strDatasHistoEntColArg, ref StruOneLineOrdreRegleEnt strOneLineOrdreRegleEntArg, int lRowIndexArg) {
            // 1. Données de la table DossierOrdreRegle.
            strOneLineOrdreRegleEntArg.vlNoTrancheDoe = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasHistoEntColArg.grdDataGridOrdreRegle.Rows[lRowIndexArg].Cells[0].Value), true);
            // Reverses the grid write. Numeric cells are normalised with
            // vszFormateNombreWithSeparateurDecimalWithObject, then converted with
            // vlRenvoieVariantIntegerWithString, since column 3 can hold whatever the user typed.
            strOneLineOrdreRegleEntArg.vszCodeCategorieDoe = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasHistoEntColArg.grdDataGridOrdreRegle.Rows[lRowIndexArg].Cells[1].Value, true);
            strOneLineOrdreRegleEntArg.vszLibelleCategorieDoe = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasHistoEntColArg.grdDataGridOrdreRegle.Rows[lRowIndexArg].Cells[2].Value, true);
            strOneLineOrdreRegleEntArg.vlNumeroOrdreDoeNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasHistoEntColArg.grdDataGridOrdreRegle.Rows[lRowIndexArg].Cells[3].Value), true);
            strOneLineOrdreRegleEntArg.vszGuidDoe = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasHistoEntColArg.grdDataGridOrdreRegle.Rows[lRowIndexArg].Cells[5].Value, true);
            strOneLineOrdreRegleEntArg.vlNoEnregDoe = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasHistoEntColArg.grdDataGridOrdreRegle.Rows[lRowIndexArg].Cells[4].Value), true);
            strOneLineOrdreRegleEntArg.vlNumeroOrdreDoeOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasHistoEntColArg.grdDataGridOrdreRegle.Rows[lRowIndexArg].Cells[6].Value), true);
        } // #Fin TransfertOneLineOnStruOneLineOrdreRegleEntDataGrid.

        /// <summary>
        /// Renvoie le caract de modification d'une ligne du tableau Gi_Datas_Entité_Ordre_des_règles.
        /// </summary>
        /// <param name="strOneLineOrdreRegleEntArg"></param>
        /// <returns></returns>
        private bool bLigneModifieeForDataOrdreRegleEntiteDataGrid(ref StruOneLineOrdreRegleEnt strOneLineOrdreRegleEntArg) {
            // Returns true only when the old and new orders differ after lfNullZero is applied to
            // both. For example old 2 and new 5 give true, and old 3 and new 3 give false.
            bool bLigneTrouvee = false;

            // bLigneTrouvee is still false at this point, so the comparison always runs.
            if (!bLigneTrouvee) {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineOrdreRegleEntArg.vlNumeroOrdreDoeOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineOrdreRegleEntArg.vlNumeroOrdreDoeNew)) {
                    bLigneTrouvee = true;
                }
            }

            return bLigneTrouvee;
        } // #Fin bLigneModifieeForDataOrdreRegleEntiteDataGrid.

        // Gestion datagridview.
        public void dtgViewForDatasOrdreRegleEntiteValueChanged01(ref StruDatasHistoEntCol strDatasHistoEntColArg, ref StruGestionHistoEntCol strGestionHistoEntColArg, int lRowIndexArg, int? vlColumnIndexArg) {
            // Reads the whole edited row into the shared line struct, which overwrites
            // strOneLineOrdreRegleEnt. The flag is only ever raised here. It is cleared only by a
            // load or a save, so it stays true even if the user types the old value back.
            this.TransfertOneLineOnStruOneLineOrdreRegleEntDataGrid(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineOrdreRegleEnt, lRowIndexArg);
            if (this.bLigneModifieeForDataOrdreRegleEntiteDataGrid(ref strDatasHistoEntColArg.strOneLineOrdreRegleEnt)) {
                strDatasHistoEntColArg.bModifDataGridOrdreRegle = true;
            }
        } // #Fin dtgViewForDatasOrdreRegleEntiteValueChanged01.

        /// <summary>
        /// Renvoie la qry de mise à jour du numéro d'ordre des règles de la mission.
        /// </summary>
        /// <param name="vszCodeEntiteArg"></param>
        /// <returns></returns>
        private string szRenvQryUpdateForNumeroOrdreRegMission(string vszCodeEntiteArg) {
            // Builds an update that copies doeNumeroOrdre into regNumeroOrdre through a comma join
            // of Regles and DossierOrdreRegle. It matches the entity's dossier, then the same
            // category, then missions of that entity.
            string szQryUpdate;

            szQryUpdate = "Update Regles Set Regles.regNumeroOrdre = DossierOrdreRegle.doeNumeroOrdre ";
            szQryUpdate += "From Regles, DossierOrdreRegle ";
            szQryUpdate += "Where DossierOrdreRegle.doeNoEnregDos In (Select dosNoEnreg From Dossiers ";
            szQryUpdate += "Where dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeEntiteArg, false) + ") ";
            // ... correspondance entre codeEntité et dosNoEnreg de la table Dossiers.
            szQryUpdate += "And Regles.regNoEnregCaf = DossierOrdreRegle.doeNoEnregCaf "; // ... correspondance entre la catégorie de la règle et l'entité.
            // Limits the update to missions whose group belongs to the dossier with the entity
            // code. The string ends on ")" with no trailing space, so callers that add a condition
            // must add the space themselves.
            szQryUpdate += "And Regles.regNoEnregMis In (Select Mis01.misNoEnreg From Missions As Mis01 ";
            szQryUpdate += "Inner Join Groupes As Grp01 On (Grp01.grpNoEnreg = Mis01.misNoEnregGrp) ";
            szQryUpdate += "Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Grp01.grpNoEnregDos) ";
            szQryUpdate += "Where Dos01.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeEntiteArg, false) + ")";
            // ... correspondance entre la mission et l'entité.

            return szQryUpdate;
        } // #Fin szRenvQryUpdateForNumeroOrdreRegMission.

        // mis à jour de regles.

        /// <summary>
        /// Renvoie la qry de mise à jour du numéro d'ordre des règles du modèle de facturation.
        /// </summary>
        /// <param name="strFiltrePrcp01Arg"></param>
        /// <returns></returns>
        private string szRenvQryUpdateForNumeroOrdreRegModele(ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg) {
            string szQryUpdate;

            // Same copy as the mission query but into ModelesRegles.modNumeroOrdre. The entity is
            // taken from vszCodeEntite1Frm, and the final condition limits the rows to the billing
            // model whose mofCodeModele matches the header's model code.
            szQryUpdate = "Update ModelesRegles Set ModelesRegles.modNumeroOrdre = DossierOrdreRegle.doeNumeroOrdre ";
            szQryUpdate += "From ModelesRegles, DossierOrdreRegle ";
            szQryUpdate += "Where DossierOrdreRegle.doeNoEnregDos In (Select dosNoEnreg From Dossiers ";
            szQryUpdate += "Where dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm, false) + ") ";
            // ... correspondance codeEntité et dosNoEnreg de la table Dossiers.
            szQryUpdate += "And ModelesRegles.modNoEnregCaf = DossierOrdreRegle.doeNoEnregCaf ";
            // ... correspondance entre la catégorie de la règle et l'entité.

            // ... correspondance entre le modèle facturation de l'en-tête et les règles.
            szQryUpdate += "And ModelesRegles.modNoEnregMof in (Select mofNoEnreg From ModPlanFact Where ";
            szQryUpdate += "mofCodeModele = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeModeleFacturation, false) + ")";

            return szQryUpdate;
        } // #Fin szRenvQryUpdateForNumeroOrdreRegModele.

        /// <summary>
        /// Lancement de la mise à jour du numéro d'ordre des règles de la mission.
        /// </summary>
        /// <param name="strDatasHistoEntColArg"></param>
        public void MajMissionsDatasEntiteOrdreRegle(ref StruDatasHistoEntCol strDatasHistoEntColArg) {
            // Asks for confirmation with Yes as the default button. Only after a confirmation does
            // it open the database, run the mission query for the whole entity and close it, so
            // nothing is opened on a refusal.
            string szQryUpdate;
            string szTxtAffDialog;

            szTxtAffDialog = "Ce traitement met à jour le numéro d'ordre des règles du plan de\r\n";
            szTxtAffDialog += "facturation de toutes les missions appartenant à l'entité sélectionnée.\r\n";
            szTxtAffDialog += "Confirmez-vous le traitement ?";

            if (this.ClassesDAO.Library.bDialogMess(true, szTxtAffDialog, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes)) {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasHistoEntColArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                szQryUpdate = this.szRenvQryUpdateForNumeroOrdreRegMission(strDatasHistoEntColArg.szCodeEntite);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryUpdate, strDatasHistoEntColArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasHistoEntColArg.strArg.strTbaSql);
            }
        } // #Fin MajMissionsDatasEntiteOrdreRegle.

        /// <summary>
        /// Lancement de la mise à jour du numéro d'ordre des règles de la mission ou du modèle.
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="strFiltrePrcp01Arg"></param>
        public void LancerMajNumeroOrdreReglesMissionOrModeleWithStruFiltrePrcp01(ref StruArg strArgArg, ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg) {
            // Picks one scope from the filters, checked in this order: mission record number, then
            // model code, then dossier code, then billing group code. It builds the dialog text
            // and a condition to match, and after confirmation runs either the mission query with
            // that condition or the model query.
            string szQryUpdate;
            string szQryClausePremiereCondition;
            string szTxtAffDialog;

            bool bAffTraitement;

            TableDossiers strDos01 = new TableDossiers();
            TableDossiers strDos02 = new TableDossiers();
            TableGroupes strGrp01 = new TableGroupes();
            TableGroupeAutre strGra01 = new TableGroupeAutre();

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // If no filter matches, bAffTraitement stays false and the clause stays empty, so a
            // confirmed dialog runs the model query.
            bAffTraitement = false;
            szQryClausePremiereCondition = "";

            szTxtAffDialog = "Ce traitement copie le numéro d'ordre des règles de l'entité vers celles du plan de facturation ";
            // A non-zero mission number limits the update to the rules of that single mission.
            if (this.ClassesDAO.CopyLibrary.lNullZero(strFiltrePrcp01Arg.strFiltreMissions.vlNoEnregMissionFrm) != 0) {
                szTxtAffDialog += "de la mission.";
                szQryClausePremiereCondition = "Regles.regNoEnregMis = ";
                szQryClausePremiereCondition += this.ClassesDAO.Library.szRenvNbreSQLInteger(strFiltrePrcp01Arg.strFiltreMissions.vlNoEnregMissionFrm, false);
                bAffTraitement = true;
            }
            else if (this.ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeModeleFacturation) != "") {
                // Chooses the model query. That query already covers all rules of the selected
                // model for the entity, so no extra clause is built.
                szTxtAffDialog += "du modèle de mission.";
                // Modif exprès : la requête de mise à jour ci-dessous met à jour pour le numéro entité et le modèle sélectionné, 
                // toutes les règles du plan de facturation du modèle d'honoraire sélectionné.
                bAffTraitement = false;
            }
            else if (this.ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier) != "") {
                // Looks up the dossier by its code to get vlDosNoEnreg, then limits the update to
                // missions attached directly to that dossier.
                szTxtAffDialog += "des missions du dossier.";
                strDos01.vszDosCodeDossier = strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier;
                this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strArgArg, strDos01);

                szQryClausePremiereCondition = "Regles.regNoEnregMis In (Select Mis01.misNoEnreg From Missions As Mis01 ";
                szQryClausePremiereCondition += " Where Mis01.misNoEnregDos = ";
                szQryClausePremiereCondition += this.ClassesDAO.Library.szRenvNbreSQLInteger(strDos01.vlDosNoEnreg, false);
                szQryClausePremiereCondition += ")";
                bAffTraitement = true;
            }
            else if (this.ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation) != "") {
                // The dossier looked up here uses the entity code, not the dossier filter, and is
                // passed with strGra01 to the group lookup that yields vlGrpNoEnreg.
                strDos02.vszDosCodeDossier = strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm;
                this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strArgArg, strDos02);

                szTxtAffDialog += "des missions du groupe de facturation.";
                strGrp01.vszGrpCodeGroupe = strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation;
                this.ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithCode(strArgArg, strGrp01, strGra01, strDos02);

                szQryClausePremiereCondition = "Regles.regNoEnregMis In (Select Mis01.misNoEnreg From Missions As Mis01 ";
                szQryClausePremiereCondition += " Where Mis01.misNoEnregGrp = ";
                szQryClausePremiereCondition += this.ClassesDAO.Library.szRenvNbreSQLInteger(strGrp01.vlGrpNoEnreg, false);
                szQryClausePremiereCondition += ")";
                bAffTraitement = true;
            }

            // Common ending added to whichever scope sentence was chosen above.
            szTxtAffDialog += "\r\n";
            szTxtAffDialog += "Ce numéro d'ordre peut être renseigné dans la fenêtre ";
            szTxtAffDialog += "'Données historiques entités / collaborateurs'.\r\n";
            szTxtAffDialog += "Confirmez-vous le traitement ?";

            if (this.ClassesDAO.Library.bDialogMess(true, szTxtAffDialog, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes)) {
                if (bAffTraitement) {
                    // The mission query is extended with a space, "And" and the clause. For
                    // mission record 42, the query gains a final condition that keeps only rules
                    // whose regNoEnregMis is that number.
                    szQryUpdate = this.szRenvQryUpdateForNumeroOrdreRegMission(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm);
                    // Append query with specific one.
                    szQryUpdate = szQryUpdate + Strings.Space(1) + "And" + Strings.Space(1) + szQryClausePremiereCondition;
                }
                else {
                    // Used for the model scope and when no filter matched.
                    szQryUpdate = szRenvQryUpdateForNumeroOrdreRegModele(ref strFiltrePrcp01Arg);
                }
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryUpdate, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }

        /// <summary>
        /// Builds a StruDatasValidDevis from the class bundles, initialises it and fills its main
        /// filter from strArgArg. It then passes that filter to the method above, which reads it to
        /// choose the scope.
        /// </summary>
        public void LancerMajNumeroOrdreReglesMissionOrModele(StruArg strArgArg) {
            StruDatasValidDevis strDatasValidDevis = new StruDatasValidDevis(this.ArgumentsDAO, this.ClassesDAO);
            strDatasValidDevis.Initialize();
            strDatasValidDevis.RensStruFiltrePrcp01(strArgArg);
            this.LancerMajNumeroOrdreReglesMissionOrModeleWithStruFiltrePrcp01(ref strArgArg, ref strDatasValidDevis.strFiltrePrcp01);
        }
    } // #Fin class.
} // #Fin namespace.
