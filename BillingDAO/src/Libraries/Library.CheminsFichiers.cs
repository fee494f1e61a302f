/*
 * Gathers helpers for the partial Library class. They turn dates and numbers into text for SQL or
 * export, build dates from the day, month and year text fields of argument structures, and build
 * folder paths below the root returned by StruArg.GetPathCoalaRacineFrm. They also compare, test,
 * copy and delete files and folders. Every path helper returns "" when that root is empty, and the
 * per-code paths start from szPathLocalBasesTempsColl. The file-system helpers catch exceptions
 * and pass them to CopyLibraries.AfficherDialogBoxErrorWithException with a log target. They then
 * return false or null rather than letting the exception escape.
 */
using BillingDAO.ConstantsTypes;
using Microsoft.VisualBasic;
using System;
using System.IO;

namespace BillingDAO.Libraries
{
    public partial class Library
    {
        /*
         * fonction renvoyant la date au format SqlServer
         *   paramètre: date (variant à convertir)
         *   paramètre: bWithApostropheArg (renvoie la date précédée et suivie d'un apostrophe)
         *   renvoie  : chaîne contenant la date au format SqlServer
         */
        public string szRenvoieDateSqlServer(DateTime? vDateArg, bool bWithApostropheArg)
        {
            // When the null test reports a missing date, the method returns the bare word Null
            // with no quotes, even when bWithApostropheArg is true, so the result can be dropped
            // into SQL text as a null literal either way.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
            {
                // Day and month each go through szCompleteJMASMH with a length of 2, while the
                // year is used as DatePart returns it; the parts are joined in day, month, year
                // order with slashes.
                var szJJ = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("d", vDateArg)), 2);
                var szMM = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("m", vDateArg)), 2);
                var szAAAA = Convert.ToString(DateAndTime.DatePart("yyyy", vDateArg));
                var szRetour = szJJ + "/" + szMM + "/" + szAAAA;
                // With the flag set, only a real date is wrapped in single quotes so that it reads
                // as a SQL string literal.
                if (bWithApostropheArg)
                {
                    szRetour = "'" + szRetour + "'";
                }
                return szRetour;
            }
            else
            {
                return "Null";
            }
        }

        /*
         * fonction renvoyant la date et l'heure au format Microsoft SQL Server ou Access
         *   paramètre: date (variant à convertir)
         *   paramètre: bSqlSrvrArg: true renvoie format microsoft sql server false renvoie format non modifié
         *   paramètre: avec ou sans virgule
         *   renvoie  : chaîne contenant la date au format US
         */
        public string szRenvDateHeureSQL(DateTime? vDateArg, bool bSqlSrvrArg, bool bVirguleArg)
        {
            // The work is handed to szRenvDateHeureSQLSqlSrvr with the date and the comma flag,
            // and its text is returned as is.
            var szRenvDateHeureSQL = szRenvDateHeureSQLSqlSrvr(vDateArg, bVirguleArg);
            return szRenvDateHeureSQL;
        }

        /*
         * fonction renvoyant le nombre au format Microsoft SQL Server ou Access
         *   paramètre: nombre (variant à convertir)
         *   paramètre: avec ou sans virgule (signe)
         *   renvoie  : chaîne contenant le nombre
         */
        public string szRenvNbreSQLInteger(int? vlNbreArg, bool bVirguleArg = false)
        {
            var szRenvNbreSQLInteger = "";
            // A null value becomes the literal Null so the caller can put it straight into SQL
            // text.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vlNbreArg))
            {
                szRenvNbreSQLInteger = "Null";
            }
            else
            {
                // Conversion.Str keeps a leading space for zero and positive numbers, so 42 gives
                // " 42" while -7 gives "-7"; the space stays in the returned text.
                szRenvNbreSQLInteger = Conversion.Str(vlNbreArg);
            }
            // The separator is added on both branches, so a null value with the flag gives "Null,
            // " and 42 gives " 42, ".
            if (bVirguleArg)
            {
                szRenvNbreSQLInteger = szRenvNbreSQLInteger + ", ";
            }
            return szRenvNbreSQLInteger;
        }

        /*
         * fonction renvoyant date fin de période
        * ce procédure renvoie
        *   soit     : la date en cas de saisie complète jour, mois, année
        *   soit     : Null en cas de saisie nulle jour, mois, année
        */
        public DateTime? vRenvDateFinWithStruArgTrait(StruArgTrait strArgTraitArg)
        {
            DateTime? vRenvDateFinWithStruArgTrait;
            // All three text parts must be non-blank; a single empty or whitespace-only part makes
            // the result null rather than a partial date.
            if (!string.IsNullOrWhiteSpace(strArgTraitArg.vszJJ_DatePeriodeFinFrm) && !string.IsNullOrWhiteSpace(strArgTraitArg.vszMM_DatePeriodeFinFrm) && !string.IsNullOrWhiteSpace(strArgTraitArg.vszAAAA_DatePeriodeFinFrm))
            {
                // Convert.ToInt32 throws on non-numeric text and nothing here catches it.
                // DateSerial takes year, month, day in that order and rolls over out-of-range
                // parts: a month of 13 lands in January of the next year and a day of 0 on the
                // last day of the previous month.
                vRenvDateFinWithStruArgTrait = DateAndTime.DateSerial(Convert.ToInt32(strArgTraitArg.vszAAAA_DatePeriodeFinFrm), Convert.ToInt32(strArgTraitArg.vszMM_DatePeriodeFinFrm), Convert.ToInt32(strArgTraitArg.vszJJ_DatePeriodeFinFrm));
            }
            else
            {
                vRenvDateFinWithStruArgTrait = null;
            }
            return vRenvDateFinWithStruArgTrait;
        }

        /*
         * fonction renvoyant date fin de périodeCoala
        * ce procédure renvoie
        *   soit     : la date en cas de saisie complète jour, mois, année
        *   soit     : Null en cas de saisie nulle jour, mois, année
        */
        public DateTime? vRenvDatePeriodeFinCoalaWithStruArgTrait(StruArgConst strArgConstArg)
        {
            DateTime? vRenvDatePeriodeFinCoalaWithStruArgTrait;
            // Same all-or-null rule as the period end of StruArgTrait, but it reads the
            // PeriodePointFin fields of StruArgConst.
            if (!string.IsNullOrWhiteSpace(strArgConstArg.vszJJ_PeriodePointFinFrm) && !string.IsNullOrWhiteSpace(strArgConstArg.vszMM_PeriodePointFinFrm) && !string.IsNullOrWhiteSpace(strArgConstArg.vszAAAA_PeriodePointFinFrm))
            {
                // Parts are converted and passed to DateSerial as year, month, day; non-numeric
                // text throws out of the method, and out-of-range months or days roll over instead
                // of failing.
                vRenvDatePeriodeFinCoalaWithStruArgTrait = DateAndTime.DateSerial(Convert.ToInt32(strArgConstArg.vszAAAA_PeriodePointFinFrm), Convert.ToInt32(strArgConstArg.vszMM_PeriodePointFinFrm), Convert.ToInt32(strArgConstArg.vszJJ_PeriodePointFinFrm));
            }
            else
            {
                vRenvDatePeriodeFinCoalaWithStruArgTrait = null;
            }
            return vRenvDatePeriodeFinCoalaWithStruArgTrait;
        }

        /*
         * fonction renvoyant date deb de période
        * ce procédure renvoie
        *   soit     : la date en cas de saisie complète jour, mois, année
        *   soit     : Null en cas de saisie nulle jour, mois, année
        */
        public DateTime? vRenvDateDebWithStruArgTrait(StruArgTrait strArgTraitArg)
        {
            DateTime? vRenvDateDebWithStruArgTrait;
            // Start-of-period counterpart: the three DatePeriodeDeb fields get the same blank
            // test, and any blank part gives null.
            if (!string.IsNullOrWhiteSpace(strArgTraitArg.vszJJ_DatePeriodeDebFrm) && !string.IsNullOrWhiteSpace(strArgTraitArg.vszMM_DatePeriodeDebFrm) && !string.IsNullOrWhiteSpace(strArgTraitArg.vszAAAA_DatePeriodeDebFrm))
            {
                // Conversion and roll-over follow the same rules as the end-date method.
                vRenvDateDebWithStruArgTrait = DateAndTime.DateSerial(Convert.ToInt32(strArgTraitArg.vszAAAA_DatePeriodeDebFrm), Convert.ToInt32(strArgTraitArg.vszMM_DatePeriodeDebFrm), Convert.ToInt32(strArgTraitArg.vszJJ_DatePeriodeDebFrm));
            }
            else
            {
                vRenvDateDebWithStruArgTrait = null;
            }
            return vRenvDateDebWithStruArgTrait;
        }

        /*
         * fonction renvoyant szPathLocalBasesTempsColl
        */
        public string szPathLocalBasesTempsColl(StruArg strArgArg)
        {
            string szRetour;
            // An empty or null root yields "" rather than a relative path, so callers have to test
            // for the empty string before using the result.
            if (ClassesDAO.CopyLibrary.LenNullVide(strArgArg.GetPathCoalaRacineFrm()) > 0)
            {
                string szFile = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strArgArg.GetPathCoalaRacineFrm());
                // The suffix has no leading backslash and is appended right after the root as
                // szRajouteAntiBarre returns it; a root returned as D:\root\ gives
                // D:\root\local\bases\temps_coll.
                szFile = szFile + "local\\bases\\temps_coll";
                szRetour = szFile;
            }
            else
            {
                szRetour = "";
            }
            return szRetour;
        }

        /*
         * fonction renvoyant szPathLocalBasesTempsCollCodeCollaboChgtMission
        */
        public string szPathLocalBasesTempsCollCodeCollaboChgtMission(StruArg strArgArg, string szCodeCollaboArg)
        {
            string szRetour;
            // The root is tested here as well as inside szPathLocalBasesTempsColl, so an empty
            // root returns "" before any concatenation happens.
            if (ClassesDAO.CopyLibrary.LenNullVide(strArgArg.GetPathCoalaRacineFrm()) > 0)
            {
                var szBasesTempsColl = szPathLocalBasesTempsColl(strArgArg);
                // The code goes through szNullVide, so a null code adds whatever szNullVide
                // returns for it. The path is the temps_coll folder, passed through
                // szRajouteAntiBarre, then the code, then \ChgtMission.
                var szFile = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szBasesTempsColl) + ClassesDAO.CopyLibrary.szNullVide(szCodeCollaboArg) + "\\ChgtMission";
                szRetour = szFile;
            }
            else
            {
                szRetour = "";
            }
            return szRetour;
        }

        /*
         * fonction renvoyant szPathLocalBasesTempsCollCodeCollaboAr
        */
        public string szPathLocalBasesTempsCollCodeCollaboAr(StruArg strArgArg, string szCodeCollaboArg)
        {
            string szRetour;
            // Same empty-root rule as the other per-code paths.
            if (ClassesDAO.CopyLibrary.LenNullVide(strArgArg.GetPathCoalaRacineFrm()) > 0)
            {
                var szBasesTempsColl = szPathLocalBasesTempsColl(strArgArg);
                // Same layout as the ChgtMission path, ending in an ar folder instead.
                string szFile = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szBasesTempsColl) + ClassesDAO.CopyLibrary.szNullVide(szCodeCollaboArg) + "\\ar";
                szRetour = szFile;
            }
            else
            {
                szRetour = "";
            }
            return szRetour;
        }

        /*
         * fonction renvoyant szPathLocalBasesTempsCollCodeCollabo
        */
        public string szPathLocalBasesTempsCollCodeCollabo(StruArg strArgArg, string szCodeCollaboArg)
        {
            string szRetour;
            // Same empty-root rule; the ChgtMission and ar paths are this folder plus one more
            // level.
            if (ClassesDAO.CopyLibrary.LenNullVide(strArgArg.GetPathCoalaRacineFrm()) > 0)
            {
                var szBasesTempsColl = szPathLocalBasesTempsColl(strArgArg);
                // No subfolder follows the code, so the result is the code's own folder under
                // temps_coll.
                var szFile = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szBasesTempsColl) + ClassesDAO.CopyLibrary.szNullVide(szCodeCollaboArg);
                szRetour = szFile;
            }
            else
            {
                szRetour = "";
            }
            return szRetour;
        }

        /*
         * fonction renvoyant szPathLocalBasesSauveTemps
        */
        public string szPathLocalBasesSauveTemps(StruArg strArgArg)
        {
            string szRetour;
            // Empty root gives "".
            if (ClassesDAO.CopyLibrary.LenNullVide(strArgArg.GetPathCoalaRacineFrm()) > 0)
            {
                string szFile = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strArgArg.GetPathCoalaRacineFrm());
                // Same root handling as temps_coll, ending in local\bases\SauveTemps.
                szFile = szFile + "local\\bases\\SauveTemps";
                szRetour = szFile;
            }
            else
            {
                szRetour = "";
            }
            return szRetour;
        }

        /*
         * fonction renvoyant szPathLocalBasesTempsSite
        */
        public string szPathLocalBasesTempsSite(StruArg strArgArg)
        {
            string szRetour;
            // Empty root gives "".
            if (ClassesDAO.CopyLibrary.LenNullVide(strArgArg.GetPathCoalaRacineFrm()) > 0)
            {
                string szFile = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strArgArg.GetPathCoalaRacineFrm());
                // Same root handling, ending in local\bases\temps_site.
                szFile = szFile + "local\\bases\\temps_site";
                szRetour = szFile;
            }
            else
            {
                szRetour = "";
            }
            return szRetour;
        }

        /*
         * fonction renvoyant szPathLocalBasesTemps
        */
        public string szPathLocalBasesTemps(StruArg strArgArg)
        {
            string szRetour;
            // Empty root gives "".
            if (ClassesDAO.CopyLibrary.LenNullVide(strArgArg.GetPathCoalaRacineFrm()) > 0)
            {
                string szFile = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strArgArg.GetPathCoalaRacineFrm());
                // Same root handling, ending in local\bases\temps.
                szFile = szFile + "local\\bases\\temps";
                szRetour = szFile;
            }
            else
            {
                szRetour = "";
            }
            return szRetour;
        }

        /*
         * fonction renvoyant szPathLocalBasesSaisieTP
        */
        public string szPathLocalBasesSaisieTP(StruArg strArgArg)
        {
            string szRetour;
            // Empty root gives "".
            if (ClassesDAO.CopyLibrary.LenNullVide(strArgArg.GetPathCoalaRacineFrm()) > 0)
            {
                string szFile = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strArgArg.GetPathCoalaRacineFrm());
                // Same root handling, ending in local\bases\SaisieTP.
                szFile = szFile + "local\\bases\\SaisieTP";
                szRetour = szFile;
            }
            else
            {
                szRetour = "";
            }
            return szRetour;
        }

        /*
         * fonction renvoyant szPathLocalContacts
        */
        public string szPathLocalContacts(StruArg strArgArg)
        {
            string szRetour;
            // Empty root gives "".
            if (ClassesDAO.CopyLibrary.LenNullVide(strArgArg.GetPathCoalaRacineFrm()) > 0)
            {
                string szFile = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strArgArg.GetPathCoalaRacineFrm());
                // This folder sits directly under local, one level above the bases folders.
                szFile = szFile + "local\\Contacts";
                szRetour = szFile;
            }
            else
            {
                szRetour = "";
            }
            return szRetour;
        }

        /*
         * fonction renvoyant szPathLocalUsers
        */
        public string szPathLocalUsers(StruArg strArgArg)
        {
            string szRetour;
            // Empty root gives "".
            if (ClassesDAO.CopyLibrary.LenNullVide(strArgArg.GetPathCoalaRacineFrm()) > 0)
            {
                string szFile = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strArgArg.GetPathCoalaRacineFrm());
                // Also directly under local, beside Contacts.
                szFile = szFile + "local\\Users";
                szRetour = szFile;
            }
            else
            {
                szRetour = "";
            }
            return szRetour;
        }

        /*
         * fonction renvoyant szPathGlobalBases2000
        */
        public string szPathGlobalBases2000(StruArg strArgArg)
        {
            string szRetour;
            // Empty root gives "".
            if (ClassesDAO.CopyLibrary.LenNullVide(strArgArg.GetPathCoalaRacineFrm()) > 0)
            {
                string szFile = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strArgArg.GetPathCoalaRacineFrm());
                // This path is under the global branch of the root, not the local one.
                szFile = szFile + "global\\bases\\2000";
                szRetour = szFile;
            }
            else
            {
                szRetour = "";
            }
            return szRetour;
        }

        /*
         * fonction renvoyant szPathGlobalBases2000BasesSqlServer
        */
        public string szPathGlobalBases2000BasesSqlServer(StruArg strArgArg)
        {
            string szRetour;
            // Empty root gives "".
            if (ClassesDAO.CopyLibrary.LenNullVide(strArgArg.GetPathCoalaRacineFrm()) > 0)
            {
                string szFile = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strArgArg.GetPathCoalaRacineFrm());
                // The result equals szPathGlobalBases2000 plus \BasesSqlServer; the text is built
                // again here rather than by calling that method.
                szFile = szFile + "global\\bases\\2000\\BasesSqlServer";
                szRetour = szFile;
            }
            else
            {
                szRetour = "";
            }
            return szRetour;
        }

        /*
         * fonction récupérant une variable au format chaine
         *   paramètre: objet à transmettre
         *   renvoie  : la variable au format chaîne
         */
        public string vszRenvoieVariantChaineWithObject(object objectArg)
        {
            // The one-argument overload passes true, so a null input comes back as null rather
            // than "".
            return vszRenvoieVariantChaineWithObject(objectArg, true);
        }

        /*
         * fonction récupérant une variable au format chaine
         *   paramètre:
         *     objet à transmettre
         *   renvoie  : la variable au format chaîne
         */
        public string vszRenvoieVariantChaineWithObject(object objectArg, bool bNullArg)
        {
            // A null input stops here and never reaches ToString; bNullArg chooses between null
            // and "" as the result.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(objectArg))
            {
                if (bNullArg)
                {
                    return null;
                }
                return "";
            }
            // Any other value is turned into text with ToString and then handed to
            // CopyLibrary.vszRenvoieVariantChaine with the same flag.
            return ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(objectArg.ToString(), bNullArg);
        }

        /*
         * fonction récupérant une variable au format chaine avec le nombre de caractères maximum passé en paramètre
         *   paramètre: chaine à transmettre
         *   paramètre: nombre de caractères maxi -1 = illimité
         *   renvoie  : la variable au format chaîne
         */
        public string vszRenvoieVariantChaineWithLeft(string vszChaineArg, bool bNullArg, int lNbCarMaxArg)
        {
            // The raw string first goes through CopyLibrary.vszRenvoieVariantChaine with the
            // caller's null flag.
            var vszChaine = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(vszChaineArg, bNullArg);
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vszChaine))
            {
                // Left is applied only after the null test, because the limit has no meaning for
                // null. The value -1 described above as unlimited keeps the whole string.
                if (lNbCarMaxArg != -1)
                {
                    // Strings.Left returns the whole string when the limit is larger than its
                    // length. A negative limit other than -1 makes Strings.Left throw
                    // ArgumentException, and nothing here catches it.
                    vszChaine = Strings.Left(vszChaine, lNbCarMaxArg);
                }
            }
            return vszChaine;
        }

        /*
         * fonction récupérant une variable NO NLL au format chaîne
         *   paramètre: chaine à transmettre
         */
        public string vszRenvoieVariantChaineWithNull(object objChaineArg, bool bNullArg)
        {
            string vszVariantChaineWithNull;
            // A null object starts as ""; the check at the end decides whether it becomes null.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(objChaineArg))
            {
                vszVariantChaineWithNull = "";
            }
            else if (!Information.IsDBNull(objChaineArg))
            {
                // Only values that are neither null nor DBNull reach this line. Their text is
                // trimmed, so whitespace-only input ends up empty.
                vszVariantChaineWithNull = Strings.Trim(objChaineArg.ToString());
            }
            else
            {
                vszVariantChaineWithNull = "";
            }
            // Every empty result, whether from null, DBNull or blanks, becomes null when bNullArg
            // is true. For example, "  " gives null with the flag and "" without it.
            if (Strings.Len(vszVariantChaineWithNull) == 0)
            {
                if (bNullArg)
                {
                    vszVariantChaineWithNull = null;
                }
            }
            return vszVariantChaineWithNull;
        }

        /*
         * fonction récupérant une variable au format date
         *   paramètre: chaine à transmettre
         *   renvoie  : la variable au format Nullable<DateTime>
         */
        public DateTime? vRenvoieVariantDate(string vszChaineArg)
        {
            string vszDateToConvert;
            DateTime? vRenvoieVariantDate = null;
            // Null, empty or whitespace-only input all leave the result null; only text that is
            // non-empty after trimming is parsed.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vszChaineArg))
            {
                vszDateToConvert = Strings.Trim(vszChaineArg);
                if (Strings.Len(vszDateToConvert) > 0)
                {
                    // The trimmed text is parsed by CopyLibrary.vRenvoieDateWithJJMMAAAA, and
                    // whatever it returns is passed back.
                    vRenvoieVariantDate = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(vszDateToConvert);
                }
            }
            return vRenvoieVariantDate;
        }

        /*
         * fonction renvoyant la date au format de l'export DTR
         *   paramètre: date (variant à convertir)
         *   renvoie  : chaîne contenant la date au format JJ/MM/AAAA
         */
        public string szRenvoieDatePourExportXML(DateTime? vDateArg)
        {
            // Unlike szRenvoieDateSqlServer, a missing date gives an empty string here, not the
            // word Null, and no quotes are ever added.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
            {
                var szJJ = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("d", vDateArg)), 2);
                var szMM = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("m", vDateArg)), 2);
                // Strings.Right keeps at most the last four characters of the year text, so a year
                // written with four digits or fewer passes unchanged.
                var szAAAA = Strings.Right(Convert.ToString(DateAndTime.DatePart("yyyy", vDateArg)), 4);
                return szJJ + "/" + szMM + "/" + szAAAA;
            }
            else
            {
                return "";
            }
        }

        /*
         * fonction renvoyant la date au format YYYYMMDD
         *   paramètre: date (variant à convertir)
         *   renvoie  : chaîne contenant la date au format YYYYMMDD
         */
        public string szRenvoieDatePourExportYYYYMMDD(DateTime? vDateArg)
        {
            // A missing date gives "".
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
            {
                var szJJ = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("d", vDateArg)), 2);
                var szMM = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("m", vDateArg)), 2);
                var szAAAA = Strings.Right(Convert.ToString(DateAndTime.DatePart("yyyy", vDateArg)), 4);
                // The parts are joined with no separator in year, month, day order, so the strings
                // sort like the dates as long as day and month come back two characters wide.
                return szAAAA + szMM + szJJ;
            }
            else
            {
                return "";
            }
        }

        /*
         * fonction comparant deux fichiers
        */
        public bool bCompareFiles(string szPathFileName01Arg, string szPathFileName02Arg, ref bool bErrOnFunctionArg, CalneLia.BillingCore.Database.EnumEndPrgException enumEndPrgExceptionArg)
        {
            // The result starts as true, so two names for the same file count as identical without
            // either file being opened.
            bool bCompareFilesRetour = true;

            try
            {
                // The flag is reset on entry so that it reports only an error raised in this call.
                bErrOnFunctionArg = false;
                // Names are compared after UCase, so paths differing only in letter case return
                // true at once. Paths that reach the same file through different text, such as
                // relative and absolute forms, are still opened and compared.
                if (Strings.UCase(szPathFileName01Arg) != Strings.UCase(szPathFileName02Arg))
                {
                    // A missing file on either side gives false with no log entry.
                    if (File.Exists(szPathFileName01Arg) && File.Exists(szPathFileName02Arg))
                    {
                        // The using blocks dispose both streams when the loop breaks or an
                        // exception is thrown. A failure to open either file, for instance when
                        // another process holds it, goes to the catch.
                        using (var fs1 = new FileStream(szPathFileName01Arg, FileMode.Open))
                        using (var fs2 = new FileStream(szPathFileName02Arg, FileMode.Open))
                        {
                            // Different lengths settle the result without reading any bytes.
                            if (fs1.Length != fs2.Length)
                            {
                                bCompareFilesRetour = false;
                            }
                            else
                            {
                                int value1, value2;
                                // With equal lengths, both streams reach the end together and
                                // ReadByte returns -1 for each, which ends the loop with the
                                // result still true; the first differing byte breaks out with
                                // false. Two 3-byte files take four reads each, the fourth
                                // returning -1.
                                do
                                {
                                    value1 = fs1.ReadByte();
                                    value2 = fs2.ReadByte();
                                    if (value1 != value2)
                                    {
                                        bCompareFilesRetour = false;
                                        break;
                                    }
                                }
                                while (value1 != -1);
                            }
                        }
                    }
                    else
                    {
                        bCompareFilesRetour = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The logged message names both paths separated by " / " to show which pair
                // failed.
                string vszMessErrArg = szPathFileName01Arg + Strings.Space(1) + "/" + Strings.Space(1) + szPathFileName02Arg;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException((Exception)ex
                , "bCompareFiles"
                , vszMessErrArg
                , CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes
                , enumEndPrgExceptionArg
                , CalneLia.BillingCore.Database.EnumAffDialogException.No
                , CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                // An exception gives false and also sets the ref flag, so callers can tell a
                // failed comparison from files that simply differ.
                bCompareFilesRetour = false;
                bErrOnFunctionArg = true;
            }

            return bCompareFilesRetour;
        }

        /*
         * fonction renvoyant le chemin sans antibarre
         */
        public string szEnleverAntibarre(string szPathArg)
        {
            // Strings.Len returns 0 for null, so a null input comes back unchanged.
            var lNbre = Strings.Len(szPathArg);
            var szRetour = szPathArg;
            // Only one trailing backslash is removed, and only when the path is longer than three
            // characters. A drive root such as C:\ keeps its backslash, C:\data\ becomes C:\data,
            // and C:\data\\ loses only the last one.
            if (lNbre > 3 && Strings.Mid(szPathArg, lNbre, 1) == "\\")
            {
                szRetour = Strings.Mid(szPathArg, 1, lNbre - 1);
            }
            return szRetour;
        }

        /*
         * fonction renvoyant le repertoire de Path
         *   paramètre: szPathArg path
         *   renvoie  :chaîne contenant le répertoire
         */
        public string szEnleveRepertoireFinalFromPath(string szPathArg)
        {
            string szEnleveRepertoireFinalFromPathFrm = "";
            // Null or empty input returns "".
            if (ClassesDAO.CopyLibrary.LenNullVide(szPathArg) > 0)
            {
                var vszRajouteAntiBarre = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CopyLibrary.szNullVide(szPathArg));
                // When the normalized path has three characters or fewer, as with a drive root,
                // nothing is cut and the result stays "".
                if (Strings.Len(vszRajouteAntiBarre) > 3)
                {
                    // The trailing separator is dropped so that InStrRev finds the separator
                    // before the last folder, not the one at the end.
                    vszRajouteAntiBarre = Strings.Mid(vszRajouteAntiBarre, 1, Strings.Len(vszRajouteAntiBarre) - 1);
                    var lNumCarFrm = Strings.InStrRev(vszRajouteAntiBarre, "\\", -1, CompareMethod.Binary);
                    // A separator at position 1 or 2 leaves the result empty. A path returned as
                    // C:\a\b\ is cut to C:\a\b, InStrRev gives 5 and Mid keeps four characters,
                    // C:\a; for C:\a the separator sits at 3 and the result is C: with no
                    // backslash.
                    if (lNumCarFrm > 2)
                    {
                        szEnleveRepertoireFinalFromPathFrm = Strings.Mid(vszRajouteAntiBarre, 1, lNumCarFrm - 1);
                    }
                }
            }
            return szEnleveRepertoireFinalFromPathFrm;
        }

        /*
         * fonction renvoyant le code collabo du path car on connait pas la structure
         *   paramètre: szPathFileNameArg fichier
         *   renvoie  : chaîne contenant la code collabo
         */
        public string szRenvCodeCollaboWithPathFileNameGiTempsMdb(string szPathFileNameArg)
        {
            string szRetour = "";
            // The folder part comes from CopyLibrary.szExtraitPathWithoutFileName, and the code
            // below cuts off its last character before searching.
            var szPathSansNomFichier = ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(szPathFileNameArg);
            int lNumCarFrm;
            var lNbreCarFinFrm = Strings.Len(szPathSansNomFichier);
            if (lNbreCarFinFrm > 0)
            {
                // Once that last character is gone, the text after the final backslash is the
                // innermost folder name. A folder part D:\x\ABC\ becomes D:\x\ABC, InStrRev gives
                // 5, and Mid from 6 returns ABC.
                szPathSansNomFichier = Strings.Mid(szPathSansNomFichier, 1, lNbreCarFinFrm - 1);
                lNumCarFrm = Strings.InStrRev(szPathSansNomFichier, "\\", -1, CompareMethod.Binary);
                // When no backslash is left, the result stays "".
                if (lNumCarFrm > 0)
                {
                    szRetour = Strings.Mid(szPathSansNomFichier, lNumCarFrm + 1);
                }
            }
            return szRetour;
        }

        /*
         * fonction testant si le répertoire passé en path existe
         * paramètre: szPathFolderArg
         * renvoie  :  oui non
         */
        public bool bTesteExisteRepertoire(string szPathFolderArg, CalneLia.BillingCore.Database.EnumAffDialogException enumAffDialogExceptionArg = CalneLia.BillingCore.Database.EnumAffDialogException.No)
        {
            bool bTesteExisteRepertoire = false;
            try
            {
                // Only an exception from this check reaches the log call below. That call never
                // ends the program and shows a dialog only when the caller asks for one.
                if (Microsoft.VisualBasic.FileIO.FileSystem.DirectoryExists(szPathFolderArg))
                {
                    bTesteExisteRepertoire = true;
                }
            }
            catch (Exception ex)
            {
                bTesteExisteRepertoire = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException((Exception)ex
                , "bTesteExisteRepertoire"
                , "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes
                , CalneLia.BillingCore.Database.EnumEndPrgException.No
                , enumAffDialogExceptionArg
                , CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return bTesteExisteRepertoire;
        }

        /*
         * fonction testant si le répertoire passé en path contient des fichiers
         * paramètre: szPathArg
         * renvoie  :  oui non
         */
        public bool bTesterExistenceFichiersInDirectory(string szPathArg, string szExtensionArg)
        {
            bool bRetour = false;
            try
            {
                // An empty or null path returns false without touching the file system.
                if (Strings.Len(szPathArg) != 0)
                {
                    // The folder is tested first without a dialog, so a missing folder returns
                    // false instead of raising from DirectoryInfo.GetFiles.
                    if (bTesteExisteRepertoire(szPathArg, CalneLia.BillingCore.Database.EnumAffDialogException.No))
                    {
                        var objDirectory = new DirectoryInfo(szPathArg);
                        // GetFiles with no pattern lists the folder's own files of any kind. Files
                        // in subfolders are not counted, so a folder holding only subfolders
                        // returns false.
                        if (objDirectory.GetFiles().Length == 0)
                        {
                            //pas de fichiers
                            bRetour = false;
                        }
                        else
                        {
                            //ils existent
                            bRetour = true;
                        }
                    }
                    else
                    {
                        bRetour = false;
                    }
                }
            }
            catch (Exception ex)
            {
                bRetour = false;
                // Errors such as denied access are logged with no dialog and no program end, and
                // the result is false.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException((Exception)ex
                , "bTesterExistenceFichiersInDirectory"
                , "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes
                , CalneLia.BillingCore.Database.EnumEndPrgException.No
                , CalneLia.BillingCore.Database.EnumAffDialogException.No
                , CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return bRetour;
        }

        /*
        * fonction permettant de copier un répertoire entier
        * paramètre: path orig / path de destination
        * paramètre: enumAffDialogExceptionArg yes affiche le messageam
        * renvoie  :  true si ok false si pb
        */
        public bool bCopyDirectoryWithFSO(string szPathOrigArg, string szPathDestArg, CalneLia.BillingCore.Database.EnumAffDialogException enumAffDialogExceptionArg)
        {
            // The result starts as true and only the catch turns it false.
            var bCopyDirectoryWithFSO = true;
            try
            {
                // The third argument true lets files already in the destination be overwritten. A
                // missing source folder throws and ends in the catch.
                Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(szPathOrigArg, szPathDestArg, true);
            }
            catch (Exception ex)
            {
                // Any failure is logged with both paths, and the dialog shows only when
                // enumAffDialogExceptionArg asks for it.
                bCopyDirectoryWithFSO = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException((Exception)ex
                , "bCopyDirectoryWithFSO"
                , szPathOrigArg + " / " + szPathDestArg
                , CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes
                , CalneLia.BillingCore.Database.EnumEndPrgException.No
                , enumAffDialogExceptionArg
                , CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return bCopyDirectoryWithFSO;
        }

        /*
         * fonction permettant de supprimer un directory
         * paramètre: path
         * paramètre: yes/no affiche le messageam
         * renvoie  :  true si ok false si pb
         */
        public bool bDeleteDirectoryWithFSO(string szPathFileOrigArg, CalneLia.BillingCore.Database.EnumEndPrgException enumEndPrgExceptionArg = CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException enumAffDialogExceptionArg = CalneLia.BillingCore.Database.EnumAffDialogException.No)
        {
            // The result starts as false and turns true only after Directory.Delete returns, so
            // any failure keeps it false.
            bool bDeleteDirectoryWithFSO = false;
            try
            {
                // The second argument removes all contents recursively. A missing folder makes
                // Directory.Delete throw, and that is reported and logged like any other failure.
                Directory.Delete(szPathFileOrigArg, true);
                bDeleteDirectoryWithFSO = true;
            }
            catch (Exception ex)
            {
                // The two optional arguments decide whether the program ends or a dialog shows;
                // both default to No.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException((Exception)ex
                , "bDeleteDirectoryWithFSO"
                , szPathFileOrigArg
                , CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes
                , enumEndPrgExceptionArg
                , enumAffDialogExceptionArg
                , CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return bDeleteDirectoryWithFSO;
        }

        /*
         * fonction renvoyant la date du CreationTime d'un fichier
        */
        public DateTime? vRenvDateFileCreationTime(string szPathNameFileArg, CalneLia.BillingCore.Database.EnumAffDialogException enumAffDialogExceptionArg)
        {
            DateTime? vRenvDateFileCreationTimeRetour = default;
            try
            {
                // A missing file gives null with no log entry, and null is also what a caller gets
                // after an exception, so the two cases look alike.
                vRenvDateFileCreationTimeRetour = null;
                if (Microsoft.VisualBasic.FileIO.FileSystem.FileExists(szPathNameFileArg))
                {
                    // File.GetCreationTime returns the time in local time.
                    vRenvDateFileCreationTimeRetour = File.GetCreationTime(szPathNameFileArg);
                }
            }
            catch (Exception ex)
            {
                vRenvDateFileCreationTimeRetour = null;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException((Exception)ex
                , "vRenvDateFileCreationTime"
                , szPathNameFileArg, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes
                , CalneLia.BillingCore.Database.EnumEndPrgException.No
                , enumAffDialogExceptionArg
                , CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return vRenvDateFileCreationTimeRetour;
        }

        /*
         * fonction renvoyant la date du LastAccessTime d'un fichier
        */
        public DateTime? vRenvDateFileLastAccessTime(string szPathNameFileArg, CalneLia.BillingCore.Database.EnumAffDialogException enumAffDialogExceptionArg)
        {
            DateTime? vRenvDateFileLastAccessTimeRetour = default;
            try
            {
                // As with the creation time, a missing file gives null without logging.
                vRenvDateFileLastAccessTimeRetour = null;
                if (Microsoft.VisualBasic.FileIO.FileSystem.FileExists(szPathNameFileArg))
                {
                    // File.GetLastAccessTime returns local time.
                    vRenvDateFileLastAccessTimeRetour = File.GetLastAccessTime(szPathNameFileArg);
                }
            }
            catch (Exception ex)
            {
                vRenvDateFileLastAccessTimeRetour = null;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException((Exception)ex
                , "vRenvDateFileLastAccessTime"
                , szPathNameFileArg
                , CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes
                , CalneLia.BillingCore.Database.EnumEndPrgException.No
                , enumAffDialogExceptionArg
                , CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return vRenvDateFileLastAccessTimeRetour;
        }

        /*
        * fonction pour convertir une date Nullable en DateTime
        *   paramètre: date en nullable<DateTime>
        *   renvoie  : date en DateTime
        */
        public DateTime vDateNulle(DateTime? dateArg)
        {
            // A missing value becomes default(DateTime), which is DateTime.MinValue, so callers
            // cannot tell a null input from that value.
            if (!dateArg.HasValue)
            {
                return default;
            }
            else
            {
                return dateArg.Value;
            }
        }

        /* cette fonction permet de récupérer la date au format JJMMAA au format date DateTime?
        * on ne peut pas se servir de CDate car au format JJMMAA il interprêtera
        * JJ comme Année, MM comme JJ et AA comme MM
        */
        public DateTime? vConvertJJMMAA(string szJJMMAA_Arg)
        {
            try
            {
                // A null argument makes Length throw, and the catch logs that and returns null. An
                // empty string returns null without logging.
                if (szJJMMAA_Arg.Length == 0)
                {
                    return null;
                }
                else
                {
                    // Positions are fixed: characters 0-1 are the day, 2-3 the month and 4-5 a
                    // two-digit year. A string shorter than six characters throws in Substring,
                    // and characters after the sixth are ignored.
                    int jour = int.Parse(szJJMMAA_Arg.Substring(0, 2));
                    int mois = int.Parse(szJJMMAA_Arg.Substring(2, 2));
                    int annee;
                    var anneeTemp = int.Parse(szJJMMAA_Arg.Substring(4, 2));
                    // Two-digit years below 40 go to the 2000s and the rest to the 1900s: 05 gives
                    // 2005, 39 gives 2039, 40 gives 1940 and 99 gives 1999.
                    if (anneeTemp < 40)
                    {
                        annee = anneeTemp + 2000;
                    }
                    else
                    {
                        annee = anneeTemp + 1900;
                    }
                    // The DateTime constructor throws for an impossible day or month, such as
                    // month 13 or day 31 in a 30-day month. Unlike the DateSerial calls above,
                    // which roll values over, such input here ends in the catch and returns null.
                    var dateReturn = new DateTime(annee, mois, jour);
                    return dateReturn;
                }
            }
            catch (Exception ex)
            {
                // The error is logged with the input string as message, with no dialog and no
                // program end.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException((Exception)ex
                , "vConvertJJMMAA"
                , szJJMMAA_Arg, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes
                , CalneLia.BillingCore.Database.EnumEndPrgException.No
                , CalneLia.BillingCore.Database.EnumAffDialogException.No
                , CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return null;
            }
        }

        /*
         * fonction renvoyant la date du RecentModification d'un fichier
        */
        public DateTime? vRenvDateFileLastWriteTime(string szPathNameFileArg, CalneLia.BillingCore.Database.EnumAffDialogException enumAffDialogExceptionArg)
        {
            DateTime? vRenvDateFileLastWriteTimeRetour = default;
            try
            {
                // A missing file gives null without logging, as in the other file-time helpers.
                vRenvDateFileLastWriteTimeRetour = null;
                if (Microsoft.VisualBasic.FileIO.FileSystem.FileExists(szPathNameFileArg))
                {
                    // File.GetLastWriteTime returns local time.
                    vRenvDateFileLastWriteTimeRetour = File.GetLastWriteTime(szPathNameFileArg);
                }
            }
            catch (Exception ex)
            {
                vRenvDateFileLastWriteTimeRetour = null;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException((Exception)ex
                , "vRenvDateFileLastWriteTime"
                , szPathNameFileArg, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes
                , CalneLia.BillingCore.Database.EnumEndPrgException.No
                , enumAffDialogExceptionArg
                , CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return vRenvDateFileLastWriteTimeRetour;
        }

        /*
         * fonction testant si le fichier passé en path existe
         * paramètre: szPathNameFileArg
         * renvoie  :  oui non
         */
        public bool bTesteExisteFichierTailleWithFileInfo(string szPathNameFileArg, CalneLia.BillingCore.Database.EnumAffDialogException enumAffDialogExceptionArg, CalneLia.BillingCore.Database.EnumFileNameLog enumFileNameLogArg = CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog)
        {
            bool bTesteExisteFichierTailleWithFileInfo = false;
            try
            {
                // The path goes through szNullVide before both tests.
                var vszPath = ClassesDAO.CopyLibrary.szNullVide(szPathNameFileArg);

                // The && stops at the existence test, so FileInfo.Length, which throws for a
                // missing file, is read only for a file that exists. A file of zero bytes counts
                // the same as a missing one.
                if (Microsoft.VisualBasic.FileIO.FileSystem.FileExists(vszPath) == true && new System.IO.FileInfo(vszPath).Length > 0)
                {
                    bTesteExisteFichierTailleWithFileInfo = true;
                }
                else
                {
                    bTesteExisteFichierTailleWithFileInfo = false;
                }
            }
            catch (Exception ex)
            {
                bTesteExisteFichierTailleWithFileInfo = false;
                // This catch logs to the caller's enumFileNameLogArg, which defaults to
                // LocalBaseErreursLog.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException((Exception)ex
                , "bTesteExisteFichierTailleWithFileInfo"
                , szPathNameFileArg, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes
                , CalneLia.BillingCore.Database.EnumEndPrgException.No
                , enumAffDialogExceptionArg
                , enumFileNameLogArg);
            }
            return bTesteExisteFichierTailleWithFileInfo;
        }

        /*
         * fonction testant si le fichier passé en path existe
         * paramètre: szPathNameFileArg
         * paramètre: enumAffDialogExceptionArg oui non
         * enumFileNameLogArg
         * messErrArg
         * renvoie  :  oui non
         */
        public bool bTesteExisteFichierTaille(string szPathNameFileArg,
                CalneLia.BillingCore.Database.EnumAffDialogException enumAffDialogExceptionArg,
                CalneLia.BillingCore.Database.EnumFileNameLog enumFileNameLogArg,
                ref string messErrArg)
        {
            string szPathName;
            Int32 lNumFichier = -1;

            // This variable holds the file number only while the file is open; -1 means there is
            // nothing to close.
            Int32 lNumFichierEncorOuvert = -1;
            bool bTesteExisteFichierTaille;
            try
            {
                szPathName = ClassesDAO.CopyLibrary.szNullVide(szPathNameFileArg);
                bTesteExisteFichierTaille = true;
                if (!Microsoft.VisualBasic.FileIO.FileSystem.FileExists(szPathName))
                {
                    bTesteExisteFichierTaille = false;
                }
                else
                {
                    // FreeFile hands out an unused file number starting at 1, which is why the
                    // finally block can test for a value greater than 0.
                    lNumFichier = Microsoft.VisualBasic.FileSystem.FreeFile();
                    // The file is opened for input with read access; the final -1 leaves the
                    // record length at its default.
                    Microsoft.VisualBasic.FileSystem.FileOpen(lNumFichier, szPathName, OpenMode.Input, OpenAccess.Read, OpenShare.Default, -1);
                    lNumFichierEncorOuvert = lNumFichier;
                    // LOF gives the length in bytes of the open file, and zero bytes makes the
                    // result false, as for a missing file.
                    if (Microsoft.VisualBasic.FileSystem.LOF(lNumFichier) == 0L)
                    {
                        bTesteExisteFichierTaille = false;
                    }
                    Microsoft.VisualBasic.FileSystem.FileClose(lNumFichier);
                    // The marker is reset right after the close so the finally block does not
                    // close the same number twice.
                    lNumFichierEncorOuvert = -1;
                }
            }
            catch (Exception ex)
            {
                // The exception text goes back through messErrArg, which is otherwise left as the
                // caller passed it. The log target in this catch is LocalBaseErreursLog, with an
                // empty message.
                messErrArg = ex.Message;
                bTesteExisteFichierTaille = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException((Exception)ex
                , "bTesteExisteFichierTaille"
                , "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes
                , CalneLia.BillingCore.Database.EnumEndPrgException.No
                , enumAffDialogExceptionArg
                , CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
                // This is reached only when an exception struck between FileOpen and FileClose;
                // closing here frees the file number for later FreeFile calls.
                if (lNumFichierEncorOuvert > 0)
                {
                    Microsoft.VisualBasic.FileSystem.FileClose(lNumFichier);
                    lNumFichierEncorOuvert = -1;
                }
            }

            return bTesteExisteFichierTaille;
        }

        /*
        * fonction testant si le fichier passé en path existe
        * paramètre: szPathNameFileArg
        * paramètre: enumAffDialogExceptionArg oui non
        * enumFileNameLogArg
        * renvoie  :  oui non
        */
        public bool bTesteExisteFichierTaille(string szPathNameFileArg,
                CalneLia.BillingCore.Database.EnumAffDialogException enumAffDialogExceptionArg,
                CalneLia.BillingCore.Database.EnumFileNameLog enumFileNameLogArg)
        {
            // The overload supplies a message holder that is then discarded, so callers that don't
            // need the exception text get the same test and logging.
            string messErrArg = string.Empty;

            return bTesteExisteFichierTaille(szPathNameFileArg, enumAffDialogExceptionArg, enumFileNameLogArg, ref messErrArg);
        }
    }
}
