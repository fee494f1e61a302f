/*
 * Holds the values for checking one time-entry line: record numbers, a date, a dialog flag and a
 * category. Initialize resets only the category to Aucun and leaves the other fields as they are.
 */
namespace BillingDAO.ConstantsTypes
{
    using System;

    /// <summary>
    /// Description résumée de StruTesteLineTP.
    /// </summary>
    public class StruTesteLineTP
    {
        #region Membres

        public int? vlProNoEnregLfa;
        public int? vlNoEnregPro;
        public int? vlNoEnregProBis;
        public DateTime? vDateNew;

        public bool bDialogMess;

        public EnumCategForLigFactSaisTps enumCategForLigFactSaisTpsFrm;

        #endregion

        public void Initialize()
        {
            this.enumCategForLigFactSaisTpsFrm = EnumCategForLigFactSaisTps.Aucun;
        }
    }
}
