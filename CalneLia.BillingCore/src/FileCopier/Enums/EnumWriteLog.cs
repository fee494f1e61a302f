namespace CalneLia.BillingCore.FileCopier.Enums
{
    public enum EnumWriteLog
    {
        /// <summary>
        /// The first three apply only when an error occurred. None is 3, so a defaulted field means
        /// the last 30 lines.
        /// </summary>
        Write30LastLinesIfError = 0, // 30Last Lines if Error accured
        WriteAllDatasIfError = 1, // All Datas if Error accured
        WriteDatasMarkedError = 2, // Datas with : "No such file or directory" if Error accured
        None = 3
    }
}
