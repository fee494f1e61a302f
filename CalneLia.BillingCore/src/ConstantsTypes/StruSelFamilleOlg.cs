/*
 * Six boolean selections that all start false. Initialize changes none of them, and Clone makes a
 * fully independent copy because every field is a bool.
 */
namespace CalneLia.BillingCore.ConstantsTypes
{
    public class StruSelFamilleOlg
    {
        public bool bOlgComptable;//obgCO
        public bool bOlgFiscale;//obgFI
        public bool bOlgJuridiqueOrdinaire;//obgJO
        public bool bOlgSociale;//obgSO
        public bool bOlgSocialeNonSalarie;//obgSON
        public bool bOlgMemoPersonnel;//obgME

        public void Initialize()
        {
        }

        public StruSelFamilleOlg Clone()
        {
            return (StruSelFamilleOlg)this.MemberwiseClone();
        }
    }
}
