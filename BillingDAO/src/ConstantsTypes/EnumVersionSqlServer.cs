namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// SQL Server releases by their commercial year, which is also the name and backup folder
    /// written from the value.
    /// </summary>
    public enum EnumVersionSqlServer
    {
        Ver2000 = 2000,
        Ver2005 = 2005,
        Ver2008 = 2008,
        Ver2012 = 2012,
        Ver2014 = 2014,
        Ver2016 = 2016,
        Ver2017 = 2017,
        Ver2019 = 2019,
        Ver2022 = 2022,
    }
}
