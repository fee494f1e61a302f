/*
 * Holds file and folder paths, encoding names and two flags for a data exchange. Initialize leaves
 * every value as it is, and Clone returns a separate copy.
 */
namespace CalneLia.BillingCore.ConstantsTypes
{
    // Fichier StruGiTempsMdbXml.cs
    /// <summary>
    ///définition du type StruGiTempsMdbXml
    /// </summary>
    public class StruGiTempsMdbXml
    {
        #region Déclarations des variables liées aux fonctions
        public string szFileNameResultVerifBddMdbFrm;
        public string szFileNameDelXmlAcrFrm;
        public string szPathNameBddMdbPortableFrm;
        public string szPathBaseCollaboPortableFrm;
        public string szPathBaseCollaboServerFrm;
        public string szPathNameBddMdbServerFrm;
        public string szPathNameBddComptaMdbFrm;
        public string szPathNameXlsYoozFrm;
        public string szPathFileNameTxtARFFrm;
        public string szTypeEncodingARFFrm;
        public string szBOMEncodingARFFrm;
        public string szPathDocJustifsServeurFrm;
        public string szPathDocJustifsPortableFrm;
        public bool bSynchroGiTempsMdbAllDatasFrm;
        public bool bMajBaseVerifBddFrm;

        #endregion

        /// <summary>
        /// Function <b>Initialize</b> .
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Function <b>Clone</b> .
        /// </summary>
        public StruGiTempsMdbXml Clone()
        {
            // Only strings and bools are present, so this memberwise copy is fully independent.
            // Strings are immutable, so later assignments on either object do not reach the other.
            var Obj = (StruGiTempsMdbXml)this.MemberwiseClone();

            return Obj;
        }
    }
}
