/*
 * Holds one production line: a document reference, nullable dates, a quantity, unit and total cost
 * and sale prices, check flags, a state text, and codes and record numbers that link it to other
 * records. Initialize has an empty body, so it clears nothing. A new instance starts with nulls
 * and false flags, and a reused one keeps the previous line's values.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruOneLineProLfa
    {
        public DateTime? vDateFacture;
        public string vszNumeroPieceFacture;
        public DateTime? vDateProduction;
        public string vszLibelleDossier;
        public string vszLibelleMission;
        public string vszCodeMillesime;
        public string vszCodeCategorie;
        public string vszCodeNomCollabo;
        public string vszLibelleProduit;
        public string vszLibelleProduction;
        public double? vlfNombreProduction;
        /// <summary>
        /// Unit and total prices are stored side by side, and nothing here computes a total from a
        /// unit price and the quantity.
        /// </summary>
        public double? vlfPrixUnitaireRevient;
        public double? vlfPrixTotalRevient;
        public double? vlfPrixUnitaireVente;
        public double? vlfPrixTotalVente;
        public bool bChkNonFacturable;
        public bool bChkDejaFacturee;
        public bool bChkNonRevalorisable;
        public bool bChkAFacturerAnp;
        public DateTime? vDateFacturationUlterieure;
        public string vszCommentaireProduction;
        public bool bChkRepriseAN;
        public bool bChkJustificatifFM;
        public string vszEtatEnCours;
        public string vszCodeCollabo;
        public string vszCodeMission;
        public string vszCodeDossier;
        public string vszCodeEntite;
        public int? vlNoEnregPro;
        public int? vlNoEnregFac;
        public int? vlNoEnregDosEntite;

        public void Initialize()
        {
        }
    }
}
