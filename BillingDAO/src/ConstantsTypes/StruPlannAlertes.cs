/*
 * Holds the settings and running values used while building an alerts list: a collaborator code,
 * display and parameter date ranges, day counts before and after, a new-row index, several time
 * totals and a balance, and a set of flags. Initialize does nothing.
 */
#region Usings

using System;

#endregion //Usings

namespace BillingDAO.ConstantsTypes
{
    public class StruPlannAlertes
    {
        public string   vszCodeCollaboPar;
        
        public DateTime? vDateDebutMonthFrm;
        public DateTime? vDateFinMonthFrm;
        public bool     bAfficherAlertesPasseesEnSaisieTempsFrm;
        
        public DateTime? vDateDebutWithPar;
        public DateTime? vDateFinWithPar;
        public int?     vlNbreJourAvantPar;
        public int?     vlNbreJourApresPar;
        public int      lIndexNewRow;
        
        /// <summary>
        /// Nullable totals, so a total that was never computed stays distinct from zero.
        /// </summary>
        public int?     vlTotalTempsBua;
        public int?     vlTotalTempsTacForBua;
        public int?     vlTotalTempsTagForBua;
        public int?     vlTotalTempsTacForTac;
        public int?     vlTotalTempsTagForTag;
        public int?     vlSoldeBuaLoc;
        public int?     vlNbreMinutesPam;

        public bool     bDeb;
        public bool     bRupt;
        public bool     bRuptDos;
        public bool     bRuptMis;
        public bool     bRuptOrigDataPam;
        public bool     bEnregOkLoc;
        
        /// <summary>
        /// Empty, so totals and flags are not reset between runs; the caller must clear them
        /// itself.
        /// </summary>
        public void Initialize()
        {
        }
    }
}
