/*
 * Builds two charts for one budget model: the budgeted hours for each month, and how the budgeted
 * hours split across activities. Each public method opens the SQL Server GI base and deletes the
 * current user's TempBudgAct25 rows for the application code. It then calls a private fill method,
 * points a ClsReportViewer01 at the refilled table, opens it and closes the base. Each fill method
 * sums ModelesBudgetGlobal minutes, joined to ModelesBudgetActivite for the model's record number,
 * and writes one temp row per group. The fill methods share the recordset rcdMog, the destination
 * recordset and the row counter lNoEnregTbl, all carried in the ref struct. The destination must
 * be opened before the rows are added and closed before the report opens.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;
using System;

namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Holds the DAO arguments and the library classes, and passes them to each report viewer it
    /// creates.
    /// </summary>
    public class EtatPriberelModele01
    {
        // ###############################################################################

        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the SQL, database and copy helper libraries and to the temp-table
        /// cleanup used by every method here.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Both objects are stored as they are given, and the same two are later passed to each
        /// ClsReportViewer01.
        /// </summary>
        public EtatPriberelModele01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // ################################################################################

            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            // Built once from the same two objects the class stores.
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        // #################################################################################

        // #####
        //  ##### Graph - Nombre d'heures par mois
        // #####
        // #################################################################################

        // ###
        // ### Remplir table temporaire
        // ###
        // #############################################################################

        private void RemplirTempBudgAct25ForGraphHeuresParMoisModeleBudget(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            // ###################################################################

            // ###
            // ### Regroupement par mois
            // ###
            // ##########
            string vszSQL = "Select Mog01.mogNumeroMois, Sum(Mog01.mogNombreMinutes) As SumMogNombreMinutes001";
            // The join links each global budget line to its activity through mogNoEnregCmb, so the
            // filter below can select lines by model.
            vszSQL += " From ModelesBudgetGlobal As Mog01 ";
            vszSQL += " Inner Join ModelesBudgetActivite As Cmb01 On (Mog01.mogNoEnregCmb = Cmb01.cmbNoEnreg) ";
            vszSQL += " Where Cmb01.cmbNoEnregMof = ";
            // The model's record number is turned into SQL text by szRenvNbreSQLInteger. If that
            // returns null, the coalesce appends nothing.
            vszSQL += this.ClassesDAO.Library.szRenvNbreSQLInteger(strGestionModeleArg.strMof.vlMofNoEnreg, false) ?? "";
            // Grouping by month gives one row per month number that has budget lines. Months
            // without lines get no row.
            vszSQL += " Group By Mog01.mogNumeroMois";
            // The result lands in rcdMog, which the loop below reads and then closes.
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strModeleBudgetArg.rcdMog, vszSQL, strModeleBudgetArg.strArg);

            // ###
            // ### Remplir la table temporaire
            // ###
            // ##### 
            if (strModeleBudgetArg.rcdMog.RecordCount > 0)
            {
                // The cursor is moved only when the query returned rows. With no rows, nothing is
                // written and the recordset is still closed.
                strModeleBudgetArg.rcdMog.MoveFirst();
                bool blnEOF = false;
                // The loop runs until the flag is set on EOF, and each pass writes exactly one
                // temp row.
                while (blnEOF == false)
                {
                    if (strModeleBudgetArg.rcdMog.EOF == false)
                    {
                        // A null sum becomes 0 through lNullZero, so a month whose minutes are all
                        // null still gets a row with zero hours.
                        int vlMogNombreMinutes01 = this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMog, "SumMogNombreMinutes001"));
                        int vlMogNumeroMois01 = this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMog, "mogNumeroMois"));

                        // The counter is raised before each insert and is never reset here.
                        // Numbering therefore continues from whatever value the struct already
                        // holds.
                        strModeleBudgetArg.lNoEnregTbl = strModeleBudgetArg.lNoEnregTbl + 1;
                        this.ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strModeleBudgetArg.strRcdDestTbl, strModeleBudgetArg.strArg);
                        // The user id goes into tblNoPoste and, with tblCodeApplication, marks the
                        // rows as this user's. The earlier delete relies on these two fields.
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strModeleBudgetArg.strRcdDestTbl.rcdDest, "tblNoPoste", strModeleBudgetArg.strArg.GetUserIdCoalaFrm());
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strModeleBudgetArg.strRcdDestTbl.rcdDest, "tblCodeApplication", strModeleBudgetArg.vszCodeApplicationForTbl);
                        this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strModeleBudgetArg.strRcdDestTbl.rcdDest, "tblNoEnreg", strModeleBudgetArg.lNoEnregTbl);
                        this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strModeleBudgetArg.strRcdDestTbl.rcdDest, "tblJourMoisCourant", vlMogNumeroMois01);
                        // Minutes become decimal hours, so 150 minutes is stored as 2.5.
                        this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strModeleBudgetArg.strRcdDestTbl.rcdDest, "tblTempsBudgete", vlMogNombreMinutes01 / 60d);
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strModeleBudgetArg.strRcdDestTbl.rcdDest, "tblTempsBudgeteHourMinChaine", this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(vlMogNombreMinutes01, false, null));
                        // Commits the new row before the cursor moves on.
                        this.ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strModeleBudgetArg.strRcdDestTbl, strModeleBudgetArg.strArg);

                        // Moving forward here is what lets the loop reach EOF. Without it the loop
                        // would rewrite the same month forever.
                        strModeleBudgetArg.rcdMog.MoveNext();
                    }
                    else
                    {
                        blnEOF = true;
                    }
                }
            }

            // Releases rcdMog so the struct's recordset can be reused by the next fill.
            this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strModeleBudgetArg.rcdMog);
        }

        // #########################################################################

        public void LancerOuvrirGraphiqueHeuresParMoisModeleBudget(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            // ################################################################################

            // ### Ouvrir table Report Viewer
            // ### 
            ClsReportViewer01 VsyRep_EtatRptViewer01 = new ClsReportViewer01(this.ArgumentsDAO, this.ClassesDAO);

            // ### Ouvrir base SQL Server
            // ###
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            // ### Supprimer les enregistrements dans la table temporaire
            // ###
            // #############################
            this.ClassesDAO.SupprTablesTemp01.SupprTempBudgAct25(strModeleBudgetArg.strArg, strModeleBudgetArg.vszCodeApplicationForTbl);

            // ### Fermer tables Output
            // ###
            // ######## 
            this.ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strModeleBudgetArg.strRcdDestTbl, strModeleBudgetArg.strArg);

            // ### Remplir les enregistrements dans la table temporaire
            // ###
            // #########################
            this.RemplirTempBudgAct25ForGraphHeuresParMoisModeleBudget(ref strModeleBudgetArg, ref strGestionModeleArg);

            // ### Fermer table Output
            // ########  
            this.ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strModeleBudgetArg.strRcdDestTbl, strModeleBudgetArg.strArg);

            // ### Code déclinaison
            VsyRep_EtatRptViewer01.gszCodeAppliForTbaTbqTbuTbd = strModeleBudgetArg.vszCodeApplicationForTbl;

            // ### Choix du programme à exécuter
            VsyRep_EtatRptViewer01.gszChoixSortieFrm = "E";

            // Type d'état à exécuter
            VsyRep_EtatRptViewer01.gszTypeEtat = "RptTempBudgAct25_03";

            // ### Généralités de l'état
            VsyRep_EtatRptViewer01.gszTitreEtat = "Nombre d'heures budgétées par mois - " + strGestionModeleArg.strMof.vszMofCodeModele;
            // The subtitle, period and filter description are left empty because the chart is for
            // one whole model and applies no date or filter selection.
            VsyRep_EtatRptViewer01.gszSousTitreEtat = "";
            VsyRep_EtatRptViewer01.gszPeriodeDateDebutFin = "";
            VsyRep_EtatRptViewer01.gszDescrSelectionFiltreEtat = "";

            // ### Ouvrir la table ReportViewer
            VsyRep_EtatRptViewer01.OpenReportViewer();

            // ### Fermer base SQL Server
            // ### 
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
        }

        // #################################################################################

        // #####
        //  ##### Graph - Temps Budgeté par activité
        // #####
        // #################################################################################

        // ###
        // ### Remplir table temporaire
        // ###
        // #############################################################################

        private void RemplirTempBudgAct25ForGraphRepartHeuresParActModeleBudget(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            // ###################################################################

            // ### Tables
            // ###
            // #########
            TableProduits tblProduits = new TableProduits();
            // The three product objects are filled by the lookup below and reused for every row,
            // so each row reads whatever the latest lookup left in them.
            TableProduitTer tblProduitTer = new TableProduitTer();
            TableProduitAutre tblProduitAutre = new TableProduitAutre();

            // ### Variables locales
            // ### 
            double? fldTaux; fldTaux = 0;

            // ## Fermer tables Output
            // ##    
            this.ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strModeleBudgetArg.strRcdDestTbl, strModeleBudgetArg.strArg);

            // ###
            // ### Totaliser heures groupées par activité
            // ###
            // ##########
            string vszSQL = "Select Cmb01.cmbNoEnregPrd, Sum(Mog01.mogNombreMinutes) As SumMogNombreMinutes001";
            // Uses the same join and model filter as the monthly query, but groups by the
            // activity's product.
            vszSQL += " From ModelesBudgetGlobal As Mog01 ";
            vszSQL += " Inner Join ModelesBudgetActivite As Cmb01 On (Mog01.mogNoEnregCmb = Cmb01.cmbNoEnreg) ";
            vszSQL += " Where Cmb01.cmbNoEnregMof = ";
            vszSQL += this.ClassesDAO.Library.szRenvNbreSQLInteger(strGestionModeleArg.strMof.vlMofNoEnreg, false) ?? "";
            // Each distinct cmbNoEnregPrd, including a null or zero one, gives one summed row.
            vszSQL += " Group By Cmb01.cmbNoEnregPrd";
            // Destination was already opened above, so rows can be added as soon as this recordset
            // is read.
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strModeleBudgetArg.rcdMog, vszSQL, strModeleBudgetArg.strArg);

            // ###
            // ### Remplir la table temporaire
            // ###
            // #####
            if (strModeleBudgetArg.rcdMog.RecordCount > 0)
            {
                // Rows are read only when some exist. With no rows, the total stays 0 and the
                // percentage update below is skipped.
                strModeleBudgetArg.rcdMog.MoveFirst();
                bool blnEOF = false;
                // One GUID is made per fill, before the loop. Every row without a product
                // therefore shares the same product code.
                string vszCodeProduitAucun = this.ClassesDAO.CopyLibrary.szCreateGUID(true);
                while (blnEOF == false)
                {
                    if (strModeleBudgetArg.rcdMog.EOF == false)
                    {
                        int vlMogNombreMinutes01 = this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMog, "SumMogNombreMinutes001"));

                        // ### Calcul temps budgeté total
                        double vfdMogNombreHeures = vlMogNombreMinutes01 / 60d;
                        // Running total of hours across all groups, used later as the divisor for
                        // each group's share.
                        fldTaux = fldTaux + vfdMogNombreHeures;

                        // ### Rechercher z_Produits
                        int vlPrdNoEnreg = this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMog, "cmbNoEnregPrd"));
                        // The product number is set in the lookup buffer before the search, so the
                        // lookup reads it as its key.
                        tblProduits.vlPrdNoEnreg = vlPrdNoEnreg;
                        this.ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strModeleBudgetArg.strArg, tblProduits, tblProduitTer, tblProduitAutre);

                        strModeleBudgetArg.lNoEnregTbl = strModeleBudgetArg.lNoEnregTbl + 1;
                        this.ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strModeleBudgetArg.strRcdDestTbl, strModeleBudgetArg.strArg);
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strModeleBudgetArg.strRcdDestTbl.rcdDest, "tblNoPoste", strModeleBudgetArg.strArg.GetUserIdCoalaFrm());
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strModeleBudgetArg.strRcdDestTbl.rcdDest, "tblCodeApplication", strModeleBudgetArg.vszCodeApplicationForTbl);
                        this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strModeleBudgetArg.strRcdDestTbl.rcdDest, "tblNoEnreg", strModeleBudgetArg.lNoEnregTbl);
                        // A product number of zero or null after the lookup means the lines have
                        // no product. The row is then labelled with the shared GUID and the fixed
                        // name "Activité courante".
                        if (this.ClassesDAO.CopyLibrary.lNullZero(tblProduits.vlPrdNoEnreg) == 0)
                        {
                            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strModeleBudgetArg.strRcdDestTbl.rcdDest, "tblCodeProduit", vszCodeProduitAucun);
                            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strModeleBudgetArg.strRcdDestTbl.rcdDest, "tblNomProduit", "Activité courante");
                        }
                        else
                        {
                            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strModeleBudgetArg.strRcdDestTbl.rcdDest, "tblCodeProduit", tblProduits.vszPrdCodeProduit);
                            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strModeleBudgetArg.strRcdDestTbl.rcdDest, "tblNomProduit", tblProduits.vszPrdLibelleProduit);
                        }
                        // Stores the group's hours. The percentage column is filled afterwards by
                        // one UPDATE, because the total is only known once all rows are read.
                        this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strModeleBudgetArg.strRcdDestTbl.rcdDest, "tblTempsBudgete", vfdMogNombreHeures);
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strModeleBudgetArg.strRcdDestTbl.rcdDest, "tblTempsBudgeteHourMinChaine", this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(vlMogNombreMinutes01, false, null));
                        this.ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strModeleBudgetArg.strRcdDestTbl, strModeleBudgetArg.strArg);

                        strModeleBudgetArg.rcdMog.MoveNext();
                    }
                    else
                    {
                        blnEOF = true;
                    }
                }
            }

            // Closes the source recordset first and then the destination, so all inserted rows are
            // committed before the UPDATE runs.
            this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strModeleBudgetArg.rcdMog);

            // ## Fermer tables Output
            // ##     
            this.ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strModeleBudgetArg.strRcdDestTbl, strModeleBudgetArg.strArg);

            // ### Run separate SQL
            // ###  
            if (this.ClassesDAO.CopyLibrary.lfNullZero(fldTaux) != 0)
            {
                // Each row's share is its hours divided by the total, stored as a fraction. For
                // example, groups of 90 and 30 minutes give 1.5 and 0.5 hours, a total of 2, and
                // shares of 0.75 and 0.25.
                vszSQL = "Update TempBudgAct25 Set tblTempsBudgetePourcentage = tblTempsBudgete / ";
                // The total is written into the SQL with 5 decimals by szRenvNbreSQLDouble.
                vszSQL += this.ClassesDAO.Library.szRenvNbreSQLDouble(fldTaux, 5, false, false) ?? "";
                vszSQL += " Where tblNoPoste = ";
                // The update is limited to this user's rows for this application code, matching
                // the rows inserted above and the rows deleted earlier.
                vszSQL += this.ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.strArg.GetUserIdCoalaFrm(), false) ?? "";
                vszSQL += " And tblCodeApplication = ";
                vszSQL += this.ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.vszCodeApplicationForTbl, false) ?? "";
                // Runs through the open SQL Server connection with dialogs and program exit turned
                // off on exception.
                this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszSQL, strModeleBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }

        }

        // #########################################################################

        public void LancerOuvrirGraphiqueRepartHeuresParActModeleBudget(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            // ################################################################################

            // ### Ouvrir table Report Viewer
            // ### 
            ClsReportViewer01 VsyRep_EtatRptViewer01 = new ClsReportViewer01(this.ArgumentsDAO, this.ClassesDAO);

            // ### Ouvrir base SQL Server
            // ###
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            // ### Supprimer les enregistrements dans la table temporaire
            // ###
            // #############################
            this.ClassesDAO.SupprTablesTemp01.SupprTempBudgAct25(strModeleBudgetArg.strArg, strModeleBudgetArg.vszCodeApplicationForTbl);

            // ### Remplir les enregistrements dans la table temporaire
            // ###
            // #########################
            this.RemplirTempBudgAct25ForGraphRepartHeuresParActModeleBudget(ref strModeleBudgetArg, ref strGestionModeleArg);

            // ### Code déclinaison
            VsyRep_EtatRptViewer01.gszCodeAppliForTbaTbqTbuTbd = strModeleBudgetArg.vszCodeApplicationForTbl;

            // ### Choix du programme à exécuter
            VsyRep_EtatRptViewer01.gszChoixSortieFrm = "E";

            // Type d'état à exécuter
            VsyRep_EtatRptViewer01.gszTypeEtat = "RptTempBudgAct25_04";

            // ### Généralités de l'état
            VsyRep_EtatRptViewer01.gszTitreEtat = "Répartition des heures budgétées par activité - " + strGestionModeleArg.strMof.vszMofCodeModele;
            // As in the monthly chart, there is no subtitle, period or filter text.
            VsyRep_EtatRptViewer01.gszSousTitreEtat = "";
            VsyRep_EtatRptViewer01.gszPeriodeDateDebutFin = "";
            VsyRep_EtatRptViewer01.gszDescrSelectionFiltreEtat = "";

            // ### Ouvrir la table ReportViewer
            VsyRep_EtatRptViewer01.OpenReportViewer();

            // ### Fermer base SQL Server
            // ### 
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
        }
    }
}
