// BDDs

using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.ConstantsTypes;


namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Run-level settings kept as public strings and bools, alongside one StruPwd object; all
    /// values start at their type defaults except the password object, which the constructor
    /// creates.
    /// </summary>
    public class StruArgConst
    {
        // SETUP
        public StruPwd StruPwdPassWordUserIdCoala { get; set; }

        public StruArgConst()
        {
            // The password object has to exist here because both Initialize and Clone call methods
            // on it and would throw a NullReferenceException if it were missing.
            StruPwdPassWordUserIdCoala = new StruPwd();
        }

        public string vszUserIdCoalaFrm { get; set; }

        public bool bCoalaEnDevFrm { get; set; }
        public bool bCoalaVersionCFrm { get; set; }
        public bool bOtherDataBaseNameSqlFrm { get; set; }
        public bool bModeDeconnecteTPFrm { get; set; }
        public bool bModeDeconnecteFrm { get; set; }
        public bool bVerrouTemporelTempsFrm { get; set; }
        public bool bSaisieDeporteeTempsFrm { get; set; }
        /// <summary>
        /// These delay values are kept as strings; nothing in this class parses or checks them.
        /// </summary>
        public string vszAccReceptDelaiTPFrm { get; set; }
        public string vszAccReceptDelaiCmiFrm { get; set; }
        /// <summary>
        /// Paths and the ini file name are stored as given; nothing here joins or normalises them.
        /// </summary>
        public string vszPathCoalaRacineCoalaExeFrm { get; set; }
        public string vszPathFileNameCoalaIniRacineFrm { get; set; }
        public string vszPathCoalaRacineCoalaPortableFrm { get; set; }
        public string vszNameIniCoalaExeFrm { get; set; }
        public string vszPathCoalaRacineFrm { get; set; }

        public bool bProdModifFrm { get; set; }

        public string vszCodeApplicationTbaFrm { get; set; }
        public string vszCodeApplicationTbtFrm { get; set; }
        public string vszCodeApplicationTmiFrm { get; set; }
        public string vszCodeApplicationRelRelFrm { get; set; }
        public string vszCodeApplicationEleFactFrm { get; set; }
        public string vszCodeApplicationMteFrm { get; set; }
        public string vszCodeApplicationErrFrm { get; set; }
        public string vszCodeApplicationTjoFrm { get; set; }
        public string vszCodeApplicationTjfFrm { get; set; }
        public string vszCodeApplicationEtatsPdfFrm { get; set; }
        public string vszCodeApplicationSynchroSqlFrm { get; set; }
        public string vszCodeApplicationErrFactFrm { get; set; }
        public string vszCodeApplicationCorrProdFrm { get; set; }
        public string vszCodeApplicationBULIFrm { get; set; }
        public string vszCodeApplicationChgtMisFrm { get; set; }

        /// <summary>
        /// Day, month and year of the period end are three separate strings rather than a DateTime,
        /// so no date check or combination happens here.
        /// </summary>
        public string vszJJ_PeriodePointFinFrm { get; set; }
        public string vszMM_PeriodePointFinFrm { get; set; }
        public string vszAAAA_PeriodePointFinFrm { get; set; }

        public string vszNoVersionCoala { get; set; }
        public string vszNoSubVersionCoala { get; set; }
        public string vszCodeAppliExpDatas { get; set; }

        // ===============================================================================================
        // Ajout le 05/09/2013
        public string vszCodeAppliCptaImprFact { get; set; }
        // ===============================================================================================

        // ===============================================================================================
        // Ajout le 16/01/2014
        public string vszRepertoireTempCoala { get; set; }
        // ===============================================================================================


        public void Initialize()
        {
            // Only the password object is reset; every other property keeps the value it already
            // had.
            StruPwdPassWordUserIdCoala.Initialize();
        }
        // =====================================================================================================
        // Rens le code application en fonction de l'exécutable (pour le moment ne peut appeler que TEE)
        // =====================================================================================================
        public string szRenvCodeAppliForTee()
        {
            // Always returns the Tbt application code; none of the other application code
            // properties is ever returned by this method.
            return vszCodeApplicationTbtFrm;
        }
        // =====================================================================================================



        // ================================================================================================
        // Ajout le 25/07/2013
        // ================================================================================================
        public StruArgConst Clone()
        {
            // MemberwiseClone copies each property; sharing strings and bools is harmless, but the
            // StruPwd reference would be shared, so the next line gives the copy the password
            // object's own clone instead.
            StruArgConst Clone = (StruArgConst)MemberwiseClone();
            // On clone aussi le mot de passe
            Clone.StruPwdPassWordUserIdCoala = StruPwdPassWordUserIdCoala.Clone();
            return Clone;
        }


    }
}
