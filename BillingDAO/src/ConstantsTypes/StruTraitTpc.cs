using ADODB;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>Description d'une EnegTpc		
    /// <para>@(#) Description d'une EnegTpc											</para></summary>
    /// <remarks>
    /// Projet AIS										
    /// </remarks>
    public class StruTraitTpc
    {
        #region Fields

        /// int lNoEnregTpc
        /// <summary>Contient le contenu de m_vlNoEnregTpc</summary>
        public int lNoEnregTpc;

        /// int lCpteurAffTpc
        /// <summary>Contient le contenu de m_vlCpteurAffTpc</summary>
        public int lCpteurAffTpc;

        /// int lCpteurPremAffTpc
        /// <summary>Contient le contenu de m_vlCpteurPremAffTpc</summary>
        public int lCpteurPremAffTpc;

        /// StruRcdDest strRcdDestTpc
        /// <summary>Contient le contenu de m_rstRcdDestTpc</summary>
        public StruRcdDest strRcdDestTpc;

        /// StruRuptBclePro strRuptBclePro
        /// <summary>Contient le contenu de m_rstRuptBclePro</summary>
        public StruRuptBclePro strRuptBclePro;

        /// bool bExisteRspDossier
        /// <summary>Contient le contenu de m_blnExisteRspDossier</summary>
        public bool bExisteRspDossier;

        /// StruArg strArg
        /// <summary>Contient le contenu de m_rstArg</summary>
        public StruArg strArg;

        /// StruFiltrePrcp01 strFiltrePrcp01
        /// <summary>Contient le contenu de m_rstFiltrePrcp01</summary>
        public StruFiltrePrcp01 strFiltrePrcp01;

        /// string szNameForFilePdfEtatPRIBEREL
        /// <summary>Contient le contenu de m_vszNameForFilePdfEtatPRIBEREL</summary>
        public string szNameForFilePdfEtatPRIBEREL;
        #endregion Fields

        #region Propriétés

        /// <summary>
        /// Kept only so Initialize can pass the same ArgumentsDAO and ClassesDAO to the nested
        /// StruArg and StruRcdDest it builds.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// The constructor only stores the two DAO references; every nested structure stays null
        /// until Initialize is called.
        /// </summary>
        public StruTraitTpc(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        #endregion Propriétés

        public void Initialize()
        {
            // Each nested structure is created first and then has its own Initialize called, so a
            // structure is never used before it has been reset.
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();
            strRcdDestTpc = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRuptBclePro = new StruRuptBclePro();

            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            // The "tpc" key passed here selects the destination record for this run; the other
            // trait classes pass their own keys ("tyd", "tsy", "tts", "ttc", "trm", "tmg").
            strRcdDestTpc.Initialize("tpc");
            strRuptBclePro.Initialize();
        }

    }
}
