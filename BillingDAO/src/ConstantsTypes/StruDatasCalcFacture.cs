/*
 * Collects the computed figures and texts for one invoice. These are amounts in a base and a
 * foreign currency, kept both as doubles and as strings, together with deposit amounts, a list of
 * StruCalcTVA entries, a StruEcheancierReduit, flags, and address, bank, mandate and label texts.
 * The constructor creates the StruCalcTVA list and Initialize creates the StruEcheancierReduit, so
 * both must have run before either is used. Every other field is assigned by callers.
 */
using BillingDAO.Libraries;
using BillingDAO.Tables;
using System;
using System.Collections.Generic;

namespace BillingDAO.ConstantsTypes
{
    public class StruDatasCalcFacture 
    {
        public  StruEcheancierReduit            strEcheancierReduit;           
      
        /// <summary>
        /// Created once in the constructor. Initialize neither clears nor replaces it, so entries
        /// from an earlier use stay until the caller clears the list.
        /// </summary>
        public List<StruCalcTVA>	            strCalcTVA;
        
        /// <summary>
        /// Stored separately from strCalcTVA.Count; nothing in this class keeps the two equal.
        /// </summary>
        public int                              lNbreTauxTVA;
       
        /// <summary>
        /// Double amounts. Their text forms in szMontantTTC and the following string fields are
        /// separate values that this class never derives from these doubles.
        /// </summary>
        public double                           lfMontantTTC;
        public double                           lfMontantHT;
        public double                           lfMontantTVA;
        public double                           lfMontantDu;
            
        /// <summary>
        /// The same four amounts for the foreign currency; their text forms are the
        /// EnDeviseEtrangere string fields further down.
        /// </summary>
        public double                           lfMontantTTCEnDeviseEtrangere;
        public double                           lfMontantHTEnDeviseEtrangere;
        public double                           lfMontantTVAEnDeviseEtrangere;
        public double                           lfMontantDuEnDeviseEtrangere;
       
        /// <summary>
        /// Deposit amounts in pairs, each base-currency value followed by its foreign-currency
        /// value.
        /// </summary>
        public double                           lfMontantTTCAcompte;
        public double                           lfMontantTTCAcompteEnDeviseEtrangere;
        public double                           lfMontantHTAcompte;
        public double                           lfMontantHTAcompteEnDeviseEtrangere;
        public double                           lfMontantTVAAcompte;
        public double                           lfMontantTVAAcompteEnDeviseEtrangere;
      
        public double                           lfImputationAvoirPrlvt;
        
        public string                           szConditionReglement;
        
        public string                           szModeTVACourt;
        public string                           szModeTVAComplet;
        
        public string                           szCodeMillesime;
        
        /// <summary>
        /// Text forms of amounts, filled in by the caller; no formatting or rounding happens in
        /// this class.
        /// </summary>
        public string                           szMontantTTC;
        public string                           szMontantHT;
        public string                           szMontantTVA;
        
        public string                           szMontantAcompteHTEUR;
        public string                           szMontantAcompteTTCEUR;

        public string                           szMontantDuEUR;
        public string                           szMontantDuFRF;
      
        public bool                             bPrelevementHorsFacture;
        public bool                             bAvoir;
        public bool                             bAcompte;
        public bool                             bDeviseEtrangere;
        public bool		                        bAfficherMontantsChiffreDeviseEtrangere;
         
        public bool                             bMontantEstDuParCabinet;
        public bool                             bSupprEnVotreAimableReglt;
        
        public string                           szLibelleDeviseEtrangereAbregeeAvecEspace;
        public string                           szLibelleDeviseEtrangere;
        public string                           szCodeDeviseEtrangere;
        public string                           szSousUniteDeviseEtrangere;
        
        public string                           szLibelleAcompte;    
       
        public string                           szNomBanqueDossier;    
        public string                           szAdresseBanqueDossier;
        public string                           szRIBFormate;
        public string                           szIBANFormate;
        
        public string                           szAdresse1;
        public string                           szAdresse2;
        public string                           szAdresse3;
        public string                           szCodePostal;
        public string                           szVille;
        public string                           szPays;
        public string                           szActiviteClient;
        public string                           szNoTVAIntraClient;
        public string                           szLibelleSocCapitalEURPourImpression;
        public string                           szRUMMandatSepa;
        /// <summary>
        /// Null until set, whereas a plain DateTime field would start at DateTime.MinValue.
        /// </summary>
        public DateTime?                        vDateSignatureMandatSepa;
            
        public string                           szRaisonSocialeDossier;
        public string                           szRaisonSocialeEntite;
           
        public string                           szTitreFacture;
        public string                           szLibelleFacture;
        public string                           szCommentaireFacture;
        public string                           szPiedFactureFacture;
        public string                           szInformationsGeneralesFactureFacture;
        public string                           szNiveauRegroupementFacture;
        public string                           szRenvFactureAvoirPHF;
        public string                           szRenvErreurFacture;
        
        public string                           szTotalTTCLettre;
        public string                           szMontantDuLettre;
        
        public string                           szTotalTTCLettreEnDeviseEtrangere;
        public string                           szMontantDuLettreEnDeviseEtrangere;
        
        /// <summary>
        /// Foreign-currency text forms that parallel the double fields near the top; nothing links
        /// the two.
        /// </summary>
        public string                           szMontantTTCEnDeviseEtrangere;
        public string                           szMontantHTEnDeviseEtrangere;
        public string                           szMontantTVAEnDeviseEtrangere;
        public string                           szMontantDuEnDeviseEtrangere;
        
        public string                           szMontantAcompteHTEnDeviseEtrangere;
        public string                           szMontantAcompteTTCEnDeviseEtrangere;

        public string                           szTotalTTCLettreInverse;
        public string                           szMontantDuLettreInverse;
        
        public string                           szDateEcheance;
        public string                           szCommentLigneFacture;
       
        public bool                             bLfiEstAcompteDeduitXml;
        
        /// <summary>
        /// Only the StruCalcTVA list is created here; strEcheancierReduit stays null until
        /// Initialize runs.
        /// </summary>
        public StruDatasCalcFacture()
        {
            strCalcTVA = new List<StruCalcTVA>();
        }

        /// <summary>
        /// Each call creates a fresh StruEcheancierReduit and initializes it with false. No other
        /// field is reset, so amounts and texts from a previous use remain in place.
        /// </summary>
        public void Initialize()
        {
            strEcheancierReduit = new StruEcheancierReduit();

            strEcheancierReduit.Initialize(false);
        }
    }  
}
