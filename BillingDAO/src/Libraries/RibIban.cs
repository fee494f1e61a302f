/*
 * Checks French bank details. bControleClefRib recomputes the RIB key from bank, branch and
 * account. bControleClefIBANAndCodeBIC takes the foreign IBAN or builds one from country, IBAN key
 * and RIB parts, tests it modulo 97, then checks the BIC. Both check methods clear ErrorsSb on
 * entry, so after a false result it holds only that call's reasons. The helpers strip spaces and
 * read null as empty, so missing parts reach the length checks rather than throwing.
 */
using System.Text;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Libraries
{
    /// <summary>
    /// Bank detail checks of the direct debits and invoices: the French RIB key, the IBAN key
    /// (ISO 13616, modulo 97) and the BIC form. Each failed check leaves its reason in ErrorsSb.
    /// </summary>
    public class RibIban
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Filled with one line per failed rule. Only the two check methods clear it;
        /// szFormateIBANWithSpace leaves it untouched.
        /// </summary>
        public StringBuilder ErrorsSb { get; private set; } = new StringBuilder();

        public RibIban(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// The IBAN in groups of four characters.
        /// </summary>
        public string szFormateIBANWithSpace(string szIBANArg)
        {
            string szIBAN = szSansEspaces(szIBANArg);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < szIBAN.Length; i++)
            {
                // A space goes before every index that is a multiple of four except 0, e.g.
                // "ABCDEFGHIJ" becomes "ABCD EFGH IJ"; a null input gives "".
                if (i > 0 && i % 4 == 0)
                {
                    sb.Append(' ');
                }
                sb.Append(szIBAN[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The RIB key is 97 - ((89 x bank + 15 x branch + 3 x account) mod 97), letters of the
        /// account taking their digit (A,J = 1 ... I,R = 9; S = 2 ... Z = 9).
        /// </summary>
        public bool bControleClefRib(string szCodeBanqueArg, string szCodeGuichetArg, string szNumeroCompteArg, string szClefRibArg)
        {
            ErrorsSb.Clear();
            string szBanque = szSansEspaces(szCodeBanqueArg);
            string szGuichet = szSansEspaces(szCodeGuichetArg);
            string szCompte = szSansEspaces(szNumeroCompteArg).ToUpperInvariant();
            string szClef = szSansEspaces(szClefRibArg);

            // Lengths are counted after spaces are removed; a letter in the bank, branch or key
            // part passes here and is caught by the TryParse below.
            if (szBanque.Length != 5 || szGuichet.Length != 5 || szCompte.Length != 11 || szClef.Length != 2)
            {
                ErrorsSb.AppendLine("RIB incomplet : code banque (5), code guichet (5), numéro de compte (11) et clé (2) attendus.");
                return false;
            }

            // Account letters are turned into digits, so the account becomes an 11-digit number
            // that fits in a long.
            StringBuilder sbCompte = new StringBuilder();
            foreach (char c in szCompte)
            {
                if (char.IsDigit(c))
                {
                    sbCompte.Append(c);
                }
                else if (c >= 'A' && c <= 'Z')
                {
                    sbCompte.Append(iChiffreLettreRib(c));
                }
                else
                {
                    ErrorsSb.AppendLine("Numéro de compte du RIB invalide : " + szNumeroCompteArg);
                    return false;
                }
            }

            if (!long.TryParse(szBanque, out long lBanque) || !long.TryParse(szGuichet, out long lGuichet) || !long.TryParse(szClef, out long lClef))
            {
                ErrorsSb.AppendLine("Code banque, code guichet ou clé du RIB non numérique.");
                return false;
            }
            // sbCompte holds only digits at this point, so the parse cannot fail.
            long lCompte = long.Parse(sbCompte.ToString());
            // With at most 5, 5 and 11 digits, the sum stays below about 3.1e11, well inside a
            // long. The key ranges from 1 to 97: a remainder of 0 gives 97, and a remainder of 13
            // gives 84.
            long lClefCalculee = 97 - ((89 * lBanque + 15 * lGuichet + 3 * lCompte) % 97);

            if (lClefCalculee != lClef)
            {
                // The "00" format pads the computed key, so 5 is shown as "05", matching the
                // two-character key read in.
                ErrorsSb.AppendLine("Clé RIB erronée : " + szClef + " au lieu de " + lClefCalculee.ToString("00") + ".");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The IBAN is the foreign one when bIBANEtranger, else country + IBAN key + RIB; its key is
        /// right when the number read from its 5th character on, then its first four, letters as
        /// 10 to 35, is 1 modulo 97. The BIC has 8 or 11 characters (bank: 4 letters, country: 2
        /// letters, place: 2, branch: 3) and may be missing only when it is optional.
        /// </summary>
        public bool bControleClefIBANAndCodeBIC(ref StruUnEltLignePrelev2 strUnEltLignePrelev2Arg, EnumCodeBICObligatoire enumCodeBICObligatoireArg)
        {
            ErrorsSb.Clear();
            bool bOk = true;

            string szIBAN;
            if (strUnEltLignePrelev2Arg.bIBANEtranger)
            {
                szIBAN = szSansEspaces(strUnEltLignePrelev2Arg.szIBANNonFormate);
            }
            else
            {
                szIBAN = szSansEspaces(strUnEltLignePrelev2Arg.szCodePaysIBAN) + szSansEspaces(strUnEltLignePrelev2Arg.szClefIBAN)
                    + szSansEspaces(strUnEltLignePrelev2Arg.szCodeBanque) + szSansEspaces(strUnEltLignePrelev2Arg.szCodeGuichet)
                    + szSansEspaces(strUnEltLignePrelev2Arg.szNumeroCompte) + szSansEspaces(strUnEltLignePrelev2Arg.szClefRib);
            }
            // Upper-casing lets lower-case letters pass the A-Z test in bIBANValide instead of
            // being rejected.
            szIBAN = szIBAN.ToUpperInvariant();

            // The BIC is checked even when the IBAN fails, so ErrorsSb can report both faults from
            // one call.
            if (!bIBANValide(szIBAN))
            {
                ErrorsSb.AppendLine("Clé IBAN erronée : " + szFormateIBANWithSpace(szIBAN));
                bOk = false;
            }

            string szBIC = szSansEspaces(strUnEltLignePrelev2Arg.szCodeBIC).ToUpperInvariant();
            if (szBIC.Length == 0)
            {
                if (enumCodeBICObligatoireArg == EnumCodeBICObligatoire.Obligatoire)
                {
                    ErrorsSb.AppendLine("Code BIC absent.");
                    bOk = false;
                }
            }
            else if (!bBICValide(szBIC))
            {
                ErrorsSb.AppendLine("Code BIC invalide : " + szBIC);
                bOk = false;
            }

            return bOk;
        }

        private static bool bIBANValide(string szIBAN)
        {
            // Strings shorter than 15 or longer than 34 characters fail before the modulo test.
            if (szIBAN.Length < 15 || szIBAN.Length > 34)
            {
                return false;
            }
            // The first four characters (country and key) move to the end. The remainder is then
            // built one character at a time, so the long number never exists. A digit shifts the
            // remainder by 10; a letter, worth 10 to 35 (two digits), shifts it by 100, e.g. 'A'
            // gives iReste*100+10.
            string szReordonne = szIBAN.Substring(4) + szIBAN.Substring(0, 4);
            int iReste = 0;
            foreach (char c in szReordonne)
            {
                int iValeur;
                if (char.IsDigit(c))
                {
                    iValeur = c - '0';
                    iReste = (iReste * 10 + iValeur) % 97;
                }
                else if (c >= 'A' && c <= 'Z')
                {
                    iValeur = c - 'A' + 10;
                    iReste = (iReste * 100 + iValeur) % 97;
                }
                else
                {
                    return false;
                }
            }
            return iReste == 1;
        }

        private static bool bBICValide(string szBIC)
        {
            if (szBIC.Length != 8 && szBIC.Length != 11)
            {
                return false;
            }
            for (int i = 0; i < szBIC.Length; i++)
            {
                char c = szBIC[i];
                bool bLettre = c >= 'A' && c <= 'Z';
                // Positions 0 to 5 (bank and country) must be letters; positions 6 on (place and
                // branch) may be letters or digits.
                if (i < 6 ? !bLettre : !(bLettre || char.IsDigit(c)))
                {
                    return false;
                }
            }
            return true;
        }

        private static int iChiffreLettreRib(char c)
        {
            // 'A' to 'I' give 1 to 9, 'J' to 'R' give 1 to 9 ('K' is 2), and 'S' to 'Z' give 2 to
            // 9 ('Z' is 9).
            if (c <= 'I') return c - 'A' + 1;
            if (c <= 'R') return c - 'J' + 1;
            return c - 'S' + 2;
        }

        private static string szSansEspaces(string szArg)
        {
            // Only the space character is removed; tabs or other separators stay and fail the
            // later checks.
            return (szArg ?? "").Replace(" ", "");
        }
    }
}
