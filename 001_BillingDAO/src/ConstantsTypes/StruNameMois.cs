namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Column titles of a twelve-month report: the name and year of each month, starting with
    /// the month of the period start (iMoisDateDebut).
    /// </summary>
    public class StruNameMois
    {
        public int iMoisDateDebut;
        public string szNameMois01;
        public string szNameMois02;
        public string szNameMois03;
        public string szNameMois04;
        public string szNameMois05;
        public string szNameMois06;
        public string szNameMois07;
        public string szNameMois08;
        public string szNameMois09;
        public string szNameMois10;
        public string szNameMois11;
        public string szNameMois12;
        public string vszAnneeMois01;
        public string vszAnneeMois02;
        public string vszAnneeMois03;
        public string vszAnneeMois04;
        public string vszAnneeMois05;
        public string vszAnneeMois06;
        public string vszAnneeMois07;
        public string vszAnneeMois08;
        public string vszAnneeMois09;
        public string vszAnneeMois10;
        public string vszAnneeMois11;
        public string vszAnneeMois12;

        public void Initialize()
        {
            iMoisDateDebut = 0;
            szNameMois01 = null;
            vszAnneeMois01 = null;
            szNameMois02 = null;
            vszAnneeMois02 = null;
            szNameMois03 = null;
            vszAnneeMois03 = null;
            szNameMois04 = null;
            vszAnneeMois04 = null;
            szNameMois05 = null;
            vszAnneeMois05 = null;
            szNameMois06 = null;
            vszAnneeMois06 = null;
            szNameMois07 = null;
            vszAnneeMois07 = null;
            szNameMois08 = null;
            vszAnneeMois08 = null;
            szNameMois09 = null;
            vszAnneeMois09 = null;
            szNameMois10 = null;
            vszAnneeMois10 = null;
            szNameMois11 = null;
            vszAnneeMois11 = null;
            szNameMois12 = null;
            vszAnneeMois12 = null;
        }
    }
}
