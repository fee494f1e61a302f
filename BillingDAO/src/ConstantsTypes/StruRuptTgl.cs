/*
 * Holds one grouping row keyed by dossier, collaborator, millesime, category and vszAnneeMois,
 * with product and date data, two flags, and nullable hours, amounts and gaps. Initialize leaves
 * defaults: false flags and null elsewhere.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruRuptTgl
    {

        public string vszCodeDossier;
        public string vszCodeCollabo;
        public string vszCodeMillesime;
        public string vszCategorie;
        public string vszAnneeMois;
        public string vszCodeProduitForTgl;
        public int? vlNoEnregPrdForTgl;
        public DateTime? vDate;
        public bool bProduction;
        public bool bWithFMKMFD;
        public double? vlfNombreHeures;
        public double? vlfMontantFacture;
        public double? vlfMontantProduction;
        public double? vlfEcart;
        public double? vlfEcartGeneralTgl;
        public void Initialize()
        {
        }
    }

}
