/*
 * Holds one line of detail as public nullable fields, grouped into values with the New suffix,
 * values with the Old suffix, and the codes and record numbers that go with them. A caller fills
 * the fields directly and calls Initialize to clear the object before filling it with another
 * line.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruOneLineRepartPriberelDet
    {
        /// <summary>
        /// A null in any of these nullable fields means it has not been set since the last
        /// Initialize. That is different from a zero percentage, minute count or quantieme.
        /// </summary>
        public DateTime? vDateDebutNew;
        public DateTime? vDateFinNew;
        public string szLibelleActiviteNew;
        public string szNomCollaboNew;
        public string szLibellePeriodiciteNew;
        public double? vlfPourcentageNew;
        public int? vlNbreMinutesCumulNew;
        public int? vlQuantiemeNew;
        public string szCodeProduitNew;

        public string szCodeDossierOrModele;
        /// <summary>
        /// Initialize skips this pair, so a reused instance carries them from one line to the next.
        /// Assign them explicitly whenever a line needs other dates.
        /// </summary>
        public DateTime? vDateDebutMisPriberel;
        public DateTime? vDateFinMisPriberel;
        public int? vlNoEnregMbuNew;
        public string szRefGuidMbuNew;
        public string szCodePeriodiciteNew;
        public string szCodeCollaboNew;
        /// <summary>
        /// The Old fields parallel most of the New ones, so one line can hold both states at once.
        /// There is no Old counterpart for the activity label, the collaborator name or the
        /// periodicity label.
        /// </summary>
        public int? vlNoEnregMisOld;
        public int? vlNoEnregBua;
        public DateTime? vDateDebutOld;
        public DateTime? vDateFinOld;
        public string szCodeProduitOld;
        public string szCodeCollaboOld;
        public string szCodePeriodiciteOld;
        public double? vlfPourcentageOld;
        public int? vlNbreMinutesCumulOld;
        public int? vlQuantiemeOld;
        public int? vlNoEnregMbuOld;
        public string szRefGuidMbuOld;

        /// <summary>
        /// Everything is reset to null, except vDateDebutMisPriberel and vDateFinMisPriberel, which are left
        /// untouched and keep their previous values when a line object is reused.
        /// </summary>
        public void Initialize()
        {
            vDateDebutNew         = null;
            vDateFinNew           = null;
            szLibelleActiviteNew  = null;
            szNomCollaboNew       = null;
            szLibellePeriodiciteNew = null;
            vlfPourcentageNew  = null;
            vlNbreMinutesCumulNew = null;
            vlQuantiemeNew        = null;
            szCodeProduitNew      = null;

            szCodeDossierOrModele = null;
            vlNoEnregMbuNew       = null;
            szRefGuidMbuNew       = null;
            szCodePeriodiciteNew  = null;
            szCodeCollaboNew      = null;
            vlNoEnregMisOld       = null;
            vlNoEnregBua          = null;
            vDateDebutOld         = null;
            vDateFinOld           = null;
            szCodeProduitOld      = null;
            szCodeCollaboOld      = null;
            szCodePeriodiciteOld  = null;
            vlfPourcentageOld  = null;
            vlNbreMinutesCumulOld = null;
            vlQuantiemeOld        = null;
            vlNoEnregMbuOld       = null;
            szRefGuidMbuOld       = null;
        }

    }
}
