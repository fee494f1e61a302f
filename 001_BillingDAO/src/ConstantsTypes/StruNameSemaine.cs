namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Column titles of a month's planning: the name, first and last day of each of its (at most
    /// six) weeks.
    /// </summary>
    public class StruNameSemaine
    {
        public string szNameSem01;
        public System.DateTime? vDateDebSem01;
        public System.DateTime? vDateFinSem01;
        public string szNameSem02;
        public System.DateTime? vDateDebSem02;
        public System.DateTime? vDateFinSem02;
        public string szNameSem03;
        public System.DateTime? vDateDebSem03;
        public System.DateTime? vDateFinSem03;
        public string szNameSem04;
        public System.DateTime? vDateDebSem04;
        public System.DateTime? vDateFinSem04;
        public string szNameSem05;
        public System.DateTime? vDateDebSem05;
        public System.DateTime? vDateFinSem05;
        public string szNameSem06;
        public System.DateTime? vDateDebSem06;
        public System.DateTime? vDateFinSem06;

        public void Initialize()
        {
            RazAttributs();
        }

        public void RazAttributs()
        {
            szNameSem01 = null;
            vDateDebSem01 = null;
            vDateFinSem01 = null;
            szNameSem02 = null;
            vDateDebSem02 = null;
            vDateFinSem02 = null;
            szNameSem03 = null;
            vDateDebSem03 = null;
            vDateFinSem03 = null;
            szNameSem04 = null;
            vDateDebSem04 = null;
            vDateFinSem04 = null;
            szNameSem05 = null;
            vDateDebSem05 = null;
            vDateFinSem05 = null;
            szNameSem06 = null;
            vDateDebSem06 = null;
            vDateFinSem06 = null;
        }
    }
}
