/*
 * Holds the state used with the NuPer counter grids in public fields: argument and filter records,
 * one counter-line record, year and month counter tables, two tree views, two grids, indexes,
 * reload flags and an ADO recordset. The constructor stores only the two dependencies, and
 * Initialize builds the records. RensStruFiltrePrcp01, run afterwards, replaces strArg with the
 * caller's and strFiltrePrcp01 with the record AppliFiltrePrcp01 returns.
 */
using BillingDAO.ConstantsTypes.Stru;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using System.Windows.Forms;
using ADODB;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

namespace BillingDAO.ConstantsTypes
{
    public class StruModeleCrw
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        public StruArg strArg;
        public StruFiltrePrcp01 strFiltrePrcp01;
        /// <summary>
        /// The field bears its type's name. In Initialize, the left side of the assignment is the
        /// field and new StruOneLineNuPerCompteur() names the type.
        /// </summary>
        public StruOneLineNuPerCompteur StruOneLineNuPerCompteur;
        public TableCompteur_Annee strCma;
        public TableCompteur_Mois strCmm;

        /// <summary>
        /// Tree views and grids are never created here and stay null until a caller assigns them.
        /// </summary>
        public TreeView trvTreeViewModele;
        public TreeView trvTreeViewTravail;

        public CustomDataGridView grdDataGridNuPerMois;
        public CustomDataGridView grdDataGridNuPerAnnee;

        public int lIndiceLigne;
        public int lIndiceNodeEnt;
        public int lNoZoneInError;
        public bool bRechargerTableauNuPerAnnee;
        public bool bRechargerTableauNuPerMois;
        public bool bChkNuPerAffAllMonths;
        public bool bChkNuPerAffAllYears;
        public Recordset rcdCmmCma;

        public StruModeleCrw(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        public void RensStruFiltrePrcp01(StruArg strArgArg)
        {
            strArg = strArgArg;
            var myAppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            strFiltrePrcp01 = myAppliFiltrePrcp01.RensStruFiltrePrcp01Library(
               ref ArgumentsDAO.strFiltrePrcp01);
        }

        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();
            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            StruOneLineNuPerCompteur = new StruOneLineNuPerCompteur();
            StruOneLineNuPerCompteur.Initialize();
            strCma = new TableCompteur_Annee();
            strCmm = new TableCompteur_Mois();
            rcdCmmCma = new Recordset();
        }
    }
}
