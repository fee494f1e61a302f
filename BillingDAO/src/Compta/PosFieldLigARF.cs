/*
 * Pairs a field name with an integer position and has no behaviour of its own.
 */
namespace BillingDAO.Compta
{
    public class PosFieldLigARF
    {
        public int Pos;
        public string FieldName;
    }
}
