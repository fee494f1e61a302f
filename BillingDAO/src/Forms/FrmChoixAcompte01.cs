/*
 * Deposit picker built on FrmChoixListe02. The constructor hands the base a title, seven field
 * names and six headers, szQryFrm returns gszQry as the list query, and AffecterChoixFrm copies a
 * chosen row's values into the seven ResFrm fields.
 */
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picker of a deposit to set against an invoice, written from its caller ClsChoixAcompte:
    /// the list is the caller's query gszQry; the choice gives the deposit line's values.
    /// </summary>
    public class FrmChoixAcompte01 : FrmChoixListe02
    {
        /// <summary>
        /// The seventh field, lfaNoEnreg, has no header. AffecterChoixFrm reads values by position,
        /// so reordering these field names shifts every result.
        /// </summary>
        public FrmChoixAcompte01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
            : base(myArgumentsDAO, myClassesDAO, "Choix d'un acompte",
                new[] { "facNumeroPiece", "lfaLibelle", "facDate", "lfaTauxTVA", "lfaMontant", "SumLfcMontantAcompteDejaAffecte001", "lfaNoEnreg" },
                new[] { "N° facture", "Libellé", "Date", "Taux TVA", "Montant", "Déjà affecté" })
        {
        }

        /// <summary>
        /// Must be set before szQryFrm is called.
        /// </summary>
        public string gszQry;

        public string gszFacNumeroPieceResFrm;
        public string gszLibelleAcompteResFrm;
        public System.DateTime? gvDateFacResFrm;
        public double? gvlfTauxTVAResFrm;
        public double? gvlfMontantAcompteResFrm;
        public double? gvlfMontantAcompteDejaAffecteResFrm;
        public int? gvlNoEnregLfaResFrm;

        protected override string szQryFrm() => gszQry;

        protected override void AffecterChoixFrm(object[] oRowArg)
        {
            gszFacNumeroPieceResFrm = szChampFrm(oRowArg[0]);
            gszLibelleAcompteResFrm = szChampFrm(oRowArg[1]);
            gvDateFacResFrm = vChampFrm(oRowArg[2]);
            gvlfTauxTVAResFrm = vlfChampFrm(oRowArg[3]);
            gvlfMontantAcompteResFrm = vlfChampFrm(oRowArg[4]);
            gvlfMontantAcompteDejaAffecteResFrm = vlfChampFrm(oRowArg[5]);
            gvlNoEnregLfaResFrm = vlChampFrm(oRowArg[6]);
        }
    }
}
