using System.Windows.Forms;

namespace BillingDAO.DatasHistoCollEntiteProduits
{
    /// <summary>
    /// Grid handler for the services grouped under a grouping product (ProduitTer.pteNoEnregPrdRegrpt),
    /// written in the pattern of GestionCodeProduit05 (services of a qualitative criterion). Lines
    /// are read from ProduitTer, edited in the grid, written row by row to TempPeriodeFOAC, checked
    /// there, and then saved to ProduitTer.
    /// </summary>
    public class GestionCodeProduit09
    {
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }
        private LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private Libraries.DataGridView01 DataGridView01 { get; set; }
        // Constructeur.
        public GestionCodeProduit09(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }
        ///<summary>
        ///<para>Objet(s) : Création colonnes tableau produits.</para>
        ///</summary>
        ///<param name="strGestProdLoadFormArg">Variable de structure.</param>
        private void CreeColonnesTableauPrestationsProdRegrpt(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg)
        {
            // Variable(s) locale(s).
            DataGridViewColumn rcdDataGridViewColumn;

            // Variable(s) structure(s).
            ConstantsTypes.StruColorGrid strValColorGrid = new ConstantsTypes.StruColorGrid();

            // The columns are built only once per form. Later loads reuse them, and only rows get
            // added.
            if (!strGestProdLoadFormArg.bTableauPrestationsProdRegrptConstruit)
            {
                strValColorGrid.Initialize();

                // Initialiser la structure de couleurs.
                DataGridView01.RensStruColorGridWithTableCollaborateurs(strGestProdLoadFormArg.strArg, ref strValColorGrid, true);

                // Effacer.
                strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Rows.Clear();
                strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Columns.Clear();

                strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.MultiSelect = false;
                strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.AllowUserToAddRows = false;
                strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.AllowUserToDeleteRows = false;
                strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.AllowUserToOrderColumns = false;
                strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.AllowUserToResizeRows = false;

                // 0 : coloNoTranche.
                strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Columns.Add("coloNoTranche", "No");
                // Other code reads the cells by position (0 to 8). Any new column must go at the
                // end, or every index used in the transfer methods will move.
                rcdDataGridViewColumn = strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Columns[0];
                rcdDataGridViewColumn.Visible = true;
                rcdDataGridViewColumn.ReadOnly = true;
                rcdDataGridViewColumn.Width = 40;

                // 1 : coloLibellePrestation.
                strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Columns.Add("coloLibellePrestation", "Prestation");
                rcdDataGridViewColumn = strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Columns[1];
                rcdDataGridViewColumn.Visible = true;
                rcdDataGridViewColumn.ReadOnly = true;
                rcdDataGridViewColumn.Width = 150;
                // Only the Prestation column gets the colour for right-click zones. It is also the
                // only column that opens the picker (see
                // AppelFenetresChoixForPrestationsProdRegrpt).
                DataGridView01.SetBackColorToColumnGrid(ref rcdDataGridViewColumn, strValColorGrid.colorZoneWithClickDroitSeul, false);

                // 2 : coloLibelleCategorie.
                strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Columns.Add("coloLibelleCategorie", "Catégorie");
                rcdDataGridViewColumn = strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Columns[2];
                rcdDataGridViewColumn.Visible = true;
                rcdDataGridViewColumn.ReadOnly = true;
                rcdDataGridViewColumn.Width = 120;

                // 3 : coloNoEnregPrdNew.
                strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Columns.Add("coloNoEnregPrdNew", "NoEnregPrdNew");
                rcdDataGridViewColumn = strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Columns[3];
                // Columns 3 to 8 are hidden. They hold the record numbers, and the Old copies used
                // to detect a change, for each line.
                rcdDataGridViewColumn.Visible = false;
                rcdDataGridViewColumn.ReadOnly = true;

                // 4 : coloNoEnregPteNew.
                strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Columns.Add("coloNoEnregPteNew", "NoEnregPteNew");
                rcdDataGridViewColumn = strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Columns[4];
                rcdDataGridViewColumn.Visible = false;
                rcdDataGridViewColumn.ReadOnly = true;

                // 5 : coloLibellePrestationOld.
                strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Columns.Add("coloLibellePrestationOld", "LibellePrestationOld");
                rcdDataGridViewColumn = strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Columns[5];
                rcdDataGridViewColumn.Visible = false;
                rcdDataGridViewColumn.ReadOnly = true;

                // 6 : coloLibelleCategorieOld.
                strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Columns.Add("coloLibelleCategorieOld", "LibelleCategorieOld");
                rcdDataGridViewColumn = strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Columns[6];
                rcdDataGridViewColumn.Visible = false;
                rcdDataGridViewColumn.ReadOnly = true;

                // 7 : coloNoEnregPrdOld.
                strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Columns.Add("coloNoEnregPrdOld", "NoEnregPrdOld");
                rcdDataGridViewColumn = strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Columns[7];
                rcdDataGridViewColumn.Visible = false;
                rcdDataGridViewColumn.ReadOnly = true;

                // 8 : coloNoEnregPteOld.
                strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Columns.Add("coloNoEnregPteOld", "NoEnregPteOld");
                rcdDataGridViewColumn = strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Columns[8];
                rcdDataGridViewColumn.Visible = false;
                rcdDataGridViewColumn.ReadOnly = true;

                // Indiquer.
                strGestProdLoadFormArg.bTableauPrestationsProdRegrptConstruit = true;
            }
        }
        ///<summary>
        ///<para>Objet(s) : Retourner la requête.</para>
        ///</summary>
        ///<param name="strGestProdLoadFormArg">Variable de structure.</param>
        ///<param name="strGestionProduitArg">Variable de structure.</param>
        ///<returns>Retour de la fonction (String).</returns>
        private string szRenvQryForTableauPrestationsProdRegrpt(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref ConstantsTypes.StruGestionProduit strGestionProduitArg)
        {
            // On retourne.
            return "SELECT Pte01.*, Prd01.prdLibelleProduit, Caf01.cafLibelleCategorie " +
                   " FROM ProduitTer As Pte01" +
                   " Left Join Produits As Prd01 On (Pte01.pteNoEnregPrd = Prd01.prdNoEnreg)" +
                   " Left Join CategorieFamille As Caf01 On (Prd01.prdNoEnregCaf = Caf01.cafNoEnreg)" +
                   " Where pteNoEnregPrdRegrpt = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionProduitArg.strPrd.vlPrdNoEnreg, false) +
                   " Order By Prd01.prdLibelleProduit, Prd01.prdCodeProduit, Pte01.pteNoEnreg";
        }
        ///<summary>
        ///<para>Objet(s) : Charger les enregistrements du tableau des prestations du produit de regroupement.</para>
        ///</summary>
        ///<param name="strGestProdLoadFormArg">Variable de structure.</param>
        ///<param name="strGestionProduitArg">Variable de structure.</param>
        public void ChargerTableauHistoriquePrestationsProdRegrpt(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref ConstantsTypes.StruGestionProduit strGestionProduitArg)
        {
            // Variable(s) locale(s).
            string          szRequeteSql;
            bool            bFinTraitement;

            // Créer les colonnes.
            CreeColonnesTableauPrestationsProdRegrpt(ref strGestProdLoadFormArg);

            // Ouvrir la base.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, default(CalneLia.BillingCore.Database.EnumAffDialogException), default(CalneLia.BillingCore.Database.EnumEndPrgException));

            // Ouvrir le recordset.
            szRequeteSql = szRenvQryForTableauPrestationsProdRegrpt(ref strGestProdLoadFormArg, ref strGestionProduitArg);
            // rcdRef belongs to the shared structure. It is closed at the end of this method and
            // must not be used by the caller after the load.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strGestProdLoadFormArg.rcdRef, szRequeteSql, strGestProdLoadFormArg.strArg);

            // S'il y a au moins un enregistrement...
            if (strGestProdLoadFormArg.rcdRef.RecordCount > 0)
            {
                // Aller au premier enregistrement.
                strGestProdLoadFormArg.rcdRef.MoveFirst();

                bFinTraitement = false;
                // The row index starts at 0, and the tranche shown is index + 1, so the first
                // loaded row is tranche 1.
                strGestProdLoadFormArg.lIndiceLigne = 0;

                // Tant qu'il y a des enregistrements.
                while (!bFinTraitement)
                {
                    // S'il y a au moins un enregistrement.
                    if (!strGestProdLoadFormArg.rcdRef.EOF)
                    {
                        // Ajouter une ligne dans le tableau.
                        strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Rows.Add();

                        // Mettre à jour la structure du tableau à partir de l'enregistrement.
                        TransfertOneEnregRcdOnStruOneLinePrestaProdRegrpt(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePrestaProdRegrpt);

                        // Transférer la ligne de la structure vers la ligne du datagrid.
                        TransfertStruOneLinePrestaProdRegrptOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePrestaProdRegrpt, strGestProdLoadFormArg.lIndiceLigne);

                        // Enregistrement suivant.
                        strGestProdLoadFormArg.rcdRef.MoveNext();
                        // Grid rows are only added here, and the grid was cleared when the columns
                        // were built. The grid row index therefore matches lIndiceLigne only on
                        // the first load. Loading again without clearing the rows would write over
                        // the wrong rows.
                        strGestProdLoadFormArg.lIndiceLigne = strGestProdLoadFormArg.lIndiceLigne + 1;
                    }
                    else
                    {
                        bFinTraitement = true;
                    }
                }
            }
            
            // Fermer le recordset et la base.
            strGestProdLoadFormArg.rcdRef.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);

            // Initialiser.
            strGestProdLoadFormArg.bModifDataGridPrestationsProdRegrpt = false;
        }
        ///<summary>
        ///<para>Objet(s) : Transférer les lignes du datagrid vers la table TempPeriodeFOAC.</para>
        ///</summary>
        ///<param name="strGestProdLoadFormArg">Variable de structure.</param>
        ///<param name="strGestionProduitArg">Variable de structure.</param>
        private void TransfererDataGridPrestationsProdRegrptVersTempPeriodeFOAC(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref ConstantsTypes.StruGestionProduit strGestionProduitArg)
        {
            // Ouvrir .
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);

            // Traitement.
            for (int iRow = 0; iRow <= strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Rows.Count - 1; ++iRow)
            {
                // Transférer enregistrement.
                strGestProdLoadFormArg.lNoEnregTmp = iRow;

                // Transférer la ligne en cours du tableau vers la structure.
                TransfertOneLineOnStruOneLinePrestaProdRegrptDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePrestaProdRegrpt, strGestProdLoadFormArg.lNoEnregTmp);

                // Ajouter un enregistrement.
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);

                // Each row is tagged with the user id and "PTE_SAISIE". The checks and the stored
                // save use these two values to pick out this user's rows.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpNoPoste", strGestProdLoadFormArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpCodeApplication", "PTE_SAISIE");
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpNoEnreg", strGestProdLoadFormArg.lNoEnregTmp);


                // tmpPrdNoEnreg is what the checks after this act on. A row whose product cell is
                // empty converts to zero here, and the check then rejects it as an unfilled
                // service.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpPrdNoEnreg", strGestProdLoadFormArg.strOneLinePrestaProdRegrpt.vlNoEnregPrdNew);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpPteNoEnreg", strGestProdLoadFormArg.strOneLinePrestaProdRegrpt.vlNoEnregPteNew);
                // The tranche number is copied from column 0 and not recomputed. The error
                // messages from the check name rows by this value, so it must stay in step with
                // what the user sees.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpNoTranche", strGestProdLoadFormArg.strOneLinePrestaProdRegrpt.vlNoTranche);

                // Mettre à jour.
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);
            }

            // Fermer recordset.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);
        }
        ///<summary>
        ///<para>Objet(s) : Test sur le contenu du tableau des prestations du produit de regroupement.</para>
        ///</summary>
        ///<param name="strGestProdLoadFormArg">Variable de structure.</param>
        ///<param name="strGestionProduitArg">Variable de structure.</param>
        ///<returns>Retour de la fonction (Boolean).</returns>
        private bool bTesterContenuTableauPrestationsProdRegrpt(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref ConstantsTypes.StruGestionProduit strGestionProduitArg)
        {
            // Variable(s) locale(s).
            ADODB.Recordset rcdTmp;
            string          szRequeteSql, szCritereFrom, szMessage;
            bool            bFinTraitement;

            // Variable(s) de retour.
            bool bReturn = true;

            // Initialiser.
            rcdTmp = new ADODB.RecordsetClass();
            szMessage = "";

            // Renvoyer.
            szCritereFrom = " From TempPeriodeFOAC" +
                            " Where tmpNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.strArg.GetUserIdCoalaFrm(), false) +
                            " And tmpCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL("PTE_SAISIE", false);

            // Ouvrir recordset.
            szRequeteSql = "Select * " +
                           szCritereFrom;
            // Ordering by tranche makes the first missing product reported be the one highest in
            // the grid.
            szRequeteSql += " Order By tmpNoTranche";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTmp, szRequeteSql, strGestProdLoadFormArg.strArg);

            // S'il y a une ligne.
            if (rcdTmp.RecordCount > 0)
            {
                // Traitement.
                bFinTraitement = false;
                rcdTmp.MoveFirst();
                // The loop stops at the first row with no product. Only one message is shown, for
                // the lowest tranche, because the query orders by tmpNoTranche.
                while (!bFinTraitement && bReturn != false)
                {
                    // S'il y a au moins un enregistrement.
                    if (!rcdTmp.EOF)
                    {
                        // Prestation non renseignée.
                        if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdTmp, "tmpPrdNoEnreg")) == 0)
                        {
                            szMessage = "Ligne " + System.Convert.ToString(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdTmp, "tmpNoTranche")) + ".\r\n";
                            szMessage += "La prestation n'est pas renseignée.\r\n";
                            szMessage += "Sauvegarde impossible.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Gestion Cabinet Experts");
                            bReturn = false;
                        }

                        // Enregistrement suivant.
                        rcdTmp.MoveNext();
                    }
                    else
                    {
                        bFinTraitement = true;
                    }
                }
            }
            else
            {
                // An empty temporary table means the grid had no rows. Confirming here lets the
                // save run with nothing to transfer, which saves an empty list for the
                // grouping product. Refusing cancels the save.
                szMessage = "Aucune prestation ne sera affectée au produit de regroupement courant.\r\n";
                szMessage += "Confirmez-vous la sauvegarde ?";
                if (!ClassesDAO.Library.bDialogMess(true, szMessage, "Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    bReturn = false;
                }
            }
                
            // Fermer recordset.
            rcdTmp.Close();

            // Doublons sur le champ tmpPrdNoEnreg.
            if (bReturn)
            {
                // Only runs when the earlier checks passed. Any product that appears on two or
                // more rows blocks the save, whatever its tranche numbers are.
                szRequeteSql = "Select tmpPrdNoEnreg, Count(*) ";
                szRequeteSql += szCritereFrom;
                szRequeteSql += " Group By tmpPrdNoEnreg";
                szRequeteSql += " Having Count(*) > 1";

                // Ouvrir recordset.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTmp, szRequeteSql, strGestProdLoadFormArg.strArg);
                if (rcdTmp.RecordCount > 0)
                {
                    szMessage = "Plusieurs lignes du tableau\r\n";
                    szMessage += "ont le même produit.\r\n";
                    szMessage += "Enregistrement impossible.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Gestion Cabinet Experts");
                    bReturn = false;
                }
                rcdTmp.Close();
            }

            // On retourne.
            return bReturn;
        }
        ///<summary>
        ///<para>Objet(s) : Enregistrer / Annuler les datas du tableau des prestations du produit de regroupement.</para>
        ///</summary>
        ///<param name="strGestProdLoadFormArg">Variable de structure.</param>
        ///<param name="strGestionProduitArg">Variable de structure.</param>
        ///<param name="enumSaveRazDataGridArg">Variable enum.</param>
        public void EnregistrerDatasTableauPrestationsProdRegrpt(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref ConstantsTypes.StruGestionProduit strGestionProduitArg, ConstantsTypes.EnumSaveRazDataGrid enumSaveRazDataGridArg)
        {
            // Variable(s) locale(s).
            string szMessage, szRequeteSql;
            bool   bOkSave;

            // Ouvrir la base.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, default(CalneLia.BillingCore.Database.EnumAffDialogException), default(CalneLia.BillingCore.Database.EnumEndPrgException));

            // Supprimer les lignes de la table temporaire.
            ClassesDAO.SupprTablesTemp01.SupprTempPeriodeFOAC(strGestProdLoadFormArg.strArg, "PTE_SAISIE");

            // Tester le critère de sauvegarde ou de raz de tableau.
            strGestProdLoadFormArg.bTableauSauvegarde = false;
            // Raz writes nothing to the temporary table, so after the user confirms, the save
            // sees an empty set and clears the lines. The No button is the default because this is
            // destructive. Any other enum value saves nothing.
            switch (enumSaveRazDataGridArg)
            {
                case ConstantsTypes.EnumSaveRazDataGrid.Raz:
                    // Renvoyer.
                    Libraries.Forms01 clsForms01 = new Libraries.Forms01(ArgumentsDAO, ClassesDAO);
                    szMessage = clsForms01.szRenvMessRazAllDatasInGridFrm(true);

                    // Demande confirmation.
                    bOkSave = ClassesDAO.Library.bDialogMess(true, szMessage, "Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No);
                    break;
                case ConstantsTypes.EnumSaveRazDataGrid.Save:
                    // Transférer le contenu du tableau vers la table temporaire.
                    TransfererDataGridPrestationsProdRegrptVersTempPeriodeFOAC(ref strGestProdLoadFormArg, ref strGestionProduitArg);
                    
                    // Tester le contenu du tableau.
                    bOkSave = bTesterContenuTableauPrestationsProdRegrpt(ref strGestProdLoadFormArg, ref strGestionProduitArg);
                    break;
                default:
                    bOkSave = false;
                    break;
            };

            // OK pour sauvegarde et raz du tableau.
            if (bOkSave)
            {
                // No stored procedure of this grid is named anywhere: the link of the grouped
                // services to the grouping product (pteNoEnregPrdRegrpt) is rewritten directly,
                // from this user's PTE_SAISIE lines of TempPeriodeFOAC (none after a reset).
                szRequeteSql = "Update ProduitTer Set pteNoEnregPrdRegrpt = NULL Where pteNoEnregPrdRegrpt = ";
                szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionProduitArg.strPrd.vlPrdNoEnreg, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strGestProdLoadFormArg.strArg.strTbaSql, default(CalneLia.BillingCore.Database.EnumAffDialogException), default(CalneLia.BillingCore.Database.EnumEndPrgException), ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                szRequeteSql = "Update ProduitTer Set pteNoEnregPrdRegrpt = ";
                szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionProduitArg.strPrd.vlPrdNoEnreg, false);
                szRequeteSql += " Where pteNoEnregPrd In (Select tmpPrdNoEnreg From TempPeriodeFOAC";
                szRequeteSql += " Where tmpNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.strArg.GetUserIdCoalaFrm(), false);
                szRequeteSql += " And tmpCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL("PTE_SAISIE", false) + ")";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strGestProdLoadFormArg.strArg.strTbaSql, default(CalneLia.BillingCore.Database.EnumAffDialogException), default(CalneLia.BillingCore.Database.EnumEndPrgException), ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                // Initialiser.
                strGestProdLoadFormArg.bModifDataGridPrestationsProdRegrpt = false;

                // Les datas du tableau sont indiquées comme sauvegardées.
                strGestProdLoadFormArg.bTableauSauvegarde = true;
            }

            // Fermer la base.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);
        }
        ///<summary>
        ///<para>Objet(s) : Appel fenêtre choix prestations à regrouper.</para>
        ///</summary>
        ///<param name="strGestProdLoadFormArg">Variable de structure.</param>
        ///<param name="strGestionProduitArg">Variable de structure.</param>
        ///<param name="vlRowIndexArg">Nullable Integer.</param>
        public void AppelFenetreChoixPrestationsProdRegrpt(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref ConstantsTypes.StruGestionProduit strGestionProduitArg, int? vlRowIndexArg = null)
        {
            // Variable(s) locale(s).
            int lRowIndex;

            // Variable(s) classe(s).
            ProduitsCategorie.ClsFrmChoixProduit01 clsFrmChoixProduit01 = new ProduitsCategorie.ClsFrmChoixProduit01(ArgumentsDAO, ClassesDAO);

            // Ouvrir la fenêtre du choix des produits. Toutes les checkbox sont désactivées.
            ClassesDAO.GestionCodeProduit02.RensDatasAndOpenFrmChoixProduit01(ref clsFrmChoixProduit01, false, true, false, false, true);

            // Récupérer la valeur saisie dans la fenêtre.
            if (clsFrmChoixProduit01.gbOkChoixProdResFrm && ClassesDAO.CopyLibrary.lNullZero(clsFrmChoixProduit01.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg) != 0)
            {
                // Ajouter une ligne.
                strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Rows.Add();
                // The new row is always last, because sorting and adding rows by the user are off.
                // That lets the count give its index.
                lRowIndex = strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Rows.Count - 1;

                // Renseigner le No tranche.
                ClassesDAO.GestionCodeProduit01.SetNoTrancheToLastLineAddedTableauDataGridView(ref strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt);

                // Transférer la ligne en cours du tableau vers la structure.
                TransfertOneLineOnStruOneLinePrestaProdRegrptDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePrestaProdRegrpt, lRowIndex);

                // Renseigner la structure.
                strGestProdLoadFormArg.strOneLinePrestaProdRegrpt.vlNoEnregPrdNew = clsFrmChoixProduit01.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg;
                // vlNoEnregPteNew is taken from strPte.vlPteNoEnregPrd, not from a ProduitTer
                // record number. It is kept exactly as the picker returns it.
                strGestProdLoadFormArg.strOneLinePrestaProdRegrpt.vlNoEnregPteNew = clsFrmChoixProduit01.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPte.vlPteNoEnregPrd;
                strGestProdLoadFormArg.strOneLinePrestaProdRegrpt.vszLibellePrestationNew = clsFrmChoixProduit01.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdLibelleProduit;
                strGestProdLoadFormArg.strOneLinePrestaProdRegrpt.vszLibelleCategorieNew = clsFrmChoixProduit01.clsChoixProduit01Frm.strCafPrd.vszCafLibelleCategorie;

                // Transférer la ligne de la structure vers la ligne du datagrid.
                TransfertStruOneLinePrestaProdRegrptOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePrestaProdRegrpt, lRowIndex);

                // Indiquer.
                strGestProdLoadFormArg.bModifDataGridPrestationsProdRegrpt = true;
            }
        }
        ///<summary>
        ///<para>Objet(s) : Appel fenêtres avec saisie des codes ou des libellés.</para>
        ///</summary>
        ///<param name="strGestProdLoadFormArg">Variable de structure.</param>
        ///<param name="strGestionProduitArg">Variable de structure.</param>
        ///<param name="lRowIndexArg">Integer.</param>
        ///<param name="iColumnIndexArg">Integer.</param>
        public void AppelFenetresChoixForPrestationsProdRegrpt(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref ConstantsTypes.StruGestionProduit strGestionProduitArg, int lRowIndexArg, int iColumnIndexArg)
        {
            // Variable(s) classe(s).
            ProduitsCategorie.ClsFrmChoixProduit01 clsFrmChoixProduit01;

            // Seulement triggering = colonne libellé produit.
            if (iColumnIndexArg == 1)
            {
                // Nouvelle instance.
                clsFrmChoixProduit01 = new ProduitsCategorie.ClsFrmChoixProduit01(ArgumentsDAO, ClassesDAO);

                // Ouvrir la fenêtre du choix des produits. Toutes les checkbox sont désactivées.
                ClassesDAO.GestionCodeProduit02.RensDatasAndOpenFrmChoixProduit01(ref clsFrmChoixProduit01, false, true, false, false, true);

                // Récupérer la valeur saisie dans la fenêtre.
                if (clsFrmChoixProduit01.gbOkChoixProdResFrm && ClassesDAO.CopyLibrary.lNullZero(clsFrmChoixProduit01.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg) != 0)
                {
                    // Transférer la ligne en cours du tableau vers la structure.
                    TransfertOneLineOnStruOneLinePrestaProdRegrptDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePrestaProdRegrpt, lRowIndexArg);

                    // Renseigner la structure.
                    strGestProdLoadFormArg.strOneLinePrestaProdRegrpt.vlNoEnregPrdNew = clsFrmChoixProduit01.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg;
                    strGestProdLoadFormArg.strOneLinePrestaProdRegrpt.vlNoEnregPteNew = clsFrmChoixProduit01.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPte.vlPteNoEnregPrd;
                    strGestProdLoadFormArg.strOneLinePrestaProdRegrpt.vszLibellePrestationNew = clsFrmChoixProduit01.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdLibelleProduit;
                    strGestProdLoadFormArg.strOneLinePrestaProdRegrpt.vszLibelleCategorieNew = clsFrmChoixProduit01.clsChoixProduit01Frm.strCafPrd.vszCafLibelleCategorie;

                    // Transférer la ligne de la structure vers la ligne du datagrid.
                    TransfertStruOneLinePrestaProdRegrptOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePrestaProdRegrpt, lRowIndexArg);

                    // Indiquer.
                    strGestProdLoadFormArg.bModifDataGridPrestationsProdRegrpt = true;
                }
            }
        }
        ///<summary>
        ///<para>Objet(s) : Aller nouvelle valeur vers ancienne.</para>
        ///</summary>
        ///<param name="strOneLinePrestaProdRegrptArg">Variable de structure.</param>
        private void SetNewValuesToOldValuesOnStruOneLinePrestaProdRegrpt(ref ConstantsTypes.StruOneLinePrestaProdRegrpt strOneLinePrestaProdRegrptArg)
        {
            strOneLinePrestaProdRegrptArg.vszLibellePrestationOld = strOneLinePrestaProdRegrptArg.vszLibellePrestationNew;
            strOneLinePrestaProdRegrptArg.vszLibelleCategorieOld = strOneLinePrestaProdRegrptArg.vszLibelleCategorieNew;
            strOneLinePrestaProdRegrptArg.vlNoEnregPrdOld = strOneLinePrestaProdRegrptArg.vlNoEnregPrdNew;
            strOneLinePrestaProdRegrptArg.vlNoEnregPteOld = strOneLinePrestaProdRegrptArg.vlNoEnregPteNew;
        }
        ///<summary>
        ///<para>Objet(s) : Transfert d'une ligne de la structure vers la ligne du datagrid.</para>
        ///</summary>
        ///<param name="strGestProdLoadFormArg">Variable de structure.</param>
        ///<param name="strOneLinePrestaProdRegrptArg">Variable de structure.</param>
        ///<param name="lRowIndexArg">Row index du datagrid.</param>
        private void TransfertStruOneLinePrestaProdRegrptOnOneLineDataGrid(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref ConstantsTypes.StruOneLinePrestaProdRegrpt strOneLinePrestaProdRegrptArg, int lRowIndexArg)
        {
            strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt[0, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestaProdRegrptArg.vlNoTranche));
            strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt[3, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestaProdRegrptArg.vlNoEnregPrdNew));
            strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt[4, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestaProdRegrptArg.vlNoEnregPteNew));
            strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt[1, lRowIndexArg].Value = strOneLinePrestaProdRegrptArg.vszLibellePrestationNew;
            strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt[2, lRowIndexArg].Value = strOneLinePrestaProdRegrptArg.vszLibelleCategorieNew;
            strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt[7, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestaProdRegrptArg.vlNoEnregPrdOld));
            strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt[8, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestaProdRegrptArg.vlNoEnregPteOld));
            strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt[5, lRowIndexArg].Value = strOneLinePrestaProdRegrptArg.vszLibellePrestationOld;
            strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt[6, lRowIndexArg].Value = strOneLinePrestaProdRegrptArg.vszLibelleCategorieOld;
        }
        ///<summary>
        ///<para>Objet(s) : Transfert d'une ligne du datagrid vers la structure.</para>
        ///</summary>
        ///<param name="strGestProdLoadFormArg">Variable de structure.</param>
        ///<param name="strOneLinePrestaProdRegrptArg">Variable de structure.</param>
        ///<param name="lRowIndexArg">Row index du datagrid.</param>
        private void TransfertOneLineOnStruOneLinePrestaProdRegrptDataGrid(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref ConstantsTypes.StruOneLinePrestaProdRegrpt strOneLinePrestaProdRegrptArg, int lRowIndexArg)
        {
            strOneLinePrestaProdRegrptArg.vlNoTranche = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Rows[lRowIndexArg].Cells[0].Value), true);
            strOneLinePrestaProdRegrptArg.vlNoEnregPrdNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Rows[lRowIndexArg].Cells[3].Value), true);
            strOneLinePrestaProdRegrptArg.vlNoEnregPteNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Rows[lRowIndexArg].Cells[4].Value), true);
            strOneLinePrestaProdRegrptArg.vszLibellePrestationNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Rows[lRowIndexArg].Cells[1].Value, true);
            strOneLinePrestaProdRegrptArg.vszLibelleCategorieNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Rows[lRowIndexArg].Cells[2].Value, true);
            strOneLinePrestaProdRegrptArg.vlNoEnregPrdOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Rows[lRowIndexArg].Cells[7].Value), true);
            strOneLinePrestaProdRegrptArg.vlNoEnregPteOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Rows[lRowIndexArg].Cells[8].Value), true);
            strOneLinePrestaProdRegrptArg.vszLibellePrestationOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Rows[lRowIndexArg].Cells[5].Value, true);
            strOneLinePrestaProdRegrptArg.vszLibelleCategorieOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt.Rows[lRowIndexArg].Cells[6].Value, true);
        }
        ///<summary>
        ///<para>Objet(s) : Transfert d'un enregistrement d'un recordset vers la ligne du datagrid.</para>
        ///</summary>
        ///<param name="strGestProdLoadFormArg">Variable de structure.</param>
        ///<param name="strOneLinePrestaProdRegrptArg">Variable de structure.</param>
        private void TransfertOneEnregRcdOnStruOneLinePrestaProdRegrpt(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref ConstantsTypes.StruOneLinePrestaProdRegrpt strOneLinePrestaProdRegrptArg)
        {
            // The tranche number comes from the load position and not from the database. Tranches
            // are renumbered from 1 on every load, in query order.
            strOneLinePrestaProdRegrptArg.vlNoTranche = strGestProdLoadFormArg.lIndiceLigne + 1;
            strOneLinePrestaProdRegrptArg.vlNoEnregPrdNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "pteNoEnregPrd");
            strOneLinePrestaProdRegrptArg.vlNoEnregPteNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "pteNoEnreg");
            strOneLinePrestaProdRegrptArg.vszLibellePrestationNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "prdLibelleProduit");
            strOneLinePrestaProdRegrptArg.vszLibelleCategorieNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "cafLibelleCategorie");
            // Old is set equal to New right after the load, so a loaded row only counts as
            // modified after a real edit.
            SetNewValuesToOldValuesOnStruOneLinePrestaProdRegrpt(ref strOneLinePrestaProdRegrptArg);
        }
        /// <summary>
        /// <para>Objet(s) : Ligne du tableau modifiée ?</para>
        /// </summary>
        /// <param name="strOneLinePrestaProdRegrptArg">Variable de structure.</param>
        /// <returns>Retour de la fonction (bool).</returns>
        private bool bLigneModifieeForDatagrdDataGridPrestationsProdRegrptDataGrid(ref ConstantsTypes.StruOneLinePrestaProdRegrpt strOneLinePrestaProdRegrptArg)
        {
            // Variable(s) de retour.
            bool bReturn = false;

            // Produit.
            if (!bReturn)
            {
                // Null and zero count as equal, and so do null and empty labels, so a row that is
                // empty on both sides is not marked as modified.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLinePrestaProdRegrptArg.vlNoEnregPrdOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLinePrestaProdRegrptArg.vlNoEnregPrdNew))
                {
                    bReturn = true;
                }
            }
            if (!bReturn)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLinePrestaProdRegrptArg.vlNoEnregPteOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLinePrestaProdRegrptArg.vlNoEnregPteNew))
                {
                    bReturn = true;
                }
            }
            if (!bReturn)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLinePrestaProdRegrptArg.vszLibellePrestationOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLinePrestaProdRegrptArg.vszLibellePrestationNew))
                {
                    bReturn = true;
                }
            }
            if (!bReturn)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLinePrestaProdRegrptArg.vszLibelleCategorieOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLinePrestaProdRegrptArg.vszLibelleCategorieNew))
                {
                    bReturn = true;
                }
            }

            // On retourne.
            return bReturn;
        }
        /// <summary>
        /// <para>Objet(s) : Lors du changement Cell Value.</para>
        /// </summary>
        /// <param name="strGestProdLoadFormArg">Variable de structure.</param>
        /// <param name="strGestionProduitArg">Variable de structure.</param>
        /// <param name="lRowIndexArg">Integer.</param>
        /// <param name="vlColumnIndexArg">Nullable Integer.</param>                
        public void dtgViewForDatasPrestaProdRegrptCellValueChanged01(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref ConstantsTypes.StruGestionProduit strGestionProduitArg, int lRowIndexArg, int? vlColumnIndexArg)
        {
            // Transfert d'une ligne du datagrid vers la structure.
            TransfertOneLineOnStruOneLinePrestaProdRegrptDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePrestaProdRegrpt, lRowIndexArg);

            // Ligne modifiée ?
            if (bLigneModifieeForDatagrdDataGridPrestationsProdRegrptDataGrid(ref strGestProdLoadFormArg.strOneLinePrestaProdRegrpt))
            {
                strGestProdLoadFormArg.bModifDataGridPrestationsProdRegrpt = true;
            }
        }
    }
}
