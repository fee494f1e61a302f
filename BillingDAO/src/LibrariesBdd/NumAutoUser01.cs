/*
 * Reads and updates the NumAutoUser row keyed by the current user id and an application code,
 * using ADODB recordsets. Each lookup builds its SELECT with szRenvQryForNumAutoUser. A
 * bRechEnregTableNumAutoUser overload then runs it on the connection chosen by lTypeBaseGIArg, and
 * either fills the caller's TableNumAutoUser from the recordset or resets it. The many getters are
 * thin wrappers: each fills the key from strArgArg.GetUserIdCoalaFrm(), runs the lookup and
 * converts one column to bool, double or int. bUpdateEnregInTableNumAutoUser writes a filled
 * structure back, and PrepareNumAutoUser runs a stored procedure for the same key.
 */
using ADODB;
using Microsoft.VisualBasic;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;

namespace BillingDAO.LibrariesBdd
{
    /// <summary>
    /// Keeps no query state between calls: every method creates, uses and closes its own local
    /// Recordset, and reaches its helpers through the objects passed to the constructor.
    /// </summary>
    public class NumAutoUser01
    {
        ArgumentsDAO ArgumentsDAO { get; set; }
        ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Created by the constructor and used only to reset a structure when a lookup finds no
        /// row; filling a structure and writing a row go through helpers reached via ClassesDAO.
        /// </summary>
        RazStructTables RazStructTables { get; set; }

        /// <summary>
        /// Both arguments are stored as given. ClassesDAO must be non-null before any other method
        /// runs, because every method reaches its library helpers through it.
        /// </summary>
        public NumAutoUser01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
        }
        /**
        '------------------------------------------------------------------------
        ' PURPOSE: renvoyer la requete de sélection de la table NumAutoUser
        '------------------------------------------------------------------------
        ' Description: utilisée dans les méthodes :
        '   1) public bool bRechEnregTableNumAutoUser
        '------------------------------------------------------------------------
        */
        private string szRenvQryForNumAutoUser(TableNumAutoUser strNauArg)
        {
            // Builds the text by plain concatenation, with Strings.Space(1) supplying the single
            // spaces after the table name and after Where.
            string functionReturnValue = "Select * From NumAutoUser" + Strings.Space(1) + "Where" + Strings.Space(1);
            // Both key values go through szRenvChaineSQL before being appended, so any quoting the
            // query needs comes from that helper. For user U1 and code APP the text is the SELECT
            // above followed by nauUser = and the converted U1, then And nauCodeApplication = and
            // the converted APP.
            functionReturnValue = functionReturnValue + "nauUser = " + ClassesDAO.Library.szRenvChaineSQL(strNauArg.vszNauUser);
            functionReturnValue = functionReturnValue + " And nauCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strNauArg.vszNauCodeApplication);
            return functionReturnValue;
        }
        /**
        '------------------------------------------------------------------------
        ' PURPOSE: traiter le flag nauImportTempsOK
        '------------------------------------------------------------------------
        */
        public bool bGetFlagNauImportTempsOK(StruArg strArgArg, string vszCodeAppliArg, int lTypeBaseGIArg)
        {
            TableNumAutoUser rstNauLocal = new TableNumAutoUser();

            rstNauLocal.vszNauUser = strArgArg.GetUserIdCoalaFrm();
            rstNauLocal.vszNauCodeApplication = vszCodeAppliArg;

            // The found/not-found result is discarded. On a miss the lookup resets rstNauLocal, so
            // the flag is read from the reset field instead of the call failing; this overload is
            // the by-value one.
            bRechEnregTableNumAutoUser(strArgArg, rstNauLocal, lTypeBaseGIArg);
            // bRenvBooleanWithInteger turns the stored integer column into the returned bool.
            return ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(rstNauLocal.viNauImportTempsOK);
        }

        /**
        '------------------------------------------------------------------------
        ' PURPOSE: répondre true si l'enreg est trouvé sinon false
        '          et remplir une structure rstNauArg avec NumAutoUser
        '          hydrate direct sur Ensemblecl
        '------------------------------------------------------------------------
        */
        public bool bRechEnregTableNumAutoUser(StruArg strArgArg, TableNumAutoUser strNauArg, int lTypeBaseGIArg)
        {
            // The recordset is local and is closed through CloseNothingRecordSetADO on both
            // branches below, so it does not outlive the call.
            Recordset rstLocal = new Recordset();
            string qrySql = szRenvQryForNumAutoUser(strNauArg);
            // lTypeBaseGIArg chooses which of the three LibraryBdd connections runs the query; the
            // SELECT text is the same for all three.
            switch (lTypeBaseGIArg)
            {
                case GenInterEntites.BaseGI:
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstLocal, qrySql, strArgArg);
                    break;
                case GenInterEntites.BaseGIBis:
                    ClassesDAO.LibraryBdd.OpenRecordSetADODBBis(rstLocal, qrySql, strArgArg);
                    break;
                case GenInterEntites.BaseGITer:
                    ClassesDAO.LibraryBdd.OpenRecordSetADODBTer(rstLocal, qrySql, strArgArg);
                    break;
            }
            // A RecordCount above zero means at least one row matched the user/application key,
            // and only that case fills the structure.
            if (rstLocal.RecordCount > 0)
            {
                // The fill must come before the close on the next line, while the recordset still
                // holds the row.
                ClassesDAO.RensStructTables.RensStruTableNumAutoUser(rstLocal, strNauArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstLocal);
                return true;
            }
            else
            {
                // Resetting on a miss means callers that ignore the return value, as every getter
                // in this class does, read reset values rather than whatever the structure held
                // before.
                RazStructTables.RazStruTableNumAutoUser(strNauArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstLocal);
                return false;        // no match
            }
        }
        /**
        '------------------------------------------------------------------------
        ' PURPOSE: répondre true si l'updtae a été exécuté
        '------------------------------------------------------------------------
        */
        public bool bUpdateEnregInTableNumAutoUser(ref StruArg strArgArg, ref TableNumAutoUser strNauArg)
        {
            Recordset rstLocal = new Recordset();
            string qrySql = szRenvQryForNumAutoUser(strNauArg);
            // Unlike the lookups, the update always opens on the base GI connection through
            // OpenRecordSetADODB; there is no lTypeBaseGIArg parameter.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstLocal, qrySql, strArgArg);
            if (rstLocal.RecordCount > 0)
            {
                // Copies the values of strNauArg into the current row, and Update then saves that
                // row. The key fields in strNauArg built the query, so they must already identify
                // an existing row.
                ClassesDAO.RensEnregTables01.RensEnregTableNumAutoUser(ref rstLocal, ref strNauArg);
                rstLocal.Update();
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstLocal);
                return true;
            }
            else
            {
                // No row matches the key: nothing is written and the caller gets false. This
                // method never inserts a row.
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstLocal);
                return false;        // no match
            }
        }
        /**
        '------------------------------------------------------------------------
        ' PURPOSE: répondre true si l'enreg est trouvé sinon false
        '          et remplir une structure rstNauArg avec NumAutoUser
        '          hydrate direct sur Ensemblecl
        '------------------------------------------------------------------------
        */
        public bool bRechEnregTableNumAutoUser(ref StruArg strArgArg, ref TableNumAutoUser strNauArg, int lTypeBaseGIArg)
        {
            // Same steps as the overload above, but both arguments are taken by ref. The getters
            // below call this one, while the by-value bGetFlagNauImportTempsOK calls the other.
            Recordset rstLocal = new Recordset();
            string qrySql = szRenvQryForNumAutoUser(strNauArg);
            switch (lTypeBaseGIArg)
            {
                case GenInterEntites.BaseGI:
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstLocal, qrySql, strArgArg);
                    break;
                case GenInterEntites.BaseGIBis:
                    ClassesDAO.LibraryBdd.OpenRecordSetADODBBis(rstLocal, qrySql, strArgArg);
                    break;
                case GenInterEntites.BaseGITer:
                    ClassesDAO.LibraryBdd.OpenRecordSetADODBTer(rstLocal, qrySql, strArgArg);
                    break;
            }
            if (rstLocal.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableNumAutoUser(rstLocal, strNauArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstLocal);
                return true;
            }
            else
            {
                RazStructTables.RazStruTableNumAutoUser(strNauArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstLocal);
                return false;        // no match
            }
        }
        /**
        '------------------------------------------------------------------------
        ' PURPOSE: traiter le flag nauResultatOK
        '------------------------------------------------------------------------
        */
        public bool bGetFlagNauResultatOK(StruArg strArgArg, string vszCodeAppliArg, int lTypeBaseGIArg = GenInterEntites.BaseGI)
        {
            // This is the only getter whose connection choice is optional; when lTypeBaseGIArg is
            // omitted, the lookup runs on the base GI connection.
            TableNumAutoUser rstNauLocal = new TableNumAutoUser();

            rstNauLocal.vszNauUser = strArgArg.GetUserIdCoalaFrm();
            rstNauLocal.vszNauCodeApplication = vszCodeAppliArg;

            bRechEnregTableNumAutoUser(ref strArgArg, ref rstNauLocal, lTypeBaseGIArg);
            return ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(rstNauLocal.viNauResultatOK);
        }
        /**
        '------------------------------------------------------------------------
        ' PURPOSE: traiter le flag nauSynchroOK
        '------------------------------------------------------------------------
        */
        public bool bGetFlagNauSynchroOK(ref StruArg strArgArg, string vszCodeAppliArg, int lTypeBaseGIArg)
        {
            // strArgArg is taken by ref only to forward it to the ref lookup overload; this method
            // itself does not reassign it.
            TableNumAutoUser rstNauLocal = new TableNumAutoUser();

            rstNauLocal.vszNauUser = strArgArg.GetUserIdCoalaFrm();
            rstNauLocal.vszNauCodeApplication = vszCodeAppliArg;

            bRechEnregTableNumAutoUser(ref strArgArg, ref rstNauLocal, lTypeBaseGIArg);
            return ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(rstNauLocal.viNauSynchroOK);
        }
        /**
        '------------------------------------------------------------------------
        ' PURPOSE: traiter le flag nauImportFacturesOK
        '------------------------------------------------------------------------
        */
        public bool bGetFlagNauImportFacturesOK(ref StruArg strArgArg, ref string vszCodeAppliArg, int lTypeBaseGIArg)
        {
            // vszCodeAppliArg is taken by ref but only read here, into the key field.
            TableNumAutoUser rstNauLocal = new TableNumAutoUser();

            rstNauLocal.vszNauUser = strArgArg.GetUserIdCoalaFrm();
            rstNauLocal.vszNauCodeApplication = vszCodeAppliArg;

            bRechEnregTableNumAutoUser(ref strArgArg, ref rstNauLocal, lTypeBaseGIArg);

            return ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(rstNauLocal.viNauImportFacturesOK);
        }
        /**
        '------------------------------------------------------------------------
        ' PURPOSE: traiter le flag nauImportTempsOK
        '------------------------------------------------------------------------
        */
        public bool bGetFlagNauImportTempsOK(ref StruArg strArgArg, ref string vszCodeAppliArg, int lTypeBaseGIArg)
        {
            // Gives the same result as the by-value bGetFlagNauImportTempsOK above, but goes
            // through the ref lookup overload.
            TableNumAutoUser rstNauLocal = new TableNumAutoUser();

            rstNauLocal.vszNauUser = strArgArg.GetUserIdCoalaFrm();
            rstNauLocal.vszNauCodeApplication = vszCodeAppliArg;

            bRechEnregTableNumAutoUser(ref strArgArg, ref rstNauLocal, lTypeBaseGIArg);
            return ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(rstNauLocal.viNauImportTempsOK);
        }
        /**
        '------------------------------------------------------------------------
        ' PURPOSE: traiter le flag nauTraitModifMissionTmg
        '------------------------------------------------------------------------
        */
        public bool bGetFlagNauTraitModifMissionTmg(ref StruArg strArgArg, ref string vszCodeAppliArg, int lTypeBaseGIArg)
        {
            TableNumAutoUser rstNauLocal = new TableNumAutoUser();

            rstNauLocal.vszNauUser = strArgArg.GetUserIdCoalaFrm();
            rstNauLocal.vszNauCodeApplication = vszCodeAppliArg;

            bRechEnregTableNumAutoUser(ref strArgArg, ref rstNauLocal, lTypeBaseGIArg);
            // Reads viNauTraitModifMissionTmg after the lookup, with the same bool conversion as
            // the other flags.
            return ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(rstNauLocal.viNauTraitModifMissionTmg);
        }
        /**
        '------------------------------------------------------------------------
        ' PURPOSE: traiter le flag nauFieldSupprimeOnBdd
        '------------------------------------------------------------------------
        */
        public bool bGetFlagNauFieldSupprimeOnBdd(ref StruArg strArgArg, string vszCodeAppliArg, int lTypeBaseGIArg,
            bool bOpenCloseDatabaseArg)
        {
            TableNumAutoUser rstNauLocal = new TableNumAutoUser();
            // When bOpenCloseDatabaseArg is true, the method opens the database itself and closes
            // it after the read. When it is false, it relies on a connection the caller already
            // opened.
            if (bOpenCloseDatabaseArg == true)
            {
                // The open always targets EnumBaseOpened.BaseGI, whatever value lTypeBaseGIArg
                // holds for the lookup below.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);
            }
            rstNauLocal.vszNauUser = strArgArg.GetUserIdCoalaFrm();
            rstNauLocal.vszNauCodeApplication = vszCodeAppliArg;

            bRechEnregTableNumAutoUser(ref strArgArg, ref rstNauLocal, lTypeBaseGIArg);
            if (bOpenCloseDatabaseArg == true)
            {
                // Closing before the conversion on the return line works because the lookup has
                // already copied the column into rstNauLocal.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
            return ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(rstNauLocal.viNauFieldSupprimeOnBdd);
        }
        /**
        '------------------------------------------------------------------------
        ' PURPOSE: traiter le flag nauDevisPresentationImpressionOK
        '------------------------------------------------------------------------
        */
        public bool bGetFlagNauDevisPresentationImpressionOK(ref StruArg strArgArg, string vszCodeAppliArg,
            int lTypeBaseGIArg, bool bOpenCloseDatabaseArg)
        {
            TableNumAutoUser rstNauLocal = new TableNumAutoUser();

            // Follows the same open, read and close pattern as bGetFlagNauFieldSupprimeOnBdd, but
            // reads viNauDevisPresentationImpressionOK.
            if (bOpenCloseDatabaseArg == true)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);
            }
            rstNauLocal.vszNauUser = strArgArg.GetUserIdCoalaFrm();
            rstNauLocal.vszNauCodeApplication = vszCodeAppliArg;

            bRechEnregTableNumAutoUser(ref strArgArg, ref rstNauLocal, lTypeBaseGIArg);
            if (bOpenCloseDatabaseArg == true)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
            return ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(rstNauLocal.viNauDevisPresentationImpressionOK);
        }
        /**
        '------------------------------------------------------------------------
        ' PURPOSE: traiter le flag nauTransfertMissionOK
        '------------------------------------------------------------------------
        */
        public bool bGetFlagNauTransfertMissionOK(ref StruArg strArgArg, ref string vszCodeAppliArg, int lTypeBaseGIArg)
        {
            TableNumAutoUser rstNauLocal = new TableNumAutoUser();

            rstNauLocal.vszNauUser = strArgArg.GetUserIdCoalaFrm();
            rstNauLocal.vszNauCodeApplication = vszCodeAppliArg;

            bRechEnregTableNumAutoUser(ref strArgArg, ref rstNauLocal, lTypeBaseGIArg);
            // Converts viNauTransfertMissionOK the same way as the other flags.
            return ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(rstNauLocal.viNauTransfertMissionOK);
        }
        /**
        '------------------------------------------------------------------------
        ' PURPOSE: traiter le flag nauResultReel
        '------------------------------------------------------------------------
        */
        public double lfGetNombreNauResultReel(ref StruArg strArgArg, string vszCodeAppliArg, int lTypeBaseGIArg)
        {
            TableNumAutoUser rstNauLocal = new TableNumAutoUser();

            rstNauLocal.vszNauUser = strArgArg.GetUserIdCoalaFrm();
            rstNauLocal.vszNauCodeApplication = vszCodeAppliArg;

            bRechEnregTableNumAutoUser(ref strArgArg, ref rstNauLocal, lTypeBaseGIArg);
            // lfNullZero turns the stored real value into the returned double, so a miss yields
            // whatever it gives for the reset field.
            return ClassesDAO.CopyLibrary.lfNullZero(rstNauLocal.vlfNauResultReel);
        }
        /**
        '------------------------------------------------------------------------
        ' PURPOSE: traiter le champ nauCompteur
        '------------------------------------------------------------------------
        */
        public int lGetNombreNauCompteur(ref StruArg strArgArg, string vszCodeAppliArg, int lTypeBaseGIArg)
        {
            TableNumAutoUser rstNauLocal = new TableNumAutoUser();

            rstNauLocal.vszNauUser = strArgArg.GetUserIdCoalaFrm();
            rstNauLocal.vszNauCodeApplication = vszCodeAppliArg;

            bRechEnregTableNumAutoUser(ref strArgArg, ref rstNauLocal, lTypeBaseGIArg);
            // Returns nauCompteur as an int via lNullZero. This getter only reads the counter and
            // never increments or writes it.
            return ClassesDAO.CopyLibrary.lNullZero(rstNauLocal.vlNauCompteur);
        }
        /**
        '------------------------------------------------------------------------
        ' PURPOSE: traiter le flag nauResultReelBis
        '------------------------------------------------------------------------
        */
        public double lfGetNombreNauResultReelBis(ref StruArg strArgArg, string vszCodeAppliArg, int lTypeBaseGIArg)
        {
            TableNumAutoUser rstNauLocal = new TableNumAutoUser();

            rstNauLocal.vszNauUser = strArgArg.GetUserIdCoalaFrm();
            rstNauLocal.vszNauCodeApplication = vszCodeAppliArg;

            bRechEnregTableNumAutoUser(ref strArgArg, ref rstNauLocal, lTypeBaseGIArg);
            // Same as lfGetNombreNauResultReel, but reads vlfNauResultReelBis.
            return ClassesDAO.CopyLibrary.lfNullZero(rstNauLocal.vlfNauResultReelBis);
        }
        /**
        '------------------------------------------------------------------------
        ' PURPOSE: appeler la procédure stockée
        '------------------------------------------------------------------------
        */
        public void PrepareNumAutoUser(ref StruArg strArgArg, string vszCodeAppliArg, bool bOpenCloseDatabaseArg = false)
        {
            string qrySql;

            // By default no connection is opened here, so the procedure runs on whatever
            // connection strArgArg.strTbaSql already holds.
            if (bOpenCloseDatabaseArg == true)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);
            }
            // The trailing space separates the procedure name from its first argument.
            qrySql = "EXECUTE procGIPrepareNumAutoUser ";
            // The user id is appended first and the application code second, in the order the
            // procedure receives them. Only this first call passes true to szRenvChaineSQL, and
            // this method writes no separator between the two values.
            qrySql += ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), true);
            qrySql += ClassesDAO.Library.szRenvChaineSQL(vszCodeAppliArg);
            // Runs on strArgArg.strTbaSql with EnumAffDialogException.Yes and
            // EnumEndPrgException.Yes, and QUOTED_IDENTIFIER set to No. Nothing from the execution
            // is returned to the caller.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(qrySql, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
            if (bOpenCloseDatabaseArg == true)
            {
                // Closes only when this method opened the database, mirroring the check before the
                // call.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
        }

    }
}
