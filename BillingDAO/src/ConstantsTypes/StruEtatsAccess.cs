/*
 * Holds the settings for launching an Access report. These are the argument and filter blocks, a
 * set of path and version strings, the local and global version numbers, and the folder code and
 * launch mode taken from the form. Initialize rebuilds the argument and filter blocks and clears
 * the destroy flag and the two form fields. RensStruFiltrePrcp01 then replaces both blocks, using
 * the caller's argument block and the filter from ArgumentsDAO.
 */
using System;

using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;


namespace BillingDAO.ConstantsTypes
{
    //-----------------------------------------------------------------------
    // Structure pour les états générés par Access
    //-----------------------------------------------------------------------
    public class StruEtatsAccess
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public StruArg strArg;
        public StruFiltrePrcp01 strFiltrePrcp01;
        public string szx64x86;
        public string szVersionAccess;
        public string szNoVersionAccess;
        /// <summary>
        /// Nullable, so an unknown version number stays distinct from zero.
        /// </summary>
        public System.Nullable<int> vlNoVersionAccess;
        public string szNameTgiMdbx86x64;
        public string szEmplAccessRegistreLoc;
        public string szPathFileNameMsAccessExe;
        public string szPathFileNameTgiMdbGlobal;
        public string szPathFileNameTgiMdbLocalx86x64;
        public string szPathFileNameTgiMdbLocalTgi;
        public string szPathFileNameTgiMdbLocal01Old;
        public string szPathFileNameTgiMdbLocal02Old;
        public string szPathFileNameTgiTxtGlobal;
        public string szPathFileNameTgiSauverTxtGlobal;
        public string szPathFileNameChgtVersionTgiTxtGlobal;
        public string szPathFileNameChgtVersionTgiTxtLocal;
        public bool bDetruireFichierTgiTxt;
        public bool bBaseLocalBase;
        public int lVersionLocal;
        public int lVersionGlobal;
        public string szCodeDossierFrm; //--- Un état Access pourrait être lancé au niveau d'un dossier
        public string szTypeLancementEtatsAccessFrm; //--- Un état Access pourrait être lancé soit par bouton ou par guide

        public StruEtatsAccess(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Takes the caller's argument block, then rebuilds strFiltrePrcp01 from the shared
        /// ArgumentsDAO filter. Call it after Initialize, which would otherwise overwrite both.
        /// </summary>
        public void RensStruFiltrePrcp01(ref StruArg strArgArg)
        {
            strArg = strArgArg;
            AppliFiltrePrcp01 AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            this.strFiltrePrcp01 = AppliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
        }

        /// <summary>
        /// Only five members are reset here. Every path, version string and version number keeps
        /// its earlier value, so on a reused instance they still hold the previous run's data.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();

            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            bDetruireFichierTgiTxt = false;
            szCodeDossierFrm = null;
            szTypeLancementEtatsAccessFrm = null;
        }

    } //-- Fin de la classe StruEtatsAccess --//
}
