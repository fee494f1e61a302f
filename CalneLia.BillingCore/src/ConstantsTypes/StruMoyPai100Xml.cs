/*
 * Holds text values exchanged with a payment module: connection details, file and folder paths,
 * flags, and several dates stored as separate day, month and year strings. Five methods each turn
 * one of these string triples into a nullable DateTime. They return null when any part is null,
 * empty or whitespace, and otherwise convert the three parts to integers and pass them to
 * CopyLibrary.DateSerial. The constructor creates the four StruPwd holders. Initialize clears only
 * those four holders, and Clone gives the copy its own holders while keeping the shared
 * CopyLibrary.
 */
using System;
using CalneLia.BillingCore.FileCopier;

namespace CalneLia.BillingCore.ConstantsTypes
{
    // Fichier StruMoyPai100Xml.cs
    /// <summary>
    ///définition du type StruMoyPai100Xml
    /// </summary>
    public class StruMoyPai100Xml
    {
        #region Déclarations des variables liées aux fonctions
        /// <summary>
        /// Each date is held as three strings (day JJ, month MM, year AAAA) rather than a DateTime.
        /// The vRenv methods below are the only code here that combines them.
        /// </summary>
        public string vszJJDateDebExoCptaMP100;
        public string vszMMDateDebExoCptaMP100;
        public string vszAAAADateDebExoCptaMP100;
        public string vszJJDateFinExoCptaMP100;
        public string vszMMDateFinExoCptaMP100;
        public string vszAAAADateFinExoCptaMP100;
        public string vszJJPeriodeCoalaMP100;
        public string vszMMPeriodeCoalaMP100;
        public string vszAAAAPeriodeCoalaMP100;
        public string vszJJPeriodeDebutMP100;
        public string vszMMPeriodeDebutMP100;
        public string vszAAAAPeriodeDebutMP100;
        public string vszJJPeriodeFinMP100;
        public string vszMMPeriodeFinMP100;
        public string vszAAAAPeriodeFinMP100;
        public string vszCodeDossierMP100;
        public string vszCodeEntiteMP100;
        public string vszActionMP100;
        public bool bCoalaEnDevMP100;
        public string vszCodeAppliCptaImprFactMP100;
        public string vszCodeAppliMOPAI100;
        public string vszUserIdSqlSvrMP100;
        public string vszServerNameSqlSvrMP100;
        public string vszDatabaseNameSqlSvrMP100;
        /// <summary>
        /// These are four password holders, each created in the constructor. Initialize resets them
        /// and Clone duplicates them.
        /// </summary>
        public StruPwd StruPwdSql { get; set; }
        public StruPwd StruPwdUserIdMae100 { get; set; }
        public StruPwd StruPwdPassWordMae100 { get; set; }
        public bool bServeurSqlEstPortablMP100;
        public bool bOtherDataBaseNameSqlMP100;
        public bool bEcrituresMP100TesterTestOnlyMP100;
        public bool bMandatSepaGesCabPrincipalInMP100;
        public bool bWithInfoLibreCoalaMP100;
        public bool bFromGestionCabinetMP100;
        public bool bTesterNoVersionFinLIBMP100Frm;
        public bool bTraitementFromPlanificateurMP100Frm;
        public string vszFileNameEcrituresMP100;
        public string vszFileNameEcrituresVersGEMP100;
        public string vszFileNameResultMP100;
        public string vszFileNameResultEcrituresMP100;
        public string vszFileNameResultTiersMP100;
        public string vszNoVersionCoalaMP100;
        public string vszProcessIdMopaMaesExeMP100;
        public string vszPathCoalaRacineMP100;
        public string vszPathCoalaTempMP100;
        public string vszPathPermEcrituresMP100;
        public string vszPathTemporaryFilesMP100;
        public string vszPathFileNameBaseMP100;
        public string vszPathFileNameEcrituresMP100Tester;
        public string vszPortHttpMP100;
        public StruPwd StruPwdPassWordUserIdCoalaMP100 { get; set; }
        public string vszUserIDCoalaMP100;
        public string vszPathFileNameTiersMP100;
        public string vszPathFileNameCabinetMP100;
        public string vszPathOrigEcrituresMP100;
        public string vszPathArchivEcrituresMP100;

        #endregion

        #region Déclaration des variables liées aux objets

        /// <summary>
        /// There is one helper per instance, used by the date methods. MemberwiseClone in Clone
        /// copies this reference, so the original and its copy share the same helper.
        /// </summary>
        private readonly CopyLibrary CopyLibrary = new CopyLibrary();

        #endregion

        /// <summary>
        /// Constructor <b>StruMoyPai100Xml</b> .
        /// </summary>
        public StruMoyPai100Xml()
        {
            // Allocating the holders here lets Initialize and Clone run straight after
            // construction, without a separate setup call.
            StruPwdSql = new StruPwd();
            StruPwdUserIdMae100 = new StruPwd();
            StruPwdPassWordMae100 = new StruPwd();
            StruPwdPassWordUserIdCoalaMP100 = new StruPwd();
        }

        #region Récupération du contenu des balises

        #region Child de <NameDatesCoalaBalise>
        /// <summary>
        /// Function <b>vRenvDateDebExoCpta</b> .
        /// </summary>
        public Nullable<DateTime> vRenvDateDebExoCpta()
        {
            // The result stays null unless all three parts of the accounting-year start date are
            // present.
            Nullable<DateTime> vRenvoi;

            // IsNullOrWhiteSpace already returns true for null and empty strings, so this test
            // rejects any part that is null, empty or made only of spaces. If even one part fails,
            // the method returns null rather than a partial date.
            if (!(string.IsNullOrWhiteSpace(vszJJDateDebExoCptaMP100) || string.IsNullOrEmpty(vszJJDateDebExoCptaMP100)) &&
                  !(string.IsNullOrWhiteSpace(vszMMDateDebExoCptaMP100) || string.IsNullOrEmpty(vszMMDateDebExoCptaMP100)) &&
                  !(string.IsNullOrWhiteSpace(vszAAAADateDebExoCptaMP100) || string.IsNullOrEmpty(vszAAAADateDebExoCptaMP100)))
            {
                // Convert.ToInt32 accepts leading zeros and surrounding spaces, so a day of "07"
                // and a month of " 3" become 7 and 3. A part that is not a valid integer throws
                // FormatException, and one too large for int throws OverflowException. The
                // arguments go to DateSerial in year, month, day order.
                vRenvoi = CopyLibrary.DateSerial(Convert.ToInt32(vszAAAADateDebExoCptaMP100), Convert.ToInt32(vszMMDateDebExoCptaMP100), Convert.ToInt32(vszJJDateDebExoCptaMP100));
            }
            else
            {
                vRenvoi = null;
            }

            return vRenvoi;
        }

        /// <summary>
        /// Function <b>vRenvDateFinExoCpta</b> .
        /// </summary>
        public Nullable<DateTime> vRenvDateFinExoCpta()
        {
            Nullable<DateTime> vRenvoi;

            // This works the same way as the start-date method but reads the accounting-year end
            // parts; a missing or blank part gives null.
            if (!(string.IsNullOrWhiteSpace(vszJJDateFinExoCptaMP100) || string.IsNullOrEmpty(vszJJDateFinExoCptaMP100)) &&
                !(string.IsNullOrWhiteSpace(vszMMDateFinExoCptaMP100) || string.IsNullOrEmpty(vszMMDateFinExoCptaMP100)) &&
                !(string.IsNullOrWhiteSpace(vszAAAADateFinExoCptaMP100) || string.IsNullOrEmpty(vszAAAADateFinExoCptaMP100)))
            {
                // Day and month are read from their own fields and passed in year, month, day
                // order. Swapping the JJ and MM fields would build a different date without any
                // error whenever both values are 12 or less.
                vRenvoi = CopyLibrary.DateSerial(Convert.ToInt32(vszAAAADateFinExoCptaMP100), Convert.ToInt32(vszMMDateFinExoCptaMP100), Convert.ToInt32(vszJJDateFinExoCptaMP100));
            }
            else
            {
                vRenvoi = null;
            }

            return vRenvoi;
        }

        /// <summary>
        /// Function <b>vRenvPeriodeCoalaMP100</b> .
        /// </summary>
        public Nullable<DateTime> vRenvPeriodeCoalaMP100()
        {
            Nullable<DateTime> vRenvoi;

            // This uses the same all-or-nothing test on the three PeriodeCoala parts.
            if (!(string.IsNullOrWhiteSpace(vszJJPeriodeCoalaMP100) || string.IsNullOrEmpty(vszJJPeriodeCoalaMP100)) &&
                !(string.IsNullOrWhiteSpace(vszMMPeriodeCoalaMP100) || string.IsNullOrEmpty(vszMMPeriodeCoalaMP100)) &&
                !(string.IsNullOrWhiteSpace(vszAAAAPeriodeCoalaMP100) || string.IsNullOrEmpty(vszAAAAPeriodeCoalaMP100)))
            {
                // Any non-numeric part, such as a month written as a word, raises an exception
                // here instead of returning null.
                vRenvoi = CopyLibrary.DateSerial(Convert.ToInt32(vszAAAAPeriodeCoalaMP100), Convert.ToInt32(vszMMPeriodeCoalaMP100), Convert.ToInt32(vszJJPeriodeCoalaMP100));
            }
            else
            {
                vRenvoi = null;
            }

            return vRenvoi;
        }

        /// <summary>
        /// Function <b>vRenvPeriodeDebutMP100</b> .
        /// </summary>
        public Nullable<DateTime> vRenvPeriodeDebutMP100()
        {
            Nullable<DateTime> vRenvoi;

            // This builds the period start from its own three parts. It reads no other date, so
            // each method can be called on its own and in any order.
            if (!(string.IsNullOrWhiteSpace(vszJJPeriodeDebutMP100) || string.IsNullOrEmpty(vszJJPeriodeDebutMP100)) &&
                !(string.IsNullOrWhiteSpace(vszMMPeriodeDebutMP100) || string.IsNullOrEmpty(vszMMPeriodeDebutMP100)) &&
                !(string.IsNullOrWhiteSpace(vszAAAAPeriodeDebutMP100) || string.IsNullOrEmpty(vszAAAAPeriodeDebutMP100)))
            {
                vRenvoi = CopyLibrary.DateSerial(Convert.ToInt32(vszAAAAPeriodeDebutMP100), Convert.ToInt32(vszMMPeriodeDebutMP100), Convert.ToInt32(vszJJPeriodeDebutMP100));
            }
            else
            {
                vRenvoi = null;
            }

            return vRenvoi;
        }

        /// <summary>
        /// Function <b>vRenvPeriodeFinMP100</b> .
        /// </summary>
        public Nullable<DateTime> vRenvPeriodeFinMP100()
        {
            Nullable<DateTime> vRenvoi;

            // This builds the period end from its three parts. Nothing compares it with the period
            // start, so an end earlier than the start is returned as it is.
            if (!(string.IsNullOrWhiteSpace(vszJJPeriodeFinMP100) || string.IsNullOrEmpty(vszJJPeriodeFinMP100)) &&
                !(string.IsNullOrWhiteSpace(vszMMPeriodeFinMP100) || string.IsNullOrEmpty(vszMMPeriodeFinMP100)) &&
                !(string.IsNullOrWhiteSpace(vszAAAAPeriodeFinMP100) || string.IsNullOrEmpty(vszAAAAPeriodeFinMP100)))
            {
                vRenvoi = CopyLibrary.DateSerial(Convert.ToInt32(vszAAAAPeriodeFinMP100), Convert.ToInt32(vszMMPeriodeFinMP100), Convert.ToInt32(vszJJPeriodeFinMP100));
            }
            else
            {
                vRenvoi = null;
            }

            return vRenvoi;
        }
        #endregion

        #endregion

        /// <summary>
        /// Function <b>Initialize</b> .
        /// </summary>
        public void Initialize()
        {
            // Only the four password holders are reset. The date parts, paths and flags keep
            // whatever values they already had.
            StruPwdSql.Initialize();
            StruPwdUserIdMae100.Initialize();
            StruPwdPassWordMae100.Initialize();
            StruPwdPassWordUserIdCoalaMP100.Initialize();
        }

        /// <summary>
        /// Function <b>Clone</b> .
        /// </summary>
        public StruMoyPai100Xml Clone()
        {
            // The memberwise copy carries every string and flag, and keeps the same CopyLibrary
            // reference.
            var Obj = (StruMoyPai100Xml)this.MemberwiseClone();

            // Cloning the holders stops a password change on the copy from reaching the original.
            Obj.StruPwdSql = this.StruPwdSql.Clone();
            Obj.StruPwdUserIdMae100 = this.StruPwdUserIdMae100.Clone();
            Obj.StruPwdPassWordMae100 = this.StruPwdPassWordMae100.Clone();
            Obj.StruPwdPassWordUserIdCoalaMP100 = this.StruPwdPassWordUserIdCoalaMP100.Clone();

            return Obj;
        }
    }
}
