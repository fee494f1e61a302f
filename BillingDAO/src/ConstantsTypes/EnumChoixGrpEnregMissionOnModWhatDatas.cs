namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// What is recorded on a mission from a template.
    /// </summary>
    public enum EnumChoixGrpEnregMissionOnModWhatDatas
    {
        Nothing = 0,
        AjouterModeleBudgetTemps = 1,
        EnregFacturationOnMission = 2,
        EnregLettMissOnMission = 3,
        GenererModeleForEnregMission = 4
    }
}
