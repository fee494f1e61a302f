namespace BillingDAO.ConstantsTypes
{
    // pour les constantes, j'ai mis des valeurs supérieures à 10 
    // pour essayer d'éviter les faux positifs
    public enum EnumPrlvtSepaOrigData
    {
        /// <summary>
        /// Starts at 10 and steps by 10 so these values are not mistaken for small counts.
        /// </summary>
        ciPrlvtSepaOnePrlvtInHisto = 10,
        ciPrlvtSepaOneFilePrlvt = 20,
        ciPrlvtSepaFromTimAndTir = 30,
        ciPrlvtSepaNoData = 40,
        ciPrlvtSepaPrlvtEnCours = 50,
    }
}
