/*
 * Finds, for one invoice line, the VAT category code and label, and for a zero rate also the
 * exemption (VATEX) code and label, by reading tab-separated text tables. ChercherCodeVAT is the
 * entry point: it first looks up the VAT code in a table chosen by whether the buyer country
 * appears in the EU country list, then, only when the rate compares equal to zero, looks up the
 * exemption code matched on the VAT code just found. Each table is read from a local directory
 * first and from a global directory only when the local read yields nothing. Results are not
 * returned but left in the public fields, and any failure sets _ExisteErreursOneFacture.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

using Microsoft.VisualBasic;

using CalneLia.BillingCore.Database;


using BillingDAO.Libraries;
using BillingDAO.DataSets;

namespace BillingDAO.LibrariesBdd
{
    public class ClsCodesVATCodesVATEX
    {
        /// <summary>
        /// Table file names; each is appended to a directory taken from ClassesDAO.CoalaIni, so the
        /// same name is looked up in both the local and the global directory.
        /// </summary>
        private const string VATCategoryCode_PaysUETxt = "VATCategoryCode_PaysUE.txt";
        private const string VATCategoryCode_PaysHorsUETxt = "VATCategoryCode_PaysHorsUE.txt";
        private const string CodesPaysIso_UETxt = "CodesPaysIso_UE.txt";
        private const string VATCategoryCode_VATEXCodeTxt = "VATCategoryCode_VATEXCode.txt";
        /// <summary>
        /// Buyer-country value that marks a fallback row, used for any buyer country that has no
        /// row of its own for the same seller and rate.
        /// </summary>
        private const string CodePaysIsoAutre = "Autre";
        private string _CodePaysAcheteur;
        private string _CodePaysVendeur;
        private double? _TauxTVALigneFacture;
        private EnumEndPrgException _EnumEndPrgException;

        /// <summary>
        /// Outputs filled by ChercherCodeVAT; they start as empty strings, so a caller reading them
        /// after a failed lookup gets "" rather than null.
        /// </summary>
        public string _CodeVAT;
        public string _LibelleVAT;
        public string _CodeVATEX;
        public string _LibelleExoneration;
        /// <summary>
        /// Nothing in this class sets the flag back to false after the constructor. _DescrErreur is
        /// set only by ChercherCodeVAT, so an exception caught in a read method sets the flag but
        /// leaves the description as it was.
        /// </summary>
        public bool _ExisteErreursOneFacture;
        public string _DescrErreur;

        private ArgumentsDAO ArgumentsDAO { get; set; }

        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Constructeur
        /// </summary>
        public ClsCodesVATCodesVATEX(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO, string codePaysAcheteur, string codePaysVendeur
            , double? tauxTVALigneFactureArg, EnumEndPrgException enumEndPrgExceptionArg)
        {

            ArgumentsDAO = myArgumentsDAO;

            ClassesDAO = myClassesDAO;

            _CodePaysAcheteur = codePaysAcheteur;
            _CodePaysVendeur = codePaysVendeur;
            _TauxTVALigneFacture = tauxTVALigneFactureArg;
            _EnumEndPrgException = enumEndPrgExceptionArg;

            _CodeVAT = "";
            _LibelleVAT = "";
            _CodeVATEX = "";
            _LibelleExoneration = "";

            _ExisteErreursOneFacture = false;
            _DescrErreur = "";
        }

        /// <summary>
        /// A country counts as EU if it is listed in either copy; a missing or non-matching local
        /// file falls through to the global one.
        /// </summary>
        private bool IsPaysAcheteurDansUE()
        {
            bool bUE = IsPaysAcheteurDansUELocalGlobal(true);

            if (!bUE)
            {
                bUE = IsPaysAcheteurDansUELocalGlobal(false);
            }

            return bUE;
        }

        /// <summary>
        /// bLocalArg selects the local or the global common-models directory; the path is that
        /// directory passed through szRajouteAntiBarre, followed by the EU list file name.
        /// </summary>
        private bool IsPaysAcheteurDansUELocalGlobal(bool bLocalArg)
        {

            string szPath = "";

            if (bLocalArg)
            {
                szPath = ClassesDAO.CoalaIni.szPathLocalModelesCommun();
            }
            else
            {
                szPath = ClassesDAO.CoalaIni.szPathGlobalModelesCommun();
            }

            szPath = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPath) + CodesPaysIso_UETxt;

            return ReadFileCodesPaysIso_UETxt(szPath);

        }

        /// <summary>
        /// Lit un fichier txt et renvoi true si le code Pays est dans l'UE et false si le code Pays est Hors UE.
        /// </summary>
        /// <param name="pathFileNameTxt"></param>
        /// <returns></returns>
        private bool ReadFileCodesPaysIso_UETxt(string pathFileNameTxt)
        {
            // A missing file is not an error: the method returns false and the buyer is treated as
            // outside the EU.
            bool bifPaysAcheteurDansUE = false;

            try
            {
                if (File.Exists(pathFileNameTxt))
                {

                    string[] lines = File.ReadAllLines(pathFileNameTxt);

                    int iRes = 0;

                    // Lines are compared whole with ==, so the match is case-sensitive and
                    // untrimmed; a code with a trailing space or in the header line never matches.
                    foreach (string line in lines)
                    {
                        iRes++;

                        // Nous sautons la première ligne qui est une ligne contenant les libellés des champs
                        if (iRes > 1)
                        {
                            if (line == _CodePaysAcheteur)
                            {
                                bifPaysAcheteurDansUE = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _ExisteErreursOneFacture = true;

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex
                    , "ReadFileCodesPaysIso_UETxtTxt", "Erreur", EnumWithArgLineCmde.No, _EnumEndPrgException
                    , EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);

                bifPaysAcheteurDansUE = false;
            }

            return bifPaysAcheteurDansUE;
        }


        /// <summary>
        /// With a rate of 20, only the VAT code is searched; with a rate of 0, the VATEX code is
        /// searched too. Each failure stops here with a description that names the rate and both
        /// countries.
        /// </summary>
        public void ChercherCodeVAT()
        {
            // Recherche du code de TVA.
            if (!GetVATCategoryCode_PaysTxt())
            {
                _ExisteErreursOneFacture = true;

                _DescrErreur = string.Format("Impossible de rechercher le code de TVA associé au taux de TVA {0}", _TauxTVALigneFacture)
                    + ", au code pays vendeur " + _CodePaysVendeur + " et au code pays acheteur " + _CodePaysAcheteur + ".";

                return;
            }

            // Recherche du code EXO de TVA.
            if ((ClassesDAO.CopyLibrary.lfNullZero(_TauxTVALigneFacture) == 0) && !GetVATCategoryCode_VATEXCodeTxt())
            {
                _ExisteErreursOneFacture = true;

                _DescrErreur = "Impossible de rechercher le code d'exonération de TVA.";

                return;
            }
        }

        /// <summary>
        /// The global table is read only when the local one produced no code, including when the
        /// local file does not exist.
        /// </summary>
        private bool GetVATCategoryCode_PaysTxt()
        {

            bool bExisteCodeEtLibelleVAT = ReadFileVATCategoryCode_PaysTxtLocalGlobal(true);

            if (!bExisteCodeEtLibelleVAT)
            {
                bExisteCodeEtLibelleVAT = ReadFileVATCategoryCode_PaysTxtLocalGlobal(false);
            }

            return bExisteCodeEtLibelleVAT;
        }

        /// <summary>
        /// sLocalArg => True pour ecrire en local, False pour ecrire en global
        /// </summary>
        private bool ReadFileVATCategoryCode_PaysTxtLocalGlobal(bool bLocalArg)
        {
            string szPath = "";

            string szLeNom = "";

            // IsPaysAcheteurDansUE runs on every call, so the EU list files are read again for the
            // local attempt and again for the global one.
            if (IsPaysAcheteurDansUE())
            {
                szLeNom = VATCategoryCode_PaysUETxt;
            }
            else
            {
                szLeNom = VATCategoryCode_PaysHorsUETxt;
            }

            // bLocalArg picks the local or the global invoice-models directory; this method only
            // reads the file.
            if (bLocalArg)
            {
                szPath = ClassesDAO.CoalaIni.szPathLocalModelesGi2Factures();
            }
            else
            {
                szPath = ClassesDAO.CoalaIni.szPathGlobalModelesGi2Factures();
            }

            szPath = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPath) + szLeNom;

            return ReadFileVATCategoryCode_PaysTxt(szPath);

        }

        /// <summary>
        /// Lit un fichier txt et recuperer le code et le libellé d'une TVA.
        /// <para>
        /// Le principe impose que la TVA/Autre soit définit en premier dans le fichier.
        /// </para>
        /// <para>
        /// Le fichier doit comprendre la ligne des titres.
        /// </para>
        /// </summary>
        /// <param name="pathFileNameTxt"></param>
        /// <returns></returns>
        private bool ReadFileVATCategoryCode_PaysTxt(string pathFileNameTxt)
        {
            string sCodePaysVendeur;
            string sCodePaysAcheteur;
            string sLibTVA;
            string sCodeTVA;
            string sTauxTVA;

            string sCodeVATDefaut;
            string sCodeVATChoisit;

            string sLibelleVATDefaut;
            string sLibelleVATChoisit;

            double? dTauxTVA;

            bool bExisteCodeEtLibelleVAT = false;

            sCodeVATDefaut = "";
            sCodeVATChoisit = "";

            sLibelleVATDefaut = "";
            sLibelleVATChoisit = "";

            // Recherche du numero de TVA.
            try
            {

                if (File.Exists(pathFileNameTxt))
                {

                    string[] lines = File.ReadAllLines(pathFileNameTxt);

                    int iRes = 0;

                    foreach (string line in lines)
                    {
                        iRes++;

                        // Nous sautons la première ligne qui est une ligne contenant les libellés des champs
                        if (iRes > 1)
                        {
                            // A data line must split on tabs into exactly five fields (UBound 4 is
                            // the highest index): seller country, buyer country, VAT code, label,
                            // rate. Lines with any other count are skipped silently.
                            string[] fields = line.Split('\t');

                            if (Information.UBound(fields, 1) == 4)
                            {

                                sCodePaysVendeur = fields[0];
                                sCodePaysAcheteur = fields[1];
                                sCodeTVA = fields[2];
                                sLibTVA = fields[3];
                                sTauxTVA = fields[4];

                                // The seller must match exactly; the rate text is parsed and
                                // compared with the line's rate through lfNullZero on both sides,
                                // using exact double equality.
                                if (sCodePaysVendeur == _CodePaysVendeur)
                                {

                                    dTauxTVA = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithStringAndFormateNombre(sTauxTVA, true, false);

                                    if (ClassesDAO.CopyLibrary.lfNullZero(dTauxTVA) == ClassesDAO.CopyLibrary.lfNullZero(_TauxTVALigneFacture))
                                    {

                                        // Among the rows matching seller and rate, the first row
                                        // with buyer "Autre" gives the default and the first row
                                        // with the exact buyer gives the chosen code; later rows
                                        // are ignored once a non-blank code is kept. Example: rows
                                        // (FR, Autre, A, ..., 20) and (FR, DE, B, ..., 20) give B
                                        // for buyer DE and A for buyer IT.
                                        if (string.IsNullOrWhiteSpace(sCodeVATDefaut) && sCodePaysAcheteur == ClsCodesVATCodesVATEX.CodePaysIsoAutre)
                                        {
                                            sCodeVATDefaut = sCodeTVA;

                                            sLibelleVATDefaut = sLibTVA;
                                        }

                                        if (string.IsNullOrWhiteSpace(sCodeVATChoisit) && sCodePaysAcheteur == _CodePaysAcheteur)
                                        {
                                            sCodeVATChoisit = sCodeTVA;

                                            sLibelleVATChoisit = sLibTVA;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The specific code wins over the default. These assignments run even when the
                // file is missing, so _CodeVAT is reset to "" and false is returned, which sends
                // GetVATCategoryCode_PaysTxt on to the global file.
                if (!string.IsNullOrWhiteSpace(sCodeVATChoisit))
                {
                    _CodeVAT = sCodeVATChoisit;
                    _LibelleVAT = sLibelleVATChoisit;
                }
                else
                {
                    _CodeVAT = sCodeVATDefaut;
                    _LibelleVAT = sLibelleVATDefaut;
                }

                if (!string.IsNullOrWhiteSpace(_CodeVAT))
                {
                    bExisteCodeEtLibelleVAT = true;
                }
            }
            catch (Exception ex)
            {
                _ExisteErreursOneFacture = true;

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex
                    , "ReadFileVATCategoryCode_PaysTxt", "Erreur", EnumWithArgLineCmde.No, _EnumEndPrgException
                    , EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);

                bExisteCodeEtLibelleVAT = false;
            }

            return bExisteCodeEtLibelleVAT;
        }

        /// <summary>
        /// The global exemption table is read only when the local one produced no code.
        /// </summary>
        private bool GetVATCategoryCode_VATEXCodeTxt()
        {
            bool bExisteCodeVATEX = ReadFileVATCategoryCode_VATEXCodeTxtLocalGlobal(true);

            if (!bExisteCodeVATEX)
            {
                bExisteCodeVATEX = ReadFileVATCategoryCode_VATEXCodeTxtLocalGlobal(false);
            }

            return bExisteCodeVATEX;
        }

        /// <summary>
        /// sLocalArg => True pour ecrire en local, False pour ecrire en global
        /// </summary>
        private bool ReadFileVATCategoryCode_VATEXCodeTxtLocalGlobal(bool bLocalArg)
        {
            string szPath = "";

            // Unlike the VAT table, the exemption table does not depend on whether the buyer is in
            // the EU.
            string szLeNom = VATCategoryCode_VATEXCodeTxt;

            if (bLocalArg)
            {
                szPath = ClassesDAO.CoalaIni.szPathLocalModelesGi2Factures();
            }
            else
            {
                szPath = ClassesDAO.CoalaIni.szPathGlobalModelesGi2Factures();
            }

            szPath = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPath) + szLeNom;

            return ReadFileVATCategoryCode_VATEXCodeTxt(szPath);

        }

        /// <summary>
        /// Lit un fichier txt et recuperer le code VATEX et le libellé
        /// </summary>
        /// <param name="pathFileNameTxt"></param>
        /// <returns></returns>
        private bool ReadFileVATCategoryCode_VATEXCodeTxt(string pathFileNameTxt)
        {
            string sCodePaysVendeur;
            string sCodePaysAcheteur;
            string sCodeTVA;
            string sCodeTVAEX;
            string sLibTVAEX;

            string sCodeVATEXDefaut;
            string sCodeVATEXChoisit;

            string sLibelleVATEXDefaut;
            string sLibelleVATEXChoisit;

            bool bExisteCodeVATEX = false;

            sCodeVATEXDefaut = "";
            sCodeVATEXChoisit = "";

            sLibelleVATEXDefaut = "";
            sLibelleVATEXChoisit = "";

            // Recherche du code VATEX.
            try
            {

                if (File.Exists(pathFileNameTxt))
                {

                    string[] lines = File.ReadAllLines(pathFileNameTxt);

                    int iRes = 0;

                    foreach (string line in lines)
                    {
                        iRes++;

                        // Nous sautons la première ligne qui est une ligne contenant les libellés des champs
                        if (iRes > 1)
                        {
                            string[] fields = line.Split('\t');

                            // Five fields are expected here: seller country, buyer country, VAT
                            // code, exemption code, exemption label.
                            if (Information.UBound(fields, 1) == 4)
                            {

                                sCodePaysVendeur = fields[0];
                                sCodePaysAcheteur = fields[1];
                                sCodeTVA = fields[2];
                                sCodeTVAEX = fields[3];
                                sLibTVAEX = fields[4];

                                // Rows must match both the seller and the _CodeVAT already found,
                                // so if this runs before the VAT lookup, no row matches.
                                if ((sCodePaysVendeur == _CodePaysVendeur) && (sCodeTVA == _CodeVAT))
                                {
                                    // The same rule as for the VAT table: the first "Autre" row is
                                    // the default, and the first row with the exact buyer is the
                                    // chosen one.
                                    if (string.IsNullOrWhiteSpace(sCodeVATEXDefaut) && sCodePaysAcheteur == ClsCodesVATCodesVATEX.CodePaysIsoAutre)
                                    {
                                        sCodeVATEXDefaut = sCodeTVAEX;

                                        sLibelleVATEXDefaut = sLibTVAEX;
                                    }

                                    if (string.IsNullOrWhiteSpace(sCodeVATEXChoisit) && sCodePaysAcheteur == _CodePaysAcheteur)
                                    {
                                        sCodeVATEXChoisit = sCodeTVAEX;

                                        sLibelleVATEXChoisit = sLibTVAEX;
                                    }
                                }
                            }
                        }
                    }
                }

                // The exact buyer row wins; when neither is found, both outputs become "" and
                // false is returned, leading to the global file or to an error in ChercherCodeVAT.
                if (!string.IsNullOrWhiteSpace(sCodeVATEXChoisit))
                {
                    _CodeVATEX = sCodeVATEXChoisit;
                    _LibelleExoneration = sLibelleVATEXChoisit;
                }
                else
                {
                    _CodeVATEX = sCodeVATEXDefaut;
                    _LibelleExoneration = sLibelleVATEXDefaut;
                }

                if (!string.IsNullOrWhiteSpace(_CodeVATEX))
                {
                    bExisteCodeVATEX = true;
                }
            }
            catch (Exception ex)
            {
                _ExisteErreursOneFacture = true;

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex
                    , "ReadFileVATCategoryCode_VATEXCodeTxt", "Erreur", EnumWithArgLineCmde.No, _EnumEndPrgException
                    , EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);

                bExisteCodeVATEX = false;
            }

            return bExisteCodeVATEX;
        }

    }
}
