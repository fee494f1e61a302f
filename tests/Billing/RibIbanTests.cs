/*
 * Checks the RIB key test and the combined IBAN key and BIC test of a direct debit line, each on a
 * new RibIban. A rejected check is read back through the text gathered in ErrorsSb.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using Xunit;

namespace Tests.Billing
{
    public class RibIbanTests
    {
        private static RibIban NewRibIban()
        {
            // The two objects refer to each other: the arguments get their classes through
            // SetClassesDAO once those classes exist, and only then does RibIban receive both.
            var a = new ArgumentsDAO();
            var c = new ClassesDAO(a);
            a.SetClassesDAO(c);
            return new RibIban(a, c);
        }

        [Fact]
        public void RibKeyTakesTheAccountLettersAsDigits()
        {
            RibIban rib = NewRibIban();
            Assert.True(rib.bControleClefRib("20041", "01005", "0500013M026", "06"));
            Assert.False(rib.bControleClefRib("20041", "01005", "0500013M026", "07"));
            // The rejection message quotes "06", the key that passed above, not the "07" that was
            // given.
            Assert.Contains("06", rib.ErrorsSb.ToString());
        }

        [Fact]
        public void IbanKeyModulo97AndBicFormOfADirectDebitLine()
        {
            RibIban rib = NewRibIban();
            var line = new StruUnEltLignePrelev2
            {
                szCodePaysIBAN = "FR", szClefIBAN = "14", szCodeBanque = "20041", szCodeGuichet = "01005",
                szNumeroCompte = "0500013M026", szClefRib = "06", szCodeBIC = "PSSTFRPPLIL",
            };
            Assert.True(rib.bControleClefIBANAndCodeBIC(ref line, EnumCodeBICObligatoire.Obligatoire));

            // A wrong IBAN key and an empty BIC, while a BIC is required, fail in one call that
            // reports both faults.
            line.szClefIBAN = "15";
            line.szCodeBIC = "";
            Assert.False(rib.bControleClefIBANAndCodeBIC(ref line, EnumCodeBICObligatoire.Obligatoire));
            string errors = rib.ErrorsSb.ToString();
            Assert.Contains("IBAN", errors);
            Assert.Contains("BIC", errors);
        }
    }
}
