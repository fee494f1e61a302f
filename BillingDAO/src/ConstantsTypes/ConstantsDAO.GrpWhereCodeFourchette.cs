namespace BillingDAO.ConstantsTypes
{
    public partial class ConstantsDAO
    {
        /// <summary>
        /// How a code filter is read (Tgi06): one code, or a range of codes, numbered from 1 as
        /// the filter window stores them.
        /// </summary>
        public enum GrpWhereCodeFourchette
        {
            EgalA = 1,
            IntervalleAvec = 2
        }
    }
}
