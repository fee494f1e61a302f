using System;
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Description d'une EnregiEntreeTtcmp001 											</summary>
    /// <remarks>
    /// Projet Billing										
    /// </remarks>
    public class StruTraitTtc
    {
        #region Fields

        /// Recordset rcdOrigTtc
        /// <summary>Contient le contenu de m_rstOrigTtc</summary>
        public Recordset	rcdOrigTtc;

        /// StruRcdDest strRcdDestTts
        /// <summary>Contient le contenu de m_rstRcdDestTts</summary>
        public StruRcdDest strRcdDestTts;

        /// StruRcdDest strRcdDestTtc
        /// <summary>Contient le contenu de m_rstRcdDestTtc</summary>
        public StruRcdDest strRcdDestTtc;

        /// int lNoEnregTtc
        /// <summary>Contient le contenu de m_vlNoEnregTtc</summary>
        public int lNoEnregTtc;

        /// int lNoEnregTts
        /// <summary>Contient le contenu de m_vlNoEnregTts</summary>
        public int lNoEnregTts;

        /// int lCpteurBis
        /// <summary>Contient le contenu de m_vlCpteurBis</summary>
        public int lCpteurBis;

        /// int lCpteurAffTts
        /// <summary>Contient le contenu de m_vlCpteurAffTts</summary>
        public int lCpteurAffTts;

        /// string vszLibelleEntite
        /// <summary>Contient le contenu de m_vszLibelleEntite</summary>
        public string vszLibelleEntite;

        /// string vszLibelleDossier
        /// <summary>Contient le contenu de m_vszLibelleDossier</summary>
        public string vszLibelleDossier;

        /// string vszLibelleCollabo
        /// <summary>Contient le contenu de m_vszLibelleCollabo</summary>
        public string vszLibelleCollabo;

        /// string vszQualifCollabo
        /// <summary>Contient le contenu de m_vszQualifCollabo</summary>
        public string vszQualifCollabo;

        /// string vszLibelleMission
        /// <summary>Contient le contenu de m_vszLibelleMission</summary>
        public string vszLibelleMission;

        /// double? vlfHeures
        /// <summary>Contient le contenu de m_vlfHeures</summary>
        public double? vlfHeures;

        /// double? vlfTecDebut
        /// <summary>Contient le contenu de m_vlfTecDebut</summary>
        public double? vlfTecDebut;

        /// double? vlfProdRealisee
        /// <summary>Contient le contenu de m_vlfProdRealisee</summary>
        public double?						vlfProdRealisee;

        /// double? vlfFraisDebours
        /// <summary>Contient le contenu de m_vlfFraisDebours</summary>
        public double?						vlfFraisDebours;

        /// double? vlfTotalAFacturer
        /// <summary>Contient le contenu de m_vlfTotalAFacturer</summary>
        public double?						vlfTotalAFacturer;

        /// double? vlfFacturation
        /// <summary>Contient le contenu de m_vlfFacturation</summary>
        public double?						vlfFacturation;

        /// double? vlfTecFin
        /// <summary>Contient le contenu de m_vlfTecFin</summary>
        public double?						vlfTecFin;

        /// double? vlfTecFinAffiche
        /// <summary>Contient le contenu de m_vlfTecFinAffiche</summary>
        public double?						vlfTecFinAffiche;

        /// double? vlfTecDebProduction
        /// <summary>Contient le contenu de m_vlfTecDebProduction</summary>
        public double?						vlfTecDebProduction;

        /// double? vlfTecFinProduction
        /// <summary>Contient le contenu de m_vlfTecFinProduction</summary>
        public double?						vlfTecFinProduction;

        /// DateTime? vDateAffichee
        /// <summary>Contient le contenu de m_vDateAffichee</summary>
        public DateTime?					vDateAffichee;

        /// DateTime? vDateFacture
        /// <summary>Contient le contenu de m_vDateFacture</summary>
        public DateTime?						vDateFacture;

        /// DateTime? vMoisLigneFacture
        /// <summary>Contient le contenu de m_vMoisLigneFacture</summary>
        public DateTime?						vMoisLigneFacture;

        /// DateTime? vDateProduction
        /// <summary>Contient le contenu de m_vDateProduction</summary>
        public DateTime?						vDateProduction;

        /// DateTime? vMoisProduction
        /// <summary>Contient le contenu de m_vMoisProduction</summary>
        public DateTime?						vMoisProduction;

        /// double? vlfTaux
        /// <summary>Contient le contenu de m_vlfTaux</summary>
        public double?						vlfTaux;

        /// DateTime? vMois
        /// <summary>Contient le contenu de m_vMois</summary>
        public DateTime?						vMois;

        /// string vszCodeGroupe
        /// <summary>Contient le contenu de m_vszCodeGroupe</summary>
        public string						vszCodeGroupe;

        /// string vszCodeMillesime
        /// <summary>Contient le contenu de m_vszCodeMillesime</summary>
        public string vszCodeMillesime;

        /// string vszLibelleGroupe
        /// <summary>Contient le contenu de m_vszLibelleGroupe</summary>
        public string vszLibelleGroupe;

        /// string vszLibelleProduit
        /// <summary>Contient le contenu de m_vszLibelleProduit</summary>
        public string vszLibelleProduit;

        /// string vszLibelle
        /// <summary>Contient le contenu de m_vszLibelle</summary>
        public string vszLibelle;

        /// StruRuptBclePro strRuptBclePro
        /// <summary>Contient le contenu de m_rstRuptBclePro</summary>
        public StruRuptBclePro strRuptBclePro;

        /// StruTpiRupt strTpiRupt
        /// <summary>Contient le contenu de m_rstTpiRupt</summary>
        public StruTpiRupt strTpiRupt;

        /// StruArg strArg
        /// <summary>Contient le contenu de m_rstArg</summary>
        public StruArg strArg;

        /// StruFiltrePrcp01 strFiltrePrcp01
        /// <summary>Contient le contenu de m_rstFiltrePrcp01</summary>
        public StruFiltrePrcp01 strFiltrePrcp01;

        /// StruRuptTtc strRuptTtc
        /// <summary>Contient le contenu de m_rstRuptTtc</summary>
        public StruRuptTtc strRuptTtc;
        #endregion Fields

        #region Propriétés

        /// <summary>
        /// Kept only so Initialize can give the same DAO pair to StruArg and to the "tts" and "ttc"
        /// destinations.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// The constructor only stores the DAO references; the nullable amount and date fields
        /// start as null, and the nested structures stay null until Initialize runs.
        /// </summary>
        public StruTraitTtc(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        #endregion Propriétés

        /// <summary>Initialisation de la StruTraitTtc Méthode servant à initialiser la StruTraitTtc			</summary>
        /// <remarks>
        /// Projet Billing_Cmp											</remarks>
        public void Initialize()
        {
            // The order is fixed: every nested object is constructed first and then initialised in
            // the same sequence, so no Initialize call meets a null sibling.
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();
            strRuptTtc =new StruRuptTtc();
            strRcdDestTts = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTtc = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRuptBclePro = new StruRuptBclePro();
            strTpiRupt = new StruTpiRupt();

            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            strRuptTtc.Initialize();
            // The two destinations are told apart only by the "tts" and "ttc" keys, which match
            // lNoEnregTts and lNoEnregTtc.
            strRcdDestTts.Initialize("tts");
            strRcdDestTtc.Initialize("ttc");
            strRuptBclePro.Initialize();
            strTpiRupt.Initialize();
            // The source recordset is created unopened; it has to be opened before the fields
            // above are filled from it.
            rcdOrigTtc = new RecordsetClass();
        }
    }
}
