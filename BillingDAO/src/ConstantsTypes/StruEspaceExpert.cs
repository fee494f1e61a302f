using System;
using System.Collections.Generic;

using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

using ADODB;

using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using BillingDAO.Tables;


namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// This holds the state for filling the temporary "tee" table. The grouping flags and
    /// strTabStruFieldsRegrptActEvt control how rows are combined.
    /// </summary>
    public class StruEspaceExpert
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        //--- Struture pour la dedt de facturation ---//
        public System.Nullable<DateTime> vPerPcdteDateDeb;
        public System.Nullable<DateTime> vPerPcdteDateFin;
        public bool bPeriodePcdte;

        public int lCpteurBis;
        public int lNoEnregTee;
        public Recordset rcdTeeOrig;

        public List<StruFieldsRegrptActEvt> strTabStruFieldsRegrptActEvt;

        //-- Si les données doivent être regroupées en fonction des rupture passées par la structure struFieldsRegrptActEvt 
        public int lNbreTypeRegrp;

        public bool bFieldLibelleLigne;
        public bool bFieldDateLigne;
        public bool bFieldCollabo;
        public bool bFieldDossier;
        public bool bFieldActivite;
        public bool bTotaliserSousTotauxTee;

        public bool bRegrouperLignesTee;
        public bool bFiltrerCollabosEquipeTee;

        public bool bRensDossierInconnu;
        public bool bRensActiviteInconnue;

        //--- Accés à la destination de la table temporaire Tee ---//
        public StruRcdDest strRcdDestTee;

        //-- Gestion des ruptures pour la requete de remplissage Tee --//
        public StruRuptBclePro strRuptBclePro;

        public StruArg strArg;
        public StruFiltrePrcp01 strFiltrePrcp01;
        public StruFieldNameForRptEE strFieldNameForRptEE;

        //--- Pas dans la structure strFiltrePrc01, ici car trop spécifique à l'espace Expert ---//
        public string szCodeAppliForTee;

        public StruEspaceExpert(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// It overwrites the filter built in Initialize with the one derived from the shared
        /// ArgumentsDAO.strFiltrePrcp01.
        /// </summary>
        public void RensStruFiltrePrcp01(ref StruArg strArgArg)
        {
            strArg = strArgArg;
            AppliFiltrePrcp01 AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            this.strFiltrePrcp01 = AppliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
        }

        /// <summary>
        /// The period dates, the grouping list and all the boolean options are not reset here.
        /// strTabStruFieldsRegrptActEvt stays null until a caller assigns it.
        /// </summary>
        public void Initialize()
        {

            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();
            strFieldNameForRptEE = new StruFieldNameForRptEE();

            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            strFieldNameForRptEE.Initialize();

            strRcdDestTee = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRuptBclePro = new StruRuptBclePro();

            // The "tee" key chooses the destination table; strRuptBclePro tracks the breaks used
            // while it is filled.
            strRcdDestTee.Initialize("tee");
            strRuptBclePro.Initialize();
            rcdTeeOrig = new Recordset();
        }


    }           //--- Fin de la classe StruEspaceExpert ---//

}
