/*
 * Holds one mission row: codes, labels, nullable mission and budget dates, a selection flag and a
 * nullable record number. Initialize has an empty body, so calling it does not clear an instance.
 * Members keep whatever values they already have.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruOneLineGrid01
    {
        public string szCodeMission;
        public string szLibelleMission;
        public string szCodeDossier;
        public string szCodeMillesime;
        public DateTime? vDateDebutMisLoc;
        public DateTime? vDateFinMisLoc;
        public DateTime? vDateDebutMisBudgetLoc;
        public DateTime? vDateFinMisBudgetLoc;
        public string szLibelleTypeBudgetMission;
        public string szLibelleInfoBancairesMission;
        public string szCodeRspMission;
        public bool bLigneSelectionnee;
        public int? vlNoEnregMis;
        public string szCodeMillesimeSuivant;

        public void Initialize()
        {
        }
    }
}
