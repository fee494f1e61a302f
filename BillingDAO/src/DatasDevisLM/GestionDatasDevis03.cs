/*
 * Fills a Windows Forms grid, held in the validation structure, with the quality criteria recorded
 * for one quote. The public loader first rebuilds the grid's six columns. It then gets a SELECT
 * statement that joins QualitatDevisLM to Produits twice, opens it as an ADODB recordset, and
 * copies each record into a new grid row. Last, it closes the recordset. The cell indices written
 * by the loader must match the column order created by the column builder.
 */
namespace BillingDAO.DatasDevisLM
{
    public class GestionDatasDevis03
    {
        #region Properties
        /// <summary>
        /// Shared argument and helper objects from the caller; ClassesDAO supplies the SQL
        /// formatting, recordset opening and null-to-value conversions used below.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }
        #endregion

        /// <summary>
        /// Keeps the caller's two objects and builds the database and grid helpers from that same
        /// pair, so they all share one context.
        /// </summary>
        public GestionDatasDevis03(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new BillingDAO.Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Rebuilds the grid from nothing: rows and then columns are cleared, so calling this again
        /// never stacks duplicate columns. Columns 0 to 5 are then added in a fixed order that the
        /// loading loop relies on.
        /// </summary>
        private void CreeColonnesTableauQualitatDevisLM(ref BillingDAO.ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg)
        {
            //effce le contenu du tableau
            strDatasValidDevisArg.grdDataGridQualitatDevisLM.Rows.Clear();
            strDatasValidDevisArg.grdDataGridQualitatDevisLM.Columns.Clear();
            //cree la structure du tableau
            strDatasValidDevisArg.grdDataGridQualitatDevisLM.MultiSelect = false;
            strDatasValidDevisArg.grdDataGridQualitatDevisLM.AllowUserToAddRows = false;
            strDatasValidDevisArg.grdDataGridQualitatDevisLM.AllowUserToDeleteRows = false;
            strDatasValidDevisArg.grdDataGridQualitatDevisLM.AllowUserToOrderColumns = false;
            strDatasValidDevisArg.grdDataGridQualitatDevisLM.AllowUserToResizeRows = false;
            //colonne No
            strDatasValidDevisArg.grdDataGridQualitatDevisLM.Columns.Add("coloNoTranche", "No");
            // Index 0 is the column just added, because the collection was emptied above.
            System.Windows.Forms.DataGridViewColumn oColum0 = strDatasValidDevisArg.grdDataGridQualitatDevisLM.Columns[0];
            oColum0.Visible = true;
            oColum0.ReadOnly = true;
            oColum0.Width = 40;
            //colonne de Libellé Produit
            strDatasValidDevisArg.grdDataGridQualitatDevisLM.Columns.Add("coloLibelleCritere", "Critère");
            System.Windows.Forms.DataGridViewColumn oColum1 = strDatasValidDevisArg.grdDataGridQualitatDevisLM.Columns[1];
            oColum1.Visible = true;
            oColum1.ReadOnly = true;
            oColum1.Width = 250;
            //colonne de Libellé Coefficient
            strDatasValidDevisArg.grdDataGridQualitatDevisLM.Columns.Add("coloLibelleCoefficient", "Libellé coefficient");
            System.Windows.Forms.DataGridViewColumn oColum2 = strDatasValidDevisArg.grdDataGridQualitatDevisLM.Columns[2];
            oColum2.Visible = true;
            oColum2.ReadOnly = true;
            oColum2.Width = 150;
            //col Valeur du Coefficient
            strDatasValidDevisArg.grdDataGridQualitatDevisLM.Columns.Add("coloValeurCoefficient", "Valeur coefficient");
            System.Windows.Forms.DataGridViewColumn oColum3 = strDatasValidDevisArg.grdDataGridQualitatDevisLM.Columns[3];
            oColum3.Visible = true;
            oColum3.ReadOnly = true;
            oColum3.Width = 150;
            //colonne NoEnregPrd
            strDatasValidDevisArg.grdDataGridQualitatDevisLM.Columns.Add("coloNoEnregPrd", "NoEnregPrd");
            // The two hidden columns carry the product record number and the quality record number
            // for each row without showing them to the user; no width is set since they are not
            // displayed.
            System.Windows.Forms.DataGridViewColumn oColum4 = strDatasValidDevisArg.grdDataGridQualitatDevisLM.Columns[4];
            oColum4.Visible = false;
            oColum4.ReadOnly = true;
            //colonne NoEnregQdm
            strDatasValidDevisArg.grdDataGridQualitatDevisLM.Columns.Add("coloNoEnregQdm", "NoEnregQdm");
            System.Windows.Forms.DataGridViewColumn oColum5 = strDatasValidDevisArg.grdDataGridQualitatDevisLM.Columns[5];
            oColum5.Visible = false;
            oColum5.ReadOnly = true;
        }
        /// <summary>
        /// The first argument is not read; only the quote's record number from the second structure
        /// filters the rows.
        /// </summary>
        private string szRenvQryForTableauQualitatDevisLM(ref BillingDAO.ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg, ref BillingDAO.ConstantsTypes.StruGestionDevis strGestionDevisArg)
        {
            // Produits is joined twice: Prd01 gives the criterion's product label and Prd02,
            // aliased prdLibelleCoefficient, gives the coefficient label. The left joins keep a
            // quality row even when a product reference has no match, leaving its label null.
            // Sorting by label, code, then record number gives a repeatable row order.
            return ("SELECT Qdm01.*, Prd01.prdLibelleProduit, Prd02.prdLibelleProduit As prdLibelleCoefficient,"
                + " Qdm01.qdmValeurCoefficientCritereQualitat"
                + " FROM QualitatDevisLM As Qdm01"
                + " Left Join Produits As Prd01 On (Qdm01.qdmNoEnregPrd = Prd01.prdNoEnreg)"
                + " Left Join Produits As Prd02 On (Qdm01.qdmNoEnregPrdCoeffQualitatNam = Prd02.prdNoEnreg)"
                + " Where Qdm01.qdmNoEnregDdl = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionDevisArg.strDdl.vlDdlNoEnreg, false)
                + " Order By Prd01.prdLibelleProduit, Prd01.prdCodeProduit, Qdm01.qdmNoEnreg");
        }
        /// <summary>
        /// Call order matters here: the columns must exist before rows are added, and the recordset
        /// is closed at the end.
        /// </summary>
        public void ChargerTableauHistoriqueQualitatDevisLM(ref BillingDAO.ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg, ref BillingDAO.ConstantsTypes.StruGestionDevis strGestionDevisArg)
        {
            ADODB.Recordset oDatasRecordset = new ADODB.RecordsetClass();

            //creation de la structure de la grille
            CreeColonnesTableauQualitatDevisLM(ref strDatasValidDevisArg);

            //Requete
            string szReqSql = szRenvQryForTableauQualitatDevisLM(ref strDatasValidDevisArg, ref strGestionDevisArg);

            //Ouvre recordset pour affichage dans la grille
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oDatasRecordset, szReqSql, strDatasValidDevisArg.strArg);
            // With no records, the grid keeps its empty columns and the loop is skipped.
            if (oDatasRecordset.RecordCount > 0)
            {
                oDatasRecordset.MoveFirst();
                // The flag-driven loop ends on the first pass that finds EOF; each pass that finds
                // a record adds exactly one row.
                bool bFinFichier = false; ;
                int iIndexLigneGrille = 0;
                while (bFinFichier == false)
                {
                    if (oDatasRecordset.EOF == false)
                    {
                        //ajout d'une ligne
                        strDatasValidDevisArg.grdDataGridQualitatDevisLM.Rows.Add();

                        //Numero
                        strDatasValidDevisArg.grdDataGridQualitatDevisLM[0, iIndexLigneGrille].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(iIndexLigneGrille + 1));
                        //Produit
                        strDatasValidDevisArg.grdDataGridQualitatDevisLM[1, iIndexLigneGrille].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(oDatasRecordset, "prdLibelleProduit");
                        //Libellé coefficient
                        strDatasValidDevisArg.grdDataGridQualitatDevisLM[2, iIndexLigneGrille].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(oDatasRecordset, "prdLibelleCoefficient");
                        //Valeur coefficient
                        strDatasValidDevisArg.grdDataGridQualitatDevisLM[3, iIndexLigneGrille].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(oDatasRecordset, "qdmValeurCoefficientCritereQualitat"), 2, true));
                        //NoEnreg Produit
                        strDatasValidDevisArg.grdDataGridQualitatDevisLM[4, iIndexLigneGrille].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(oDatasRecordset, "qdmNoEnregPrd");
                        //NoEnreg Qualitat
                        strDatasValidDevisArg.grdDataGridQualitatDevisLM[5, iIndexLigneGrille].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(oDatasRecordset, "qdmNoEnreg");

                        //enregistrement suivant
                        oDatasRecordset.MoveNext();
                        // The index advances together with Rows.Add, and the grid started empty,
                        // so each write above targets the row just added.
                        iIndexLigneGrille = iIndexLigneGrille + 1;
                    }
                    else
                    {
                        bFinFichier = true;
                    }
                }
            }
            //ferme le fichier recordset
            oDatasRecordset.Close();
        }
    }
}
