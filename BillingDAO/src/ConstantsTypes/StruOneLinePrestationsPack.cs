namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Holds one row as a New and an Old copy of the same twenty-six columns. The columns are seven
    /// labels, FD hours and a TP flat count, total sale and cost prices, a quantieme, a
    /// valuation-mode string, five checkbox booleans and eight record numbers. Only the tranche
    /// number is stored once. The booleans are plain bool, unlike the nullable fields around them,
    /// so they always hold true or false and cannot show that a value was never set.
    /// </summary>
    public class StruOneLinePrestationsPack
    {
        public int? vlNoTranche;

        public string vszLibellePrestationNew;

        public string vszLibelleCategorieNew;

        public string vszLibelleMissionNew;

        public string vszLibelleCollaborateurNew;

        public string vszLibellePeriodiciteNew;

        public double? vlfNombreHeuresFDNew;

        public double? vlfNombreForfaitTPNew;

        /// <summary>
        /// Plain bool: after Initialize it reads false, the same as an explicit false, so "unset"
        /// and "unchecked" look alike.
        /// </summary>
        public bool bChkForfaitTPNew;

        /// <summary>
        /// Totals are stored as given; nothing in this class derives them from hours, counts or
        /// unit prices.
        /// </summary>
        public double? vlfPrixVenteTotalNew;

        public double? vlfPrixRevientTotalNew;

        /// <summary>
        /// Nullable int, so a missing quantieme stays distinct from 0.
        /// </summary>
        public int? vlQuantiemeNew;

        public bool bChkNonValorisableNew;

        public string vszLibelleQualificationNew;

        public string vszLibelleQualitatifNamNew;

        /// <summary>
        /// Kept as raw text; no list of allowed values is checked here.
        /// </summary>
        public string vszDbcModeValorisationNew;

        public bool bChkEffectueParClientNew;

        public bool bChkNonFacturableNew;

        public bool bChkLienLogicielComptabiliteNew;

        /// <summary>
        /// First of the eight record numbers in the New copy. Each stays null until assigned, and
        /// this class does not tie any of them to the matching label field.
        /// </summary>
        public int? vlNoEnregPrdNew;

        public int? vlNoEnregCafNew;

        public int? vlNoEnregColNew;

        public int? vlNoEnregMbuNew;

        public int? vlNoEnregMicNew;

        public int? vlNoEnregPlmNew;

        public int? vlNoEnregPrdQualificationNew;

        public int? vlNoEnregPrdQualitatifNamNew;

        /// <summary>
        /// The Old copy starts here and repeats the New block in the same order, field for field.
        /// </summary>
        public string vszLibellePrestationOld;

        public string vszLibelleCategorieOld;

        public string vszLibelleMissionOld;

        public string vszLibelleCollaborateurOld;

        public string vszLibellePeriodiciteOld;

        public double? vlfNombreHeuresFDOld;

        public double? vlfNombreForfaitTPOld;

        public bool bChkForfaitTPOld;

        public double? vlfPrixVenteTotalOld;

        public double? vlfPrixRevientTotalOld;

        public int? vlQuantiemeOld;

        public bool bChkNonValorisableOld;

        public string vszLibelleQualificationOld;

        public string vszLibelleQualitatifNamOld;

        public string vszDbcModeValorisationOld;

        public bool bChkEffectueParClientOld;

        public bool bChkNonFacturableOld;

        public bool bChkLienLogicielComptabiliteOld;

        public int? vlNoEnregPrdOld;

        public int? vlNoEnregCafOld;

        public int? vlNoEnregColOld;

        public int? vlNoEnregMbuOld;

        public int? vlNoEnregMicOld;

        public int? vlNoEnregPlmOld;

        public int? vlNoEnregPrdQualificationOld;

        public int? vlNoEnregPrdQualitatifNamOld;

        /// <summary>
        /// Resets all fifty-three fields: strings and nullable numbers go to null, and the ten
        /// booleans go to false. For example, a row with bChkNonFacturableNew true and
        /// vlfPrixVenteTotalNew 150.0 reads false and null afterwards.
        /// </summary>
        public void Initialize()
        {
            vlNoTranche = default(int?);

            vszLibellePrestationNew = default(string);

            vszLibelleCategorieNew = default(string);

            vszLibelleMissionNew = default(string);

            vszLibelleCollaborateurNew = default(string);

            vszLibellePeriodiciteNew = default(string);

            vlfNombreHeuresFDNew = default(double?);

            vlfNombreForfaitTPNew = default(double?);

            bChkForfaitTPNew = default(bool);

            vlfPrixVenteTotalNew = default(double?);

            vlfPrixRevientTotalNew = default(double?);

            vlQuantiemeNew = default(int?);

            bChkNonValorisableNew = default(bool);

            vszLibelleQualificationNew = default(string);

            vszLibelleQualitatifNamNew = default(string);

            vszDbcModeValorisationNew = default(string);

            bChkEffectueParClientNew = default(bool);

            bChkNonFacturableNew = default(bool);

            bChkLienLogicielComptabiliteNew = default(bool);

            vlNoEnregPrdNew = default(int?);

            vlNoEnregCafNew = default(int?);

            vlNoEnregColNew = default(int?);

            vlNoEnregMbuNew = default(int?);

            vlNoEnregMicNew = default(int?);

            vlNoEnregPlmNew = default(int?);

            vlNoEnregPrdQualificationNew = default(int?);

            vlNoEnregPrdQualitatifNamNew = default(int?);

            vszLibellePrestationOld = default(string);

            vszLibelleCategorieOld = default(string);

            vszLibelleMissionOld = default(string);

            vszLibelleCollaborateurOld = default(string);

            vszLibellePeriodiciteOld = default(string);

            vlfNombreHeuresFDOld = default(double?);

            vlfNombreForfaitTPOld = default(double?);

            bChkForfaitTPOld = default(bool);

            vlfPrixVenteTotalOld = default(double?);

            vlfPrixRevientTotalOld = default(double?);

            vlQuantiemeOld = default(int?);

            bChkNonValorisableOld = default(bool);

            vszLibelleQualificationOld = default(string);

            vszLibelleQualitatifNamOld = default(string);

            vszDbcModeValorisationOld = default(string);

            bChkEffectueParClientOld = default(bool);

            bChkNonFacturableOld = default(bool);

            bChkLienLogicielComptabiliteOld = default(bool);

            vlNoEnregPrdOld = default(int?);

            vlNoEnregCafOld = default(int?);

            vlNoEnregColOld = default(int?);

            vlNoEnregMbuOld = default(int?);

            vlNoEnregMicOld = default(int?);

            vlNoEnregPlmOld = default(int?);

            vlNoEnregPrdQualificationOld = default(int?);

            vlNoEnregPrdQualitatifNamOld = default(int?);
        }
    }
}
