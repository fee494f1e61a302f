/*
 * Holds shared application settings: user and path strings, version numbers, application codes,
 * file names, mode flags and three parallel SQL Server connection sets named plain, Bis and Ter,
 * each with its own StruPwd password holder. The constructor creates all five StruPwd objects, so
 * Initialize and Clone can be called right after construction. Initialize only clears the five
 * passwords and leaves every other field as it was. Clone makes a memberwise copy and then gives
 * the copy its own StruPwd objects.
 */
using System;

namespace CalneLia.BillingCore.ConstantsTypes
{
    // Fichier StruFlagsCommonAppli.cs
    /// <summary>
    ///définition du type StruFlagsCommonAppli
    /// </summary>
    public class StruFlagsCommonAppli
    {
        #region Déclarations des variables liées aux fonctions
        public string szUserIdCoala;
        public string szPathCoalaRacine;
        public string szPathCoalaTemp;
        public string szExeLanceurFrm;
        public bool bVersionCoalaC;
        /// <summary>
        /// This is nullable, so it has three states: null until something assigns it, then true or
        /// false.
        /// </summary>
        public bool? vbVersionCoreExe;
        public bool bVersionCoalaExeNet;
        public bool bOtherDataBaseNameSqlFrm;
        public bool bCoalaEnDev;
        public string szPathRacineCoalaPortable;
        public string szNameIniCoalaExe;
        public string vszPathFileNameCoalaIniRacine;
        public string szPathRacineCoalaExe;
        /// <summary>
        /// Both version numbers stay null until assigned, which lets a caller tell "not provided"
        /// apart from zero.
        /// </summary>
        public Nullable<int> vlNoSubVersionCoala;
        public Nullable<int> vlNoVersionCoala;
        public Nullable<DateTime> vDatePeriodeFinCoala;
        /// <summary>
        /// The plain, Bis and Ter fields form three matching groups of server, database, user,
        /// password and portable flag. They are independent of one another and nothing here copies
        /// one group into another.
        /// </summary>
        public string szServerNameSqlSvr;
        public string szServerNameSqlSvrBis;
        public string szServerNameSqlSvrTer;
        public string szDatabaseNameSqlSvr;
        public string szDatabaseNameSqlSvrBis;
        public string szDatabaseNameSqlSvrTer;
        public string szUserIdSqlSvr;
        public string szUserIdSqlSvrBis;
        public string szUserIdSqlSvrTer;
        /// <summary>
        /// These are properties rather than fields, and a setter can replace the StruPwd object.
        /// Clone reads each one, so none of them may be null when Clone runs.
        /// </summary>
        public StruPwd StruPwdSql { get; set; }
        public StruPwd StruPwdSqlBis { get; set; }
        public StruPwd StruPwdSqlTer { get; set; }
        public bool bServeurSqlEstPortableFrm;
        public bool bServeurSqlEstPortableFrmBis;
        public bool bServeurSqlEstPortableFrmTer;
        public StruPwd StruPwdPassWordUserIdCoala { get; set; }
        public StruPwd StruPwdPasswordSystemOld { get; set; }
        public bool bModeDeconnecteTP;
        public bool bModeDeconnecte;
        public bool bVerrouTemporelTP;
        public bool bProdModif;
        public bool bSaisieDeportee;
        public string szCodeAppCptaImprFact;
        public string szCodeAppExpDatas;
        public string szCodeAppEleFact;
        public string szCodeAppTbt;
        public string szCodeAppTmi;
        public string szCodeAppTba;
        public string szCodeAppTjo;
        public string szCodeAppChgtMiss;
        public string szCodeAppMte;
        public string szCodeAppBULI;
        public string szCodeAppRelRel;
        public string szFileNameDelAmi;
        public string szFileNameDelCmi;
        public string szFileNameGenerXmlTP;
        public string szTypeActionFrm;
        public string szActionExporDossierCoala;
        public string szAccReceptDelaiCmi;
        public string szAccReceptDelaiTP;
        public string szCodeApplicationErrFact;
        public string szCodeApplicationErr;
        public string szCodeApplicationEtatsPdf;
        public string szCodeApplicationSynchroSql;
        public string szCodeApplicationTjf;
        public string szCodeApplicationCorrProdFrm;
        public bool bLancerExeVBNetSynchroneFrm;
        public bool bTraitementFromPlanificateurFrm;

        #endregion

        /// <summary>
        /// Constructor <b>StruFlagsCommonAppli</b> .
        /// </summary>
        public StruFlagsCommonAppli()
        {
            // Creating the holders here keeps Initialize and Clone from hitting null.
            StruPwdSql = new StruPwd();
            StruPwdSqlBis = new StruPwd();
            StruPwdSqlTer = new StruPwd();
            StruPwdPassWordUserIdCoala = new StruPwd();
            StruPwdPasswordSystemOld = new StruPwd();
        }

        /// <summary>
        /// Function <b>Initialize</b> .
        /// </summary>
        public void Initialize()
        {
            // Each StruPwd.Initialize sets its stored text to an empty string. The strings and
            // flags above are not reset.
            StruPwdSql.Initialize();
            StruPwdSqlBis.Initialize();
            StruPwdSqlTer.Initialize();
            StruPwdPasswordSystemOld.Initialize();
            StruPwdPassWordUserIdCoala.Initialize();
        }

        /// <summary>
        /// Function <b>Clone</b> .
        /// </summary>
        public StruFlagsCommonAppli Clone()
        {
            // Strings, bools and nullable values are copied here. Strings are immutable, so the
            // copy and the original cannot affect each other through them.
            var Obj = (StruFlagsCommonAppli)this.MemberwiseClone();

            // Without these lines both objects would share the same StruPwd instances, and setting
            // a password on one would change the other.
            Obj.StruPwdSql = this.StruPwdSql.Clone();
            Obj.StruPwdSqlBis = this.StruPwdSqlBis.Clone();
            Obj.StruPwdSqlTer = this.StruPwdSqlTer.Clone();
            Obj.StruPwdPasswordSystemOld = this.StruPwdPasswordSystemOld.Clone();
            Obj.StruPwdPassWordUserIdCoala = this.StruPwdPassWordUserIdCoala.Clone();

            return Obj;
        }
    }
}
