/*
 * Holds a password only in the stored form kept in PassWordCrypte. Each setter and getter converts
 * through its own CopyLibrary instance: one setter stores text unchanged, the other stores the
 * result of szCrypteChaineCoala.
 */
using CalneLia.BillingCore.FileCopier;
using System;
using System.Security;
using System.Xml.Serialization;

namespace CalneLia.BillingCore.ConstantsTypes
{
    [Serializable]
    public class StruPwd
    {
        /// <summary>
        /// Each StruPwd has its own helper, and Clone's memberwise copy shares it with the clone.
        /// </summary>
        private readonly CopyLibrary copyLibrary = new CopyLibrary();

        /// <summary>
        /// XmlSerializer writes this public property as a PassWordCrypte element. The private
        /// helper is not public, so XmlSerializer leaves it out.
        /// </summary>
        [XmlElement("PassWordCrypte")]
        public string PassWordCrypte { get; set; }

        /// <summary>
        /// This returns the stored text passed through DecodeAsSecureString, as a SecureString
        /// instead of a string.
        /// </summary>
        public SecureString GetPassword()
        {
            return copyLibrary.DecodeAsSecureString(PassWordCrypte);
        }

        public string GetPassWordDecrypte()
        {
            return copyLibrary.szDecrypteChaineCoala(PassWordCrypte);
        }

        public string GetPassWordCrypte()
        {
            return PassWordCrypte;
        }

        /// <summary>
        /// Use this setter when the value is already in stored form; SetPassWordWithoutCrypte is
        /// for raw text.
        /// </summary>
        public void SetPassWordWithCrypte(string pwdCrypteArg)
        {
            PassWordCrypte = pwdCrypteArg;
        }

        public void SetPassWordWithoutCrypte(string pwdNonCrypteArg)
        {
            PassWordCrypte = copyLibrary.szCrypteChaineCoala(pwdNonCrypteArg);
        }

        public void Initialize()
        {
            PassWordCrypte = "";
        }

        public StruPwd Clone()
        {
            // The only state is one immutable string plus the helper reference, so the shallow
            // copy is enough for the two objects to change their passwords separately.
            return (StruPwd)MemberwiseClone();
        }
    }
}
