using System;
using System.Collections.Generic;
using System.Security;
using System.IO;
using System.Text;
using System.Threading;
using System.Linq;
using CalneLia.BillingCore.FileCopier.IntLogger;
using CalneLia.BillingCore.MsgBox;
using System.Drawing;

namespace CalneLia.BillingCore.FileCopier
{
    /// <summary>
    /// Instances carry no state, so any instance gives the same results and the methods can be
    /// called in any order.
    /// </summary>
    public class CopyLibrary
    {
        #region GUI

        #region String 

       /// <summary>
       /// Upper-cases a GUID-like string and adds a missing opening or closing brace. No GUID check
       /// is made, so "ab" becomes "{AB}" and "{ab" becomes "{AB}". Null or empty input comes back
       /// unchanged.
       /// </summary>
       public string szRenvGuidWithAccoladesAndSetUpper(string szGuidArg)
        {
            string szRenvGUID = szGuidArg;
            if (!string.IsNullOrEmpty(szRenvGUID))
            {
                szRenvGUID = szRenvGUID.ToUpper();
                if (!szRenvGUID.StartsWith("{"))
                    szRenvGUID = "{" + szRenvGUID;
                if (!szRenvGUID.EndsWith("}"))
                    szRenvGUID = szRenvGUID + "}";
            }

            return szRenvGUID;
        }


        /// <summary>
        /// Lower-case twin of the method above with the same brace rules: "AB}" becomes "{ab}", and
        /// null or empty input is returned as is.
        /// </summary>
        public string szRenvGuidWithAccoladesAndSetLower(string szGuidArg)
        {
            string szRenvGUID = szGuidArg;
            if (!string.IsNullOrEmpty(szRenvGUID))
            {
                szRenvGUID = szRenvGUID.ToLower();
                if (!szRenvGUID.StartsWith("{"))
                    szRenvGUID = "{" + szRenvGUID;
                if (!szRenvGUID.EndsWith("}"))
                    szRenvGUID = szRenvGUID + "}";
            }

            return szRenvGUID;
        }




        /// <summary>
        /// Takes a fresh value from Guid.NewGuid in upper case; with the default argument it is
        /// passed through szEnleverAccoladesOfGUID, which strips only 38-character forms that parse
        /// as a GUID.
        /// </summary>
        public string szCreateGUID(bool bWithoutAccoladesArg = true)
        {
            if (bWithoutAccoladesArg)
                return szEnleverAccoladesOfGUID(Guid.NewGuid().ToString().ToUpper());
            else
                return Guid.NewGuid().ToString().ToUpper();
        }

        /// <summary>
        /// Strips the first and last characters only when the string is exactly 38 long and
        /// Guid.TryParse accepts it, which covers the "{...}" and "(...)" forms. Anything else,
        /// including the 36-character hyphenated form, is returned unchanged. A null argument
        /// throws on the Length check.
        /// </summary>
        public string szEnleverAccoladesOfGUID(string szGuidArg)
        {
            string szRenvGUID = szGuidArg;
            if (szGuidArg.Length == 38
                && bGITestStringInUniqueIdentifier(szGuidArg))
                szRenvGUID = szGuidArg.Substring(1, 36);

            return szRenvGUID;
        }

        /// <summary>
        /// Same 38-character cut without the parse check, so any 38-character string loses its
        /// first and last character whatever it contains; other lengths pass through.
        /// </summary>
        public string szEnleverAccoladesOfGUIDWithoutTest(string szGuidArg)
        {
            string szRenvGUID;
            if (szGuidArg.Length == 38)
                szRenvGUID = szGuidArg.Substring(1, 36);
            else
                szRenvGUID = szGuidArg;

            return szRenvGUID;
        }



        /// <summary>
        /// True when Guid.TryParse accepts the text in any of its formats (32 digits, hyphenated,
        /// braced or parenthesised); null or malformed text gives false, and the catch turns any
        /// exception into false as well.
        /// </summary>
        public bool bGITestStringInUniqueIdentifier(string szGuidArg)
        {
            bool bGITestString = true;
            try
            {
                Guid oGuid;
                if (!Guid.TryParse(szGuidArg, out oGuid))
                    bGITestString = false;
            }
            catch
            {
                bGITestString = false;
            }
            return bGITestString;

        }

        /// <summary>
        /// Removes hyphens only from text that parses as a GUID, so a braced value keeps its braces
        /// and loses only its hyphens. Blank or non-GUID text is returned unchanged.
        /// </summary>
        public string szEnleverTiretsInGUID(string szGuidArg)
        {
            string szRenvGUID = szGuidArg;
            if (string.IsNullOrWhiteSpace(szRenvGUID) == false)
            {
                if (bGITestStringInUniqueIdentifier(szRenvGUID) == true)
                    szRenvGUID = szRenvGUID.Replace("-", "");
            }

            return szRenvGUID;
        }
        #endregion 
        #region Number
        /// <summary>
        /// Converts trimmed text to Int32?, giving null for blank, non-integer or out-of-range
        /// text: "12.5" and "3000000000" both fail Int32.TryParse. The two flags decide what
        /// happens to zero: only when bZeroArg is false and bNullArg is true does a parsed 0 become
        /// null, so with the defaults "0" returns 0.
        /// </summary>
        public Int32? vlRenvoieIntegerWithString(string szChaineArg, bool bNullArg = true, bool bZeroArg = true)
        {
            Int32? lRenvInteger;
            if (string.IsNullOrWhiteSpace(szChaineArg))
                lRenvInteger = null;
            else
            {
                string szChaine;
                szChaine = szChaineArg.Trim();
                if (szChaine.Length > 0)
                {
                    // The validator also accepts empty text, but length is already above zero
                    // here, so its answer comes from Int32.TryParse alone and Convert.ToInt32 on
                    // the next line cannot fail.
                    if (bNumberIntegerValideWithStringForDataGridView(szChaine))
                        lRenvInteger = System.Convert.ToInt32(szChaine);
                    else
                        lRenvInteger = null;
                }
                else
                    lRenvInteger = null;

                if (!bZeroArg & !bTesteIsNull(lRenvInteger))
                {
                    if (lRenvInteger == 0)
                    {
                        if (bNullArg)
                            lRenvInteger = null;
                    }
                }
            }

            return lRenvInteger;
        }

        /// <summary>
        /// Takes object, so a Nullable&lt;T&gt; argument is boxed; an empty nullable boxes to null,
        /// which is why the date and integer helpers can pass DateTime? or Int32? values here.
        /// </summary>
        public bool bTesteIsNull(object valb)
        {
            if (valb == null)
                return true;
            else
                return false;
        }
        
        /// <summary>
        /// Null or empty text counts as valid; otherwise the answer is Int32.TryParse under the
        /// current culture, so "42" is valid and "4.2" is not.
        /// </summary>
        public bool bNumberIntegerValideWithStringForDataGridView(string vszChaineArg)
        {
            Int32 iNbre = 0;
            bool bValideBNumberInteger;

            if ((LenNullVide(vszChaineArg) == 0))
                bValideBNumberInteger = true;
            else
                bValideBNumberInteger = Int32.TryParse(vszChaineArg, out iNbre);

            return bValideBNumberInteger;
        }
        /// <summary>
        /// Returns at most iLengthMaxArg leading characters: szLeft("abcdef", 3) is "abc", a string
        /// no longer than the limit comes back whole, and null stays null.
        /// </summary>
        public string szLeft(string szStringArg, int iLengthMaxArg)
        {
            if (szStringArg == null)
                return null;

            if (szStringArg.Length >= 0 && szStringArg.Length <= iLengthMaxArg)
                return szStringArg;

            return szStringArg.Substring(0, iLengthMaxArg);
        }
        /// <summary>
        /// Lower-cases with the current culture; null and empty text pass through unchanged.
        /// </summary>
        public string szLcase(string szStringArg)
        {
            if (szStringArg == null)
                return null;

            if (szStringArg.Length > 0)
                return szStringArg.ToLower();

            return szStringArg;
        }
        /// <summary>
        /// Upper-case counterpart with the same handling of null and empty text.
        /// </summary>
        public string szUcase(string szStringArg)
        {
            if (szStringArg == null)
                return null;

            if (szStringArg.Length > 0)
                return szStringArg.ToUpper();

            return szStringArg;
        }

        /// <summary>
        /// Guards string.Replace against a null or empty subject; the search and replacement values
        /// are handed to string.Replace as given.
        /// </summary>
        public string szReplace(string szStringArg, string szSearcheChervArg, string szReplaceArg)
        {
            if (szStringArg == null)
                return null;

            if (szStringArg.Length > 0)
                return szStringArg.Replace(szSearcheChervArg, szReplaceArg);

            return szStringArg;
        }
        /// <summary>
        /// Trimmed copy, but null for both null and "" input, whereas "   " trims to "" and is
        /// returned as "".
        /// </summary>
        public string szTrimData(string szPathArg)
        {
            string szRenvFileName = null;
            if (!string.IsNullOrEmpty(szPathArg))
                szRenvFileName = szPathArg.Trim();

            return szRenvFileName;
        }

        /// <summary>
        /// Length that treats null as 0, so callers test "null or empty" with a single comparison
        /// against zero.
        /// </summary>
        public int LenNullVide(string vszChaineArg)
        {
            Int32 iLen;
            if (vszChaineArg == null)
                iLen = 0;
            else
                iLen = vszChaineArg.Length;

            return iLen;
        }
        /// <summary>
        /// Retourne une chaine mise à '?' si null ou vide
        /// </summary>
        /// <param name="vszChaineArg"></param>
        /// <returns></returns>
        public string szNullVideWithPointInterrogation(string vszChaineArg)
        {
            // szNullVide turns null into "", so both null and "" map to "?"; whitespace such as "
            // " is returned unchanged.
            string szChaineNVPInterr;
            if (szNullVide(vszChaineArg) == "")
                szChaineNVPInterr = "?";
            else
                szChaineNVPInterr = vszChaineArg;

            return szChaineNVPInterr;
        }
        /// <summary>
        /// Retourne simplement une chaine vide si la variante null
        /// </summary>
        /// <param name="szPathArg"></param>
        /// <returns></returns>
        public string szNullVide(string szPathArg)
        {
            string szRenvFileName;
            if (szPathArg == null)
                szRenvFileName = string.Empty;
            else
                szRenvFileName = szPathArg;

            return szRenvFileName;
        }
        /// <summary>
        /// Guarantees one trailing backslash: C:\dir becomes C:\dir\, a path already ending with a
        /// backslash is returned as is, and null or whitespace gives "".
        /// </summary>
        public string szRajouteAntiBarre(string vszChaineArg)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(vszChaineArg) == false)
                {
                    // GetEnd with 1 yields the last character; any exception raised on the way is
                    // turned into "" by the catch below.
                    if (this.GetEnd(vszChaineArg, 1) == "\\")
                        return vszChaineArg;
                    else
                        return vszChaineArg + "\\";
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Last n characters; string.Substring throws ArgumentOutOfRangeException when n is
        /// negative or exceeds the length.
        /// </summary>
        public string GetEnd(string input, int n)
        {
            return input.Substring(input.Length - n, n);
        }

       
        #endregion
        #region Error

        /// <summary>
        /// Builds one tab-separated line: optional prefix text, then the exception's message, stack
        /// trace, target method and first inner message when present, then optional suffix text.
        /// Each part is preceded by a tab, so a non-empty result starts with one: ("Load", ex,
        /// null) gives a tab, "Load", a tab, the message, a tab, the stack trace and so on, and
        /// all-empty input gives "".
        /// </summary>
        public string FormateException(string argSuppl01Val, Exception ex, string argSuppl02Val)
        {
            string szErreur = string.Empty;
            string szSep = "\t";
            if (!string.IsNullOrEmpty(argSuppl01Val))
                szErreur = szErreur + szSep + argSuppl01Val;

            if (ex != null)
            {
                szErreur = szErreur + szSep + ex.Message;
                szErreur = szErreur + szSep + ex.StackTrace;
                if (ex.TargetSite != null)
                    szErreur = szErreur + szSep + ex.TargetSite.ToString();

                // Only the first inner exception's message is added; deeper inner exceptions are
                // not walked.
                if (ex.InnerException != null)
                    if (!string.IsNullOrWhiteSpace(ex.InnerException.Message))
                        szErreur = szErreur + szSep + ex.InnerException.Message;
            }

            if (!string.IsNullOrEmpty(argSuppl02Val))
                szErreur = szErreur + szSep + argSuppl02Val;

            return szErreur;
        }

        #endregion
        #region Nom de fichiers liés à la date
       /// <summary>
       /// Shorthand for GetFileNameWithDateTime with the extension "log".
       /// </summary>
       public string GetFileNameLogWithDateTime(string name, int number)
        {
            return this.GetFileNameWithDateTime(name, number, "log");
        }

       /// <summary>
       /// Produces name_yyyyMMdd_HHmmss_number.extension from the local clock; ("export", 3, "csv")
       /// gives export, an underscore, the date, an underscore, the time, then "_3.csv". Names
       /// taken within the same second differ only through number.
       /// </summary>
       public string GetFileNameWithDateTime(string name, int number, string extension)
        {
            return string.Format("{0}_{1}_{2}.{3}", new object[]
            {
                name,
                DateTime.Now.ToString("yyyyMMdd_HHmmss"),
                number,
                extension
            });
        }

        #endregion
        #region Chaine

        /// <summary>
        /// Wraps the text in double quotes without escaping quotes already inside it; null gives
        /// two quote characters, since concatenation treats null as empty.
        /// </summary>
        public string EntourerChaineWithGuillemets(string ch)
        {
            return "\"" + ch + "\"";
        }
        #endregion

        #region Méthodes FILES

        /// <summary>
        /// Returns a new folder path under the user's temp directory, made unique by a fixed prefix
        /// plus a 32-hex-digit GUID in "N" format. The folder is not created here; callers do that,
        /// for example with CreateDirectory below.
        /// </summary>
        public string GetPathTempCoalaPatcher()
        {
            return Path.Combine(Path.GetTempPath(), "Sage" + Guid.NewGuid().ToString("N"));
        }
        /// <summary>
        /// Creates the folder, with any missing parents as Directory.CreateDirectory does, unless
        /// it already exists. Returns true when it exists afterwards or already did; on any
        /// exception the path and exception go to the logger and false is returned instead of
        /// throwing.
        /// </summary>
        public bool CreateDirectory(ILogger logger, string pathTemp)
        {
            bool ok = true;
            try
            {
                if (!Directory.Exists(pathTemp))
                    Directory.CreateDirectory(pathTemp);
            }
            catch (Exception ex)
            {
                ok = false;
                logger.Error("Error. CreateDirectory. '" + pathTemp + "'.", ex);
            }
            return ok;
        }
        /// <summary>
        /// Throws on the first null argument. The French text goes to ArgumentNullException's
        /// single-string constructor, where it becomes the parameter name rather than the message.
        /// </summary>
        public void ControlArgs(params object[] args)
        {
            foreach (var a in args)
            {
                if (a == null)
                {
                    throw new ArgumentNullException("Argument à null");
                }
            }
        }

        /// <summary>
        /// Return a filename without the leading slash if it has one, i.e.
        /// "/abcd/index.htm" will return "abcd/index.htm" while "index.htm"
        /// will return itself since it does not have a leading slash
        /// </summary>
        /// <param name="path">Path to remove the leading slash from.</param>
        /// <returns>Returns a filename without the leading slash if one is had.</returns>
        public String RemoveLeadingSlash(String path)
        {
            // Removes a single leading "/" or backslash, so "//a" becomes "/a"; null throws on
            // StartsWith.
            return path.StartsWith("/") || path.StartsWith("\\") ? path.Substring(1) : path;
        }
      
        /// <summary>
        /// Daily file name: every call on the same local calendar day returns the same string, so
        /// that day's errors share one file.
        /// </summary>
        public string GetFileNameErreursHttpLog()
        {
            return "erreurs_EE_" + DateTime.Now.ToString("yyyyMMdd") + "_coalahttp.log";
        }

        /// <summary>
        /// Builds erreurs_&lt;action&gt;_&lt;yyyyMMdd&gt;_&lt;user&gt;.log; the action part and its
        /// underscore are left out when actionNameArg is blank, and a null user id adds nothing
        /// before ".log".
        /// </summary>
        public string GetFileNameErreursLogForTemporaire(string actionNameArg, string userIdCoala)
        {

            string szRenvFileName = "erreurs_";
            if (!string.IsNullOrWhiteSpace(actionNameArg))
                szRenvFileName = szRenvFileName + actionNameArg + "_";

            szRenvFileName = szRenvFileName + DateTime.Now.ToString("yyyyMMdd") + "_";
            szRenvFileName = szRenvFileName + userIdCoala;
            szRenvFileName = szRenvFileName + ".log";

            return szRenvFileName;
        }

       /// <summary>
       /// File name with extension of the entry assembly, falling back to the executing assembly
       /// when there is no entry assembly or its Location is blank; returns "" when neither has a
       /// location.
       /// </summary>
       public string GetNameExecutingAssembly()
        {
            var strEntryAssemblyPath = System.Reflection.Assembly.GetEntryAssembly()?.Location;

            if (!string.IsNullOrWhiteSpace(strEntryAssemblyPath))
            {
                var chAssemblyName = Path.GetFileName(strEntryAssemblyPath);
                return chAssemblyName;
            }

            var strAssemblyPath = System.Reflection.Assembly.GetExecutingAssembly().Location;

            if (string.IsNullOrWhiteSpace(strAssemblyPath))
            {
                return string.Empty;
            }

            var sAssemblyName = Path.GetFileName(strAssemblyPath);
            return sAssemblyName;
        }
       /// <summary>
       /// Makes a copy of a semicolon-separated connection string fit for an error log: each item
       /// whose key, after trimming and lower-casing, starts with "password" or "pwd" is replaced
       /// by "Password=?". Each item is re-emitted followed by ";", so "Server=s;Pwd=x" gives
       /// "Server=s;Password=?;" and an input already ending in ";" yields an empty last item and
       /// ";;". A trusted connection with endev set, blank input or any exception gives "".
       /// </summary>
       public string szRenvChaineConnectionForErreurLog(bool isDataBaseOpenedInTrustedConnection, bool endev, string szCnnArg)
        {
            string szRenvOK;
            string szCnn = szCnnArg;
            szRenvOK = string.Empty;

            try
            {
                if (isDataBaseOpenedInTrustedConnection)
                {
                    if (endev)
                        szCnn = string.Empty;
                }


                if (string.IsNullOrWhiteSpace(szCnn) == false)
                {

                    char[] separator = { ';' };
                    List<string> lszItemSplit = szCnn.Split(separator).ToList<string>();

                    foreach (string szItemSplit in lszItemSplit)
                    {
                        if (szItemSplit.Trim().ToLower().StartsWith("Password".ToLower()) || szItemSplit.Trim().ToLower().StartsWith("pwd"))
                            szRenvOK = szRenvOK + "Password=?";
                        else
                            szRenvOK = szRenvOK + szItemSplit;

                        szRenvOK = szRenvOK + ";";
                    }

                }

                else
                    szRenvOK = "";

            }
            catch
            {
                szRenvOK = "";
            }

            return szRenvOK;
        }
        
       /// <summary>
       /// Quotes the command only when it contains a space, so C:\Program Files\a.exe comes back
       /// wrapped in double quotes while C:\tools\a.exe is unchanged; null throws on Contains.
       /// </summary>
       public string szRenvCommandeBatExeWithGuillemets(string szCommandeArg)
        {
            string szCommande;
            if (szCommandeArg.Contains(" "))
                szCommande = EntourerChaineWithGuillemets(szCommandeArg);

            else
                szCommande = szCommandeArg;

            return szCommande;
        }

        #endregion
        #region Number

       /// <summary>
       /// Maps null to 0, otherwise returns the value.
       /// </summary>
       public int lNullZero(Int32? lValArg)
        {
            if (!lValArg.HasValue)
                return 0;
            else
                return lValArg.Value;

        }

        #endregion
        #region DATE

       /// <summary>
       /// Formats as "yyyy-MM-dd HH:mm:ss.fff", keeping milliseconds; null gives "".
       /// </summary>
       public string szRenvDateAAAAMMJJHHMMSSfff(DateTime? vDateArg)
        {
            string szRenvoieDate;
            if (!vDateArg.HasValue)
                szRenvoieDate = string.Empty;

            else
                szRenvoieDate = vDateArg.Value.ToString("yyyy-MM-dd HH:mm:ss.fff");

            return szRenvoieDate;
        }


        /// <summary>
        /// Builds the compact yyyyMMdd form by zero-padding each part through szCompleteJMASMH: day
        /// 5, month 3 of year 7 gives "00070305". Null gives "".
        /// </summary>
        public string szRenvoieDateAAAAMMJJ(DateTime? vDateArg)
        {
            string szJMA;
            if (bTesteIsNull(vDateArg) == false)
            {
                string szMois;
                string szJour = szCompleteJMASMH(vDateArg.Value.Day.ToString(), 2);
                szMois = szCompleteJMASMH(vDateArg.Value.Month.ToString(), 2);
                szJMA = szCompleteJMASMH(vDateArg.Value.Year.ToString(), 4) + szMois + szJour;
            }
            else
                szJMA = "";

            return szJMA;
        }
        /// <summary>
        /// Left-pads with zeros up to lNbreCarArg: ("7", 2) gives "07", while ("123", 2) stays
        /// "123" because longer text is never cut. Null throws on Length.
        /// </summary>
        public string szCompleteJMASMH(string szJMAArg, int lNbreCarArg)
        {
            int lLenJMA = szJMAArg.Length;
            string szJMARenv;
            if (lLenJMA < lNbreCarArg)
                szJMARenv = new string('0', lNbreCarArg - lLenJMA) + szJMAArg;
            else
                szJMARenv = szJMAArg;

            return szJMARenv;
        }

       /// <summary>
       /// Both wrap the clock in a nullable so the result plugs into the DateTime? helpers;
       /// vDateJour drops the time of day.
       /// </summary>
       public DateTime? vHeureCourante()
        {
            return DateTime.Now;
        }

        public DateTime? vDateJour()
        {
            return DateTime.Today;
        }

       /// <summary>
       /// Six-digit HHmmss string: 9:05:07 gives "090507"; null gives "".
       /// </summary>
       public string szRenvoieHeurePourExport02(DateTime? vHeureArg)
        {
            Int32 lS;
            Int32 lMi;
            Int32 lH;

            string szRenvoieDateHeure;

            if (bTesteIsNull(vHeureArg) == false)
            {
                lS = lSecondeDate(vHeureArg);
                lMi = lMinuteDate(vHeureArg);
                lH = lHeureDate(vHeureArg);

                szRenvoieDateHeure = this.szCompleteJMASMH(System.Convert.ToString(lH), 2);
                szRenvoieDateHeure = szRenvoieDateHeure + this.szCompleteJMASMH(System.Convert.ToString(lMi), 2);
                szRenvoieDateHeure = szRenvoieDateHeure + this.szCompleteJMASMH(System.Convert.ToString(lS), 2);
            }
            else
                szRenvoieDateHeure = "";

            return szRenvoieDateHeure;
        }
        
       /// <summary>
       /// This getter and the five below return one component of a DateTime?, or 0 when it is null;
       /// a 0 passed on to a DateTime constructor as year, month or day makes it throw.
       /// </summary>
       public int lAnneeDate(DateTime? vDateArg)
        {
            Int32 lAn;
            if (bTesteIsNull(vDateArg) == false)
                lAn = vDateArg.Value.Year;
            else
                lAn = 0;

            return lAn;
        }
       public int lMoisDate(DateTime? vDateArg)
        {
            Int32 lMois;
            if (bTesteIsNull(vDateArg) == false)
                lMois = vDateArg.Value.Month;
            else
                lMois = 0;

            return lMois;
        }
       public int lJourDate(DateTime? vDateArg)
        {
            Int32 lJour;
            if (bTesteIsNull(vDateArg) == false)
                lJour = vDateArg.Value.Day;
            else
                lJour = 0;

            return lJour;
        }
       public int lHeureDate(DateTime? vDateArg)
        {
            Int32 lHeure;
            if (bTesteIsNull(vDateArg) == false)
                lHeure = vDateArg.Value.Hour;
            else
                lHeure = 0;

            return lHeure;
        }
        
       public int lMinuteDate(DateTime? vDateArg)
        {
            Int32 lMin;
            if (bTesteIsNull(vDateArg) == false)
                lMin = vDateArg.Value.Minute;
            else
                lMin = 0;

            return lMin;
        }
       public int lSecondeDate(DateTime? vDateArg)
        {
            Int32 lSec;
            if (bTesteIsNull(vDateArg) == false)
                lSec = vDateArg.Value.Second;
            else
                lSec = 0;

            return lSec;
        }

        #endregion
        #region Math

        /// <summary>
        /// Random.Next(1, n) excludes its upper bound, so the result runs from 1 to lNbreArg - 1;
        /// it is 1 when lNbreArg is 1 and the call throws ArgumentOutOfRangeException below that. A
        /// new Random is created on each call.
        /// </summary>
        public int lNbreRandom(int lNbreArg)
        {
            var random = new System.Random();
            return random.Next(1, lNbreArg);
        }
        #endregion

        #region DLL

        /// <summary>
        /// Extension without its dot: a\b.tar.gz gives "gz", while a name without an extension or
        /// blank input gives "".
        /// </summary>
        public string szExtraitExtensionFromFileName(string szPathTgiMdbClientArg)
        {

            string szExtension = string.Empty;
            if (!string.IsNullOrWhiteSpace(szPathTgiMdbClientArg))
            {

                szExtension = System.IO.Path.GetExtension(szPathTgiMdbClientArg);
                if (!string.IsNullOrWhiteSpace(szExtension))
                    szExtension = szExtension.Substring(1);
            }
            return szExtension;
        }


       /// <summary>
       /// VB-style substring with a 1-based start: Mid("abcdef", 2, 3) is "bcd". When fewer than b
       /// characters remain it returns the rest, and a start past the length or blank input gives
       /// "".
       /// </summary>
       public String Mid(String s, int a, int b)
        {
            string szStrTronque = string.Empty;
            if (!string.IsNullOrWhiteSpace(s) && s.Length >= a)
            {
                if (s.Length >= a + b)
                    szStrTronque = s.Substring(a - 1, b);
                else
                    szStrTronque = s.Substring(a - 1);
            }
            return szStrTronque;
        }

       /// <summary>
       /// From 1-based position a to the end: Mid("abcdef", 4) is "def"; a start past the length or
       /// blank input gives "".
       /// </summary>
       public String Mid(String s, int a)
        {
            string szStrTronque = string.Empty;
            if (!string.IsNullOrWhiteSpace(s))
                if (s.Length >= a)
                    szStrTronque = s.Substring(a - 1);

            return szStrTronque;
        }
        
       /// <summary>
       /// 1-based position of the first match, 0 when absent: InStr("a/b/c", "/") is 2. Blank
       /// searched text gives 0 without searching.
       /// </summary>
       public int InStr(string searched, string sought)
        {
            int lPos = 0;
            if (!string.IsNullOrWhiteSpace(searched))
            {
                lPos = searched.IndexOf(sought) + 1;
                if (lPos < 0)
                    lPos = 0;
            }
            return lPos;
        }

       /// <summary>
       /// Same search starting at the 1-based index: InStr(3, "a/b/c", "/") looks from the third
       /// character and returns 4. An index past the length gives 0.
       /// </summary>
       public int InStr(int index, string searched, string sought)
        {
            int lPos = 0;
            if (!string.IsNullOrWhiteSpace(searched))
                if (searched.Length >= index)
                {
                    lPos = searched.IndexOf(sought, index - 1) + 1;
                    if (lPos < 0)
                        lPos = 0;
                }
            return lPos;
        }

       /// <summary>
       /// 1-based position of the last match: InStrRev on C:\a\b.txt for a backslash is 5. Either
       /// argument blank gives 0.
       /// </summary>
       public int InStrRev(string strToSearch, string strToFind)
        {
            int lPos = 0;
            if (!string.IsNullOrWhiteSpace(strToSearch) && !string.IsNullOrWhiteSpace(strToFind))
            {
                lPos = strToSearch.LastIndexOf(strToFind) + 1;
                if (lPos < 0)
                    lPos = 0;
            }
            return lPos;
        }

        /// <summary>
        /// Value ready for a database parameter: null becomes DBNull.Value, and when maxSize is
        /// given the text is cut to at most that many characters through Mid, which also turns
        /// whitespace-only text into "".
        /// </summary>
        public object GetValueFieldStringForParameter(string value, int? maxSize)
        {
            if (value == null)
                return DBNull.Value;

            if (maxSize == null)
                return value;
            else
                return this.Mid(value, 1, Convert.ToInt32(maxSize));
        }

       /// <summary>
       /// Null becomes DBNull.Value, otherwise the boxed value; the Double and DateTime versions
       /// below follow the same rule.
       /// </summary>
       public object GetValueFieldIntForParameter(int? value)
        {
            if (value == null)
                return DBNull.Value;
            else
                return value;
        }
       public object GetValueFieldDoubleForParameter(double? value)
        {
            if (value == null)
                return DBNull.Value;
            else
                return value;
        }

       public object GetValueFieldDateTimeForParameter(DateTime? value)
        {
            if (value == null)
                return DBNull.Value;
            else
                return value;
        }

        #endregion

        #region Un jour verra peut etre la BLL dans  CalneLia.Core

        #region DATE
       /// <summary>
       /// Parses a day-first date string into DateTime?, returning null for layouts it does not
       /// recognise. Accepted forms are d/m/yy and d/m/yyyy, also dd/mm/yyyy followed by a time
       /// when "/" sits at position 3, a space at 11 and ":" at 14, plus the digit-only ddmmyy and
       /// ddmmyyyy. Two-digit years go through szRenvoieAAenAAAA, and the result must pass month 1
       /// to 12, year 1902 to 3000 and a day that exists in that month.
       /// </summary>
       public DateTime? vRenvoieDateWithString(string szDateArg)
        {
            DateTime? dtRenvDate;
            Int32 lJour = 0;
            Int32 lMois = 0;
            Int32 lAnnee = 0;
            dtRenvDate = null;


            string szJourAvantSéparateur;
            string szMoisAvantSéparateur;
            string szAnneeAvantSéparateur;

            Int32 lPosDate;
            Int32 lPosSep01;
            Int32 lNoSeparateurVersChiffre;
            Int32 lPosBlanc;

            Int32 lLenDate;
            bool bDateOK = false;

            lPosBlanc = InStr(szDateArg, " ");
            lPosSep01 = InStr(szDateArg, "/");
            lPosDate = InStr(szDateArg, ":");
            lLenDate = LenNullVide(szDateArg);

            string szDate;
            // A value with a time part keeps only its first ten characters; lLenDate still holds
            // the original length.
            if (lPosSep01 == 3 && lPosBlanc == 11 && lPosDate == 14)
                szDate = Mid(szDateArg, 1, 10);
            else
                szDate = szDateArg;


            // Slash branch. For "05/03/24" the first "/" at 3 gives day "05", the next "/"
            // searched from position 4 is at 6, so the month is Mid(4, 2) = "03" and the year
            // "24", which becomes "2024": day 5, month 3, year 2024.
            if (lPosSep01 > 1)
            {
                szJourAvantSéparateur = Mid(szDate, 1, lPosSep01 - 1);
                if (lLenDate > lPosSep01)
                {
                    lNoSeparateurVersChiffre = lPosSep01;
                    lPosSep01 = InStr(lNoSeparateurVersChiffre + 1, szDate, "/");
                    // The second "/" must exist, must leave at least one month character after the
                    // first and must not be the last character; otherwise the string is rejected.
                    if ((lLenDate > lPosSep01) && (lPosSep01 != 0) && (lPosSep01 > lNoSeparateurVersChiffre + 1))
                    {
                        szMoisAvantSéparateur = Mid(szDate, lNoSeparateurVersChiffre + 1, lPosSep01 - 1 - lNoSeparateurVersChiffre);
                        szAnneeAvantSéparateur = Mid(szDate, lPosSep01 + 1);

                        if (IsNumeric(szJourAvantSéparateur) && IsNumeric(szMoisAvantSéparateur) && IsNumeric(szAnneeAvantSéparateur))
                        {
                            // A year that is neither 2 nor 4 characters comes back as "" and
                            // leaves bDateOK false.
                            szAnneeAvantSéparateur = szRenvoieAAenAAAA(szAnneeAvantSéparateur);
                            if (szAnneeAvantSéparateur != "")
                            {
                                lJour = System.Convert.ToInt32(szJourAvantSéparateur);
                                lMois = System.Convert.ToInt32(szMoisAvantSéparateur);
                                lAnnee = System.Convert.ToInt32(szAnneeAvantSéparateur);
                                bDateOK = true;
                            }
                        }
                    }
                }
            }


            // Digit-only forms: "050324" (six digits) gives day 05, month 03 and year 2024 via the
            // pivot, while "05032024" (eight digits) reads the year directly. Other lengths leave
            // bDateOK as it was.
            if ((lPosSep01 == 0) && IsNumeric(szDate))
            {
                switch (lLenDate)
                {
                    case 6:
                        lJour = System.Convert.ToInt32(Mid(szDate, 1, 2));
                        lMois = System.Convert.ToInt32(Mid(szDate, 3, 2));
                        lAnnee = System.Convert.ToInt32(szRenvoieAAenAAAA(Mid(szDate, 5, 2)));
                        bDateOK = true;
                        break;
                    case 8:
                        lJour = System.Convert.ToInt32(Mid(szDate, 1, 2));
                        lMois = System.Convert.ToInt32(Mid(szDate, 3, 2));
                        lAnnee = System.Convert.ToInt32(Mid(szDate, 5, 4));
                        bDateOK = true;
                        break;
                }
            }

            if (bDateOK)
            {
                if ((lMois <= 0) || (lMois > 12))
                    bDateOK = false;

                // Years outside 1902 to 3000 are rejected even though DateTime could represent
                // them.
                if (lAnnee > 3000 || lAnnee < 1902)
                    bDateOK = false;
            }

            if (bDateOK)
            {
                // The month's last day comes from vRechDateFinMois, so day 29 of month 2 passes
                // only in leap years: "29/02/2023" returns null.
                if ((lJour <= 0) || (lJour > lJourDate(vRechDateFinMois(new DateTime(lAnnee, lMois, 1)))))
                    bDateOK = false;
            }

            if (bDateOK)
                dtRenvDate = new DateTime(lAnnee, lMois, lJour);


            return dtRenvDate;
        }

        /// <summary>
        /// Reads exactly six trimmed characters as ddmmyy with a two-digit year; any other length,
        /// and any conversion or DateTime error such as month 13, gives null.
        /// </summary>
        public DateTime? vRenvoieDateWithJJMMAA(string vszDateArg)
        {
            string szChDate;
            DateTime? dtRenvDate;
            dtRenvDate = null;
            try
            {
                szChDate = this.szTrimData(this.szNullVide(vszDateArg));
                if (LenNullVide(szChDate) == 6)
                {

                    Int32 lJour, lMois, lAnnee;
                    lJour = System.Convert.ToInt32(Mid(szChDate, 1, 2));
                    lMois = System.Convert.ToInt32(Mid(szChDate, 3, 2));
                    lAnnee = System.Convert.ToInt32(szRenvoieAAenAAAA(Mid(szChDate, 5, 2)));

                    dtRenvDate = new DateTime(lAnnee, lMois, lJour);
                }
                else
                    dtRenvDate = null;
            }
            catch
            {
                dtRenvDate = null;
            }

            return dtRenvDate;
        }
        /// <summary>
        /// Reads ten trimmed characters with day at 1-2, month at 4-5 and year at 7-10; the
        /// separator characters are not checked, so "05-03-2024" and "05/03/2024" give the same
        /// result. Errors give null.
        /// </summary>
        public DateTime? vRenvoieDateWithJJMMAAAA(string vszDateArg)
        {
            string szChDate;
            DateTime? dtRenvDate;
            dtRenvDate = null;
            try
            {
                szChDate = this.szTrimData(this.szNullVide(vszDateArg));
                if (LenNullVide(szChDate) == 10)
                {
                    Int32 lJour, lMois, lAnnee;
                    lJour = System.Convert.ToInt32(Mid(szChDate, 1, 2));
                    lMois = System.Convert.ToInt32(Mid(szChDate, 4, 2));
                    lAnnee = System.Convert.ToInt32(szRenvoieAAenAAAA(Mid(szChDate, 7, 4)));

                    dtRenvDate = new DateTime(lAnnee, lMois, lJour);
                }
                else
                    dtRenvDate = null;
            }
            catch
            {
                dtRenvDate = null;
            }

            return dtRenvDate;
        }
        /// <summary>
        /// Reads year from 1-4, month from 6-7 and day from 9-10 of a yyyy-mm-dd shaped string,
        /// ignoring anything after the tenth character. There is no catch, so malformed text
        /// throws; only blank input gives null.
        /// </summary>
        public DateTime? vRenvoieDateWithDateEbics(string vszDateArg)
        {
            string szChDate;
            DateTime? dtRenvDate;
            szChDate = this.szTrimData(this.szNullVide(vszDateArg));
            if (LenNullVide(szChDate) > 0)
            {
                Int32 lJour, lMois, lAnnee;
                lJour = System.Convert.ToInt32(Mid(szChDate, 9, 2));
                lMois = System.Convert.ToInt32(Mid(szChDate, 6, 2));
                lAnnee = System.Convert.ToInt32(szRenvoieAAenAAAA(Mid(szChDate, 1, 4)));

                dtRenvDate = new DateTime(lAnnee, lMois, lJour);
            }
            else
                dtRenvDate = null;

            return dtRenvDate;
        }
        /// <summary>
        /// Reads eight trimmed characters as yyyyMMdd once every part passes IsNumeric; other
        /// lengths or non-numeric parts give null, while numeric but impossible values such as
        /// month 13 make the DateTime constructor throw.
        /// </summary>
        public DateTime? vRenvoieDateWithAAAAMMJJ(string vszDateArg)
        {
            string szChDate;
            DateTime? dtRenvDate;

            dtRenvDate = null;
            szChDate = this.szTrimData(this.szNullVide(vszDateArg));


            if ((LenNullVide(szChDate) == 8) && LenNullVide(szChDate) > 0)
            {
                int lAnnee, lMois, lJour;
                string szJour = Mid(szChDate, 7, 2);
                string szMois = Mid(szChDate, 5, 2);
                string szAnnee = Mid(szChDate, 1, 4);

                if (IsNumeric(szJour) && IsNumeric(szMois) && IsNumeric(szAnnee))
                {
                    lJour = Convert.ToInt32(szJour);
                    lMois = Convert.ToInt32(szMois);
                    lAnnee = Convert.ToInt32(szRenvoieAAenAAAA(szAnnee));

                    dtRenvDate = new DateTime(lAnnee, lMois, lJour);

                }
            }
            return dtRenvDate;
        }
        /// <summary>
        /// DateTime.TryParse under the current culture, returning false instead of throwing.
        /// </summary>
        public bool IsDateTime(string dateString)
        {
            DateTime dt;
            return DateTime.TryParse(dateString, out dt);
        }

        /// <summary>
        /// Accepts whatever double.TryParse does under the current culture, so "1e3" and " 7 "
        /// count as numeric; null gives false.
        /// </summary>
        public bool IsNumeric(string text)
        {
            double test;
            return double.TryParse(text, out test);
        }

        /// <summary>
        /// Expands a two-digit year with a pivot of 50: "51" to "99" become 19xx and "00" to "50"
        /// become 20xx, so "50" gives "2050". Four characters pass unchanged and any other length
        /// gives "". Non-numeric two-character text converts to 0 and gets "20".
        /// </summary>
        public string szRenvoieAAenAAAA(string szAnneeArg)
        {
            string szRenvoieAAenAAAA;
            Int32 lLenVar;
            Int32? lAnnee;
            lLenVar = this.LenNullVide(szAnneeArg);
            switch (lLenVar)
            {
                case 2:
                    lAnnee = ConvertStringToInt(szAnneeArg, false);

                    if (lAnnee > 50)
                        szRenvoieAAenAAAA = "19" + szAnneeArg;
                    else
                        szRenvoieAAenAAAA = "20" + szAnneeArg;

                    break;

                case 4:
                    szRenvoieAAenAAAA = szAnneeArg;
                    break;

                default:
                    szRenvoieAAenAAAA = "";
                    break;
            }
            return szRenvoieAAenAAAA;
        }
        /// <summary>
        /// Converts text to Int32? after rewriting "," or "." into the current culture's decimal
        /// separator. Whole numbers parse directly; decimals are rounded by Convert.ToInt32, which
        /// rounds halves to even, so "2.5" gives 2 and "3.5" gives 4. Values above int.MaxValue and
        /// unparseable text give 0; null or empty gives null, or 0 when isNull is false.
        /// </summary>
        public Int32? ConvertStringToInt(string valueCh, bool isNull)
        {
            Int32? value = null;
            double valueD;
            int valueI;
            if ((valueCh != null) && (valueCh.Length > 0))
            {
                if (System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator == ".")
                    valueCh = valueCh.Replace(",", ".");
                else
                    valueCh = valueCh.Replace(".", ",");

                if (int.TryParse(valueCh, out valueI))
                    value = valueI;
                else if (double.TryParse(valueCh, out valueD))
                {
                    if (valueD > int.MaxValue)
                        value = 0;
                    else
                        value = System.Convert.ToInt32(valueD);
                }
                else
                    value = 0;
            }
            if (!isNull)
            {
                if (value == null)
                    value = 0;
            }
            return value;
        }
        #endregion
        #region BLL DATE

       /// <summary>
       /// Returns the last day of the same month one year earlier: day 15 or day 30 of June in year
       /// Y both give 30 June of Y-1. The day is clamped with DaysInMonth before building the date,
       /// so a 29 February input does not throw. Null gives null.
       /// </summary>
       public DateTime? vRenvDateAnneePrecedenteDateFin(DateTime? vDateFinArg)
        {
            DateTime? dtRenvDate;
            if (bTesteIsNull(vDateFinArg) == false)
            {
                Int32 iJour01 = System.Convert.ToInt32(this.DatePart("d", vDateFinArg));
                Int32 iMois01 = System.Convert.ToInt32(this.DatePart("m", vDateFinArg));
                Int32 iAnnee01 = System.Convert.ToInt32(this.DatePart("yyyy", vDateFinArg));
                dtRenvDate = this.vRechDateFinMois(new DateTime(iAnnee01 - 1, iMois01, Math.Min(iJour01, DateTime.DaysInMonth(iAnnee01 - 1, iMois01))));

                if (iCompDate(this.vRechDateFinMois(vDateFinArg), vDateFinArg) == 0)
                    dtRenvDate = this.vRechDateFinMois(dtRenvDate);
            }
            else
                dtRenvDate = null;

            return dtRenvDate;
        }
       /// <summary>
       /// Same day one year earlier, clamped to the month length: 29 February of Y gives 28
       /// February of Y-1, and 10 May of Y gives 10 May of Y-1. Null gives null.
       /// </summary>
       public DateTime? vRenvDateAnneePrecedenteDateDebut(DateTime? vDateFinArg)
        {
            DateTime? dtRenvDate;
            if (bTesteIsNull(vDateFinArg) == false)
            {
                Int32 iJour01 = System.Convert.ToInt32(this.DatePart("d", vDateFinArg));
                Int32 iMois01 = System.Convert.ToInt32(this.DatePart("m", vDateFinArg));
                Int32 iAnnee01 = System.Convert.ToInt32(this.DatePart("yyyy", vDateFinArg));
                dtRenvDate = new DateTime(iAnnee01 - 1, iMois01, Math.Min(iJour01, DateTime.DaysInMonth(iAnnee01 - 1, iMois01)));
            }
            else
                dtRenvDate = null;

            return dtRenvDate;
        }

       /// <summary>
       /// First day of the input's month (vRechDateDebTS mode 3).
       /// </summary>
       public DateTime? vRechDateDebMois(DateTime? vDateFinAnArg)
        {
            return this.vRechDateDebTS(vDateFinAnArg, 3);
        }

       /// <summary>
       /// First day of the six months ending with the input's month: any day in March of Y gives 1
       /// October of Y-1.
       /// </summary>
       public DateTime? vRechDateDebSemestre(DateTime? vDateFinSemArg)
        {
            return this.vRechDateDebTS(vDateFinSemArg, 1);
        }

      /// <summary>
      /// 1 January or 1 July of the input's year, depending on which calendar half holds the input.
      /// </summary>
      public DateTime? vRechDateDebSemestreCivil(DateTime? vDateFinSemArg)
        {
            return this.vRechDateDebTS(vDateFinSemArg, 5);
        }

        /// <summary>
        /// First day of the three months ending with the input's month: February of Y gives 1
        /// December of Y-1.
        /// </summary>
        public DateTime? vRechDateDebTrim(DateTime? vDateFinTrimArg)
        {
            return this.vRechDateDebTS(vDateFinTrimArg, 2);
        }
        /// <summary>
        /// Last day of the input's month: February of a leap year gives day 29; other days of the
        /// input are ignored.
        /// </summary>
        public DateTime? vRechDateFinMois(DateTime? vDateDebAnArg)
        {
            return this.vRechDateFinTS(vDateDebAnArg, 3);
        }
        /// <summary>
        /// Last day of the six months starting with the input's month: July of Y gives 31 December
        /// of Y.
        /// </summary>
        public DateTime? vRechDateFinSemestre(DateTime? vDateDebSemArg)
        {
            return this.vRechDateFinTS(vDateDebSemArg, 1);
        }

        /// <summary>
        /// 30 June or 31 December of the input's year, depending on its calendar half.
        /// </summary>
        public DateTime? vRechDateFinSemestreCivil(DateTime? vDateDebSemArg)
        {
            return this.vRechDateFinTS(vDateDebSemArg, 5);
        }
        /// <summary>
        /// Last day of the three months starting with the input's month: November of Y gives 31
        /// January of Y+1.
        /// </summary>
        public DateTime? vRechDateFinTrim(DateTime? vDateDebTrimArg)
        {
            return this.vRechDateFinTS(vDateDebTrimArg, 2);
        }

      
       /// <summary>
       /// Steps back lNbreMoisArg months with AddMonths, which clamps the day, then adds one day
       /// (DateAdd "y" means days) when the input was the last day of its month, so a month-end
       /// input yields the start of the following period. For 31 March of Y, 12 months give 31
       /// March of Y-1 plus one day, 1 April of Y-1. With bDebutDeMoisArg the result moves to the
       /// first of its month.
       /// </summary>
       public DateTime? vRemoveMonthDate(DateTime? vDateArg, int lNbreMoisArg, bool bDebutDeMoisArg)
        {
            DateTime? dtCalculeDate;
            dtCalculeDate = this.DateAdd("m", lNbreMoisArg * -1, vDateArg);

            if (this.iCompDate(vDateArg, this.vRechDateFinMois(vDateArg)) == 0)
                dtCalculeDate = this.DateAdd("y", 1, dtCalculeDate);
                
            if (bDebutDeMoisArg)
                return this.vRechDateDebMois(dtCalculeDate);
            else
                return dtCalculeDate;
        }

        /// <summary>
        /// Builds a date lNbreMoisArg months after the input's month, on day lNoJourMoisArg clamped
        /// to that month's length; when lNoJourMoisArg is 1, one month fewer is added. The month
        /// count is split into whole years and remaining months for the year carry. Example:
        /// January of Y, day 15, 12 months gives lMoisMax 12, one extra year and no extra month, so
        /// 15 January of Y+1, and without bFinDeMoisArg one day is taken off, giving 14 January of
        /// Y+1.
        /// </summary>
        public DateTime? vAddMonthDate(DateTime? vDateArg, int lNoJourMoisArg, int lNbreMoisArg, bool bFinDeMoisArg = false)
        {
            Int32 lMois;
            Int32 lMoisEnPlus;
            Int32 lAnneeEnPlus;
            Int32 lJour;
            Int32 lJourFinDeMois;
            Int32 lMoisMax;
            Int32 lAnneeDate;

            if (lNoJourMoisArg == 1)
                lMoisMax = lNbreMoisArg - 1;
            else
                lMoisMax = lNbreMoisArg;

            lMois = this.lMoisDate(vDateArg);
            lAnneeDate = this.lAnneeDate(vDateArg);

            // Année en plus si on dépasse décembre, les années restantes si lNboMoisArg > 12
            lAnneeEnPlus = System.Convert.ToInt32(Math.Truncate((double)lMoisMax / 12d));
            // Mois en plus si lNboMoisArg > 12
            lMoisEnPlus = lMoisMax - lAnneeEnPlus * 12;

            // Wraps past December: month 11 plus 3 gives month 2 and one more year.
            if ((lMois + lMoisEnPlus) <= 12)
            {
                lMois = lMois + lMoisEnPlus;
            }
            else
            {
                lMois = lMois + lMoisEnPlus - 12;
                lAnneeEnPlus = lAnneeEnPlus + 1;
            }

            lJourFinDeMois = lJourDate(this.vRechDateFinMois(new DateTime(lAnneeDate + lAnneeEnPlus, lMois, 1)));

            if (lNoJourMoisArg > lJourFinDeMois)
                lJour = lJourFinDeMois;
            else
                lJour = lNoJourMoisArg;

            // bFinDeMoisArg returns the target month's last day; otherwise one day is taken off
            // the computed date, or off the month's last day when lNoJourMoisArg is 1.
            if (bFinDeMoisArg)
                return this.vRechDateFinMois(new DateTime(lAnneeDate + lAnneeEnPlus, lMois, lJour));
            else
            {
                if (lNoJourMoisArg == 1)
                    return this.DateAdd("y", -1, (this.vRechDateFinMois(new DateTime(lAnneeDate + lAnneeEnPlus, lMois, lJour))));
                else
                    return this.DateAdd("y", -1, (new DateTime(lAnneeDate + lAnneeEnPlus, lMois, lJour)));
            }
        }

       /// <summary>
       /// First day of the twelve months ending with the input's month: May of Y gives 1 June of
       /// Y-1, December of Y gives 1 January of Y.
       /// </summary>
       public DateTime? vRechDateDebAnnee(DateTime? vDateFinAnArg)
        {
            return this.vRechDateDebTS(vDateFinAnArg, 0);
        }

        /// <summary>
        /// 1 January of the input's year (mode 4).
        /// </summary>
        public DateTime? vRechDateDebAnneeCivile(DateTime? vDateFinAnArg)
        {
            return this.vRechDateDebTS(vDateFinAnArg, 4);
        }

        /// <summary>
        /// Looks up, for the input's month, the starting month of several period kinds and the year
        /// each falls in, then returns the first day of that month for iTypeRech: 0 twelve months
        /// ending with the input month, 1 six months, 2 three months, 3 the month itself, 4
        /// calendar year, 5 calendar half, 6 calendar quarter. Only year and month of the input are
        /// read, so its day does not matter; any other mode returns null.
        /// </summary>
        public DateTime? vRechDateDebTS(DateTime? vDateFinArg, int iTypeRech)
        {

            string szMoisDeb = string.Empty;
            string szMoisFin = string.Empty;

            string szMoisDebN1 = string.Empty;
            string szMoisFinN1 = string.Empty;

            string szAnnee;
            string szAnneeN1;
            string szAnneeN2;
            string szMoisDebCivil;
            string szMoisDebTrimCivil;
            string szAnneeN2Civile;

            // Récup année
            Int32 iAnnee = System.Convert.ToInt32(this.DatePart("yyyy", vDateFinArg));

            Int32 lAnnee = iAnnee;
            Int32 lAnneeN1 = iAnnee;
            Int32 lAnneeN2 = iAnnee;
            Int32 lAnneeN2Civile = iAnnee;

            string szMoisDebCiv = "01";

            // Récup mois
            Int32 iMois = System.Convert.ToInt32(this.DatePart("m", vDateFinArg));


            // Table columns: szMoisDeb is the input month minus two (three-month start), szMoisFin
            // minus five (six-month start), szMoisDebN1 plus one (twelve-month start), szMoisFinN1
            // the month itself, szMoisDebCivil the calendar-half start and szMoisDebTrimCivil the
            // calendar-quarter start, all wrapping around the year. The matching year drops by one
            // when the wrap crosses January: for month 3 the three-month start is 01 of Y, the
            // six-month start 10 of Y-1 and the twelve-month start 04 of Y-1.
            switch (iMois)
            {
                case 1:
                    szMoisDeb = "11";
                    szMoisFin = "08";

                    szMoisDebN1 = "02";
                    szMoisFinN1 = "01";
                    
                    szMoisDebCivil = "01";
                    szMoisDebTrimCivil = "01";

                    lAnneeN1 = iAnnee - 1;
                    lAnneeN2 = iAnnee - 1;
                    lAnneeN2Civile = iAnnee - 1;
                    
                    break;

                case 2:
                    szMoisDeb = "12";
                    szMoisFin = "09";

                    szMoisDebN1 = "03";
                    szMoisFinN1 = "02";

                    szMoisDebCivil = "01";
                    szMoisDebTrimCivil = "01";

                    lAnneeN1 = iAnnee - 1;
                    lAnneeN2 = iAnnee - 1;
                    lAnneeN2Civile = iAnnee - 1;

                    break;

                case 3:
                    szMoisDeb = "01";
                    szMoisFin = "10";

                    szMoisDebN1 = "04";
                    szMoisFinN1 = "03";

                    szMoisDebCivil = "01";
                    szMoisDebTrimCivil = "01";

                    lAnneeN1 = iAnnee - 1;
                    lAnneeN2 = iAnnee - 1;
                    
                    break;

                case 4:
                    szMoisDeb = "02";
                    szMoisFin = "11";

                    szMoisDebN1 = "05";
                    szMoisFinN1 = "04";

                    szMoisDebCivil = "01";
                    szMoisDebTrimCivil = "04";

                    lAnneeN1 = iAnnee - 1;
                    lAnneeN2 = iAnnee - 1;
                    
                    break;

                case 5:
                    szMoisDeb = "03";
                    szMoisFin = "12";

                    szMoisDebN1 = "06";
                    szMoisFinN1 = "05";

                    szMoisDebCivil = "01";
                    szMoisDebTrimCivil = "04";

                    lAnneeN1 = iAnnee - 1;
                    lAnneeN2 = iAnnee - 1;

                    break;

                case 6:
                    szMoisDeb = "04";
                    szMoisFin = "01";

                    szMoisDebN1 = "07";
                    szMoisFinN1 = "06";

                    szMoisDebCivil = "01";
                    szMoisDebTrimCivil = "04";

                    lAnneeN2 = iAnnee - 1;

                    break;

                case 7:
                    szMoisDeb = "05";
                    szMoisFin = "02";

                    szMoisDebN1 = "08";
                    szMoisFinN1 = "07";

                    szMoisDebCivil = "07";
                    szMoisDebTrimCivil = "07";

                    lAnneeN2 = iAnnee - 1;

                    break;


                case 8:
                    szMoisDeb = "06";
                    szMoisFin = "03";

                    szMoisDebN1 = "09";
                    szMoisFinN1 = "08";

                    szMoisDebCivil = "07";
                    szMoisDebTrimCivil = "07";

                    lAnneeN2 = iAnnee - 1;

                    break;

                case 9:
                    szMoisDeb = "07";
                    szMoisFin = "04";

                    szMoisDebN1 = "10";
                    szMoisFinN1 = "09";

                    szMoisDebCivil = "07";
                    szMoisDebTrimCivil = "07";

                    lAnneeN2 = iAnnee - 1;

                    break;



                case 10:
                    szMoisDeb = "08";
                    szMoisFin = "05";

                    szMoisDebN1 = "11";
                    szMoisFinN1 = "10";

                    szMoisDebCivil = "07";
                    szMoisDebTrimCivil = "10";

                    lAnneeN2 = iAnnee - 1;

                    break;

                case 11:
                    szMoisDeb = "09";
                    szMoisFin = "06";

                    szMoisDebN1 = "12";
                    szMoisFinN1 = "11";

                    szMoisDebCivil = "07";
                    szMoisDebTrimCivil = "10";

                    lAnneeN2 = iAnnee - 1;

                    break;

                case 12:
                    szMoisDeb = "10";
                    szMoisFin = "07";

                    szMoisDebN1 = "01";
                    szMoisFinN1 = "12";

                    szMoisDebCivil = "07";
                    szMoisDebTrimCivil = "10";

                    break;

                default:

                    szMoisDeb = "";
                    szMoisFin = "";

                    szMoisDebN1 = "";
                    szMoisFinN1 = "";
                    szMoisDebCivil = "";
                    szMoisDebTrimCivil = "";
                    break;
            }

            szAnnee = szCompleteAnnee(lAnnee);
            szAnneeN1 = szCompleteAnnee(lAnneeN1);
            szAnneeN2 = szCompleteAnnee(lAnneeN2);
            szAnneeN2Civile = szCompleteAnnee(lAnneeN2Civile);

            // Example for a day in May of Y: mode 0 gives 1 June of Y-1, 1 gives 1 December of
            // Y-1, 2 gives 1 March of Y, 3 gives 1 May of Y, 4 gives 1 January of Y, 5 gives 1
            // January of Y and 6 gives 1 April of Y.
            switch (iTypeRech)
            {
                case 0:     // Début d'année
                    return new DateTime(System.Convert.ToInt32(szAnneeN2), System.Convert.ToInt32(szMoisDebN1), 1);
                case 1:     // Dernier semestre
                    return new DateTime(System.Convert.ToInt32(szAnneeN1), System.Convert.ToInt32(szMoisFin), 1);
                case 2:     // Dernier trimestre
                    return new DateTime(System.Convert.ToInt32(szAnneeN2Civile), System.Convert.ToInt32(szMoisDeb), 1);
                case 3:     // Mois
                    return new DateTime(System.Convert.ToInt32(szAnnee), System.Convert.ToInt32(szMoisFinN1), 1);
                case 4:     // Année Civile
                    return new DateTime(System.Convert.ToInt32(szAnnee), System.Convert.ToInt32(szMoisDebCiv), 1);
                case 5:     // Semestre Civil
                    return new DateTime(System.Convert.ToInt32(szAnnee), System.Convert.ToInt32(szMoisDebCivil), 1);
                case 6:     // Trimestre Civil
                    return new DateTime(System.Convert.ToInt32(szAnnee), System.Convert.ToInt32(szMoisDebTrimCivil), 1);
                default:
                    return null;
            }
        }


        /// <summary>
        /// Last day of the twelve months starting with the input's month: June of Y gives 31 May of
        /// Y+1.
        /// </summary>
        public DateTime? vRechDateFinAnnee(DateTime? vDateDebAnArg)
        {
            return this.vRechDateFinTS(vDateDebAnArg, 0);
        }


        /// <summary>
        /// 31 December of the input's year, built as 1 January of the next year minus one day.
        /// </summary>
        public DateTime? vRechDateFinAnneeCivile(DateTime? vDateDebAnArg)
        {
            return this.vRechDateFinTS(vDateDebAnArg, 4);
        }

        /// <summary>
        /// For the input's month, finds the first month after the requested period ends and the
        /// year it falls in, builds the first day of it and subtracts one day with DateAdd("y",
        /// -1). Modes match vRechDateDebTS: 0 twelve months starting with the input month, 1 six
        /// months, 2 three months, 3 the month, 4 calendar year, 5 calendar half, 6 calendar
        /// quarter. Only year and month of the input matter, and any other mode returns null.
        /// </summary>
        public DateTime? vRechDateFinTS(DateTime? vDateFinArg, int iTypeRech)
        {

            string szMoisDeb = string.Empty;
            string szMoisFin = string.Empty;

            string szMoisDebN1 = string.Empty;
            string szMoisFinN1 = string.Empty;

            string szMoisDebCivil = string.Empty;
            string szMoisFinCivil;
            string szMoisDebCiv = "01";

            string szAnneeN1;
            string szAnneeN2;
            string szAnneeCivil;
            string szAnneeN1Civil;

            // Récup année
            Int32 iAnnee = System.Convert.ToInt32(this.DatePart("yyyy", vDateFinArg));

            Int32 lAnneeN1 = iAnnee;
            Int32 lAnneeN2 = iAnnee;
            Int32 lAnneeCivil = iAnnee;
            Int32 lAnneeN1Civil = iAnnee + 1;

            // Récup mois
            Int32 iMois = System.Convert.ToInt32(this.DatePart("m", vDateFinArg));

            // Table columns: szMoisDeb is the input month plus three, szMoisFin plus six,
            // szMoisFinN1 plus one, szMoisDebN1 the month itself (used with the next year for
            // twelve months), szMoisDebCivil the month after the calendar half and szMoisFinCivil
            // the month after the calendar quarter; the year variables step forward by one when
            // the wrap passes December.
            switch (iMois)
            {
                case 1:
                    szMoisDeb = "04";
                    szMoisFin = "07";

                    szMoisDebN1 = "01";
                    szMoisFinN1 = "02";

                    szMoisDebCivil = "07";
                    szMoisFinCivil = "04";

                    break;

                case 2:
                    szMoisDeb = "05";
                    szMoisFin = "08";

                    szMoisDebN1 = "02";
                    szMoisFinN1 = "03";

                    szMoisDebCivil = "07";
                    szMoisFinCivil = "04";
                    break;

                case 3:
                    szMoisDeb = "06";
                    szMoisFin = "09";

                    szMoisDebN1 = "03";
                    szMoisFinN1 = "04";

                    szMoisDebCivil = "07";
                    szMoisFinCivil = "04";
                    break;

                case 4:
                    szMoisDeb = "07";
                    szMoisFin = "10";

                    szMoisDebN1 = "04";
                    szMoisFinN1 = "05";

                    szMoisDebCivil = "07";
                    szMoisFinCivil = "07"; 

                    break;

                case 5:
                    szMoisDeb = "08";
                    szMoisFin = "11";

                    szMoisDebN1 = "05";
                    szMoisFinN1 = "06";

                    szMoisDebCivil = "07";
                    szMoisFinCivil = "07";

                    break;

                case 6:
                    szMoisDeb = "09";
                    szMoisFin = "12";

                    szMoisDebN1 = "06";
                    szMoisFinN1 = "07";

                    szMoisDebCivil = "07";
                    szMoisFinCivil = "07";

                    break;

                case 7:
                    szMoisDeb = "10";
                    szMoisFin = "01";

                    szMoisDebN1 = "07";
                    szMoisFinN1 = "08";

                    szMoisDebCivil = "01";
                    szMoisFinCivil = "10";

                    lAnneeN1 = iAnnee + 1;

                    break;


                case 8:
                    szMoisDeb = "11";
                    szMoisFin = "02";

                    szMoisDebN1 = "08";
                    szMoisFinN1 = "09";

                    szMoisDebCivil = "01";
                    szMoisFinCivil = "10";

                    lAnneeN1 = iAnnee + 1;

                    break;

                case 9:
                    szMoisDeb = "12";
                    szMoisFin = "03";

                    szMoisDebN1 = "09";
                    szMoisFinN1 = "10";

                    szMoisDebCivil = "01";
                    szMoisFinCivil = "10"; 

                    lAnneeN1 = iAnnee + 1;

                    break;



                case 10:
                    szMoisDeb = "01";
                    szMoisFin = "04";

                    szMoisDebN1 = "10";
                    szMoisFinN1 = "11";

                    szMoisDebCivil = "01";
                    szMoisFinCivil = "01";

                    lAnneeN1 = iAnnee + 1;
                    lAnneeN2 = iAnnee + 1;

                    break;

                case 11:
                    szMoisDeb = "02";
                    szMoisFin = "05";

                    szMoisDebN1 = "11";
                    szMoisFinN1 = "12";

                    szMoisDebCivil = "01";
                    szMoisFinCivil = "01";

                    lAnneeN1 = iAnnee + 1;
                    lAnneeN2 = iAnnee + 1;

                    break;

                case 12:
                    szMoisDeb = "03";
                    szMoisFin = "06";

                    szMoisDebN1 = "12";
                    szMoisFinN1 = "01";

                    szMoisDebCivil = "01";
                    szMoisFinCivil = "01";

                    lAnneeN1 = iAnnee + 1;
                    lAnneeN2 = iAnnee + 1;
                    lAnneeCivil = iAnnee + 1;

                    break;

                default:

                    szMoisDeb = "";
                    szMoisFin = "";
                    szMoisDebN1 = "";
                    szMoisFinN1 = "";
                    szMoisDebCivil = "";
                    szMoisFinCivil = "";
                    break;
            }

            szAnneeN1 = szCompleteAnnee(lAnneeN1);
            szAnneeN2 = szCompleteAnnee(lAnneeN2);

            szAnneeCivil = szCompleteAnnee(lAnneeCivil);
            szAnneeN1Civil = szCompleteAnnee(lAnneeN1Civil);


            // Example for a day in August of Y: mode 0 gives 31 July of Y+1, 1 gives 31 January of
            // Y+1, 2 gives 31 October of Y, 3 gives 31 August of Y, 4 and 5 give 31 December of Y,
            // and 6 gives 30 September of Y.
            switch (iTypeRech)
            {
                case 0:     // Fin d'année
                    return this.DateAdd("y", -1, (new DateTime(System.Convert.ToInt32(szAnneeN1Civil), System.Convert.ToInt32(szMoisDebN1), 1)));
                case 1:     // Dernier semestre
                    return this.DateAdd("y", -1, (new DateTime(System.Convert.ToInt32(szAnneeN1), System.Convert.ToInt32(szMoisFin), 1)));
                case 2:     // Dernier trimestre
                    return this.DateAdd("y", -1, (new DateTime(System.Convert.ToInt32(szAnneeN2), System.Convert.ToInt32(szMoisDeb), 1)));
                case 3:     // Mois
                    return this.DateAdd("y", -1, (new DateTime(System.Convert.ToInt32(szAnneeCivil), System.Convert.ToInt32(szMoisFinN1), 1)));
                case 4:     // Année Civile
                    return this.DateAdd("y", -1, (new DateTime(System.Convert.ToInt32(szAnneeN1Civil), System.Convert.ToInt32(szMoisDebCiv), 1)));
                case 5:     // Semestre Civil
                    return this.DateAdd("y", -1, (new DateTime(System.Convert.ToInt32(szAnneeN1), System.Convert.ToInt32(szMoisDebCivil), 1)));
                case 6:     // Trimestre Civil
                    return this.DateAdd("y", -1, (new DateTime(System.Convert.ToInt32(szAnneeN2), System.Convert.ToInt32(szMoisFinCivil), 1)));
                default:                         
                    return null;
            }
        }
        /// <summary>
        /// VB-style component reader with a case-insensitive interval: "yyyy" or "yy" year, "m" or
        /// "mm" month, "d" or "dd" day, "h" hour, "n" minute, "s" second and "q" quarter, computed
        /// as (month - 1) / 3 + 1 so May gives 2. A null date or an unknown interval gives 0.
        /// </summary>
        public Int32 DatePart(string interval, DateTime? dateValue)
        {
            if (bTesteIsNull(dateValue) == false)
                switch (interval.ToLower())
                {
                    case "yyyy":
                    case "yy":
                        return dateValue.Value.Year;

                    case "mm":
                    case "m":
                        return dateValue.Value.Month;

                    case "dd":
                    case "d":
                        return dateValue.Value.Day;

                    case "hh":
                    case "h":
                        return dateValue.Value.Hour;

                    case "nn":
                    case "n":
                        return dateValue.Value.Minute;

                    case "ss":
                    case "s":
                        return dateValue.Value.Second;

                    case "q":
                        return ((dateValue.Value.Month - 1) / 3) + 1;
                }
            return 0;
        }
        /// <summary>
        /// "y", "d" and "w" all add days, "ww" adds weeks, "m" adds months with AddMonths clamping
        /// the day (31 January plus 1 gives the last day of February) and "yyyy" adds years. A null
        /// date or an unknown interval returns null.
        /// </summary>
        public DateTime? DateAdd(string interval, int number, DateTime? dateValue)
        {
            if (bTesteIsNull(dateValue) == false)
                switch (interval.ToLower())
                {
                    case "yyyy":
                        return dateValue.Value.AddYears(number);

                    case "m":
                        return dateValue.Value.AddMonths(number);

                    case "y":
                        return dateValue.Value.AddDays(number);

                    case "d":
                        return dateValue.Value.AddDays(number);

                    case "w":
                        return dateValue.Value.AddDays(number);

                    case "ww":
                        return dateValue.Value.AddDays(number * 7);

                    case "h":
                        return dateValue.Value.AddHours(number);

                    case "n":
                        return dateValue.Value.AddMinutes(number);

                    case "s":
                        return dateValue.Value.AddSeconds(number);
                }
            return null;
        }

        /// <summary>
        /// Null-aware pre-comparison: 0 when both are null, -1 when only the end is null, 1 when
        /// only the start is null, and 2 meaning both are present and still need a date comparison.
        /// </summary>
        public int iCompDateHeureWithNull(DateTime? vDateDebArg, DateTime? vDateFinArg)
        {
            Int32 iComp;
            if (bTesteIsNull(vDateFinArg))
            {
                if (bTesteIsNull(vDateDebArg))
                    iComp = 0;
                else
                    iComp = -1;
            }
            else
            {
                if (bTesteIsNull(vDateDebArg))
                    iComp = 1;
                else
                    iComp = 2;
            }

            return iComp;
        }

        /// <summary>
        /// For two present dates compares calendar days only, ignoring time: 1 when the end is
        /// later, 0 on the same day, -1 when it is earlier. The null outcomes pass through
        /// unchanged from the method above.
        /// </summary>
        public int iCompDateNull(DateTime? vDateDebArg, DateTime? vDateFinArg)
        {
            int iComp = this.iCompDateHeureWithNull(vDateDebArg, vDateFinArg);


            if (iComp == 2)
            {
                DateTime DateDebut = new DateTime(lAnneeDate(vDateDebArg), lMoisDate(vDateDebArg), lJourDate(vDateDebArg));
                DateTime DateFin = new DateTime(lAnneeDate(vDateFinArg), lMoisDate(vDateFinArg), lJourDate(vDateFinArg));

                // Si iNbreJour > 0 alors iCompDateNull = 1 si iNbreJour = 0 alors iCompDateNull = 0 sinon iCompDateNull = -1
                int iNbreJour = DaysBetween(DateDebut, DateFin);
                if (iNbreJour > 0)
                    iComp = 1;
                else if (iNbreJour == 0)
                    iComp = 0;
                else
                    iComp = -1;
            }

            return iComp;
        }
        /// <summary>
        /// Calcule le nombre de jours entre deux dates , si d1 >d2 resultat est negatif
        /// </summary>
        /// <param name="d1"></param>
        /// <param name="d2"></param>
        /// <returns></returns>
        public int DaysBetween(System.DateTime d1, System.DateTime d2)
        {
            // TotalDays is truncated toward zero, so partial days are dropped; iCompDateNull
            // removes the time part before calling it.
            TimeSpan span = d2.Subtract(d1);
            return (int)span.TotalDays;
        }

        /// <summary>
        /// Same result as iCompDateNull; iCompDate(a, b) == 0 means the same calendar day, which is
        /// how the month-end checks compare a date with vRechDateFinMois of itself.
        /// </summary>
        public int iCompDate(DateTime? vDateDebArg, DateTime? vDateFinArg)
        {
            Int32 iComp;
            iComp = this.iCompDateNull(vDateDebArg, vDateFinArg);

            return iComp;
        }

       /// <summary>
       /// Pads a year to four digits: 7 gives "0007" and 2024 stays "2024"; longer values are left
       /// as they are.
       /// </summary>
       public string szCompleteAnnee(int lAnneeArg)
        {
            string szAnnee = Convert.ToString(System.Convert.ToString(lAnneeArg));
            Int32 lLenAnnee = LenNullVide(szAnnee);

            switch (lLenAnnee)
            {
                case 0:
                    szAnnee = "0000";
                    break;
                
                case 1:
                    szAnnee = "000" + szAnnee;
                    break;
                
                case 2:
                    szAnnee = "00" + szAnnee;
                    break;
                
                case 3:
                    szAnnee = "0" + szAnnee;
                    break;
            }
            return szAnnee;

        }

        /// <summary>
        /// Null when DateTime.TryParse fails under the current culture, instead of an exception.
        /// </summary>
        public DateTime? vRenvDateWithTryParseString(string dateString)
        { 
            DateTime dtDate;
            if (DateTime.TryParse(dateString,  out dtDate))
            {
                return dtDate;
            }
            return null;
        }

        #endregion

        #region DOUBLE
        /// <summary>
        /// Null becomes "" and bZeroArg is forced to false, so a parsed 0 turns into null whenever
        /// bNullArg is true.
        /// </summary>
        public double? vlfRenvoieVariantDoubleWithString(string vszChaineArg, bool bNullArg)
        {
            string szRenvChName;
            if (bTesteIsNull(vszChaineArg))
                szRenvChName = "";
            else
                szRenvChName = vszChaineArg;

            return vlfRenvoieDoubleWithString(szRenvChName, bNullArg, false);
        }
        /// <summary>
        /// Trims, then uses double.TryParse under the current culture; blank or unparseable text
        /// gives null. With bZeroArg false and bNullArg true a parsed 0 becomes null; every other
        /// flag combination keeps 0.
        /// </summary>
        public double? vlfRenvoieDoubleWithString(string szChaineArg, bool bNullArg = true, bool bZeroArg = true)
        {
            double? lfRenvDbleStr;
            string szChaineDouble = this.szTrimData(szChaineArg);

            if (LenNullVide(szChaineDouble) > 0)
                lfRenvDbleStr = this.vlfRenvDoubleWithTryParseString(szChaineDouble);
            else
                lfRenvDbleStr = null;

            if (!bZeroArg & !bTesteIsNull(lfRenvDbleStr))
            {
                if (lfRenvDbleStr.Value == 0d)
                {
                    if (bNullArg)
                        lfRenvDbleStr = null;
                }
            }

            return lfRenvDbleStr;
        }


        public double? vlfRenvDoubleWithTryParseString(string dbleString)
        {
            double dblRenvDouble;
            if (double.TryParse(dbleString, out dblRenvDouble))
            {
                return dblRenvDouble;
            }
            return null;
        }

        /// <summary>
        /// Trims, then rewrites "," or "." into the current culture's separator, so "1,5" and "1.5"
        /// both parse as 1.5 whatever the culture; text that is not numeric after the rewrite gives
        /// null.
        /// </summary>
        public double? vlfRenvoieDoubleWithStringAndFormateNombre(string szChaineArg, bool bNullArg, bool bZeroArg)
        {
            //Conversion en string de la chaîne
            //et replace les "," par les "."
            string szChaineFormatDouble = this.vszRenvoieVariantChaine(szChaineArg, false);
            return this.vlfRenvoieDoubleWithString(this.vszFormateNombreWithSeparateurDecimal(szChaineFormatDouble), bNullArg, bZeroArg);
        }

        /// <summary>
        /// Format un nombre string soit avec une virgule soit avec un point suivant le GetDecimalSeparator()
        /// </summary>
        /// <param name="vszChaineArg">chaine à formater</param>
        /// <returns></returns>
        public string vszFormateNombreWithSeparateurDecimal(string vszChaineArg)
        {
            return vszFormateNombreWithSeparateurDecimalInArg(vszChaineArg, this.szGetDecimalSeparator());
        }

        /// <summary>
        /// Format un nombre string soit avec une virgule soit avec un point suivant le szDecimalSeparatorArg en Arg
        /// </summary>
        /// <param name="vszChaineArg">chaine à formater</param>
        /// <param name="szDecimalSeparatorArg">point ou virgule</param>
        /// <returns></returns>
        public string vszFormateNombreWithSeparateurDecimalInArg(string vszChaineArg, string szDecimalSeparatorArg)
        {
            string szChaineFormatDouble;
            if (string.IsNullOrWhiteSpace(vszChaineArg))
                szChaineFormatDouble = null;
            else
            {
                // Only the other separator is replaced, so with "." the text "1,5" becomes "1.5"
                // but "1.234,5" becomes "1.234.5", fails IsNumeric and yields null. An
                // unrecognised separator leaves the text unchanged.
                switch (szDecimalSeparatorArg)
                {
                    case ".":
                        szChaineFormatDouble = vszChaineArg.Replace(",", ".");
                        break;

                    case ",":
                        szChaineFormatDouble = vszChaineArg.Replace(".", ",");
                        break;
                    
                    default:
                        szChaineFormatDouble = vszChaineArg;
                        break;
                }
                if (!this.IsNumeric(szChaineFormatDouble))
                    szChaineFormatDouble = null;
            }
            return szChaineFormatDouble;
        }

        /// <summary>
        /// Null and blank text give null when bNullArg is true, or "" when it is false; other text
        /// is returned trimmed.
        /// </summary>
        public string vszRenvoieVariantChaine(string vszChaineArg, bool bNullArg = true)
        {
            string szRenvChName;

            if (bTesteIsNull(vszChaineArg))
                szRenvChName = "";
            else
                szRenvChName = this.szTrimData(vszChaineArg);

            if (LenNullVide(szRenvChName) == 0)
            {
                if (bNullArg)
                    szRenvChName = null;
            }

            return szRenvChName;
        }


        /// <summary>
        /// Formats 0.1 under the current culture and takes the second character: "0.1" gives "."
        /// and "0,1" gives ",".
        /// </summary>
        public string szGetDecimalSeparator()
        {
            return (Mid(Convert.ToString(0.1), 2, 1));
        }
        #endregion
        #region CRYPTE

        /// <summary>
        /// Positive counts shift left, negative counts shift right by their magnitude with the
        /// int's sign kept: BitShift(97, -4) is 6 and BitShift(6, 4) is 96.
        /// </summary>
        public int BitShift(int i1, int i2)
        {
            if (i2 >= 0)
            {
                return (i1 << i2);
            }
            else
            {
                return (i1 >> -i2);
            }
        }
        /// <summary>
        /// Return SecureString
        /// </summary>
        /// <param name="szChaineCrypteeArg"></param>
        /// <returns></returns>
        public System.Security.SecureString DecodeAsSecureString(string szChaineCrypteeArg)
        {
            if (szChaineCrypteeArg == null)
                return null;

            // Reverses szCryptePassWordCoala into a SecureString: each pair of input characters
            // gives one character, the first supplying the high four bits and the second the low
            // four after removing the 32-plus-counter offset and the counter XOR. The result is
            // XORed with the previous plain character, 32 at the start, and the counter cycles 1
            // to 10 as in the encoder. There is no catch here, and the string is made read-only
            // before it is returned.
            var szChaineRenvDecryptee = new System.Security.SecureString();

            Int32 iPosInChaine = 1;

            Int32 lLenDeChaine = this.LenNullVide(szChaineCrypteeArg);
            Int32 iIterChaineDeMinusUn = 0;
            bool bEOF = false;
            int iValAntPrec = 32;
            while (!bEOF)
            {
                iIterChaineDeMinusUn = iIterChaineDeMinusUn + 1;
                
                // Convert.ToByte throws OverflowException when Asc returns a value above 255; past
                // the end of the input, Mid returns "" and Asc gives 0.
                byte cFirstByteOfChBefore = System.Convert.ToByte(this.Asc(this.Mid(szChaineCrypteeArg, iPosInChaine, 1)));
                byte cSecByteOfChBefore = System.Convert.ToByte(this.Asc(this.Mid(szChaineCrypteeArg, iPosInChaine + 1, 1)));

                // Example with counter 1 and previous 32: the pair "(" (40) and "!" (33) gives
                // ((40 - 32 - 1) ^ 1) << 4 = 96 and (33 - 32 - 1) ^ 1 = 1, so 97, and 97 ^ 32 =
                // 65, the character "A".
                int iSumTwoValchGetOnStep2 = (this.BitShift(((cFirstByteOfChBefore - 32) - iIterChaineDeMinusUn) ^ iIterChaineDeMinusUn, 4)) | ((cSecByteOfChBefore - 32 - iIterChaineDeMinusUn) ^ iIterChaineDeMinusUn);

                iSumTwoValchGetOnStep2 = iSumTwoValchGetOnStep2 ^ iValAntPrec;

                // The decoded plain character keys the next one, so one altered pair also changes
                // every character after it.
                iValAntPrec = iSumTwoValchGetOnStep2;

                szChaineRenvDecryptee.AppendChar(Chr(iSumTwoValchGetOnStep2));

                
                if (iIterChaineDeMinusUn >= 10)
                    iIterChaineDeMinusUn = 0;
                
                iPosInChaine = iPosInChaine + 2;
                if (iPosInChaine > lLenDeChaine)
                    bEOF = true;

            }

            szChaineRenvDecryptee.MakeReadOnly();
            return szChaineRenvDecryptee;
        }

        /// <summary>
        /// String form of the same decoding; any exception, such as a character whose code exceeds
        /// 255, returns "" rather than a partial result. The loop body runs before the end test, so
        /// empty input would still produce one character, which szDecrypteChaineCoala avoids by
        /// returning "" for null or empty text first.
        /// </summary>
        public string szDecryptePassWordCoala(string szChaineCrypteeArg)
        {
            string szChaineRenvDecryptee;
            try
            {
                Int32 iPosInChaine = 1;

                Int32 lLenDeChaine = this.LenNullVide(szChaineCrypteeArg);
                Int32 iIterChaineDeMinusUn = 0;
                szChaineRenvDecryptee = string.Empty;
                bool bEOF = false;
                int iValAntPrec = 32;
                while (!bEOF)
                {
                    iIterChaineDeMinusUn = iIterChaineDeMinusUn + 1;

                    byte cFirstByteOfChBefore = System.Convert.ToByte(this.Asc(this.Mid(szChaineCrypteeArg, iPosInChaine, 1)));
                    byte cSecByteOfChBefore = System.Convert.ToByte(this.Asc(this.Mid(szChaineCrypteeArg, iPosInChaine + 1, 1)));

                    int iSumTwoValchGetOnStep2 = (this.BitShift(((cFirstByteOfChBefore - 32) - iIterChaineDeMinusUn) ^ iIterChaineDeMinusUn, 4)) | ((cSecByteOfChBefore - 32 - iIterChaineDeMinusUn) ^ iIterChaineDeMinusUn);

                    iSumTwoValchGetOnStep2 = iSumTwoValchGetOnStep2 ^ iValAntPrec;

                    iValAntPrec = iSumTwoValchGetOnStep2;

                    szChaineRenvDecryptee = szChaineRenvDecryptee + Chr(iSumTwoValchGetOnStep2).ToString();

                    if (iIterChaineDeMinusUn >= 10)
                        iIterChaineDeMinusUn = 0;

                    iPosInChaine = iPosInChaine + 2;
                    if (iPosInChaine > lLenDeChaine)
                        bEOF = true;

                }

            }
            catch
            {
                szChaineRenvDecryptee = "";
            }

            return szChaineRenvDecryptee;
        }

        public string szDecrypteChaineCoala(string szChaineCrypteeArg)
        {

            if (this.szNullVide(szChaineCrypteeArg) != "")
                return this.szDecryptePassWordCoala(szChaineCrypteeArg);
            else
                return "";
        }
       /// <summary>
       /// Encoding used by Asc; Chr takes its encoding from GetLocaleCodePage instead.
       /// </summary>
       internal System.Text.Encoding GetFileIOEncoding()
        {
            return System.Text.Encoding.Default;
        }
        /// <summary>
        /// ANSI code page of the current thread's culture, read on every Chr call, so changing the
        /// thread culture changes the mapping.
        /// </summary>
        internal int GetLocaleCodePage()
        {
            return Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage;
        }

       /// <summary>
       /// VB-style character from a code: 0 to 127 map directly, other codes are decoded through
       /// the culture's ANSI encoding as one byte (0 to 255) or as a high-byte, low-byte pair.
       /// Codes outside -32768 to 65535, codes above 255 or below 0 under a single-byte code page,
       /// and any decoding error give a space.
       /// </summary>
       public char Chr(int CharCode)
        {

            if ((CharCode < -32768) || (CharCode > 65535))
                return ' '; //Return back value of vbOneSpace
            if (CharCode >= 0 && CharCode <= 127)
                return System.Convert.ToChar(CharCode);
            try
            {
                System.Text.Encoding CurrentEncoding;
                char[] arMultiByte;
                CurrentEncoding = System.Text.Encoding.GetEncoding(this.GetLocaleCodePage());
                //Convert the passed in code   value to the correct character value 
                //IF running a SBCS operating system and the CharCode is larger than 255 
                if (CurrentEncoding.IsSingleByte)
                    if ((CharCode < 0 || CharCode > 255))
                        return ' '; //Return back value of vbOneSpace
                //Create some arrays to   hold the bytes and the character 
                arMultiByte = new char[2] ; 
                byte[] chMultibyte = new byte[2
                ];
                //Create the decoder to convert the bytes to unicode...a single by in a character 
                System.Text.Decoder objDecoder;
                objDecoder = CurrentEncoding.GetDecoder();
                //Check the actual value.  If  CharCode is less than 255 only pass in   a single byte
                if ((CharCode >= 0 && CharCode <= 255)) //single byte

                {
                    chMultibyte[0] = checked((byte)((Convert.ToInt32(CharCode)) & 255));
                    objDecoder.GetChars(chMultibyte, 0, 1, arMultiByte, 0);
                }
                else
                {
                    // Splits the code into high and low bytes: 0x82A0 gives 0x82 then 0xA0, high
                    // byte first.
                    chMultibyte[0] = checked((byte)(((Convert.ToInt32(CharCode)) & 65280) >> 8));
                    chMultibyte[1] = checked((byte)((Convert.ToInt32(CharCode)) & 255));
                    objDecoder.GetChars(chMultibyte, 0, 2, arMultiByte, 0);
                }
                return arMultiByte[0];
            }
            catch
            {
                return ' '; //Return back value of vbOneSpace
            }
        }

        /// <summary>
        /// Inverse of Chr using GetFileIOEncoding: codes below 128 return directly, a single-byte
        /// encoding returns the byte, and in a multi-byte encoding a one-byte character returns
        /// that byte while a two-byte one is read high byte first as a signed Int16, so codes with
        /// the top bit set come out negative. Any error gives 32.
        /// </summary>
        public int Asc(char String)
        {
            Int32 lngReturn = System.Convert.ToInt32(String);
            if (lngReturn < 128)
                return lngReturn;
            try
            {
                System.Text.Encoding CurrentEncoding = GetFileIOEncoding();
                char[] ch = { String };
                if (CurrentEncoding.IsSingleByte)
                //Convert the passed in code page value to the correct character value 
                {
                    byte[] bytchResult = new byte[1];
                    CurrentEncoding.GetBytes(ch, 0, 1, bytchResult, 0);
                    return bytchResult[0];
                }
                else
                {
                    bool blnReverseBytes = false;
                    byte[] bytchMultiByte = new byte[2];
                    //Create an array to hold the two characters 
                    if (ch.Length > 0 && CurrentEncoding.GetBytes(ch, 0, 1, bytchMultiByte, 0) == 1) //Convert all the characters to their respective bytes and check if they are a multi-byte character)
                        return bytchMultiByte[0];
                    // BitConverter reads in machine order, so on little-endian machines the bytes
                    // are swapped first: 0x82, 0xA0 becomes 0xA0, 0x82 and ToInt16 then reads
                    // 0x82A0.
                    if (BitConverter.IsLittleEndian == true) //Check whether processor is LittleEndian -reverse bytes if it is 
                        blnReverseBytes = true;


                    //Reverse bytes so that are in the right order 

                    if (blnReverseBytes == true)
                    {
                        byte temp = bytchMultiByte[0];
                        bytchMultiByte[0] = bytchMultiByte[1] ;
                        bytchMultiByte[1] = temp;
                    }
                    return BitConverter.ToInt16(bytchMultiByte, 0);
                }
            }
            catch
            {
                return 32;        //Return value of a space
            }
        }

        /// <summary>
        /// Code of the first character; null or empty gives 0, which the encoding loops rely on
        /// when they read past the end of the text.
        /// </summary>
        public int Asc(string String)
        {
            if (String == null || String.Length == 0)
                return 0;
            return Asc(String[0]);
        }


       /// <summary>
       /// Encodes each input character as two printable characters: its code is XORed with the
       /// previous plain character (32 at the start), split into high and low four bits, each XORed
       /// with a counter that runs 1 to 10 and repeats, then offset by 32 plus the counter. The
       /// output is twice the input length and szDecryptePassWordCoala reverses it; any exception
       /// returns "".
       /// </summary>
       public string szCryptePassWordCoala(string szChaineArg)
        {
            string szChaineCryptee;
            int lLenDeChaine;
            int iIterChaineDeMinusUn;
            int iPosInChaine;
            bool bEOF;
            int iValAntPrec;
            try
            {

                iPosInChaine = 1;
                lLenDeChaine = this.LenNullVide(szChaineArg);
                iIterChaineDeMinusUn = 0;
                szChaineCryptee = string.Empty;
                bEOF = false;
                //L'idée est de faire un xor avec le numéro de l'iteration mais la syncronisation 
                //est perdu si on a un numero >= 128 (non trouvé . donc on se limite à 10.) 
                // d'où un modulo 10 dans un deuxieme cas
                iValAntPrec = 32;
                while (!bEOF)//do while
                {
                    iIterChaineDeMinusUn = iIterChaineDeMinusUn + 1;

                    // Past the end of the text, or on the first pass for empty input, Mid returns
                    // "" and Asc gives 0; the end test comes only after encoding, so "" would
                    // yield two characters, which szCrypteChaineCoala avoids.
                    int cByteOne = this.Asc(Mid(szChaineArg, iPosInChaine, 1));

                    cByteOne = cByteOne ^ iValAntPrec;
                    // on conserve la valeur d'origine
                    iValAntPrec = cByteOne ^ iValAntPrec;

                    //---<Découpage de la valeur cByteOne sur 2 octets
                    //dans des chaines
                    int cFirstByteOfChNew = this.BitShift(cByteOne, -4);
                    // Example with counter 1: "A" (65) ^ 32 = 97 splits into 6 and 1; 6 ^ 1 = 7
                    // and 1 ^ 1 = 0; adding 33 gives 40 and 33, the characters "(" and "!".
                    int cSecondByteOfChNew = cByteOne & 15;

                    ////---XOR 
                    cFirstByteOfChNew = cFirstByteOfChNew ^ iIterChaineDeMinusUn;
                    cSecondByteOfChNew = cSecondByteOfChNew ^ iIterChaineDeMinusUn;
                    ////---XOR 


                    cFirstByteOfChNew = cFirstByteOfChNew + 32 + iIterChaineDeMinusUn;
                    cSecondByteOfChNew = cSecondByteOfChNew + 32 + iIterChaineDeMinusUn;
                    //-------Découpage de la valeur cByteOne sur 2 octets dans des chaines >-

                    //chaine concaténée
                    szChaineCryptee = szChaineCryptee + Chr(cFirstByteOfChNew) + Chr(cSecondByteOfChNew);

                    //Modulo 10
                    if (iIterChaineDeMinusUn == 10)
                        iIterChaineDeMinusUn = 0;

                    //On change de caractere source dans la chaine initiale
                    iPosInChaine = iPosInChaine + 1;

                    if (iPosInChaine > lLenDeChaine)
                        bEOF = true;
                }
            }
            catch
            {
                szChaineCryptee = "";
            }
            return (szChaineCryptee);
        }

        /// <summary>
        /// Only the empty string is short-circuited to ""; all other input, null included, goes to
        /// the encoder.
        /// </summary>
        public string szCrypteChaineCoala(string szChaineArg)
        {
            if (szChaineArg != string.Empty)
                return this.szCryptePassWordCoala(szChaineArg);
            else
                return "";
        }

        #endregion
        #region BOOLEAN
        /// <summary>
        /// Renvoie faux si 0 ou null, vrai si différent de 0
        /// </summary>
        /// <param name="vlVarArg"></param>
        /// <returns></returns>
       public bool bRenvBooleanWithInteger(Int32? vlVarArg)
        {
            bool bRenvBoolean;
            if (this.lNullZero(vlVarArg) == 0)
                bRenvBoolean = false;
            else
                bRenvBoolean = true;

            return bRenvBoolean;
        }

        /// <summary>
        /// Renvoie null si  null, faux si 0, vrai si différent de 0
        /// </summary>
        /// <param name="vlVarArg"></param>
        /// <returns></returns>
       public bool? vbRenvBooleanWithInteger(Int32? vlVarArg)
        {
            bool? bRenvBoolean;
            if (this.bTesteIsNull(vlVarArg) == false)
            {
                if (this.lNullZero(vlVarArg) == 0)
                    bRenvBoolean = false;
                else
                    bRenvBoolean = true;
            }
            else
                bRenvBoolean = null;

            return bRenvBoolean;
        }

        #endregion
        #region DLL

        /// <summary>
        /// Turns every "/" into a backslash; null stays null and empty stays empty.
        /// </summary>
        public string szReplaceDivisionByAntiBarre(string szPathArg)
        {
            return this.szReplace(szPathArg, "/", "\\");
        }
        
       /// <summary>
       /// Null gives 0, otherwise the value.
       /// </summary>
       public double lfNullZero(double? lfValArg)
        {
            if (!lfValArg.HasValue)
                return 0d;
            else
                return System.Convert.ToDouble(lfValArg.Value);
        }
        /// <summary>
        /// Cuts at the last "." found anywhere in the string: "report.v2.txt" gives "report.v2",
        /// and text with no dot comes back whole.
        /// </summary>
        public string szExtraitFileNameWithoutExtensionWithFileName(string szFileNameWithExtensionArg)
        {
            int iPos;
            iPos = this.InStrRev(szFileNameWithExtensionArg, ".");
            if (iPos == 0)
                return szFileNameWithExtensionArg;
            else
                return Mid(szFileNameWithExtensionArg, 1, iPos - 1);
        }

        /// <summary>
        /// Folder part including its trailing backslash: C:\a\b.txt gives C:\a\. Only the backslash
        /// counts as a separator, so text with no backslash gives "".
        /// </summary>
        public string szExtraitPathWithoutFileName(string szPathTgiMdbClientArg)
        {

            int iPos;
            iPos = InStrRev(szPathTgiMdbClientArg, "\\");
            if (iPos != 0)
                return Mid(szPathTgiMdbClientArg, 1, iPos);
            else
                return "";
        }

        /// <summary>
        /// Part after the last backslash: C:\a\b.txt gives b.txt, a name without a backslash is
        /// returned whole, null or empty gives "", and a path ending in a backslash gives "".
        /// </summary>
        public string szExtraitFileNameFromPathFileName(string szPathTgiMdbClientArg)
        {
            int iPos;
            string szPathDoubleQDTM;
            iPos = InStrRev(szPathTgiMdbClientArg, "\\");
            if (iPos != 0)
                szPathDoubleQDTM = Mid(szPathTgiMdbClientArg, iPos + 1);
            else if (LenNullVide(szPathTgiMdbClientArg) > 0)
            {
                szPathDoubleQDTM = szPathTgiMdbClientArg;
            }
            else
                szPathDoubleQDTM = "";

            return szPathDoubleQDTM;
        }

        /// <summary>
        /// VB-style date builder; the DateTime constructor throws ArgumentOutOfRangeException for
        /// impossible values such as month 13.
        /// </summary>
        public System.DateTime DateSerial(int aaaa, int mm, int dd)
        {
            return new System.DateTime(aaaa, mm, dd);
        }

        /// <summary>
        /// Shows an information box with an OK button when showBox is true, otherwise writes the
        /// message to standard output, so the same call works without a user interface. The default
        /// title is the ConstantsLib constant.
        /// </summary>
        public void DialogMess(bool showBox, string message, string boxTitle = CalneLia.BillingCore.FileCopier.ConstantsLib.cszTitreMsgBoxGestionCabinet)
        {
            if (showBox)
            {
                System.Windows.Forms.MessageBox.Show(message, boxTitle,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                Console.Out.WriteLine(message);
            }
        }


        /// <summary>
        /// Same switch using FlexibleMessageBox with a null owner; the shared
        /// FlexibleMessageBox.FONT is assigned before each box is shown.
        /// </summary>
        public void DialogMessForm(bool showBox, string message, string boxTitle)
        {
            if (showBox)
            {
                FlexibleMessageBox.FONT = new Font("Segoe UI", 10, FontStyle.Regular);
                FlexibleMessageBox.Show(null, message, boxTitle,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            else
            {
                Console.Out.WriteLine(message);
            }

        }

        /// <summary>
        /// Yes/No question: true only when the user answers Yes, false otherwise; in console mode
        /// the question is only printed and true is returned.
        /// </summary>
        public bool bDialogMessForm(bool showBox, string message, string boxTitle)
        {
            bool bRenv = true;
            if (showBox)
            {
                FlexibleMessageBox.FONT = new Font("Segoe UI", 10, FontStyle.Regular);
                if (FlexibleMessageBox.Show(null, message, boxTitle,
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1)
                    != System.Windows.Forms.DialogResult.Yes)
                    bRenv = false;
            }
            else
            {
                Console.Out.WriteLine(message);
            }

            return bRenv;
        }


        #endregion

        #endregion

        #endregion
       
    }

}
