/*
 * Holds a filter, mission tables, an ADODB recordset, nullable record numbers and dates, and a row
 * index. Initialize creates the three objects and then initialises the filter and the tables, each
 * only after it exists. The flags, the nullable members and lIndiceLigne are left as they were.
 */
using System;
using ADODB;
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    public class StruGrdProLfa
    {
        public StruFiltreProLfa strFiltreProLfa;
        public StruTablesMission strTablesMission;

        public bool bFactActPrevActivation;
        public bool bStockageJustificatifFMInBddSql;

        public int? vlNoEnregFacVpdFrm;
        public int? vlNoEnregLfaVpdFrm;
        public int? vlNoEnregDosEntiteVpdFrm;
        public int? vlNoEnregDosDossierVpdFrm;
        public DateTime? vDateDebutVpdFrm;
        public DateTime? vDateFinVpdFrm;
        public Recordset rcdRef;
        public int lIndiceLigne;

        public void Initialize()
        {
            rcdRef = new Recordset();
            strTablesMission = new StruTablesMission();
            strFiltreProLfa = new StruFiltreProLfa();
            strFiltreProLfa.Initialize();
            strTablesMission.Initialize();
        }
    }
}
