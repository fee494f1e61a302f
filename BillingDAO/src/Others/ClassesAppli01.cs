/*
 * Keeps the ClassesAppli table and the "Classes." parameter rows in step between a SQL Server base
 * and an Access .mdb file, and drives the grid form that lists, edits, deletes, adds and opens
 * ClassesAppli records. Each database routine opens the base with OuvrirBaseSqlServerADO, does its
 * work and closes it with CloseBaseSqlServerADO, so no connection is shared between calls. The
 * .mdb is reached through szRenvChaineConnectionTablesVuesMdb, which turns a stored parameter into
 * a Jet connection string. Grid routines share row indexes, the filter record and the growing file
 * list through the StruGridGenerForm passed by ref.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using BillingDAO.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;

namespace BillingDAO.Others
{
    /// <summary>
    /// Holds the two shared argument objects and one record writer built from them; every database,
    /// dialog and conversion call goes through ClassesDAO, so the class keeps no connection or grid
    /// state of its own between calls.
    /// </summary>
    public class ClassesAppli01
    {
        /// Classes d'arguments généraux NET 3.0, ArgumentsDAO et ClassesDAO common to all millésimes

        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Every helper call in the class goes through this object, so it must be set before any
        /// method runs; the constructor is the only place that assigns it.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// LibrariesBdd
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        /// <summary>
        /// Stores both argument objects as given, then builds ReecritAjoutEnreg01 from the same
        /// pair, so the writer works against the same arguments as this class.
        /// </summary>
        public ClassesAppli01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            /// Classes d'arguments généraux NET 3.0, ArgumentsDAO et ClassesDAO common à tous les millésimes
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            // Created once here and reused by LancerCopyMdbToSqlWithParametreGI for parameter
            // writes and by the grid edit path for ClassesAppli updates.
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Copies one ClassesAppli row field by field from rcdOrigArg into rcdDestArg. The caller
        /// must already have placed the destination on a new or existing row and must call Update
        /// afterwards, because this method only assigns values. Text columns are copied as they
        /// are, the yes/no columns go through a conversion chain, and the rank is copied as a
        /// number.
        /// </summary>
        private void CopierFieldsClassesAppliRcdToRcdADODB(ref ADODB.Recordset rcdOrigArg,
                                                           ref ADODB.Recordset rcdDestArg)
        {
            // Holds the current column name so that the read and the write on each flag line name
            // the same column.
            String c=null;

            try {
                // The four text columns here and claCategorieClassFile at the end use
                // SetDbValueRcdToRcdADODBSameField, which takes the destination first and the
                // source second, the reverse of the order used by the flag lines.
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref rcdDestArg, ref rcdOrigArg, "claCodeClassFile");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref rcdDestArg, ref rcdOrigArg, "claNomClassFile");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref rcdDestArg, ref rcdOrigArg, "claRepertoireClassFile");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref rcdDestArg, ref rcdOrigArg, "claDestinationSauvegarde");

                c = "claVersionClient";
                // Each flag is read with vlfNullValueDbADODB, turned to an integer by
                // vlNombreDoubleToInt, passed through bRenvBooleanWithInteger and back through
                // iRenvIntegerWithBoolean, so the destination receives the integer form of a
                // true/false value rather than the stored number itself; adding a flag column
                // means adding another identical pair of lines here and a matching line in the
                // filter and merge methods.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claVersionPlusUn";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claVersionDev";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claVersionParc";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));

                // Patch inclusion flags for the four targets, converted the same way as the
                // version flags above.
                c = "claInclureDansPatchDev";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claInclureDansPatchPlusUn";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claInclureDansPatchClient";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claInclureDansPatchParc";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claPatchDevSansTestDate";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claPatchPlusUnSansTestDate";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claPatchClientSansTestDate";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claPatchParcSansTestDate";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));

                // Date-setting flags for the same four targets; same conversion.
                c = "claPatchDevSetDateHourNow";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claPatchPlusUnSetDateHourNow";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claPatchClientSetDateHourNow";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claPatchParcSetDateHourNow";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));

                // Copy-direction flags follow, grouped by source; each is an independent column
                // with the same conversion.
                c = "claCopierVersionClientVersDev";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claCopierVersionPlusUnVersDev";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claCopierVersionParcVersDev";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));

                c = "claCopierVersionClientVersParc";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));

                c = "claCopierDevVersVersionPlusUn";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claCopierDevVersVersionParc";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claCopierDevVersVersionClient";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));

                c = "claCopierParcVersVersionClient";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));

                c = "claCopyDevVersVersionPlusUnSansTestDate";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claCopyDevVersVersionParcSansTestDate";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claCopyDevVersVersionClientSansTestDate";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));

                c = "claRechInSubDirectories";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));

                c = "claCopierPathFileVersPlusUn";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claCopierPathFileVersParc";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claCopierPathFileVersClient";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));

                // Same conversion for the path-file copy flags without date test.
                c = "claCopyPathFileVersVersionPlusUnSansTestDate";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claCopyPathFileVersVersionParcSansTestDate";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claCopyPathFileVersVersionClientSansTestDate";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));

                c = "claSupprimerAvantCopie";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));

                c = "claSauverVersionPlusUn";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claSauverVersionParc";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claSauverVersionClient";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));

                c = "claCopyFileToAnotherFile";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));

                // Application membership flags, including claClasseCoala, which the source-file
                // routine later requires to be set before it lists any file.
                c = "claClasseCoala";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claAppliCommun";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claAppliDossier";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claAppliGestCab";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claAppliPRIBERELCal";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claAppliDecisionnel";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claAppliAdminSite";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claAppliGestCont";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claAppliInstallSqlServer";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claAppliPaye";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claAppliCompta";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claAppliEE";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));
                c = "claAppliGI1";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdOrigArg, c)))));

                // claRangClassement is a rank, not a flag, so it skips the boolean round trip and
                // is written with the value vlNullValueDbADODB returns; the chain above would
                // reduce any rank to one of two values.
                c = "claRangClassement";
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdDestArg, c, ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdOrigArg, c));

                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref rcdDestArg, ref rcdOrigArg, "claCategorieClassFile");
            }
            catch (Exception e)
            {
                // Any failure is shown in an error dialog tagged with the method name and not
                // rethrown, so the caller goes on to Update with whatever fields were assigned
                // before it.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e,
                   "CopierFieldsClassesAppliRcdToRcdADODB", "");
            }
        }

        /// <summary>
        /// Listing query shared by the seed copy and both synchro routines; it orders by category,
        /// then rank, then code, matching the filtered query built for the grid.
        /// </summary>
        private String szRenvQryClassesAppli()
        {
            return ("Select * From ClassesAppli " +
                    "Order By claCategorieClassFile, claRangClassement, claCodeClassFile");
        }

        /// <summary>
        /// Builds the Jet OLE DB connection string for the .mdb holding the reference tables, or
        /// returns an empty string when the file is not found. The path comes from the parameter
        /// Classes.CLA_PATH_FILENAME_TABLESVUES_MDB, and an empty value falls back to a fixed
        /// network path. Callers treat an empty result as "no .mdb available" and store it in
        /// variables named as paths.
        /// </summary>
        public String szRenvChaineConnectionTablesVuesMdb(ref StruArg strArgArg)
        {
            TableParametreGI strJalterioLoc = new TableParametreGI();
            String vszJalterioValeurChaineTrans = "";

            String szPathMdbTablesVuesLoc = null;

            strJalterioLoc.vszJalterioCodeParametre = "Classes.CLA_PATH_FILENAME_TABLESVUES_MDB";
            // Fills strJalterioLoc from the parameter table; the boolean result is ignored, so the
            // value read on the next line is whatever the lookup left in the structure.
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(strArgArg, strJalterioLoc);
            szPathMdbTablesVuesLoc = strJalterioLoc.vszJalterioValeurChaine;
            // szNullVide turns a null value into an empty string before its length is taken, so
            // both null and "" lead to the fallback.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathMdbTablesVuesLoc)) == 0)
            {
                szPathMdbTablesVuesLoc = "\\\\devserver.example\\dev\\coala\\coaladev\\local\\bases\\TablesVues.mdb";
            }

            // The existence check shows a dialog when it fails (EnumAffDialogException.Yes); in
            // that case the empty string set at the start is returned.
            if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO((szPathMdbTablesVuesLoc),
             CalneLia.BillingCore.Database.EnumAffDialogException.Yes))
            {
                // Example: a path P gives "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=P;", which
                // callers pass straight to Connection.Open.
                vszJalterioValeurChaineTrans = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + szPathMdbTablesVuesLoc + ";";
            }

            return vszJalterioValeurChaineTrans;
        }

        /// <summary>
        /// Writes one parameter record into the .mdb through cnnMdbXmlArg: it selects the row with
        /// the same jalterioCodeParametre, rewrites it if present or appends one otherwise, fills
        /// it with RensEnregTableParametreGI and commits.
        /// </summary>
        private void UpdateEnregParametreGIInMdb(ref StruArg strArgArg, ref ADODB.Connection cnnMdbXmlArg, ref TableParametreGI strJalterioArg)
        {
            ADODB.Recordset rcdLoc = new ADODB.RecordsetClass();

            string szRequeteLoc = "Select * From ParametreGI Where jalterioCodeParametre = ";
            // The code is passed through szRenvChaineSQL before being appended to the query text.
            szRequeteLoc = szRequeteLoc + ClassesDAO.Library.szRenvChaineSQL(strJalterioArg.vszJalterioCodeParametre, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strArgArg, rcdLoc, szRequeteLoc, cnnMdbXmlArg, CalneLia.BillingCore.Database.EnumEndPrgException.No,
            CalneLia.BillingCore.Database.EnumAffDialogException.No);

            // With several rows for one code only the first is rewritten; with none, AddNew
            // creates one, so the method acts as an insert-or-update keyed on the code.
            if (rcdLoc.RecordCount > 0)
            {
                rcdLoc.MoveFirst();
            }
            else
            {
                rcdLoc.AddNew(Missing.Value, Missing.Value);
            }

            ClassesDAO.RensEnregTables01.RensEnregTableParametreGI(ref rcdLoc, ref strJalterioArg);

            // Update commits either the edited or the new row; without it the values assigned by
            // RensEnregTableParametreGI are not saved.
            rcdLoc.Update(Missing.Value, Missing.Value);

            rcdLoc.Close();
        }

        /// <summary>
        /// Copies every parameter whose code begins with "Classes." between the .mdb and the base.
        /// With bMdbWithSqlArg true the rows are read through the connection in strArgArg and
        /// written into the .mdb by UpdateEnregParametreGIInMdb; with it false they are read from
        /// the .mdb and written through ReecritAjoutEnreg01 as a string, a boolean and a date
        /// value. Nothing is copied when the connection string is empty.
        /// </summary>
        public void LancerCopyMdbToSqlWithParametreGI(StruArg strArgArg, bool bMdbWithSqlArg)
        {
            ADODB.Recordset rcdMdbLoc = new ADODB.RecordsetClass();
            ADODB.Connection cnnMdbLoc = new ADODB.ConnectionClass();

            TableParametreGI strJalterioLoc = new TableParametreGI();

            string szRequeteLoc = null;
            string szPathMdbTablesVuesLoc = null;
            bool bCnnMdbLoc = false;
            bool bEndLoc = false;

            try
            {
                /// Open database SqlServeur Base GI
                bCnnMdbLoc = false;
                // The base is opened first because szRenvChaineConnectionTablesVuesMdb reads its
                // parameter through strArgArg.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI,
                    CalneLia.BillingCore.Database.EnumAffDialogException.No,
                    CalneLia.BillingCore.Database.EnumEndPrgException.No);

                /// Open database Access File Mdb Path localisation in parametreGI Sql
                szPathMdbTablesVuesLoc = szRenvChaineConnectionTablesVuesMdb(ref strArgArg);

                // An empty connection string means the .mdb was not found; the copy is skipped,
                // but the base is still closed below.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathMdbTablesVuesLoc)) > 0)
                {
                    szRequeteLoc = ("Select * From ParametreGI");

                    // bCnnMdbLoc records that the .mdb connection is open, so it is closed further
                    // down only in that case.
                    cnnMdbLoc.Open(szPathMdbTablesVuesLoc, "", "", -1); bCnnMdbLoc = true;

                    // The flag chooses where ParametreGI is read from: true reads it through
                    // strArgArg, false reads it from the .mdb connection just opened.
                    if (bMdbWithSqlArg)
                    {
                        ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdMdbLoc, szRequeteLoc, strArgArg);
                    }
                    else
                    {
                        ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strArgArg, rcdMdbLoc, szRequeteLoc, cnnMdbLoc,
                        CalneLia.BillingCore.Database.EnumEndPrgException.No,
                         CalneLia.BillingCore.Database.EnumAffDialogException.No);
                    }

                    // Rows are walked from the first until EOF sets bEndLoc; every row, matching
                    // or not, is followed by MoveNext, so the loop always advances.
                    if (rcdMdbLoc.RecordCount > 0)
                    {
                        rcdMdbLoc.MoveFirst();
                        while(!bEndLoc)
                        {
                            if (!rcdMdbLoc.EOF)
                            {
                                ClassesDAO.RensStructTables.RensStruTableParametreGI(rcdMdbLoc, strJalterioLoc);
                                // Only codes whose first eight characters equal "Classes."
                                // ignoring case are copied: "classes.X" qualifies, while
                                // "ClassesX.Y" does not, since its first eight characters are
                                // "ClassesX".
                                if(Strings.UCase(Strings.Left(strJalterioLoc.vszJalterioCodeParametre, 8)) == Strings.UCase("Classes."))
                                {
                                    if (bMdbWithSqlArg)
                                    {

                                        /// Update par requete SQL
                                        UpdateEnregParametreGIInMdb(ref strArgArg, ref cnnMdbLoc, ref strJalterioLoc);

                                    }
                                    else
                                    {

                                        // All three writes use the same code, so the string,
                                        // boolean and date values are all carried across for each
                                        // copied parameter.
                                        ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(strArgArg, strJalterioLoc.vszJalterioCodeParametre, strJalterioLoc.vszJalterioValeurChaine);
                                        // The small integer value is turned into a boolean before
                                        // being written.
                                        ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(strArgArg, strJalterioLoc.vszJalterioCodeParametre, ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strJalterioLoc.viJalterioValeurSmallInt));
                                        ReecritAjoutEnreg01.UpdateEnregParametreGIValueDateTime(strArgArg, strJalterioLoc.vszJalterioCodeParametre, strJalterioLoc.vJalterioValeurDateTime);

                                    }
                                }
                                rcdMdbLoc.MoveNext();
                            }
                            else
                            { bEndLoc = true; }
                        }
                    }
                    // Closed inside this branch because it is opened only here.
                    rcdMdbLoc.Close();
                }
                if (bCnnMdbLoc)
                    cnnMdbLoc.Close();

                /// Close SqlServeur Base GI
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);

            }
            catch (Exception e)
            {
                // Errors are reported in a dialog and not rethrown, so
                // LancerGestionnaireClassesFichiersGestionCabinet goes on to show its form
                // regardless.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e,
                  "CopyMdbToSqlWithParametreGI", "");
            }
        }

        /// <summary>
        /// Seeds the ClassesAppli table of the base from the .mdb, but only when the base table has
        /// no rows at all; a table with even one row is left untouched. bMajbaseSqlArg tells the
        /// caller whether the seed branch ran, so it can seed the matching parameters too.
        /// </summary>
        private void CopyMdbToSqlWithClassesAppli(ref StruArg strArgArg, ref bool bMajbaseSqlArg)
        {
            ADODB.Recordset rcdMdbLoc = new ADODB.RecordsetClass();
            ADODB.Connection cnnMdbLoc = new ADODB.ConnectionClass();

            ADODB.Recordset rcdSqlLoc = new ADODB.RecordsetClass();

            try
            {
                // Cleared first so the flag is true only when the empty-table branch below is
                // reached.
                bMajbaseSqlArg = false;

                string szRequeteLoc, szPathMdbTablesVuesLoc;
                bool bEndLoc;
                bool bCnnMdbLoc = false;

                /// Open database SqlServeur Base GI
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI,
                    CalneLia.BillingCore.Database.EnumAffDialogException.No,
                    CalneLia.BillingCore.Database.EnumEndPrgException.No);

                /// Open database Access File Mdb Path localisation in parametreGI Sql
                szPathMdbTablesVuesLoc = szRenvChaineConnectionTablesVuesMdb(ref strArgArg);

                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathMdbTablesVuesLoc)) > 0)
                {

                    // The same ordered query is run against both the base and the .mdb, so both
                    // recordsets expose the same ClassesAppli columns.
                    szRequeteLoc = szRenvQryClassesAppli();

                    /// Lecture ou init table SqlServeur dans Base SqlServer          
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdSqlLoc, szRequeteLoc, strArgArg);

                    // rcdSqlLoc stays open so rows can be added to it; with any row present the
                    // .mdb is never opened and nothing is copied.
                    if (rcdSqlLoc.RecordCount == 0)
                    {

                        cnnMdbLoc.Open(szPathMdbTablesVuesLoc, "", "", -1); bCnnMdbLoc = true;
                        // Set before the copy starts, so it stays true even if an error stops the
                        // copy part way.
                        bMajbaseSqlArg = true;

                        /// Lecture table table in Mdb
                        ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strArgArg, rcdMdbLoc, szRequeteLoc, cnnMdbLoc,
                         CalneLia.BillingCore.Database.EnumEndPrgException.No,
                          CalneLia.BillingCore.Database.EnumAffDialogException.No);

                        if (rcdMdbLoc.RecordCount > 0)
                        {
                            rcdMdbLoc.MoveFirst();

                            bEndLoc = false;

                            while (!bEndLoc)
                            {
                                if (!rcdMdbLoc.EOF)
                                {

                                    // Each .mdb row becomes a new row in the base: AddNew, copy
                                    // all fields, Update, in that order, since the copy helper
                                    // only assigns values to the current row.
                                    rcdSqlLoc.AddNew(Missing.Value, Missing.Value);

                                    CopierFieldsClassesAppliRcdToRcdADODB(ref rcdMdbLoc, ref rcdSqlLoc);

                                    rcdSqlLoc.Update(Missing.Value, Missing.Value);

                                    rcdMdbLoc.MoveNext();
                                }
                                else
                                { bEndLoc = true; }
                            }
                        }

                        // Closed in the branch that opened it; rcdSqlLoc is closed one level out
                        // because it is opened whenever a connection string exists.
                        rcdMdbLoc.Close();
                    }
                    rcdSqlLoc.Close();
                }

                // Closed only if the seed branch opened it.
                if (bCnnMdbLoc)
                { cnnMdbLoc.Close(); }

                /// Close SqlServeur Base GI
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);

            }
            catch (Exception e)
            {
                // Errors are shown and not rethrown; the caller then reads whatever bMajbaseSqlArg
                // holds at that point.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e,
                 "CopyMdbToSqlWithClassesAppli", "");
            }

        }

        /// <summary>
        /// Upserts every ClassesAppli row from one side into the other, matching on
        /// claCodeClassFile. With bMdbWithSqlArg true the rows are read through strArgArg and
        /// written through the .mdb connection; with it false they are read from the .mdb and
        /// written through strArgArg. Rows found only on the target side are left alone;
        /// LancerSynchroDeleteMdbWithSqlClassesAppli deals with those.
        /// </summary>
        public void LancerSynchroMdbWithSqlClassesAppli(StruArg strArgArg, bool bMdbWithSqlArg)
        {
            ADODB.Recordset rcdMdbLoc = new ADODB.RecordsetClass();
            ADODB.Connection cnnMdbLoc = new ADODB.ConnectionClass();

            ADODB.Recordset rcdSqlLoc = new ADODB.RecordsetClass();

            try
            {
                string szRequeteLoc;
                bool bEndLoc;
                bool bCnnMdbLoc = false;

                /// Open database SqlServeur Base GI
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI,
                    CalneLia.BillingCore.Database.EnumAffDialogException.No,
                    CalneLia.BillingCore.Database.EnumEndPrgException.No);

                /// Lecture table table in Mdb
                cnnMdbLoc.Open(szRenvChaineConnectionTablesVuesMdb(ref strArgArg), "", "", -1); bCnnMdbLoc = true;

                // Unlike the two copy routines, the connection string opened just above is not
                // tested for emptiness before Open.
                szRequeteLoc = szRenvQryClassesAppli();

                // Selects the side the rows are read from; the lookup inside the loop uses the
                // other side, so this flag sets the direction of the copy.
                if (bMdbWithSqlArg)
                {
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdMdbLoc, szRequeteLoc, strArgArg);
                }
                else
                {
                    ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strArgArg, rcdMdbLoc, szRequeteLoc, cnnMdbLoc,
                     CalneLia.BillingCore.Database.EnumEndPrgException.No,
                     CalneLia.BillingCore.Database.EnumAffDialogException.No);
                }
                if (rcdMdbLoc.RecordCount > 0)
                {
                    rcdMdbLoc.MoveFirst();

                    bEndLoc = false;

                    while (!bEndLoc)
                    {
                        if (!rcdMdbLoc.EOF)
                        {
                            // The query is rebuilt for each row from the source row's code, quoted
                            // by szRenvChaineSQL, replacing the listing query held in
                            // szRequeteLoc.
                            szRequeteLoc = "Select * From ClassesAppli Where claCodeClassFile = ";
                            szRequeteLoc = szRequeteLoc + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdMdbLoc, "claCodeClassFile"), false);
                            if (bMdbWithSqlArg)
                            {
                                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strArgArg, rcdSqlLoc, szRequeteLoc, cnnMdbLoc,
                                 CalneLia.BillingCore.Database.EnumEndPrgException.No,
                                 CalneLia.BillingCore.Database.EnumAffDialogException.No);
                            }
                            else
                            {
                                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdSqlLoc, szRequeteLoc, strArgArg);
                            }

                            // A code with no match gets a new row; an existing match is
                            // overwritten in place, the first one if several exist.
                            if (rcdSqlLoc.RecordCount == 0)
                            {
                                rcdSqlLoc.AddNew(Missing.Value, Missing.Value);
                            }

                            CopierFieldsClassesAppliRcdToRcdADODB(ref rcdMdbLoc, ref rcdSqlLoc);

                            rcdSqlLoc.Update(Missing.Value, Missing.Value);

                            // The target recordset is closed every pass so the same object can be
                            // reopened for the next code.
                            rcdSqlLoc.Close();
                            rcdMdbLoc.MoveNext();
                        }
                        else
                        { bEndLoc = true; }
                    }
                }

                // Closed outside the RecordCount test because it was opened unconditionally.
                rcdMdbLoc.Close();

                if (bCnnMdbLoc)
                { cnnMdbLoc.Close(); }

                /// Close SqlServeur Base GI
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);

            }
            catch (Exception e)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e,
                 "LancerSynchroMdbWithSqlClassesAppli", "");
            }

        }

        /// <summary>
        /// Deletes rows from the iterated side whose claCodeClassFile has no match on the other
        /// side. With bDeleteMdbWithSqlArg true the rows come from the .mdb and are looked up
        /// through strArgArg, so rows found only in the .mdb are deleted; with it false the roles
        /// swap. A true value here picks the .mdb as the iterated side, the opposite of the synchro
        /// routine's flag.
        /// </summary>
        public void LancerSynchroDeleteMdbWithSqlClassesAppli(StruArg strArgArg, bool bDeleteMdbWithSqlArg)
        {
            ADODB.Recordset rcdMdbLoc = new ADODB.RecordsetClass();
            ADODB.Connection cnnMdbLoc = new ADODB.ConnectionClass();

            ADODB.Recordset rcdSqlLoc = new ADODB.RecordsetClass();

            try
            {
                string szRequeteLoc;
                bool bEndLoc;
                bool bCnnMdbLoc = false;

                /// Open database SqlServeur Base GI
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI,
                    CalneLia.BillingCore.Database.EnumAffDialogException.No,
                    CalneLia.BillingCore.Database.EnumEndPrgException.No);

                /// Lecture table table in Mdb
                cnnMdbLoc.Open(szRenvChaineConnectionTablesVuesMdb(ref strArgArg), "", "", -1); bCnnMdbLoc = true;

                szRequeteLoc = szRenvQryClassesAppli();

                if (!bDeleteMdbWithSqlArg) { ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdMdbLoc, szRequeteLoc, strArgArg); }
                else
                {
                    ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strArgArg, rcdMdbLoc, szRequeteLoc, cnnMdbLoc,
                     CalneLia.BillingCore.Database.EnumEndPrgException.No,
                     CalneLia.BillingCore.Database.EnumAffDialogException.No);
                }

                // Every row on the iterated side is checked, in the listing order of the query.
                if (rcdMdbLoc.RecordCount > 0)
                {
                    rcdMdbLoc.MoveFirst();

                    bEndLoc = false;

                    while (!bEndLoc)
                    {
                        if (!rcdMdbLoc.EOF)
                        {
                            szRequeteLoc = "Select * From ClassesAppli Where claCodeClassFile = ";
                            szRequeteLoc = szRequeteLoc + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdMdbLoc, "claCodeClassFile"), false);

                            // The lookup uses the side not chosen for iteration above.
                            if (!bDeleteMdbWithSqlArg)
                            {
                                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strArgArg, rcdSqlLoc, szRequeteLoc, cnnMdbLoc,
                                 CalneLia.BillingCore.Database.EnumEndPrgException.No,
                                 CalneLia.BillingCore.Database.EnumAffDialogException.No);
                            }
                            else
                            {
                                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdSqlLoc, szRequeteLoc, strArgArg);
                            }

                            // With no match on the other side, the current row of rcdMdbLoc, which
                            // is the iterated recordset whichever side it was read from, is
                            // deleted at once; MoveNext then steps past it.
                            if (rcdSqlLoc.RecordCount == 0)
                            {
                                rcdMdbLoc.Delete(ADODB.AffectEnum.adAffectCurrent);
                            }

                            // The lookup recordset is closed each pass before it is reopened for
                            // the next code.
                            rcdSqlLoc.Close();
                            rcdMdbLoc.MoveNext();
                        }
                        else
                        { bEndLoc = true; }
                    }
                }

                rcdMdbLoc.Close();

                if (bCnnMdbLoc)
                { cnnMdbLoc.Close(); }

                /// Close SqlServeur Base GI
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);

            }
            catch (Exception e)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e,
                 "LancerSynchroDeleteMdbWithSqlClassesAppli", "");
            }

        }

        /// <summary>
        /// Rebuilds the grid's columns from scratch: rows and columns are cleared, the generic
        /// setup is applied, then five read-only columns are added in a fixed order: code, name,
        /// directory, category and a check box for claClasseCoala. Other methods address cells by
        /// these positions.
        /// </summary>
        private void CreeColonnesTableauGestionnaireClasses(ref StruGridGenerForm strGridGenerFormArg)
        {
            DataGridViewCheckBoxColumn colo;

            colo = new DataGridViewCheckBoxColumn();

            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            // Rows are cleared before columns; the Columns[n] lookups below rely on the grid
            // starting empty, so each newly added column takes index n.
            strGridGenerFormArg.grdDataGrid.Columns.Clear();

            // The generic preparation runs after clearing and before the columns are added.
            ClassesDAO.GestionCodeProduit11.PreparerTableauGeneriquePourSaisieSimple(ref strGridGenerFormArg);

            // Column 0 holds claCodeClassFile; the edit, delete and open routines all read the
            // code from the first cell, so this column must stay first.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloClaCodeClassFile", "Code");
            DataGridViewColumn dtcDataGridViewColumn1 = strGridGenerFormArg.grdDataGrid.Columns[0];
            dtcDataGridViewColumn1.Visible = true;
            dtcDataGridViewColumn1.ReadOnly = true;
            dtcDataGridViewColumn1.Width = 300;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloClaNomClassFile", "Nom");
            DataGridViewColumn dtcDataGridViewColumn2 = strGridGenerFormArg.grdDataGrid.Columns[1];
            dtcDataGridViewColumn2.Visible = true;
            dtcDataGridViewColumn2.ReadOnly = true;
            dtcDataGridViewColumn2.Width = 290;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloClaRepertoireClassFile", "Répertoire");
            DataGridViewColumn dtcDataGridViewColumn3 = strGridGenerFormArg.grdDataGrid.Columns[2];
            dtcDataGridViewColumn3.Visible = true;
            dtcDataGridViewColumn3.ReadOnly = true;
            dtcDataGridViewColumn3.Width = 300;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloClaCategorieClassFile", "Categorie");
            DataGridViewColumn dtcDataGridViewColumn4 = strGridGenerFormArg.grdDataGrid.Columns[3];
            dtcDataGridViewColumn4.Visible = true;
            dtcDataGridViewColumn4.ReadOnly = true;
            dtcDataGridViewColumn4.Width = 120;

            // Check box column, so the load routine can put a boolean in it; it takes index 4
            // after the four text columns.
            colo = new DataGridViewCheckBoxColumn();
            colo.HeaderText = "Classe coala";
            colo.Name = "coloClaClasseCoala";
            strGridGenerFormArg.grdDataGrid.Columns.Add(colo);

            DataGridViewColumn dtcDataGridViewColumn51 = strGridGenerFormArg.grdDataGrid.Columns[4];
            dtcDataGridViewColumn51.Visible = true;
            dtcDataGridViewColumn51.ReadOnly = true;
            dtcDataGridViewColumn51.Width = 50;

        }

        /// <summary>
        /// Builds the listing query from the filter record in strGestClass.clsClaFiltre: every flag
        /// field and the rank are offered to szAjoutFieldIntegerNullClauseWhere with "=", then
        /// category, code and name to szAjoutFieldStringClauseWhere. Each helper receives the
        /// filter built so far and returns it extended, so each result must be assigned back into
        /// szFiltreLoc. The ordering matches szRenvQryClassesAppli.
        /// </summary>
        public string szRenvQryClassesAppliWithFiltre(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szRenvQryClassesAppliWithFiltreRetour;

            String szNomVarLoc;
            String szFiltreLoc;

            // Starts empty; if it is still empty after all calls, no Where clause is added.
            szFiltreLoc = "";

            szFiltreLoc=ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc,"claVersionClient",strGridGenerFormArg.strGestClass.clsClaFiltre.viClaVersionClient,"=",true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claVersionPlusUn", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaVersionPlusUn, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claVersionDev", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaVersionDev, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claVersionParc", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaVersionParc, "=", true);

            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claInclureDansPatchDev", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaInclureDansPatchDev, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claInclureDansPatchPlusUn", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaInclureDansPatchPlusUn, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claInclureDansPatchClient", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaInclureDansPatchClient, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claInclureDansPatchParc", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaInclureDansPatchParc, "=", true);

            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claPatchDevSansTestDate", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaPatchDevSansTestDate, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claPatchPlusUnSansTestDate", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaPatchPlusUnSansTestDate, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claPatchClientSansTestDate", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaPatchClientSansTestDate, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claPatchParcSansTestDate", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaPatchParcSansTestDate, "=", true);

            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claCopyPathFileVersVersionPlusUnSansTestDate", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopyPathFileVersVersionPlusUnSansTestDate, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claCopyPathFileVersVersionParcSansTestDate", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopyPathFileVersVersionParcSansTestDate, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claCopyPathFileVersVersionClientSansTestDate", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopyPathFileVersVersionClientSansTestDate, "=", true);

            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claCopyDevVersVersionPlusUnSansTestDate", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopyDevVersVersionPlusUnSansTestDate, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claCopyDevVersVersionParcSansTestDate", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopyDevVersVersionParcSansTestDate, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claCopyDevVersVersionClientSansTestDate", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopyDevVersVersionClientSansTestDate, "=", true);

            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claRechInSubDirectories", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaRechInSubDirectories, "=", true);

            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claPatchDevSetDateHourNow", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaPatchDevSetDateHourNow, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claPatchPlusUnSetDateHourNow", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaPatchPlusUnSetDateHourNow, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claPatchClientSetDateHourNow", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaPatchClientSetDateHourNow, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claPatchParcSetDateHourNow", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaPatchParcSetDateHourNow, "=", true);

            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claCopierVersionClientVersDev", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopierVersionClientVersDev, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claCopierVersionPlusUnVersDev", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopierVersionPlusUnVersDev, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claCopierVersionParcVersDev", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopierVersionParcVersDev, "=", true);
            
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claCopierVersionClientVersParc", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopierVersionClientVersParc, "=", true);
            
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claCopierDevVersVersionPlusUn", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopierDevVersVersionPlusUn, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claCopierDevVersVersionParc", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopierDevVersVersionParc, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claCopierDevVersVersionClient", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopierDevVersVersionClient, "=", true);

            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claCopierParcVersVersionClient", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopierParcVersVersionClient, "=", true);

            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claCopierPathFileVersPlusUn", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopierPathFileVersPlusUn, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claCopierPathFileVersParc", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopierPathFileVersParc, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claCopierPathFileVersClient", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopierPathFileVersClient, "=", true);

            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claSupprimerAvantCopie", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaSupprimerAvantCopie, "=", true);

            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claSauverVersionPlusUn", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaSauverVersionPlusUn, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claSauverVersionParc", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaSauverVersionParc, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claSauverVersionClient", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaSauverVersionClient, "=", true);

            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claCopyFileToAnotherFile", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopyFileToAnotherFile, "=", true);

            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claClasseCoala", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaClasseCoala, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claAppliCommun", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaAppliCommun, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claAppliDossier", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaAppliDossier, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claAppliGestCab", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaAppliGestCab, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claAppliPRIBERELCal", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaAppliPRIBERELCal, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claAppliDecisionnel", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaAppliDecisionnel, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claAppliAdminSite", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaAppliAdminSite, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claAppliGestCont", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaAppliGestCont, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claAppliInstallSqlServer", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaAppliInstallSqlServer, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claAppliPaye", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaAppliPaye, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claAppliCompta", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaAppliCompta, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claAppliEE", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaAppliEE, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claAppliGI1", strGridGenerFormArg.strGestClass.clsClaFiltre.viClaAppliGI1, "=", true);

            // The rank uses the integer helper like the flags; the three text fields follow
            // through the string helper, each with two extra true arguments.
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szFiltreLoc, "claRangClassement", strGridGenerFormArg.strGestClass.clsClaFiltre.vlClaRangClassement, "=", true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szFiltreLoc, "claCategorieClassFile", strGridGenerFormArg.strGestClass.clsClaFiltre.vszClaCategorieClassFile, "=", true, true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szFiltreLoc, "claCodeClassFile", strGridGenerFormArg.strGestClass.clsClaFiltre.vszClaCodeClassFile, "=", true, true);
            szFiltreLoc = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szFiltreLoc, "claNomClassFile", strGridGenerFormArg.strGestClass.clsClaFiltre.vszClaNomClassFile, "=", true, true);

            szNomVarLoc = "Select * From ClassesAppli ";

            // Example: with no filter the result is "Select * From ClassesAppli  Order By
            // claCategorieClassFile, claRangClassement, claCodeClassFile"; with filter F it is
            // "Select * From ClassesAppli  Where F  Order By ...", with the doubled spaces the
            // concatenation produces.
            if (Strings.Len(szFiltreLoc)>0)
            {
                szNomVarLoc=szNomVarLoc + Strings.Space(1) + "Where" + Strings.Space(1) + szFiltreLoc + Strings.Space(1);
            }

            szNomVarLoc=szNomVarLoc + " Order By claCategorieClassFile, claRangClassement, claCodeClassFile";

            szRenvQryClassesAppliWithFiltreRetour=szNomVarLoc;

            return szRenvQryClassesAppliWithFiltreRetour;
        }

        /// <summary>
        /// Fills the grid with the filtered ClassesAppli rows over a SqlConnection rather than
        /// ADODB: columns are rebuilt, the filtered query is loaded into a ClsForDataCombo, and
        /// each row is mapped through ClsTableClassesAppli into the five columns.
        /// </summary>
        public void ChargerTableauDatasGestionnaireClasses(ref StruGridGenerForm strGridGenerFormArg)
        {
             ClsForDataCombo rcdDataLoc = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
             ClsTableClassesAppli clsTableClassesAppliLoc = new ClsTableClassesAppli(ArgumentsDAO, ClassesDAO);

             bool bEndLoc = false;

             // Clearing the grid first keeps row indexes in step with lIndiceLigne below.
             CreeColonnesTableauGestionnaireClasses(ref strGridGenerFormArg);

             SqlConnection cnnSqlLoc = null;
             // The helper opens the connection through the ref argument; it is closed at the end
             // with CloseBaseSqlServerObjetSqlConnection.
             ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref cnnSqlLoc, 3);
             rcdDataLoc.LoadDatas(cnnSqlLoc, szRenvQryClassesAppliWithFiltre(ref strGridGenerFormArg), "ClassesAppli");

             if (rcdDataLoc.lRecordCount() > 0)
             {
                 rcdDataLoc.MoveFirst();

                 bEndLoc = false;
                 // lIndiceLigne is reset and used as the row index; since all rows were cleared,
                 // the row added at step n has index n, so grdDataGrid[col, lIndiceLigne]
                 // addresses the row just added.
                 strGridGenerFormArg.lIndiceLigne = 0;
                 while (!bEndLoc)
                 {
                     if (!rcdDataLoc.EOF())
                     {
                         strGridGenerFormArg.grdDataGrid.Rows.Add();

                         // Loads the current data row into the table object before its fields are
                         // copied to the cells.
                         clsTableClassesAppliLoc.RensStruTableClassesAppliADONet(rcdDataLoc);

                         strGridGenerFormArg.grdDataGrid[0, strGridGenerFormArg.lIndiceLigne].Value = clsTableClassesAppliLoc.vszClaCodeClassFile;
                         strGridGenerFormArg.grdDataGrid[1, strGridGenerFormArg.lIndiceLigne].Value = clsTableClassesAppliLoc.vszClaNomClassFile;
                         strGridGenerFormArg.grdDataGrid[2, strGridGenerFormArg.lIndiceLigne].Value = clsTableClassesAppliLoc.vszClaRepertoireClassFile;

                         strGridGenerFormArg.grdDataGrid[3, strGridGenerFormArg.lIndiceLigne].Value = clsTableClassesAppliLoc.vszClaCategorieClassFile;

                         // The stored integer is turned into a boolean so the check box shows
                         // checked or unchecked.
                         strGridGenerFormArg.grdDataGrid[4, strGridGenerFormArg.lIndiceLigne].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(clsTableClassesAppliLoc.viClaClasseCoala);

                         strGridGenerFormArg.lIndiceLigne = strGridGenerFormArg.lIndiceLigne + 1;
                         rcdDataLoc.MoveNext();
                     }
                     else
                     {
                         bEndLoc = true;
                     }
                 }
             }

             // Closed once all rows are added.
             ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(cnnSqlLoc);

        }

        /// <summary>
        /// Before the management form opens, seeds ClassesAppli from the .mdb when the base table
        /// is empty and, only in that case, copies the "Classes." parameters from the .mdb into the
        /// base (flag false). The form is shown modally, so this method returns when it closes.
        /// </summary>
        public void LancerGestionnaireClassesFichiersGestionCabinet(StruArg strArgArg)
        {
            FrmGestionClasses01 frmFrmGestionClasses01 = new FrmGestionClasses01(ArgumentsDAO, ClassesDAO);

            bool bMajbaseSqlArg = false;
            /// Recopie table issue du Mdb
            CopyMdbToSqlWithClassesAppli(ref strArgArg, ref bMajbaseSqlArg);
            if (bMajbaseSqlArg) { LancerCopyMdbToSqlWithParametreGI(strArgArg, false); }

            frmFrmGestionClasses01.ShowDialog();
        }

        /// <summary>
        /// Applies the dialog's values to the stored record of one grid row: the code is read from
        /// column 0 of the row at vlNoEnregLigne, the record is loaded from the base, each field is
        /// merged with the dialog's value, and the record is written back. A row whose code is not
        /// found is skipped.
        /// </summary>
        private void CocherDecocherTableauGestionnaireClassesFichiersOneLineForForm(ref StruGridGenerForm strGridGenerFormArg,
         ref ClsTableClassesAppli clsClaFrmArg)
        {
            ClsTableClassesAppli clsClaBaseLoc = new ClsTableClassesAppli(ArgumentsDAO, ClassesDAO);

            // vlNoEnregLigne indexes Rows, the whole grid, not SelectedRows.
            String szCledWord = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[0].Value, true);
            clsClaBaseLoc.vszClaCodeClassFile = szCledWord;
            if (ClassesDAO.RechEnregTables.bRechEnregTableClassesAppliWithCode(strGridGenerFormArg.strArg, clsClaBaseLoc))
            {
                // Each call passes the stored field first and the dialog's field second, both by
                // ref; the helper decides per field whether the stored value is replaced, and the
                // same pairing covers every flag and finally the rank.
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaVersionClient, ref  clsClaFrmArg.viClaVersionClient);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaVersionPlusUn, ref  clsClaFrmArg.viClaVersionPlusUn);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaVersionDev, ref  clsClaFrmArg.viClaVersionDev);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaVersionParc, ref  clsClaFrmArg.viClaVersionParc);
                
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaInclureDansPatchDev, ref  clsClaFrmArg.viClaInclureDansPatchDev);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaInclureDansPatchPlusUn, ref  clsClaFrmArg.viClaInclureDansPatchPlusUn);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaInclureDansPatchClient, ref  clsClaFrmArg.viClaInclureDansPatchClient);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaInclureDansPatchParc, ref  clsClaFrmArg.viClaInclureDansPatchParc);

                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaPatchDevSansTestDate, ref  clsClaFrmArg.viClaPatchDevSansTestDate);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaPatchPlusUnSansTestDate, ref  clsClaFrmArg.viClaPatchPlusUnSansTestDate);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaPatchClientSansTestDate, ref  clsClaFrmArg.viClaPatchClientSansTestDate);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaPatchParcSansTestDate, ref  clsClaFrmArg.viClaPatchParcSansTestDate);

                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaCopyPathFileVersVersionPlusUnSansTestDate, ref  clsClaFrmArg.viClaCopyPathFileVersVersionPlusUnSansTestDate);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaCopyPathFileVersVersionParcSansTestDate, ref  clsClaFrmArg.viClaCopyPathFileVersVersionParcSansTestDate);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaCopyPathFileVersVersionClientSansTestDate, ref  clsClaFrmArg.viClaCopyPathFileVersVersionClientSansTestDate);

                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaCopyDevVersVersionPlusUnSansTestDate, ref  clsClaFrmArg.viClaCopyDevVersVersionPlusUnSansTestDate);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaCopyDevVersVersionParcSansTestDate, ref  clsClaFrmArg.viClaCopyDevVersVersionParcSansTestDate);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaCopyDevVersVersionClientSansTestDate, ref  clsClaFrmArg.viClaCopyDevVersVersionClientSansTestDate);

                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaRechInSubDirectories, ref  clsClaFrmArg.viClaRechInSubDirectories);

                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaPatchDevSetDateHourNow, ref  clsClaFrmArg.viClaPatchDevSetDateHourNow);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaPatchPlusUnSetDateHourNow, ref  clsClaFrmArg.viClaPatchPlusUnSetDateHourNow);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaPatchClientSetDateHourNow, ref  clsClaFrmArg.viClaPatchClientSetDateHourNow);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaPatchParcSetDateHourNow, ref  clsClaFrmArg.viClaPatchParcSetDateHourNow);

                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaCopierVersionClientVersDev, ref  clsClaFrmArg.viClaCopierVersionClientVersDev);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaCopierVersionPlusUnVersDev, ref  clsClaFrmArg.viClaCopierVersionPlusUnVersDev);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaCopierVersionParcVersDev, ref  clsClaFrmArg.viClaCopierVersionParcVersDev);

                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaCopierVersionClientVersParc, ref  clsClaFrmArg.viClaCopierVersionClientVersParc);

                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaCopierDevVersVersionPlusUn, ref  clsClaFrmArg.viClaCopierDevVersVersionPlusUn);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaCopierDevVersVersionParc, ref  clsClaFrmArg.viClaCopierDevVersVersionParc);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaCopierDevVersVersionClient, ref  clsClaFrmArg.viClaCopierDevVersVersionClient);
                
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaCopierParcVersVersionClient, ref  clsClaFrmArg.viClaCopierParcVersVersionClient);

                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaCopierPathFileVersPlusUn, ref  clsClaFrmArg.viClaCopierPathFileVersPlusUn);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaCopierPathFileVersParc, ref  clsClaFrmArg.viClaCopierPathFileVersParc);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaCopierPathFileVersClient, ref  clsClaFrmArg.viClaCopierPathFileVersClient);

                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaSupprimerAvantCopie, ref  clsClaFrmArg.viClaSupprimerAvantCopie);

                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaSauverVersionPlusUn, ref  clsClaFrmArg.viClaSauverVersionPlusUn);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaSauverVersionParc, ref  clsClaFrmArg.viClaSauverVersionParc);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaSauverVersionClient, ref  clsClaFrmArg.viClaSauverVersionClient);

                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaCopyFileToAnotherFile, ref  clsClaFrmArg.viClaCopyFileToAnotherFile);

                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaClasseCoala, ref  clsClaFrmArg.viClaClasseCoala);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaAppliCommun, ref  clsClaFrmArg.viClaAppliCommun);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaAppliDossier, ref  clsClaFrmArg.viClaAppliDossier);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaAppliGestCab, ref  clsClaFrmArg.viClaAppliGestCab);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaAppliPRIBERELCal, ref  clsClaFrmArg.viClaAppliPRIBERELCal);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaAppliDecisionnel, ref  clsClaFrmArg.viClaAppliDecisionnel);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaAppliAdminSite, ref  clsClaFrmArg.viClaAppliAdminSite);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaAppliGestCont, ref  clsClaFrmArg.viClaAppliGestCont);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaAppliInstallSqlServer, ref  clsClaFrmArg.viClaAppliInstallSqlServer);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaAppliPaye, ref  clsClaFrmArg.viClaAppliPaye);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaAppliCompta, ref  clsClaFrmArg.viClaAppliCompta);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaAppliEE, ref  clsClaFrmArg.viClaAppliEE);
                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.viClaAppliGI1, ref  clsClaFrmArg.viClaAppliGI1);

                ClassesDAO.Library.ModifierVarIntegerWithAnotherIfNotNULL(ref clsClaBaseLoc.vlClaRangClassement, ref  clsClaFrmArg.vlClaRangClassement);
                
                // The category is replaced only when the dialog's value is non-empty after
                // szNullVide, so a blank category never clears the stored one.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(clsClaFrmArg.vszClaCategorieClassFile)) > 0)
                {
                    clsClaBaseLoc.vszClaCategorieClassFile = clsClaFrmArg.vszClaCategorieClassFile;
                }

                // Writes the merged record; nothing is written when the lookup above fails.
                ReecritAjoutEnreg01.bUpdateEnregTableClassesAppli(strGridGenerFormArg.strArg, clsClaBaseLoc);
                
            }
        }

        /// <summary>
        /// Opens the multi-field edit dialog on a reset ClassesAppli record and, if the user
        /// validates, applies the returned record to every selected grid row, or to the current row
        /// when none is selected. The base is opened before the dialog and closed after the updates
        /// whichever way the dialog ends.
        /// </summary>
        public void CocherDecocherTableauGestionnaireClassesFichiersMultiLinesForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            FrmGestionClasses02 frmFrmGestionClasses02 = new FrmGestionClasses02(ArgumentsDAO, ClassesDAO);

            ClsTableClassesAppli clsClaBaseLoc = new ClsTableClassesAppli(ArgumentsDAO, ClassesDAO);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI,
                CalneLia.BillingCore.Database.EnumAffDialogException.No,
                CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // Reset before the dialog so the record starts with no values of its own; the merge
            // only sees what the user sets.
            clsClaBaseLoc.RazStruTableClassesAppli();

            // gbFiltreDatasVpdFrm is set false before showing; gClsCla hands the reset record to
            // the dialog and is read back after validation.
            frmFrmGestionClasses02.gbFiltreDatasVpdFrm = false;
            frmFrmGestionClasses02.gClsCla = clsClaBaseLoc;

            frmFrmGestionClasses02.ShowDialog();

            // Only a validated dialog leads to updates; cancelling still reaches the close of the
            // base below.
            if (frmFrmGestionClasses02.gbValiderResFrm)
            {
                clsClaBaseLoc = frmFrmGestionClasses02.gClsCla;

                /// Traiter les select row s'il y en a sinon la current row
                if (strGridGenerFormArg.grdDataGrid.SelectedRows.Count > 0)
                {
                    // lIndiceLigne counts through SelectedRows, while vlNoEnregLigne gets the grid
                    // index row.Index, because the one-line routine reads Rows, not SelectedRows.
                    for (int lRefInd1Loc = 0; lRefInd1Loc <= strGridGenerFormArg.grdDataGrid.SelectedRows.Count - 1; lRefInd1Loc++)
                    {
                        strGridGenerFormArg.lIndiceLigne = lRefInd1Loc;

                        DataGridViewRow row = strGridGenerFormArg.grdDataGrid.SelectedRows[strGridGenerFormArg.lIndiceLigne];

                        strGridGenerFormArg.vlNoEnregLigne = row.Index;

                        CocherDecocherTableauGestionnaireClassesFichiersOneLineForForm(ref strGridGenerFormArg, ref clsClaBaseLoc);
                    }
                }
                else
                {
                    if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
                    {
                        // With no selection the current row is used; CurrentRow is read only after
                        // checking that the grid has rows.
                        strGridGenerFormArg.vlNoEnregLigne = strGridGenerFormArg.grdDataGrid.CurrentRow.Index;
                        CocherDecocherTableauGestionnaireClassesFichiersOneLineForForm(ref strGridGenerFormArg, ref clsClaBaseLoc);
                    }
                }
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);

        }

        /// <summary>
        /// Deletes from ClassesAppli the code of every selected row, or of the current row when
        /// nothing is selected, by running one Delete statement per code. The grid itself is not
        /// changed here, so it must be reloaded to show the deletions.
        /// </summary>
        public void SupprimerTableauGestionnaireClassesFichiersMultiLinesForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
             ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI,
                 CalneLia.BillingCore.Database.EnumAffDialogException.No,
                 CalneLia.BillingCore.Database.EnumEndPrgException.No);

             if (strGridGenerFormArg.grdDataGrid.SelectedRows.Count > 0)
            {

                 for  ( int lRefInd2Loc = 0; lRefInd2Loc <= strGridGenerFormArg.grdDataGrid.SelectedRows.Count - 1; lRefInd2Loc++ )
                 {
                    // Here vlNoEnregLigne is a position within SelectedRows, unlike the edit path,
                    // and the code is read from that selected row's first cell.
                    strGridGenerFormArg.vlNoEnregLigne = lRefInd2Loc;
                    String cszCodeDossierLoc = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[0].Value, true);

                    String szRequeteDeleteLoc = "Delete From ClassesAppli Where claCodeClassFile = ";
                    // The code is passed through szRenvChaineSQL before being appended, as in
                    // every other statement this class builds.
                    szRequeteDeleteLoc = szRequeteDeleteLoc + ClassesDAO.Library.szRenvChaineSQL(cszCodeDossierLoc, false);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteDeleteLoc, strGridGenerFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                     CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                 }
             }
             else
             {
                 if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
                 {
                    String cszCodeDossierLoc = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[0, strGridGenerFormArg.grdDataGrid.CurrentRow.Index].Value, true);
                    String szRequeteDeleteLoc = "Delete From ClassesAppli Where claCodeClassFile = ";
                    szRequeteDeleteLoc = szRequeteDeleteLoc + ClassesDAO.Library.szRenvChaineSQL(cszCodeDossierLoc, false);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteDeleteLoc, strGridGenerFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                     CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                }
             }

             /// Close SqlServeur Base GI
             ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);

        }

        /// <summary>
        /// Asks for a new code, refuses an empty or existing one with a message, and otherwise
        /// inserts a ClassesAppli row holding only claCodeClassFile, leaving every other column to
        /// the table's defaults or null. Returns true only when the insert statement was run.
        /// </summary>
        public Boolean bAjouterClasseFichierDataGridView(ref StruGridGenerForm strGridGenerFormArg)
        {
            String szKeyIdLoc = null;
            String szRequeteInsertLoc = null;
            Boolean bAjouterRetour = false;
            ClsTableClassesAppli clsClaBaseLoc = new ClsTableClassesAppli(ArgumentsDAO, ClassesDAO);

            /// Open database SqlServeur Base GI
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI,
             CalneLia.BillingCore.Database.EnumAffDialogException.No,
             CalneLia.BillingCore.Database.EnumEndPrgException.No);

            bAjouterRetour = false;

            // A cancelled InputBox returns an empty string, the same as an empty answer; both go
            // through bTesteIsNull below.
            szKeyIdLoc = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(Interaction.InputBox("Code du nouveau fichier/classe", "Sage Gestion Cabinet Experts", "", -1, -1), true);
            if (ClassesDAO.CopyLibrary.bTesteIsNull((szKeyIdLoc)))
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Code non précisé.", "Sage Gestion Cabinet Experts");
            }
            else
            {

                clsClaBaseLoc.vszClaCodeClassFile = szKeyIdLoc;

                // The lookup by code guards against a duplicate before anything is inserted.
                if (ClassesDAO.RechEnregTables.bRechEnregTableClassesAppliWithCode(strGridGenerFormArg.strArg, clsClaBaseLoc))
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Ce code existe déjà.", "Sage Gestion Cabinet Experts");
                }
                else
                {

                     szRequeteInsertLoc = "Insert Into ClassesAppli (claCodeClassFile) Values(";
                     szRequeteInsertLoc = szRequeteInsertLoc + ClassesDAO.Library.szRenvChaineSQL(szKeyIdLoc, false) + ")";
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteInsertLoc, strGridGenerFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                     CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                    bAjouterRetour = true;
                }
            }

            /// Close SqlServeur Base GI
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);

            return bAjouterRetour;

        }

        /// <summary>
        /// Appends szPathFileName to szListeFiles only when the file exists; the check shows a
        /// dialog and writes to the local error log otherwise. Entries are wrapped by
        /// szEntourerChaineWithGuillemets and separated by one space, so the list can be handed to
        /// a process as one argument string: files A then B give wrapped A, a space, wrapped B.
        /// </summary>
        private void AddOneFileOneListeFileGestionnaireClasses(ref StruGridGenerForm strGridGenerFormArg)
        {
            if (ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo((strGridGenerFormArg.strGestClass.szPathFileName),
            CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
            CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog))
            {
                // A space is added only when the list already has an entry, so the list never
                // starts with a space.
                if (Strings.Len(strGridGenerFormArg.strGestClass.szListeFiles) > 0)
                { strGridGenerFormArg.strGestClass.szListeFiles = strGridGenerFormArg.strGestClass.szListeFiles + Strings.Space(1); }
                strGridGenerFormArg.strGestClass.szListeFiles = strGridGenerFormArg.strGestClass.szListeFiles + ClassesDAO.Library.szEntourerChaineWithGuillemets(strGridGenerFormArg.strGestClass.szPathFileName);
            }
        }

        /// <summary>
        /// Works out the source files for the code in szCodeClasseCurrent and appends those that
        /// exist to szListeFiles. The record must exist with claClasseCoala set, a root path must
        /// be chosen, and the stored directory must pass bCompDebutCheminWithServeurOrServeurBis;
        /// otherwise nothing is added. Up to three files are tried: "source" in the class
        /// directory, then name.coalax and name.coalac in a src2 directory.
        /// </summary>
        private void ListerFichierSourceGestionnaireClassesOneLine(ref StruGridGenerForm strGridGenerFormArg)
        {
            bool bCumulCritereLoc = false;

            // clsClaBase in strGestClass is reused for every row; the lookup overwrites it with
            // the current code's record.
            strGridGenerFormArg.strGestClass.clsClaBase.vszClaCodeClassFile = strGridGenerFormArg.strGestClass.szCodeClasseCurrent;
            if (ClassesDAO.RechEnregTables.bRechEnregTableClassesAppliWithCode(strGridGenerFormArg.strArg, strGridGenerFormArg.strGestClass.clsClaBase) && ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaClasseCoala))
            { bCumulCritereLoc = true; }
            // An empty szPathRacineOrig stops the row here, since every path below is built from
            // it.
            if (bCumulCritereLoc && Strings.Len(strGridGenerFormArg.strGestClass.szPathRacineOrig) == 0) { bCumulCritereLoc = false; }

            if (bCumulCritereLoc)
            {
                bCumulCritereLoc = false;

                // The flag is cleared and set again only when the stored directory passes the
                // start-of-path check, which takes strGridGenerFormArg by ref.
                if (ClassesDAO.ClassesAppli02.bCompDebutCheminWithServeurOrServeurBis(strGridGenerFormArg.strGestClass.clsClaBase.vszClaRepertoireClassFile, ref strGridGenerFormArg))
                {
                    // Mid(…, 10) keeps the stored directory from its tenth character on, dropping
                    // the first nine; szRajouteAntiBarre is applied and the class code appended.
                    // Example: a 20-character directory keeps its last 11 characters before the
                    // code is added.
                    strGridGenerFormArg.strGestClass.szPathForFileMaj = ClassesDAO.CopyLibrary.szRajouteAntiBarre(Strings.Mid(strGridGenerFormArg.strGestClass.clsClaBase.vszClaRepertoireClassFile, 10)) + strGridGenerFormArg.strGestClass.clsClaBase.vszClaCodeClassFile;
                    // The full path joins the chosen version root to that relative part, so the
                    // same class resolves under whichever version root was picked.
                    strGridGenerFormArg.strGestClass.szPathOrigComplet = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathRacineOrig) + strGridGenerFormArg.strGestClass.szPathForFileMaj;
                    bCumulCritereLoc = true;
                }
            }

            if (bCumulCritereLoc)
            {
                // First candidate: a file named "source" inside the class's own directory.
                strGridGenerFormArg.strGestClass.szPathFileName = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathOrigComplet) + "source";
                AddOneFileOneListeFileGestionnaireClasses(ref strGridGenerFormArg);
            }
            if (bCumulCritereLoc)
            {
                // szEnleveRepertoireFinalFromPath is applied to the class directory, then the
                // first "\global\classes\" in the result, matched case-sensitively, is replaced by
                // "\global\src2\": "...\global\classes\X" becomes "...\global\src2\X", and a path
                // without that text is left unchanged.
                strGridGenerFormArg.strGestClass.szPathRacClasse = ClassesDAO.Library.szEnleveRepertoireFinalFromPath(strGridGenerFormArg.strGestClass.szPathOrigComplet);
                strGridGenerFormArg.strGestClass.szPathForListe = Strings.Replace(strGridGenerFormArg.strGestClass.szPathRacClasse, "\\global\\classes\\", "\\global\\src2\\", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                // The second and third candidates share that directory and the stored class name,
                // with extensions .coalax and .coalac; each is checked separately, so either can
                // be present without the other.
                strGridGenerFormArg.strGestClass.szPathFileName = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathForListe) + strGridGenerFormArg.strGestClass.clsClaBase.vszClaNomClassFile + ".coalax";
                AddOneFileOneListeFileGestionnaireClasses(ref strGridGenerFormArg);

            }
            if (bCumulCritereLoc)
            {
                strGridGenerFormArg.strGestClass.szPathFileName = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathForListe) + strGridGenerFormArg.strGestClass.clsClaBase.vszClaNomClassFile + ".coalac";
                AddOneFileOneListeFileGestionnaireClasses(ref strGridGenerFormArg);
            }


        }

        /// <summary>
        /// Opens in an external editor the source files of the selected rows, or of the current row
        /// when none is selected. The choice in viGrpChoixVersionCoala picks the root path, each
        /// row adds its existing files to szListeFiles, the base is closed, and the editor found
        /// through the registry is launched once on the whole list.
        /// </summary>
        public void LancerOuvrirFichierSourceGestionnaireClasses(ref StruGridGenerForm strGridGenerFormArg)
        {
            String szLibelleLoc, szPathTextPadLoc, szPathRegisterLoc, szPathExeNameLoc;
            int iPosInStrLoc, iLenStrsLoc;

            /// Open database SqlServeur Base GI
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI,
             CalneLia.BillingCore.Database.EnumAffDialogException.No,
             CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // Fills the four version roots read by the switch below, so it must run first.
            ClassesDAO.ClassesAppli02.RechercherPathAllVersionsCoala(ref strGridGenerFormArg);

            switch (strGridGenerFormArg.strGestClass.viGrpChoixVersionCoala)
            {
                case (int)EnumVersionCoala.VersionClient:
                    strGridGenerFormArg.strGestClass.szPathRacineOrig = strGridGenerFormArg.strGestClass.szPathVersionClient;
                    break;
                case (int)EnumVersionCoala.VersionParc:
                    strGridGenerFormArg.strGestClass.szPathRacineOrig = strGridGenerFormArg.strGestClass.szPathVersionParc;
                    break;
                case (int)EnumVersionCoala.VersionDev:
                    strGridGenerFormArg.strGestClass.szPathRacineOrig = strGridGenerFormArg.strGestClass.szPathVersionDev;
                    break;
                case (int)EnumVersionCoala.Version_1:
                    strGridGenerFormArg.strGestClass.szPathRacineOrig = strGridGenerFormArg.strGestClass.szPathVersionPlusUn;
                    break;
                // Any other choice leaves szPathRacineOrig as it already was.
                default:
                    break;
            }

            /// Traiter les select row s'il y en a sinon la current row

            strGridGenerFormArg.strGestClass.szListeFiles = "";
            // szListeFiles was just emptied, so only this call's rows contribute.
            if (strGridGenerFormArg.grdDataGrid.SelectedRows.Count > 0)
            {
                for (int lRefInd1Loc = 0; lRefInd1Loc <= strGridGenerFormArg.grdDataGrid.SelectedRows.Count - 1; lRefInd1Loc++)
                {
                    // vlNoEnregLigne is a position within SelectedRows here, and the code comes
                    // from that selected row's first cell.
                    strGridGenerFormArg.vlNoEnregLigne = lRefInd1Loc;
                    strGridGenerFormArg.strGestClass.szCodeClasseCurrent = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[0].Value, true);
                    ListerFichierSourceGestionnaireClassesOneLine(ref strGridGenerFormArg);
                }
            }
            else
            {
                if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
                {
                    strGridGenerFormArg.strGestClass.szCodeClasseCurrent = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[0, strGridGenerFormArg.grdDataGrid.CurrentRow.Index].Value, true);
                    ListerFichierSourceGestionnaireClassesOneLine(ref strGridGenerFormArg);
                }
            }

            /// Close SqlServeur Base GI
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);

            // Nothing to open: a message is shown and the method returns; the base is already
            // closed above, so nothing is left open.
            if(strGridGenerFormArg.strGestClass.szListeFiles == "")
            {
                szLibelleLoc = "Aucune classe Sage Production Experts n'a été sélectionnée" ;
                ClassesDAO.CopyLibrary.DialogMess(true, szLibelleLoc, "Sage Gestion Cabinet Experts");
                return;
            }

            // Registry.GetValue returns null when the key is missing and the default "" when the
            // value is missing; Convert.ToString turns null into "", so both cases give an empty
            // string and skip the launch without a message.
            szPathRegisterLoc = System.Convert.ToString(Microsoft.Win32.Registry.GetValue(@"HKEY_CLASSES_ROOT\TextPad.tws\shell\open\command", "", ""));

            // Only a non-empty command leads to a launch; the root path, editor path and quoted
            // file list are then passed to ShellProcessusOther.
            if(Strings.Len(szPathRegisterLoc)>0)
            {
                szPathExeNameLoc = "TextPad.exe";
                iLenStrsLoc = Strings.Len(szPathExeNameLoc);
                // InStr on upper-cased strings finds the executable name regardless of case; the
                // position is 1-based and 0 when the name is absent.
                iPosInStrLoc = Strings.InStr(Strings.UCase(szPathRegisterLoc), Strings.UCase(szPathExeNameLoc), Microsoft.VisualBasic.CompareMethod.Binary);
                szPathRegisterLoc = Strings.Trim(szPathRegisterLoc);

                // Left keeps position plus name length characters, which is the text up to and
                // including the name plus one more character. Example: with the name at position
                // 20 and 11 characters long, 31 characters are kept: 19 before the name, the 11 of
                // the name, and the next one, such as a closing quote.
                szPathTextPadLoc = Strings.Left(szPathRegisterLoc, iPosInStrLoc + iLenStrsLoc);

                /// Ouverture et utilisation classe ClassesAppli02
                ClassesDAO.CopyLibraries.ShellProcessusOther(strGridGenerFormArg.strGestClass.szPathRacineOrig,
                 szPathTextPadLoc, strGridGenerFormArg.strGestClass.szListeFiles, false, false, true);

            }


        }

    }
}
