/*
 * Looks up single rows in planning, budget, template, comment and reference tables, and every
 * method follows the same read pattern. A method reads one or more key values, usually from the
 * same table struct it will fill. It concatenates them into a Select statement through the
 * ClassesDAO.Library formatters and opens an ADODB recordset with the caller's StruArg through
 * OpenRecordSetADODB. When the recordset reports rows, the matching RensStruTable routine copies
 * the row into the struct; otherwise the matching RazStructTables routine resets it. On both paths
 * CloseNothingRecordSetADO closes the recordset before the boolean result is returned, so no
 * recordset outlives the call.
 */
using System;
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.LibrariesBdd
{
    public partial class RechEnregTables
    {

        /// <summary>
        /// Récherche de l'enregistrement dans la table "HistoPuissFiscaleVehic"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strHpfArg">Structure de la table "HistoPuissFiscaleVehic"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableHistoPuissFiscaleVehicWithDateAndNoEnregDosPrd(StruArg strArgArg, TableHistoPuissFiscaleVehic strHpfArg, TableDossiers strDosArg, TableProduits strPrdArg, DateTime? vDateArg)

        {
            // Unlike most lookups here, strHpfArg supplies no key. The dossier record number, the
            // product record number and vDateArg select the row, and strHpfArg only receives the
            // result.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From HistoPuissFiscaleVehic ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            // Record numbers go through szRenvNbreSQLInteger, the integer formatter. String keys
            // elsewhere in this class go through szRenvChaineSQL instead, so the formatter must
            // match the column type when a key is changed.
            szRequeteWhereArg = szRequeteWhereArg + "hpfNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(strDosArg.vlDosNoEnreg);
            szRequeteWhereArg = szRequeteWhereArg + " And hpfNoEnregPrd = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPrdArg.vlPrdNoEnreg);
            // Tests validity at vDateArg with inclusive bounds and three accepted period shapes.
            // The first has both bounds set with the date between them; the second has a start on
            // or before the date and a Null end; the third has a Null start and an end on or after
            // the date. A row with both bounds Null matches no branch. Example: for reference day
            // D, a row starting ten days before D with no end matches the second branch. A row
            // with no start that ends exactly on D matches the third, because the test is <=.
            szRequeteWhereArg = szRequeteWhereArg + " And ((" +
                "hpfDateDebut <= " + ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false) +
                " And hpfDateFin >= " + ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false) +
                ") Or " +
                "(" +
                "hpfDateDebut <= " + ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false) +
                " And hpfDateFin Is Null" +
                ") Or " +
                "(" +
                ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false) +
                " <= hpfDateFin And hpfDateDebut Is Null" +
                "))";
            // The same formatted date is inserted four times, so a null vDateArg is handled
            // however szRenvDateSQL renders null, the same in every branch. There is no Order By,
            // so if several periods cover the date, the row copied comes from the order the
            // provider returns.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            // ADO reports RecordCount as -1 when the provider cannot count rows for the cursor in
            // use, and -1 fails this test just as zero does. The result therefore also depends on
            // the cursor type that OpenRecordSetADODB opens.
            if (oRecordsEnregArg.RecordCount > 0) // "HistoPuissFiscaleVehic" existe
            {
                // The row is read from the open recordset, so this copy must run before the close
                // on the next line.
                ClassesDAO.RensStructTables.RensStruTableHistoPuissFiscaleVehic(oRecordsEnregArg, strHpfArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            // On a miss the struct goes through RazStruTableHistoPuissFiscaleVehic. After false, a
            // caller sees that routine's reset state rather than values left by an earlier lookup
            // with the same struct.
            RazStructTables.RazStruTableHistoPuissFiscaleVehic(strHpfArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "Calendrier"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strCalArg">Structure de la table "Calendrier"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableCalendrierWithCode(StruArg strArgArg, TableCalendrier strCalArg)
        {
            // Looks up by calendar code alone. vszCalCode is read from strCalArg, and the same
            // struct is then overwritten with the found row or reset.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From Calendrier ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            // The code is formatted as a string value, in contrast with the integer formatter used
            // for the record-number lookups below.
            szRequeteWhereArg = szRequeteWhereArg + "calCode = " + ClassesDAO.Library.szRenvChaineSQL(strCalArg.vszCalCode);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            // If several calendar rows share the code, nothing here narrows them;
            // bRechEnregTableCalendrierWithCodeDates adds the two period dates for that.
            if (oRecordsEnregArg.RecordCount > 0) // "Calendrier" existe
            {
                ClassesDAO.RensStructTables.RensStruTableCalendrier(oRecordsEnregArg, strCalArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            // The reset is applied to the same struct that supplied vszCalCode. A caller that
            // still needs the code after a miss should keep its own copy.
            RazStructTables.RazStruTableCalendrier(strCalArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "Calendrier"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strCalArg">Structure de la table "Calendrier"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableCalendrierWithCodeDates(StruArg strArgArg, TableCalendrier strCalArg)
        {
            // Searches the same table as the previous lookup, narrowed by exact equality on both
            // period bounds. The bounds are taken, like the code, from strCalArg before it is
            // overwritten.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From Calendrier ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            szRequeteWhereArg = szRequeteWhereArg + "calCode = " + ClassesDAO.Library.szRenvChaineSQL(strCalArg.vszCalCode);
            szRequeteWhereArg = szRequeteWhereArg + " " + "And" + " ";
            // Dates here go through szRenvDateSQLSqlSrvr, not the szRenvDateSQL call used in the
            // HistoPuissFiscaleVehic lookup, so the literal format follows this other formatter.
            szRequeteWhereArg = szRequeteWhereArg + "calDateDebut = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strCalArg.vCalDateDebut);
            szRequeteWhereArg = szRequeteWhereArg + " " + "And" + " ";
            // This is plain equality, not a range. A row whose period covers the requested one but
            // has other bounds is not found. A stored Null calDateFin never satisfies = in SQL, so
            // calendars without an end date cannot be reached through this method.
            szRequeteWhereArg = szRequeteWhereArg + "calDateFin = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strCalArg.vCalDateFin);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            // A hit fills strCalArg with the full row through the same RensStruTableCalendrier
            // routine the code-only lookup uses, so both lookups leave the struct in the same
            // shape.
            if (oRecordsEnregArg.RecordCount > 0) // "Calendrier" existe
            {
                ClassesDAO.RensStructTables.RensStruTableCalendrier(oRecordsEnregArg, strCalArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            // On a miss the reset also clears the role of vCalDateDebut and vCalDateFin as search
            // inputs for a retry. Callers looping over periods must set them again before each
            // call.
            RazStructTables.RazStruTableCalendrier(strCalArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "AlertesNonPlanifiees"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strAnpArg">Structure de la table "AlertesNonPlanifiees"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableAlertesNonPlanifieesWithGuid(StruArg strArgArg, TableAlertesNonPlanifiees strAnpArg)
        {
            // Looks up an unplanned alert by its identifier stored as text. vszAnpGuid is passed
            // through szRenvChaineSQL like the codes above, so matching follows the column's text
            // comparison rules.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From AlertesNonPlanifiees ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            szRequeteWhereArg = szRequeteWhereArg + "anpGuid = " + ClassesDAO.Library.szRenvChaineSQL(strAnpArg.vszAnpGuid);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            // A true result means at least one row. The filter itself does not enforce uniqueness,
            // so one row per GUID rests on the table's data.
            if (oRecordsEnregArg.RecordCount > 0) // "AlertesNonPlanifiees" existe
            {
                ClassesDAO.RensStructTables.RensStruTableAlertesNonPlanifiees(oRecordsEnregArg, strAnpArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            // Reached on zero rows and also when RecordCount reports -1, so a provider that cannot
            // count rows makes this lookup return false.
            RazStructTables.RazStruTableAlertesNonPlanifiees(strAnpArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "TachesCollaborateurs"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strTacArg">Structure de la table "TachesCollaborateurs"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableTachesCollaborateurs(StruArg strArgArg, TableTachesCollaborateurs strTacArg)
        {
            // Looks up by record number only. vlTacNoEnreg is read from strTacArg, which is then
            // filled from the row or reset.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From TachesCollaborateurs ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            // A record number that no row holds, zero included, yields no rows and takes the
            // reset-and-false path.
            szRequeteWhereArg = szRequeteWhereArg + "tacNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strTacArg.vlTacNoEnreg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            if (oRecordsEnregArg.RecordCount > 0) // "TachesCollaborateurs" existe
            {
                // Copies the row while the recordset is still open; the close after it releases
                // the recordset only once the struct holds the data.
                ClassesDAO.RensStructTables.RensStruTableTachesCollaborateurs(oRecordsEnregArg, strTacArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            RazStructTables.RazStruTableTachesCollaborateurs(strTacArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "TachesCollaborateursGlobal"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strTagArg">Structure de la table "TachesCollaborateursGlobal"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableTachesCollaborateursGlobal(StruArg strArgArg, TableTachesCollaborateursGlobal strTagArg)
        {
            // Mirrors the TachesCollaborateurs lookup against the separate
            // TachesCollaborateursGlobal table, with its own tag-prefixed key and its own fill and
            // reset routines.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From TachesCollaborateursGlobal ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            // The key comes from vlTagNoEnreg. A struct prepared for the non-global table does not
            // fit here, since the two methods take different struct types.
            szRequeteWhereArg = szRequeteWhereArg + "tagNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strTagArg.vlTagNoEnreg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            if (oRecordsEnregArg.RecordCount > 0) // "TachesCollaborateursGlobal" existe
            {
                // RensStruTableTachesCollaborateursGlobal is the only writer of strTagArg on
                // success; no other field is touched in this method.
                ClassesDAO.RensStructTables.RensStruTableTachesCollaborateursGlobal(oRecordsEnregArg, strTagArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            RazStructTables.RazStruTableTachesCollaborateursGlobal(strTagArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "PlanningActiviteModif"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strPamArg">Structure de la table "PlanningActiviteModif"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTablePlanningActiviteModifWithGuid(StruArg strArgArg, TablePlanningActiviteModif strPamArg)
        {
            // This is one of two entry points into PlanningActiviteModif, matching on the GUID
            // column. bRechEnregTablePlanningActiviteModifWithNoEnreg matches on the record
            // number. Both fill strPamArg through the same routine.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From PlanningActiviteModif ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            // Only vszPamGuid is read here; a record number already in strPamArg plays no part and
            // is overwritten by the result.
            szRequeteWhereArg = szRequeteWhereArg + "pamGuid = " + ClassesDAO.Library.szRenvChaineSQL(strPamArg.vszPamGuid);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            if (oRecordsEnregArg.RecordCount > 0) // "PlanningActiviteModif" existe
            {
                // After a hit, strPamArg also carries the row's record number, so a caller can go
                // on to use the NoEnreg variant or other record-number lookups.
                ClassesDAO.RensStructTables.RensStruTablePlanningActiviteModif(oRecordsEnregArg, strPamArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            // After a miss, both the GUID and the record number fields hold whatever
            // RazStruTablePlanningActiviteModif leaves in them.
            RazStructTables.RazStruTablePlanningActiviteModif(strPamArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "PlanningActiviteModif"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strPamArg">Structure de la table "PlanningActiviteModif"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTablePlanningActiviteModifWithNoEnreg(StruArg strArgArg, TablePlanningActiviteModif strPamArg)
        {
            // Looks up the same table by record number. Only vlPamNoEnreg is read from strPamArg,
            // so a stale GUID in the struct does not affect the search.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From PlanningActiviteModif ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            // The integer formatter is used because pamNoEnreg is compared as a number, unlike
            // pamGuid in the method above.
            szRequeteWhereArg = szRequeteWhereArg + "pamNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPamArg.vlPamNoEnreg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            if (oRecordsEnregArg.RecordCount > 0) // "PlanningActiviteModif" existe
            {
                // The fill routine is shared with the GUID lookup, so the struct is populated
                // identically whichever key found the row.
                ClassesDAO.RensStructTables.RensStruTablePlanningActiviteModif(oRecordsEnregArg, strPamArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            RazStructTables.RazStruTablePlanningActiviteModif(strPamArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "MissionsActivitesPrevues"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strMpiArg">Structure de la table "MissionsActivitesPrevues"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableMissionsActivitesPrevuesWithGuid(StruArg strArgArg, TableMissionsActivitesPrevues strMpiArg)
        {
            // Looks up a planned mission activity by GUID and pairs with the record-number variant
            // that follows. Only vszMpiGuid is read from strMpiArg before the struct is rewritten.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From MissionsActivitesPrevues ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            szRequeteWhereArg = szRequeteWhereArg + "mpiGuid = " + ClassesDAO.Library.szRenvChaineSQL(strMpiArg.vszMpiGuid);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            // No Order By, so if the GUID were duplicated, the row copied would be the provider's
            // first.
            if (oRecordsEnregArg.RecordCount > 0) // "MissionsActivitesPrevues" existe
            {
                ClassesDAO.RensStructTables.RensStruTableMissionsActivitesPrevues(oRecordsEnregArg, strMpiArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            // The struct is reset before the recordset is closed; both steps run on the miss path
            // in the same order as on the hit path.
            RazStructTables.RazStruTableMissionsActivitesPrevues(strMpiArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "MissionsActivitesPrevues"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strMpiArg">Structure de la table "MissionsActivitesPrevues"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableMissionsActivitesPrevuesWithNoEnreg(StruArg strArgArg, TableMissionsActivitesPrevues strMpiArg)
        {
            // Searches the same table as the method above, keyed by vlMpiNoEnreg with the integer
            // formatter. On success the struct ends up identical to what the GUID lookup produces.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From MissionsActivitesPrevues ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            szRequeteWhereArg = szRequeteWhereArg + "mpiNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strMpiArg.vlMpiNoEnreg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            if (oRecordsEnregArg.RecordCount > 0) // "MissionsActivitesPrevues" existe
            {
                // After a hit, vszMpiGuid holds the row's GUID, which links this record-number
                // lookup to the GUID one.
                ClassesDAO.RensStructTables.RensStruTableMissionsActivitesPrevues(oRecordsEnregArg, strMpiArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            RazStructTables.RazStruTableMissionsActivitesPrevues(strMpiArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "BudgetsActivites"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strBuaArg">Structure de la table "BudgetsActivites"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableBudgetsActivites(StruArg strArgArg, TableBudgetsActivites strBuaArg)
        {
            // Looks up a budget activity by record number. The name carries no suffix, but the key
            // is vlBuaNoEnreg, the same kind of key the WithNoEnreg methods use.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From BudgetsActivites ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            szRequeteWhereArg = szRequeteWhereArg + "buaNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strBuaArg.vlBuaNoEnreg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            if (oRecordsEnregArg.RecordCount > 0) // "BudgetsActivites" existe
            {
                // The fill routine RensStruTableBudgetsActivites is shared with the GUID variant
                // below.
                ClassesDAO.RensStructTables.RensStruTableBudgetsActivites(oRecordsEnregArg, strBuaArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            // A false result leaves strBuaArg in its reset state, so the struct should not be
            // written back as an existing row afterwards without being filled again.
            RazStructTables.RazStruTableBudgetsActivites(strBuaArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "BudgetsActivites"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strBuaArg">Structure de la table "BudgetsActivites"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableBudgetsActivitesWithGuid(StruArg strArgArg, TableBudgetsActivites strBuaArg)
        {
            // Keys on buaGuid formatted as a string. A caller that holds only the GUID uses this
            // method, and can then read the record number from the filled struct.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From BudgetsActivites ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            szRequeteWhereArg = szRequeteWhereArg + "buaGuid = " + ClassesDAO.Library.szRenvChaineSQL(strBuaArg.vszBuaGuid);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            // As with the other lookups, a count of -1 from the provider is treated the same as no
            // row.
            if (oRecordsEnregArg.RecordCount > 0) // "BudgetsActivites" existe
            {
                ClassesDAO.RensStructTables.RensStruTableBudgetsActivites(oRecordsEnregArg, strBuaArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            RazStructTables.RazStruTableBudgetsActivites(strBuaArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "DevisDateLM"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strDdlArg">Structure de la table "DevisDateLM"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableDevisDateLMWithNoEnreg(StruArg strArgArg, TableDevisDateLM strDdlArg)
        {
            // Looks up by record number vlDdlNoEnreg; no other field of strDdlArg affects the
            // search.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From DevisDateLM ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            szRequeteWhereArg = szRequeteWhereArg + "ddlNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strDdlArg.vlDdlNoEnreg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            if (oRecordsEnregArg.RecordCount > 0) // "DevisDateLM" existe
            {
                // Only the row the recordset is positioned on is copied; with a record-number key
                // a single row is expected.
                ClassesDAO.RensStructTables.RensStruTableDevisDateLM(oRecordsEnregArg, strDdlArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            RazStructTables.RazStruTableDevisDateLM(strDdlArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "Commentaire"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strComArg">Structure de la table "Commentaire"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableCommentaireWithNoEnregDos(StruArg strArgArg, TableCommentaire strComArg)
        {
            // Looks up a comment by three conditions that must all hold: the dossier record
            // number, the comment code and the comment type, all read from strComArg.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select Com01.* From Commentaire As Com01 ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            // The Com01 alias keeps the column references in the same form as the joined query in
            // bRechEnregTableCommentaireWithCode, although this query has no join.
            szRequeteWhereArg = szRequeteWhereArg + "Com01.comNoEnregDos = " +
                ClassesDAO.Library.szRenvNbreSQLInteger(strComArg.vlComNoEnregDos);
            szRequeteWhereArg = szRequeteWhereArg + " And Com01.comCodeCommentaire = " + ClassesDAO.Library.szRenvChaineSQL(strComArg.vszComCodeCommentaire);
            // Code and type are both compared as strings. A dossier with several comments of the
            // same code and type still returns true, with the first row copied.
            szRequeteWhereArg = szRequeteWhereArg + " And Com01.comTypeCommentaire = " + ClassesDAO.Library.szRenvChaineSQL(strComArg.vszComTypeCommentaire);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            if (oRecordsEnregArg.RecordCount > 0) // "Commentaire" existe
            {
                ClassesDAO.RensStructTables.RensStruTableCommentaire(oRecordsEnregArg, strComArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            // strComArg is reset on a miss, including the three fields that made up the key.
            RazStructTables.RazStruTableCommentaire(strComArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "Commentaire"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strComArg">Structure de la table "Commentaire"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableCommentaireWithNoEnregCom(StruArg strArgArg, TableCommentaire strComArg)
        {
            // Looks up a comment by its own record number vlComNoEnreg. The dossier, code and type
            // fields in strComArg are ignored and then overwritten.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select Com01.* From Commentaire As Com01 ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            szRequeteWhereArg = szRequeteWhereArg + "Com01.comNoEnreg = " +
                ClassesDAO.Library.szRenvNbreSQLInteger(strComArg.vlComNoEnreg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            if (oRecordsEnregArg.RecordCount > 0) // "Commentaire" existe
            {
                // This is the same fill routine as the two other comment lookups, so callers can
                // switch between them without handling the struct differently.
                ClassesDAO.RensStructTables.RensStruTableCommentaire(oRecordsEnregArg, strComArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            RazStructTables.RazStruTableCommentaire(strComArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "Commentaire"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strComArg">Structure de la table "Commentaire"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableCommentaireWithCode(StruArg strArgArg, TableCommentaire strComArg, TableDossiers strDosArg)
        {
            // Finds a comment through the dossier's code rather than its record number. strDosArg
            // supplies vszDosCodeDossier, and strComArg supplies the comment code and type and
            // receives the result.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select Com01.* From Commentaire As Com01 ";
            // The inner join drops comments whose comNoEnregDos has no matching Dossiers row.
            // Selecting Com01.* keeps only comment columns, so RensStruTableCommentaire sees the
            // same column set as in the unjoined lookups.
            szRequeteWhereArg += " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Com01.comNoEnregDos)";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            // If more than one dossier shares the code, comments from all of them can match and
            // the first returned is copied.
            szRequeteWhereArg = szRequeteWhereArg + "Dos01.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier);
            szRequeteWhereArg = szRequeteWhereArg + " And Com01.comCodeCommentaire = " + ClassesDAO.Library.szRenvChaineSQL(strComArg.vszComCodeCommentaire);
            szRequeteWhereArg = szRequeteWhereArg + " And Com01.comTypeCommentaire = " + ClassesDAO.Library.szRenvChaineSQL(strComArg.vszComTypeCommentaire);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            if (oRecordsEnregArg.RecordCount > 0) // "Commentaire" existe
            {
                ClassesDAO.RensStructTables.RensStruTableCommentaire(oRecordsEnregArg, strComArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            // strDosArg is only read here and is left untouched on both paths; only strComArg is
            // reset.
            RazStructTables.RazStruTableCommentaire(strComArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "LibelleNAF"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strLnaArg">Structure de la table "LibelleNAF"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableLibelleNAFWithCode(StruArg strArgArg, TableLibelleNAF strLnaArg)
        {
            // Looks up a NAF label by its code. The column name is written in square brackets,
            // which is the same column as without brackets.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From LibelleNAF ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            // The code is compared as a string through szRenvChaineSQL, so a code stored with
            // different padding or formatting is not matched by this equality.
            szRequeteWhereArg = szRequeteWhereArg + "[lnaCodeNAF] = " + ClassesDAO.Library.szRenvChaineSQL(strLnaArg.vszLnaCodeNAF);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            if (oRecordsEnregArg.RecordCount > 0) // "LibelleNAF" existe
            {
                // On a hit the label fields of strLnaArg are filled from the row found for
                // vszLnaCodeNAF.
                ClassesDAO.RensStructTables.RensStruTableLibelleNAF(oRecordsEnregArg, strLnaArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            RazStructTables.RazStruTableLibelleNAF(strLnaArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "C_PE_Contact"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strCpcArg">Structure de la table "C_PE_Contact"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableC_PE_ContactWithNoEnreg(StruArg strArgArg, TableC_PE_Contact strCpcArg)
        {
            // Looks up a contact by record number, vlCpcNoEnreg, and pairs with the GUID variant
            // that follows. Both fill strCpcArg through RensStruTableC_PE_Contact.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From C_PE_Contact ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            szRequeteWhereArg = szRequeteWhereArg + "cpcNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strCpcArg.vlCpcNoEnreg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            if (oRecordsEnregArg.RecordCount > 0) // "C_PE_Contact" existe
            {
                ClassesDAO.RensStructTables.RensStruTableC_PE_Contact(oRecordsEnregArg, strCpcArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            // A miss resets strCpcArg, so a contact loaded earlier into the same struct does not
            // survive a failed lookup.
            RazStructTables.RazStruTableC_PE_Contact(strCpcArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "C_PE_Contact"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strCpcArg">Structure de la table "C_PE_Contact"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableC_PE_ContactWithGuid(StruArg strArgArg, TableC_PE_Contact strCpcArg)
        {
            // Keys on cpcGuid formatted as a string; only vszCpcGuid is read from the struct.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From C_PE_Contact ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            szRequeteWhereArg = szRequeteWhereArg + "cpcGuid = " + ClassesDAO.Library.szRenvChaineSQL(strCpcArg.vszCpcGuid);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            if (oRecordsEnregArg.RecordCount > 0) // "C_PE_Contact" existe
            {
                // After a hit, vlCpcNoEnreg is set from the row, linking the GUID to the record
                // number.
                ClassesDAO.RensStructTables.RensStruTableC_PE_Contact(oRecordsEnregArg, strCpcArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            RazStructTables.RazStruTableC_PE_Contact(strCpcArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "ObligationLegale"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strOlgArg">Structure de la table "ObligationLegale"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableObligationLegaleWithNoEnreg(StruArg strArgArg, TableObligationLegale strOlgArg)
        {
            // Looks up a legal obligation by record number vlOlgNoEnreg. The struct is the key
            // source and the output, as in most methods here.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From ObligationLegale ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            szRequeteWhereArg = szRequeteWhereArg + "olgNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strOlgArg.vlOlgNoEnreg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            if (oRecordsEnregArg.RecordCount > 0) // "ObligationLegale" existe
            {
                // Fills strOlgArg while the recordset is open, before the close.
                ClassesDAO.RensStructTables.RensStruTableObligationLegale(oRecordsEnregArg, strOlgArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            RazStructTables.RazStruTableObligationLegale(strOlgArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "Equipe"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strEquArg">Structure de la table "Equipe"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableEquipeWithNoEnreg(StruArg strArgArg, TableEquipe strEquArg)
        {
            // Looks up a team by record number vlEquNoEnreg; any other team fields already in
            // strEquArg are replaced or reset.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From Equipe ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            szRequeteWhereArg = szRequeteWhereArg + "equNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strEquArg.vlEquNoEnreg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            if (oRecordsEnregArg.RecordCount > 0) // "Equipe" existe
            {
                // The fill runs only when the provider reports a positive row count.
                ClassesDAO.RensStructTables.RensStruTableEquipe(oRecordsEnregArg, strEquArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            RazStructTables.RazStruTableEquipe(strEquArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "DevisLMMission"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strDmmArg">Structure de la table "DevisLMMission"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableDevisLMMission(StruArg strArgArg, TableDevisLMMission strDmmArg)
        {
            // Looks up by record number vlDmmNoEnreg. The name has no WithNoEnreg suffix, but the
            // key works the same way as in those methods.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From DevisLMMission ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            szRequeteWhereArg = szRequeteWhereArg + "dmmNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strDmmArg.vlDmmNoEnreg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            if (oRecordsEnregArg.RecordCount > 0) // "DevisLMMission" existe
            {
                // A record-number match is expected to be unique; if not, the row copied is the
                // first one the provider returns.
                ClassesDAO.RensStructTables.RensStruTableDevisLMMission(oRecordsEnregArg, strDmmArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            RazStructTables.RazStruTableDevisLMMission(strDmmArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "DevisFiliereEtatDevis"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strDfeArg">Structure de la table "DevisFiliereEtatDevis"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableDevisFiliereEtatDevis(StruArg strArgArg, TableDevisFiliereEtatDevis strDfeArg)
        {
            // Looks up by record number vlDfeNoEnreg in DevisFiliereEtatDevis; the rest of
            // strDfeArg plays no part in the search.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From DevisFiliereEtatDevis ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            szRequeteWhereArg = szRequeteWhereArg + "dfeNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strDfeArg.vlDfeNoEnreg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            if (oRecordsEnregArg.RecordCount > 0) // "DevisFiliereEtatDevis" existe
            {
                ClassesDAO.RensStructTables.RensStruTableDevisFiliereEtatDevis(oRecordsEnregArg, strDfeArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            // On a miss strDfeArg is reset before the recordset is closed, the same order as on
            // the hit path.
            RazStructTables.RazStruTableDevisFiliereEtatDevis(strDfeArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "ModelesRegles"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strModArg">Structure de la table "ModelesRegles"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableModelesReglesWithNoEnreg(StruArg strArgArg, TableModelesRegles strModArg)
        {
            // Looks up a rule template by record number and pairs with the GUID lookup below. Both
            // fill strModArg through RensStruTableModelesRegles.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From ModelesRegles ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            szRequeteWhereArg = szRequeteWhereArg + "modNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strModArg.vlModNoEnreg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            if (oRecordsEnregArg.RecordCount > 0) // "ModelesRegles" existe
            {
                // Copies the row found for vlModNoEnreg, including its GUID, into strModArg.
                ClassesDAO.RensStructTables.RensStruTableModelesRegles(oRecordsEnregArg, strModArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            RazStructTables.RazStruTableModelesRegles(strModArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "ModelesRegles"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strModArg">Structure de la table "ModelesRegles"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableModelesReglesWithGuid(StruArg strArgArg, TableModelesRegles strModArg)
        {
            // Keys on modGuid formatted as a string. A caller holding only the GUID can recover
            // the record number from the filled struct.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From ModelesRegles ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            szRequeteWhereArg = szRequeteWhereArg + "modGuid = " +
                ClassesDAO.Library.szRenvChaineSQL(strModArg.vszModGuid);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            if (oRecordsEnregArg.RecordCount > 0) // "ModelesRegles" existe
            {
                ClassesDAO.RensStructTables.RensStruTableModelesRegles(oRecordsEnregArg, strModArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            // On false, strModArg holds the reset state, so a caller must not treat its record
            // number as an existing rule template.
            RazStructTables.RazStruTableModelesRegles(strModArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "ModelesBudgetActivite"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strCmbArg">Structure de la table "ModelesBudgetActivite"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableModelesBudgetActiviteWithGuid(StruArg strArgArg, TableModelesBudgetActivite strCmbArg)
        {
            // Looks up a budget activity template by GUID only. vszCmbGuid is read from strCmbArg,
            // and the struct is then filled or reset.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From ModelesBudgetActivite ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            szRequeteWhereArg = szRequeteWhereArg + "cmbGuid = " +
                ClassesDAO.Library.szRenvChaineSQL(strCmbArg.vszCmbGuid);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            if (oRecordsEnregArg.RecordCount > 0) // "ModelesBudgetActivite" existe
            {
                // RensStruTableModelesBudgetActivite is the only routine that writes the found
                // values here.
                ClassesDAO.RensStructTables.RensStruTableModelesBudgetActivite(oRecordsEnregArg, strCmbArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            RazStructTables.RazStruTableModelesBudgetActivite(strCmbArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

        /// <summary>
        /// Récherche de l'enregistrement dans la table "ModelesActivitesPrevues"
        /// </summary>
        /// <param name="strArgArg">Structure d'argument</param>
        /// <param name="strMapArg">Structure de la table "ModelesActivitesPrevues"</param>
        /// <returns>Vrai si l'enregistrement recherché est trouvé</returns>
        public bool bRechEnregTableModelesActivitesPrevuesWithGuid(StruArg strArgArg, TableModelesActivitesPrevues strMapArg)
        {
            // Looks up a planned activity template by GUID only; vszMapGuid is the only input read
            // from strMapArg.
            var oRecordsEnregArg = new Recordset();
            var szRequeteWhereArg = "Select * From ModelesActivitesPrevues ";
            szRequeteWhereArg = szRequeteWhereArg + " " + "Where" + " ";
            szRequeteWhereArg = szRequeteWhereArg + "mapGuid = " +
                ClassesDAO.Library.szRenvChaineSQL(strMapArg.vszMapGuid);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordsEnregArg, szRequeteWhereArg, strArgArg);

            if (oRecordsEnregArg.RecordCount > 0) // "ModelesActivitesPrevues" existe
            {
                // On a hit the whole row is copied into strMapArg before the recordset is closed.
                ClassesDAO.RensStructTables.RensStruTableModelesActivitesPrevues(oRecordsEnregArg, strMapArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
                return true;
            }

            // On a miss the reset runs first, then the close, and false tells the caller that
            // strMapArg holds no row.
            RazStructTables.RazStruTableModelesActivitesPrevues(strMapArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordsEnregArg);
            return false;

        }

    }
}
