/*
 * Validates and normalises GUID strings, converts text into nullable numbers, and reads settings
 * held by ArgumentsDAO and by ClassesDAO's ini reader. In the numeric converters, the value
 * -2147483648 (int.MinValue) counts as "no value" and becomes null. When bNullArg is false, null
 * becomes 0. Conversion errors are caught and passed to
 * ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException rather than thrown, so callers get
 * null or 0 instead of an exception. The object overload of lfConvertChaineEnDouble feeds
 * lfConvertChaineCoalaEnDouble, which in turn calls the string overload.
 */
using CalneLia.BillingCore.Database;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;
using System.Windows.Forms;

namespace BillingDAO.Libraries
{
    /// <summary>
    /// Class Librairie
    /// </summary>
    public partial class Library
    {
        /// <summary>
        /// Accepts only two lengths: 36 characters for the bare 8-4-4-4-12 form, or 38 when wrapped
        /// in braces. Any other length returns false before a character is examined.
        /// </summary>
        public bool bVerifierCoherenceGuid(string szGuidArg)
        {
            string szGuid = "";
            int lLenGuid = szGuidArg.Length;
            switch (lLenGuid)
            {
                case 36://No braces
                    break;
                case 38://With braces
                    break;
                default://Incorrect Format
                    return false;
            }

            bool bVerif = true;

            // In the 38-character case, the braces are checked first and then dropped; the 36
            // inner characters are uppercased so the hex test below also accepts lowercase digits.
            if (lLenGuid == 38)
            {
                if (szGuidArg.Substring(0, 1) != "{")
                {
                    bVerif = false;
                }
                else if (szGuidArg.Substring(lLenGuid - 1, 1) != "}")
                {
                    bVerif = false;
                }
                else
                {
                    szGuid = szGuidArg.Substring(1, 36).ToUpper();
                }
            }
            else
            {
                szGuid = szGuidArg.ToUpper();
            }

            // The loop stops at the first bad character, because bVerif is part of the loop
            // condition.
            for (int i = 0; (i < 36) && (bVerif == true); i++)
            {
                string szChar = szGuid.Substring(i, 1);

                // Indexes 8, 13, 18 and 23 are where hyphens fall in the 8-4-4-4-12 layout (8,
                // then 8+1+4, and so on). Every other position must be a hex digit.
                switch (i)
                {
                    case 8:
                    case 13:
                    case 18:
                    case 23:
                        if (szChar != "-")
                        {
                            bVerif = false;
                        }
                        break;
                    default:
                        if ("ABCDEF0123456789".IndexOf(szChar) == -1)
                        {
                            bVerif = false;
                        }
                        break;
                }
            }

            return bVerif;
        }

        /// <summary>
        /// Accepts either ',' or '.' as the decimal mark by rewriting the text to the current
        /// culture's separator before double.Parse. For example, "3,5" under a culture using "."
        /// becomes "3.5" and returns 3.5. Null or empty text gives null, or 0 when bNullArg is
        /// false.
        /// </summary>
        public double? lfConvertChaineEnDouble(string szChArg, bool bNullArg)
        {
            try
            {
                double? lfConvertChaineEnDouble = null;
                if (szChArg != null && szChArg.Length > 0)
                {
                    // Only a culture whose separator is exactly "." takes this branch; any other
                    // separator is treated as a comma.
                    if (NumberFormatInfo.CurrentInfo.NumberDecimalSeparator == ".")
                    {
                        lfConvertChaineEnDouble = double.Parse(szChArg.Replace(",", "."));
                    }
                    else
                    {
                        lfConvertChaineEnDouble = double.Parse(szChArg.Replace(".", ","));
                    }
                }
                if (bNullArg == false && lfConvertChaineEnDouble == null)
                {
                    lfConvertChaineEnDouble = 0;
                }
                return lfConvertChaineEnDouble;

            }
            catch (Exception ex)
            {
                // When parsing fails, the catch returns null even if bNullArg is false, because
                // the 0 substitution above is skipped.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "lfConvertChaineEnDouble", szChArg, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No);
                return null;
            }
        }

        /// <summary>
        /// Rebuilds a braced GUID from loose input. It removes every hyphen, trims braces from both
        /// ends, forces the result to 32 characters, then parses it with the Guid constructor.
        /// Non-hex characters make that constructor throw, and nothing here catches it.
        /// </summary>
        public string SanitizeGuid(string guid)
        {
            // Supprimer les tirets
            string temp_guid = guid.Replace("-", "");

            // Supprimer les accolades en début et en fin
            temp_guid = temp_guid.Trim('{', '}');

            // Assurer que le GUID est de longueur 32 après avoir retiré les tirets et les accolades
            if (temp_guid.Length < 32)
            {
                // Short input is padded with leading zeros. For example, "ABC" becomes 29 zeros
                // followed by "ABC".
                temp_guid = temp_guid.PadLeft(32, '0');
            }
            else if (temp_guid.Length > 32)
            {
                // Long input keeps its last 32 characters. For example, 34 characters lose the
                // first 2.
                temp_guid = temp_guid.Remove(0, temp_guid.Length - 32);
            }

            // Convertir la chaîne en objet Guid puis réinsérer les tirets et les accolades.
            Guid realGuid = new Guid(temp_guid);

            // Format "B" yields braces, hyphens and lowercase hex, so "ABC" comes back as
            // "{00000000-0000-0000-0000-000000000abc}".
            return realGuid.ToString("B");
        }


        /// <summary>
        /// Like the string overload, but a parsed value of -2147483648 also becomes null. Because
        /// the inner call returns null on a parse error, unparsable text ends up as 0 here when
        /// bNullArg is false.
        /// </summary>
        public double? lfConvertChaineCoalaEnDouble(string szChArg, bool bNullArg)
        {
            try
            {
                double? lfConvertChaineEnDouble = this.lfConvertChaineEnDouble(szChArg, bNullArg);
                if (lfConvertChaineEnDouble != null && lfConvertChaineEnDouble == -2147483648)
                {
                    lfConvertChaineEnDouble = null;
                }
                // Needed for the sentinel case: the inner call had already returned a non-null
                // value, so its own 0 substitution did not run.
                if (bNullArg == false && lfConvertChaineEnDouble == null)
                {
                    lfConvertChaineEnDouble = 0;
                }
                return lfConvertChaineEnDouble;

            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "lfConvertChaineCoalaEnDouble", szChArg, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No);
                return null;
            }
        }
        /// <summary>
        /// Takes the result of lConvertChaineEnInt and applies the same rules: int.MinValue becomes
        /// null, then null becomes 0 when bNullArg is false.
        /// </summary>
        public int? lConvertChaineCoalaEnInt(string szChArg, bool bNullArg)
        {
            try
            {
                int? lConvertChaineEnInt = this.lConvertChaineEnInt(szChArg, bNullArg);
                if (lConvertChaineEnInt != null && lConvertChaineEnInt == int.MinValue)
                {
                    lConvertChaineEnInt = null;
                }
                if (bNullArg == false && lConvertChaineEnInt == null)
                {
                    lConvertChaineEnInt = 0;
                }
                return lConvertChaineEnInt;

            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "lConvertChaineCoalaEnInt", szChArg, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No);
                return null;
            }
        }
        /// <summary>
        /// Parses with int.Parse directly. The sentinel is caught by comparing the text to
        /// "-2147483648" before parsing, rather than by comparing the resulting number.
        /// </summary>
        public int? iConvertChaineCoalaEnInt(string szChArg, bool bNullArg)
        {
            try
            {
                int? iConvertChaineEnInt = null;
                if (szChArg != null && szChArg.Length > 0 && szChArg != "-2147483648")
                {
                    iConvertChaineEnInt = int.Parse(szChArg);
                }
                if (bNullArg == false && iConvertChaineEnInt == null)
                {
                    iConvertChaineEnInt = 0;
                }
                return iConvertChaineEnInt;

            }
            catch (Exception ex)
            {
                // Unlike the other converters, a parse failure here returns 0, whatever bNullArg
                // says.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "iConvertChaineCoalaEnInt", szChArg, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No);
                return 0;
            }
        }
        /// <summary>
        /// Returns true for "true" in any letter case. Null and every other string give false.
        /// </summary>
        public bool bRenvBooleanWithStringJson(string szChArg)
        {
            if (string.Compare(szChArg, "true", true) == 0) return true;
            return false;
        }
        /// <summary>
        /// Converts any object through its ToString and the Coala rules, so -2147483648 maps to
        /// null here too. A null object returns null even when bNullArg is false.
        /// </summary>
        public double? lfConvertChaineEnDouble(object objChArg, bool bNullArg)
        {
            try
            {
                if (objChArg != null)
                {
                    return this.lfConvertChaineCoalaEnDouble(objChArg.ToString(), bNullArg);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "iConvertChaineCoalaEnInt", null, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No);
                return null;
            }
        }
        /// <summary>
        /// rechecher si Coala est en dev ou pas
        /// </summary>
        /// <returns></returns>
        public bool EnDev()
        {
            return ArgumentsDAO.strArg.strArgConst.bCoalaEnDevFrm;
        }
        /// <summary>
        /// true si tout à noVersionFinLIB
        /// </summary>
        /// <returns></returns>
        public bool TesterNoVersionFinLIB()
        {
            return ArgumentsDAO.strArg.strArgTrait.bTesterNoVersionFinLIBFrm;
        }

        public string szUriServeur()
        {
            string sHttps = ClassesDAO.CoalaIni.szGetStringValueOnLocalBinCoalaIni("Http", "HTTPS");
            string szIp = ClassesDAO.CoalaIni.szGetStringValueOnLocalBinCoalaIni("Http", "IP");
            if (!string.IsNullOrEmpty(sHttps))
            {
                return "https://" + sHttps;
            }
            else
            {
                return "http://" + szIp;
            }
        }
        /// <summary>
        /// Renvoie la version Coala du programme extérieur
        /// </summary>
        /// <returns></returns>
        public int lGetNoVersionCoala()
        {
            // Convert.ToInt32 gives 0 for a null value, and throws for text that is not an
            // integer.
            return Convert.ToInt32(ArgumentsDAO.strArg.strArgConst.vszNoVersionCoala);
        }
        /// <summary>
        /// Renvoie la sous version Coala du programme extérieur
        /// </summary>
        /// <returns></returns>
        public int lGetNoSubVersionCoala()
        {
            return Convert.ToInt32(ArgumentsDAO.strArg.strArgConst.vszNoSubVersionCoala);
        }
        /// <summary>
        /// retourne la date de fin de période sans les heures et sans le pied
        /// </summary>
        /// <returns></returns>
        public DateTime? vGetDatePeriodeCoala()
        {
            return ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(ArgumentsDAO.strArg.strArgConst);
        }
        /// <summary>
        /// retourne l'id de 'utilisateur connecté à Coala sans le radical
        /// </summary>
        /// <returns></returns>
        public string szGetUserIDCoala()
        {
            return ArgumentsDAO.strArg.strArgConst.vszUserIdCoalaFrm;
        }
        /// <summary>
        /// retourne le nom du serveur
        /// </summary>
        /// <returns></returns>
        public string szGetNomServeur()
        {
            return ArgumentsDAO.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm;
        }
        /// <summary>
        /// retourne " - " + le nom du serveur
        /// </summary>
        /// <returns></returns>
        public string szGetNomServeurWithTiret()
        {
            // For a server named SRV this returns " - SRV".
            return " - " + szGetNomServeur();
        }
        /// <summary>
        /// retourne le user ID sa du serveur
        /// </summary>
        /// <returns></returns>
        public string szGetUserIdSql()
        {
            return ArgumentsDAO.strArg.strTbaSql.strSqlSvr.vszUserIdSvrFrm;
        }
        /// <summary>
        /// retourne le mot de passe sa du serveur
        /// </summary>
        /// <returns></returns>
        public string szGetPasswordSaDecrypte()
        {
            return ArgumentsDAO.strArg.strTbaSql.strSqlSvr.StruPwd.GetPassWordDecrypte();
        }
        /// <summary>
        /// retourne le nom de la bdd sql
        /// </summary>
        /// <returns></returns>
        public string szGetDatabaseNameSql()
        {
            return ArgumentsDAO.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
        }
        /// <summary>
        /// Récupérer information montée Bdd sur serveur SQL Portable
        /// </summary>
        /// <returns>bool</returns>
        public bool bServeurSqlEstPortableFrm()
        {
            return ArgumentsDAO.strArg.strTbaSql.strSqlSvr.bServeurSqlEstPortableFrm;
        }
        /// <summary>
        /// renvoi true si le nom de la bdd est différent de celui par défaut
        /// </summary>
        /// <returns></returns>
        public bool bOtherDataBaseNameSqlFrm()
        {
            return ArgumentsDAO.strArg.strArgConst.bOtherDataBaseNameSqlFrm;
        }
        /// <summary>
        /// Renvoie l'identifiant de l'application d'export données Coala assigné par l'utilisateur
        /// </summary>
        /// <returns></returns>
        public string szGetRenvCodeAppliExpDatasCoala()
        {
            return ArgumentsDAO.strArg.strArgConst.vszCodeAppliExpDatas;
        }
        /// <summary>
        /// Renvoi le type de trait à utiliser
        /// </summary>
        /// <returns></returns>
        public EnumTypeTraitMongoToSql GetEnumTypeTraitMongoToSql()
        {
            // Only EnumMajDatasFromMajStruBase.No selects SQLSage; any other value selects
            // MongoDb.
            if (ArgumentsDAO.strFiltrePrcp01.strOthersDatasXml.MajDatasFromMajStruBase == CalneLia.BillingCore.ConstantsTypes.EnumMajDatasFromMajStruBase.No)
            {
                return EnumTypeTraitMongoToSql.SQLSage;
            }
            return EnumTypeTraitMongoToSql.MongoDb;

        }
    }
}
