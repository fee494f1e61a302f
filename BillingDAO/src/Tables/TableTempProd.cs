/*
 * Holds one wide record of dates, codes, labels, quantities, prices, flags and paired int and
 * string links, all as public nullable fields with no checks. Clone returns a memberwise copy, and
 * every field is a string or nullable value type, so later edits to either object never show in
 * the other.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableTempProd
    {
        #region Variables membres
        public string vszPrtNoPoste;
        public int? vlPrtNoEnreg;
        public int? vlPrtProNoEnreg;
        public DateTime? vPrtProDate;
        /// <summary>
        /// A full DateTime?, so any day and time can be stored even where only a month is meant.
        /// Nothing here truncates it.
        /// </summary>
        public DateTime? vPrtMois;
        public string vszPrtType;
        public string vszPrtProTypeProduit;
        public string vszPrtProCodeProduit;
        public string vszPrtProCategorie;
        public string vszPrtProCodeEntite;
        public string vszPrtProCodeGroupe;
        public string vszPrtProCodeCollabo;
        public string vszPrtProCodeCollaboSaisieDecentralisee;
        public string vszPrtProCodeDossier;
        public string vszPrtProCodeMission;
        public string vszPrtProLibelleMission;
        public string vszPrtProLibelleProduit;
        public string vszPrtProCodeMillesime;
        public string vszPrtProLieu;
        public string vszPrtProLibelle;
        public string vszPrtProCommentaireFacturation;
        /// <summary>
        /// These quantity and price fields are doubles and are not derived from each other. The two
        /// totals are never computed from quantity times unit price here.
        /// </summary>
        public double? vlfPrtProNombre;
        public int? viPrtProForfaitActivite;
        public double? vlfPrtProQuantiteForfaitActivite;
        public double? vlfPrtPu;
        public double? vlfPrtPuV;
        public double? vlfPrtProPrixRevientTotal;
        public double? vlfPrtProPrixVenteTotal;
        public double? vlfPrtProMontantTVA_FM;
        public int? viPrtVer;
        public int? vlPrtRegrp;
        public int? vlPrtProNoEnregLfa;
        public string vszPrtProRefGuidLfa;
        public string vszPrtProRefGuidMis;
        public int? viPrtProLigneNonFacturable;
        public int? viPrtAN;
        /// <summary>
        /// Each NoEnreg int field here has a string RefGuid partner nearby, and nothing keeps the
        /// two in step.
        /// </summary>
        public int? vlPrtRef_lig_collabo;
        /// <summary>
        /// This date-time is stored as a string, not a DateTime?, so it is neither parsed nor
        /// validated here.
        /// </summary>
        public string vszPrtProCollaboDateHeureXML;
        public int? vlPrtProRefGiTemps;
        public string vszPrtProGuid;
        public string vszPrtPmdGuid;
        public string vszPrtProGuidRefTP;
        public string vszPrtProNomSite;
        public int? viPrtProRepriseAN;
        public string vszPrtProEtatEnCours;
        public int? viPrtProForfaitFD;
        public int? viPrtProNonRevalorisable;
        public int? viPrtProLigneFacturee;
        public int? viPrtProLigneAFacturerAnp;
        public int? viPrtProJustificatifFM;
        public int? vlPrtProNoEnregProTP;
        public int? vlPrtProNoEnregMis;
        public int? vlPrtProNoEnregTac;
        public string vszPrtProRefGuidTac;
        public int? vlPrtProNoEnregTag;
        public string vszPrtProRefGuidTag;
        public int? vlPrtProNoEnregAnp;
        public string vszPrtProRefGuidAnp;
        public int? vlPrtProNoEnregCoa;
        public string vszPrtProRefGuidCoa;
        public DateTime? vPrtProDateFacturationUlterieure;
        public string vszPrtAction_Maj;
        #endregion

        public TableTempProd Clone()
        {
            return (TableTempProd)this.MemberwiseClone();
        }
    }
}
