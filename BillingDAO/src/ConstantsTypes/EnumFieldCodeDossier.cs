/*
 * MisCodeDossier (10) or DosCodeDossier (20); 0 is not a member.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumFieldCodeDossier
    {
        MisCodeDossier = 10,
        DosCodeDossier = 20,
    }
}
