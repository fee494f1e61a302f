/*
 * Declares three working-state classes. StruReglesDouble feeds a destination tagged "trm" from
 * three recordsets and holds the current Rupt values. Its SetCodeAppliEleFactAndStruArg takes the
 * caller's argument block and the application code from it. StruRemplirTmi holds query fragments,
 * a "tdo" destination and filter state, which RensStruFiltrePrcp01 fills from ArgumentsDAO.
 * StruSupprOneData describes one item to delete: its table, field names, code or record number and
 * message-box labels, with four table rows and two success flags.
 */
using System;

using ADODB;

using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using BillingDAO.Tables;



namespace BillingDAO.ConstantsTypes
{
    public class StruReglesDouble
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        //------ Struct pour RegleDoubleMT ---------------------------------
        //------------------------------------------------------------------
        public StruArg strArg;
        public Recordset rcdReg020;
        public Recordset rcdReg025;
        public Recordset rcdOrigRupt01;
        public StruRcdDest strRcdDestTrm;
        public int lNoEnregTrm;
        public string vszCategorieRupt;
        public string vszLibelleRupt;
        /// <summary>
        /// The Rupt values are nullable, so a missing amount, percentage, month or mission number
        /// stays distinct from zero.
        /// </summary>
        public System.Nullable<double> vlfMontantRupt;
        public System.Nullable<double> vlfPourcentageRupt;
        public System.Nullable<DateTime> vMoisRupt;
        public System.Nullable<int> vlNoEnregMisRupt;
        public string szCategorieFrm;
        public string szQryRechMisRegles;
        public bool bAffCpteur;
        public string vszCodeApplicationForTrm;

        public StruReglesDouble(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Call this after Initialize. Initialize replaces strArg with a new block but never
        /// touches vszCodeApplicationForTrm, so calling it afterwards would leave the old block's
        /// code next to a fresh strArg.
        /// </summary>
        public void SetCodeAppliEleFactAndStruArg(ref StruArg strArgArg)
        {
            this.strArg = strArgArg;
            // Only the application code is copied out of the constant part of strArgArg.
            this.vszCodeApplicationForTrm = strArgArg.strArgConst.vszCodeApplicationTmiFrm;
        }

        /// <summary>
        /// Rebuilds strArg, the trm destination and the three recordsets. The Rupt values,
        /// lNoEnregTrm, the query string and the flags keep what they held.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);

            strRcdDestTrm = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTrm.Initialize("trm");

            rcdReg020 = new Recordset();
            rcdReg025 = new Recordset();
            rcdOrigRupt01 = new Recordset();
        }    //--- Fin de la méthode initialize ---//
    }       //--- FIn de la classe StruReglesDouble ---//
}          //--------------- FIN DU dbcStuReglesDoubles

//-------------------------------------------------------------------------------
// Structure concernant la requete RemplirTmi
//-------------------------------------------------------------------------------

namespace BillingDAO.ConstantsTypes
{
    public class StruRemplirTmi
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public string szQryWhereMission;
        public string szLibCodeGrpNewRech;
        public string szCodeGrpNewRech;

        public StruArg strArg;
        public StruFiltrePrcp01 strFiltrePrcp01;
        public Recordset rcdCptDouble;
        public StruRcdDest strRcdDestTdo;
        public string szQryDossier;
        public bool bWithDccCompte;
        public int lChoixStatutProd01;
        public int lChoixStatutProd02;
        public string szQryWhereForStatutProd;
        public System.Nullable<DateTime> vDateFacturationUlterieure;

        public StruRemplirTmi(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Unlike the other RensStruFiltrePrcp01 methods, this one takes strArgArg by value. The
        /// filter is still rebuilt from ArgumentsDAO.strFiltrePrcp01.
        /// </summary>
        public void RensStruFiltrePrcp01(StruArg strArgArg)
        {
            strArg = strArgArg;
            AppliFiltrePrcp01 AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            this.strFiltrePrcp01 = AppliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
        }

        /// <summary>
        /// Creates the argument block, the filter, the tdo destination and the recordset. The query
        /// strings, both status choices and vDateFacturationUlterieure keep their values.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();

            strRcdDestTdo = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            rcdCptDouble = new Recordset();

            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            strRcdDestTdo.Initialize("tdo");
        }    //--- Fin de la méthode initialize ---//

    }     //--- Fin de la classe StruRemplirTmi ---//

}      //--------------- FIN DU StruRemplirTmi

//------------------------------------------------------------------------------
// Suppression d'une donnée (compte, Mission, Produit, Dossier)
//------------------------------------------------------------------------------
namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Has no ArgumentsDAO or ClassesDAO, so the default constructor followed by Initialize is
    /// enough to build it.
    /// </summary>
    public class StruSupprOneData
    {
        public TableProduits strPrdSuppr;
        public TableProduitTer strPteSuppr;
        public TableProduitAutre strPraSuppr;
        public TableFamille strFamSuppr;

        public string vszCodeSuppression;
        public System.Nullable<int> vlNoEnregSuppression;
        public string szFieldNoRechSuppr;
        public string szTableRechSuppr;
        public string szDetailForTableRechSuppr;
        public string szNameFieldCodeSuppr;
        public string szNameFieldNoEnregSuppr;
        public string szLibelleCategorieForMsgBox;
        public string szLibelleDataSupprForMsgBox;
        public string szCodeDataSupprForMsgBox;
        public bool bDialogBoxForSuppr;
        public System.Nullable<int> vlPrdNoEnregSuppr;
        public System.Nullable<int> vlFamNoEnregSuppr;
        public bool bOkSupprPrd;
        public bool bOkSupprFam;

        /// <summary>
        /// Resets only the four table rows and szDetailForTableRechSuppr, which becomes empty
        /// rather than null. The codes, record numbers, labels and both success flags keep their
        /// values.
        /// </summary>
        public void Initialize()
        {
            strPrdSuppr = new TableProduits();
            strPteSuppr = new TableProduitTer();
            strPraSuppr = new TableProduitAutre();
            strFamSuppr = new TableFamille();
            szDetailForTableRechSuppr = "";
        }

    }   //--- Fin de la classe StruSupprOneData ---//
}
