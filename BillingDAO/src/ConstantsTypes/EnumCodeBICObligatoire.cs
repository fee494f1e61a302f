/*
 * Obligatoire (1) or Facultatif (2); the value 0 is unnamed.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumCodeBICObligatoire
    {
        Obligatoire = 1,
        Facultatif = 2,
    }
}
