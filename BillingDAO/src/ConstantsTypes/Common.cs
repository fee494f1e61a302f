namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Constants shared by the string, number and date helpers of Library.
    /// </summary>
    public static class Common
    {
        public const int DEF_L_ZERO = 0;
        public const int DEF_L_1 = 1;
        public const int DEF_L_5 = 5;
        public const int DEF_L_7 = 7;
        public const int DEF_L_8 = 8;
        public const int DEF_L_11 = 11;
        public const int DEF_L_12 = 12;
        public const int DEF_L_14 = 14;
        public const int DEF_L_15 = 15;
        public const int DEF_L_25 = 25;

        public const string DEF_SZ_EMPTY = "";
        public const string DEF_SZ_0 = "0";
        public const string DEF_SZ_POINT = ".";
        public const string DEF_SZ_VIRGULE = ",";
        public const string DEF_SZ_ENTIERS_0_9 = "0123456789";
        public const string DEF_SZ_TIRET_6 = "------";
        public const string DEF_SZ_FORMAT_DECIMALES_02 = "0.00";

        public const string DEF_SZ_CARRIAGE_RETURN = "\r";
        public const string DEF_SZ_LINE_FEED = "\n";
        public const string DEF_SZ_CARRIAGE_RETURN_LINE_FEED = "\r\n";
        public const string DEF_SZ_TAB = "\t";

        // The control characters one at a time, as the character scan compares them.
        public const string DEF_SZ_CARRIAGE_RETURN_LF = "\r";
        public const string DEF_SZ_LINE_FEED_LF = "\n";
        public const string DEF_SZ_FORM_FEED_LF = "\f";
        public const string DEF_SZ_NULL_LF = "\0";
        public const string DEF_SZ_TAB_LF = "\t";
        public const string DEF_SZ_VERTICAL_TAB_LF = "\v";

        /// <summary>
        /// The periods that CopyLibrary.vRechDateDebTS/vRechDateFinTS compute, by their number there.
        /// </summary>
        public enum EnumNbMoisSem
        {
            med_SEMESTRE = 1,
            med_SEMESTRE_CIVIL = 5,
            med_TRIMESTRE_CIVIL = 6,
        }
    }
}
