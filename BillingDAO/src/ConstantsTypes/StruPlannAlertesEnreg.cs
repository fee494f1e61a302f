namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Links and ProActivite row counts for a single alert; null means not looked up yet.
    /// </summary>
    public class StruPlannAlertesEnreg
    {
        public int? vlTacNoEnregCoa;                        //TableActivite, colonne NoEnreg_Coa
        public int? vlTagNoEnregCoa;                        //TableActiviteGeneric, colonne NoEnreg_Coa
        public int? vlAnpNoEnregCoa;                        //TableActiDirection, colonne NoEnreg_Coa
        public int? vlTacNbreEnregPro;                      //Nbre d'enregs dans ProActivite pour une activité tac
        public int? vlTagNbreEnregPro;                      //Nbre d'enregs dans ProActivite pour une activité tag
        public int? vlAnpNbreEnregPro;                      //Nbre d'enregs dans ProActivite pour une activité anp
        
        public void Initialize()
        {
            vlTacNoEnregCoa = null;
            vlTagNoEnregCoa = null;
            vlAnpNoEnregCoa = null;
            vlTacNbreEnregPro = null;
            vlTagNbreEnregPro = null;
            vlAnpNbreEnregPro = null;
        }
    }
}
