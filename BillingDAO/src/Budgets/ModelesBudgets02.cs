/*
 * Loads budget model rows from the ModPlanFact table into a WinForms TreeView and runs rename,
 * delete, type-change cleanup, rule renumbering and batch creation for one chosen model. Every
 * call shares a caller-owned StruModeleBudget, passed by ref, which carries the connection
 * arguments, the tree view, the display flags and the filter structs. Each tree node's Tag holds a
 * StruGestionModele with its own copy of the model row, and the single-model methods read that
 * copy. The load, rename and delete entry points open the SQL Server connection themselves and
 * close it at the end, while ChargerModelesForTreeView and
 * DeleteEnregInCmbAndMogAfterModifTypeGestionBudget do not open or close it.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.Database;
using ADODB;
using BillingDAO.Tables;
namespace BillingDAO.Budgets
{
    public class ModelesBudgets02
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }
        /// <summary>
        /// Every helper gets the same ArgumentsDAO and ClassesDAO, so they all work against the
        /// same settings and shared libraries as this class.
        /// </summary>
        public ModelesBudgets02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)

        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new RazStructTables();
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Builds the tree node key from the model code after szNullVide, so code "M01" gives the
        /// key "Modele-M01". Loading, and later lookups, use this key to find a model's node.
        /// </summary>
        private string szRenvCodeNoeudModele(string szCodeProduitArg)
        {
            string szTemp;
            szTemp = "Modele-" + this.ClassesDAO.CopyLibrary.szNullVide(szCodeProduitArg);
            return szTemp;
        }

        /// <summary>
        /// Returns the same text on every call: all ModPlanFact rows, sorted by model code so the
        /// nodes appear in that order. The argument does not change the query.
        /// </summary>
        private string szRenvQryForModeles(ref ConstantsTypes.StruModeleBudget strModeleBudgetArg)
        {
            string szQry;
            szQry = "Select * From ModPlanFact ";
            szQry += " Order By mofCodeModele";
            return szQry;
        }

        /// <summary>
        /// Adds one root node per model key, reading the recordset until EOF. gblsModeleValide is
        /// only the loop's end flag. A key already in the tree is skipped, so reloading without
        /// clearing adds no duplicates.
        /// </summary>
        private void ChargerModelesForTreeView(ref ConstantsTypes.StruModeleBudget strModeleBudgetArg)

        {
            string szQry;
            string szCode;
            string szLibelle;
            bool gblsModeleValide;
            ADODB.Recordset rstModeleBudget = new ADODB.RecordsetClass();
            szQry = this.szRenvQryForModeles(ref strModeleBudgetArg);
            // Uses the connection the caller must already have opened, as
            // LancerChargerTreeViewForModeles does.
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstModeleBudget, szQry, strModeleBudgetArg.strArg);
            // An empty result skips the loop and leaves the tree as it was, but the recordset is
            // still closed below.
            if (rstModeleBudget.RecordCount > 0)
            {
                rstModeleBudget.MoveFirst();
                gblsModeleValide = false;
                while (gblsModeleValide == false)
                {
                    if ((rstModeleBudget.EOF == false))
                    {
                        // Overwrites strMof in the shared struct with the current row, so after
                        // the loop it holds the last row read.
                        this.ClassesDAO.RensStructTables.RensStruTableModPlanFact(rstModeleBudget, strModeleBudgetArg.strMof);
                        szCode = szRenvCodeNoeudModele(strModeleBudgetArg.strMof.vszMofCodeModele);
                        if (strModeleBudgetArg.trvTreeView.Nodes[szCode] == null)
                        {
                            szLibelle = strModeleBudgetArg.strMof.vszMofCodeModele;
                            // In the time-budget edit mode the label shows the management type,
                            // for example "M01 [X]". Otherwise it shows the bare code.
                            if (strModeleBudgetArg.bModifModeleBudgetTempsFrm)
                            {
                                szLibelle += Strings.Space(1) + "[";
                                szLibelle += strModeleBudgetArg.strMof.vszMofTypeGestionBudgetMission;
                                szLibelle += "]";
                            }
                            strModeleBudgetArg.trvTreeView.Nodes.Add(szCode, szLibelle, 1);
                            TreeNode newNode = strModeleBudgetArg.trvTreeView.Nodes[szCode];
                            ConstantsTypes.StruGestionModele strGestionModele = new ConstantsTypes.StruGestionModele();
                            strGestionModele.Initialize();
                            // The node gets a clone, not the struct itself, because strMof is
                            // overwritten on the next row and each node must keep its own model
                            // values.
                            strGestionModele.strMof = strModeleBudgetArg.strMof.Clone();
                            newNode.Tag = strGestionModele;
                            // Read-only users get nodes with no context menu, so they cannot reach
                            // the model actions from the tree.
                            if (strModeleBudgetArg.bDroitsLectureSeule == false)
                            {
                                newNode.ContextMenuStrip = strModeleBudgetArg.contextMenuModeRglt;
                            }
                        }
                        rstModeleBudget.MoveNext();
                    }
                    else
                    {
                        gblsModeleValide = true;
                    }
                }
            }
            rstModeleBudget.Close();
        }

        /// <summary>
        /// Opens the connection, optionally clears the tree, sets the image list with default image
        /// 3, loads the models and closes the connection. The open has to come before the load,
        /// because ChargerModelesForTreeView reads through that connection.
        /// </summary>
        public void LancerChargerTreeViewForModeles(ref ConstantsTypes.StruModeleBudget strModeleBudgetArg, bool bSupprTreeViewArg)

        {
            BillingDAO.Libraries.TreeView01 TreeView01 = new BillingDAO.Libraries.TreeView01(this.ArgumentsDAO, this.ClassesDAO);
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            if (bSupprTreeViewArg == true)
            {
                TreeView01.SupprimerAllNodesOnTreeView(ref strModeleBudgetArg.trvTreeView);
            }
            // The image list must be set before nodes are added with image index 1, or that index
            // would point to nothing.
            strModeleBudgetArg.trvTreeView.ImageList = this.DataGridView01.ChargerListeImagesForTreeView();
            strModeleBudgetArg.trvTreeView.ImageIndex = 3;
            this.ChargerModelesForTreeView(ref strModeleBudgetArg);
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Removes a model's time-budget detail in two deletes and leaves its ModPlanFact row
        /// untouched. The ModelesBudgetGlobal delete runs first because it finds its rows through
        /// ModelesBudgetActivite. If the activity rows went first, the global rows could no longer
        /// be reached.
        /// </summary>
        public void DeleteEnregInCmbAndMogAfterModifTypeGestionBudget(ref ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref ConstantsTypes.StruGestionModele strGestionModeleArg)

        {
            string szQry;
            szQry = "Delete From ModelesBudgetGlobal Where mogNoEnregCmb In (";
            szQry += "Select Cmb01.cmbNoEnreg From ModelesBudgetActivite As Cmb01 ";
            szQry += " Inner Join ModPlanFact As Mof01 On (Mof01.mofNoEnreg = Cmb01.cmbNoEnregMof) ";
            szQry += " Where Mof01.mofCodeModele = ";
            // The model code is passed through szRenvChaineSQL before it is joined into the SQL
            // text.
            szQry += this.ClassesDAO.Library.szRenvChaineSQL(strGestionModeleArg.strMof.vszMofCodeModele, false);
            szQry += ")";
            this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strModeleBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Step two removes the activity rows, matched to the model through ModPlanFact by
            // code.
            szQry = "Delete From ModelesBudgetActivite Where cmbNoEnregMof In (";
            szQry += "Select mofNoEnreg From ModPlanFact Where mofCodeModele = ";
            szQry += this.ClassesDAO.Library.szRenvChaineSQL(strGestionModeleArg.strMof.vszMofCodeModele, false);
            szQry += ")";
            this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strModeleBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }
    /// <summary>
    /// Only asks the user to confirm the change and returns true on Yes, false on No. It does no
    /// database work, and neither argument is read.
    /// </summary>
    public bool bModifTypeGestionBudgetOnModeleBudget(ref ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref ConstantsTypes.StruGestionModele strGestionModeleArg)
        {
            bool bValiderRes = false;
            string szMsg;
            szMsg = "Attention, vous changez le type de gestion du budget des temps." + "\r\n";
            szMsg += "Les données concernant le budget des temps de ce modèle\r\n";
            szMsg += "seront perdues.\r\n";
            szMsg += "Confirmez-vous le changement ?";
            if (this.ClassesDAO.Library.bDialogMess(true, szMsg, "Atelier Facturation Demo", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                bValiderRes = true;
            }
            else
            {
                bValiderRes = false;
            }
            return bValiderRes;
        }


        /// <summary>
        /// Renames a model after a chain of checks, each run only if the earlier ones passed: empty
        /// input, same name ignoring case, a name already in the database, then more than 100
        /// characters. Any failure returns false with nothing written. The connection opened here
        /// is closed on every path.
        /// </summary>
        public bool bRenommerModelePriberelMission(ref ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref ConstantsTypes.StruGestionModele strGestionModeleArg)

        {
            string szQry;
            bool bValiderRes;
            TableModPlanFact TableModPlanFact = new TableModPlanFact();
            string szMsg;
            bValiderRes = true;
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            string szCodeModCopy;
            // The prompt is pre-filled with the current code. An empty answer, such as from
            // Cancel, fails the next check with no message.
            szCodeModCopy = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(Interaction.InputBox("Donnez le nouveau nom du modèle de mission / budget", "Atelier Facturation Demo", strGestionModeleArg.strMof.vszMofCodeModele), true);
            if (bValiderRes == true)
            {
                if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(szCodeModCopy)) == 0)
                {
                    bValiderRes = false;
                }
            }
            if (bValiderRes == true)
            {
                // Comparison is case-insensitive, so renaming "m01" to "M01" is refused.
                if (Strings.UCase(this.ClassesDAO.CopyLibrary.szNullVide(szCodeModCopy)) == Strings.UCase(this.ClassesDAO.CopyLibrary.szNullVide(strGestionModeleArg.strMof.vszMofCodeModele)))
                {
                    szMsg = "le nouveau nom de modèle est le même que l'ancien.";
                    this.ClassesDAO.CopyLibrary.DialogMess(true, szMsg, "Atelier Facturation Demo");
                    bValiderRes = false;
                }
            }
            if (bValiderRes == true)
            {
                TableModPlanFact.vszMofCodeModele = szCodeModCopy;
                // Looks up the new code in ModPlanFact, so a name already in use is rejected
                // before any update.
                if (this.ClassesDAO.RechEnregTables.bRechEnregTableModPlanFactWithCode(strModeleBudgetArg.strArg, TableModPlanFact) == true)
                {
                    szMsg = "Le modèle '" + szCodeModCopy + "' existe déjà dans la base de données.";
                    this.ClassesDAO.CopyLibrary.DialogMess(true, szMsg, "Atelier Facturation Demo");
                    bValiderRes = false;
                }
            }
            if (bValiderRes == true)
            {
                if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(szCodeModCopy)) > 100)
                {
                    szMsg = "Le nom du modèle ne peut faire plus de " + Convert.ToString(100);
                    szMsg += ".";
                    this.ClassesDAO.CopyLibrary.DialogMess(true, szMsg, "Atelier Facturation Demo");
                    bValiderRes = false;
                }
            }
            if (bValiderRes == true)
            {
                // Updates every ModPlanFact row that has the old code. The tree and the node's Tag
                // still show the old name until the tree is reloaded.
                szQry = "Update ModPlanFact Set mofCodeModele = ";
                szQry += this.ClassesDAO.Library.szRenvChaineSQL(szCodeModCopy, false);
                szQry += " WHERE mofCodeModele = ";
                szQry += this.ClassesDAO.Library.szRenvChaineSQL(strGestionModeleArg.strMof.vszMofCodeModele, false);
                this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strModeleBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
            return bValiderRes;
        }

        /// <summary>
        /// Asks for confirmation, then deletes the model through the stored procedure
        /// procGISupprimerModeleMission with the quoted code. Returns false, with nothing deleted,
        /// when the user answers No. The connection is opened before the dialog and closed in both
        /// cases.
        /// </summary>
        public bool bSupprimerModelePriberelMission(ref ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref ConstantsTypes.StruGestionModele strGestionModeleArg)

        {
            string szMsg;
            string szQry;
            bool bValiderRes = true;
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            if (bValiderRes == true)
            {
                szMsg = "Confirmez-vous la suppression du modèle de mission / budget '";
                szMsg += strGestionModeleArg.strMof.vszMofCodeModele;
                szMsg += "' ?";
                if (this.ClassesDAO.Library.bDialogMess(true, szMsg, "Atelier Facturation Demo", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes) == false)
                {
                    bValiderRes = false;
                }
            }
            if (bValiderRes == true)
            {
                szQry = "EXECUTE procGISupprimerModeleMission ";
                szQry += this.ClassesDAO.Library.szRenvChaineSQL(strGestionModeleArg.strMof.vszMofCodeModele, false);
                this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strModeleBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
            return bValiderRes;
        }

        public void LancerMajNumeroOrdreReglesModeleWithStruModeleBudget(ref ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref ConstantsTypes.StruGestionModele strGestionModeleArg)
        {
            // Initialize clears any values left in strFiltrePrcp01 by earlier calls, so the
            // renumbering is driven only by the model code set next.
            strModeleBudgetArg.strFiltrePrcp01.Initialize();
            strModeleBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeModeleFacturation = strGestionModeleArg.strMof.vszMofCodeModele;
            this.ClassesDAO.GestionDatasHistoEntCol04.LancerMajNumeroOrdreReglesMissionOrModeleWithStruFiltrePrcp01(ref strModeleBudgetArg.strArg, ref strModeleBudgetArg.strFiltrePrcp01);
        }

        /// <summary>
        /// Shows the batch-creation dialog modally. Only when it is validated are the model code,
        /// management type and chosen year copied into strRemplirTba and the batch creation
        /// started. If the dialog is cancelled, the filter struct is left unchanged.
        /// </summary>
        public void LancerCreerPriberelRafaleFromModeleWithStruModeleBudget(ref ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref ConstantsTypes.StruGestionModele strGestionModeleArg)

        {
            BillingDAO.Forms.FrmCreerBudgetRafale02 FrmCreerBudgetRafale02 = new Forms.FrmCreerBudgetRafale02(this.ArgumentsDAO, this.ClassesDAO);
            FrmCreerBudgetRafale02.ShowDialog();
            if (FrmCreerBudgetRafale02.gbValiderResFrm == true)
            {
                strModeleBudgetArg.strFiltrePrcp01.strRemplirTba.szCodeModeleForCreerPriberelRafaleFrm = strGestionModeleArg.strMof.vszMofCodeModele;
                strModeleBudgetArg.strFiltrePrcp01.strRemplirTba.szTypeGestionBudgetMissionCreerRafaleFrm = strGestionModeleArg.strMof.vszMofTypeGestionBudgetMission;
                // The year comes from the dialog after ShowDialog returns, so it must be read
                // before the form is disposed or reused.
                strModeleBudgetArg.strFiltrePrcp01.strRemplirTba.vlYearForCreerBudgetRafaleFrm = FrmCreerBudgetRafale02.gvlYearForCreerPriberel;
                this.ClassesDAO.CreerBudgetRafale01.LancerCreerPriberelRafaleFromModeleWithStruFiltrePrcp01(ref strModeleBudgetArg.strArg, ref strModeleBudgetArg.strFiltrePrcp01);
            }
        }
    }
}
