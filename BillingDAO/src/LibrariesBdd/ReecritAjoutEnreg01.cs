/*
 * Writes billing rows through the ClassesDAO helpers in three ways. Procedure calls and a few
 * plain INSERTs are assembled as text and run by ExecuteRequeteSqlSvrADO. Recordsets are opened on
 * a filter that picks one row, and a RensEnregTables01 mapper copies a structure into that row.
 * Other recordsets are opened on a filter meant to match nothing, so that AddNew can append a row.
 * The bAddRech methods pair an add with a RechEnregTables lookup and return its result, which is
 * how callers get a new row's record number. Beyond the two constructor properties no state is
 * kept, but several methods depend on order: a procedure first makes sure a row exists, then a
 * select finds and rewrites it.
 */
using System;
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Others;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;

namespace BillingDAO.LibrariesBdd
{
    /// <summary>
    /// This class writes rows of the billing tables. It uses stored procedures built as EXECUTE
    /// strings for inserts and upserts, and updatable ADO recordsets for field-by-field updates.
    /// The update methods return true only when the targeted row was found and rewritten.
    /// </summary>
    public class ReecritAjoutEnreg01

    {
        ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Every call below reaches its collaborators through this property. Library turns values
        /// into SQL text, and LibraryBdd runs statements and opens and closes recordsets.
        /// RensEnregTables01 copies a structure's fields into the current recordset row, and
        /// RechEnregTables reads rows back into structures. CopyLibrary and RenvQryTablesTempo01
        /// serve the few methods that need them.
        /// </summary>
        ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Both dependencies are stored as given. Every method reaches the helpers, queries and
        /// field mappers through ClassesDAO.
        /// </summary>
        public ReecritAjoutEnreg01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Returns nothing, so this method cannot show whether the procedure created a row. Callers
        /// that need the new row's record number use bAddRechEnregInTableFactures, which adds a
        /// guid lookup. The whole call is one text string: the procedure name, then each value
        /// formatted by a Library helper in the order the procedure declares its parameters.
        /// </summary>
        public void AddEnregInTableFactures(ref StruArg strArgArg, ref TableFactures strFacArg)
        {
            string szReqSql;
            // The trailing space after the procedure name is what separates it from the first
            // formatted value. The helpers are only asked whether to add something after a value,
            // never before it, so without this space the name and the first argument would run
            // together.
            szReqSql = "EXECUTE procGIAddEnregInTableFactures ";
            // The arguments follow the stored procedure's parameter order. Each helper gets true
            // to add a separator after its value, and only the final one gets false. Inserting,
            // removing or reordering a value shifts every later parameter.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.vlFacNoEnregGrp, true);
            // References come in pairs here: vlFacNoEnregGrp with vszFacRefGuidGrp, then
            // vlFacNoEnregDos with vszFacRefGuidDos on the next two calls. Numbers go through
            // szRenvNbreSQLInteger and strings through szRenvChaineSQL, so each value's helper has
            // to match both the field's type and the procedure parameter at that position.
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strFacArg.vszFacRefGuidGrp, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.vlFacNoEnregDos, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strFacArg.vszFacRefGuidDos, true);
            // The number of decimals for currency amounts is passed to the procedure alongside the
            // values. It is the same count used below to format the amounts.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true);
            // The conversion-rate decimal count is sent as its own parameter, right after the
            // currency count. It comes from lRenvNbreDecimalesForTauxConversionDevise, the same
            // call that formats vlfFacTauxConversionDeviseEtrangere further down, so the count
            // sent and the count used for formatting agree.
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.lRenvNbreDecimalesForTauxConversionDevise(),
                    true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.vlFacRegroupement, true);
            // vFacDate is the first of three dates sent through
            // szRenvDateJJMMAAAASQLForProcStockee. vFacDateEcheance and vFacDateReglement follow a
            // few parameters later, and all three use this stored-procedure date form rather than
            // the string helper.
            szReqSql +=
                ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strFacArg.vFacDate, true);
            // The invoice number and the piece number are both sent. vlFacNumeroFacture goes as an
            // integer and vszFacNumeroPiece as a string, one parameter each.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.vlFacNumeroFacture, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strFacArg.vszFacNumeroPiece, true);
            // Fields with the vi prefix, such as viFacVerrouillee, go through the same integer
            // helper as the vl record numbers. To this statement a flag and a count are the same
            // kind of parameter.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.viFacVerrouillee, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strFacArg.vszFacEtat, true);
            // vszFacModeReglement opens a block of payment settings: two dates, then the Reglt
            // integers. The block's internal order has to match the procedure exactly, because
            // nothing but position tells the values apart.
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strFacArg.vszFacModeReglement, true);
            szReqSql +=
                ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strFacArg.vFacDateEcheance, true);
            szReqSql +=
                ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strFacArg.vFacDateReglement, true);
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.viFacLimiterFraisComplAuxFO_AC, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.viFacManuelle, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.viFacRegltDeCeMois, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.viFacRegltEchJourDateFacture, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.vlFacRegltDelaiReglement, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.vlFacRegltDateReglement, true);
            // The account and the analytic section code are sent as strings. They sit between the
            // payment-term integers and the flags that follow.
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strFacArg.vszFacCompteClient, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strFacArg.vszFacCodeSectionAnalytique, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.viFacRepriseAN, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.viFacMoyPai100, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.viFacImprAnnexeRARAFO, true);
            // The installment settings travel together: vlFacNombreEcheance as an integer,
            // vszFacTypeEcheance as a string and vlFacNbreJoursMoisSemEcheance as an integer.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.vlFacNombreEcheance, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strFacArg.vszFacTypeEcheance, true);
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.vlFacNbreJoursMoisSemEcheance, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.viFacAvecNoTVAIntra, true);
            // viFacAvoir and viFacAcompte are separate flags, each its own parameter. The
            // down-payment label and amount are sent a few positions later.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.viFacAvoir, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.viFacAcompte, true);
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.viFacLigneFactureTPSansNomCollabo, true);
            // Bank details, journal code and down-payment label are three consecutive string
            // parameters. Each is formatted by szRenvChaineSQL with a separator after it.
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strFacArg.vszFacInformationsBancaires, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strFacArg.vszFacCodeJournalComptabilisation, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strFacArg.vszFacLibelleAcompte, true);
            // Amounts are formatted with the currency decimal count, and the exchange rate with
            // its own count. The two helpers must not be swapped.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLDouble(strFacArg.vlfFacMontantAcompte,
                ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            // The foreign currency label sits between the down-payment amount and the conversion
            // rate. The amount, label, rate order must follow the procedure's parameters.
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strFacArg.vszFacLibelleDeviseEtrangere, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLDouble(strFacArg.vlfFacTauxConversionDeviseEtrangere,
                ClassesDAO.Library.lRenvNbreDecimalesForTauxConversionDevise(), true, true);
            // vlfFacImputationAvoirPrlvt is an amount, so it takes the currency decimal count like
            // vlfFacMontantAcompte, not the rate count used on the call just before. For example,
            // with a currency count of 2 and a rate count of 4, the rate is formatted with 4
            // decimals and this amount with 2.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLDouble(strFacArg.vlfFacImputationAvoirPrlvt,
                ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            // The last integer flags run from viFacFactureNonPrelevee to
            // viFacDatasCalculeesFactureTVA. Each one still passes true, because the guid comes
            // after them.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.viFacFactureNonPrelevee, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.viFacPdfFactureElectronique, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.viFacDatasCalculeesRenseignees, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.viFacDatasCalculeesFactureTVA, true);
            // The guid is the last parameter, so its separator flag is false.
            // bAddRechEnregInTableFactures relies on this guid to find the new row again.
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strFacArg.vszFacGuid, false);
            // Errors are neither shown in a dialog nor end the program, and QUOTED_IDENTIFIER is
            // not switched on. The same settings are used for every statement in this class.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        // Ajoute un enreg dans la table Factures avec clef guid de façon systématique
// sans test de son existence avec un matricule guid
// et recherche de cet enreg via une clef guid
        public bool bAddRechEnregInTableFactures(ref StruArg strArgArg, ref TableFactures strFacArg)
        {
            // The add does not check whether a matching row already exists. The guid lookup
            // afterwards is what tells the caller whether a row with this guid can be found.
            AddEnregInTableFactures(ref strArgArg, ref strFacArg);

            // The result comes only from the guid lookup, so true means a Factures row carrying
            // vszFacGuid is present. If a row with the same guid already existed before the add,
            // the lookup succeeds on it as well.
            return ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithGuid(strArgArg, strFacArg);
        }

        // *******************************************************
// Ajoute un enreg dans la table AlertesNonPlanifiees
//********************************************************
        public void AddEnregInTableAlertesNonPlanifiees(ref StruArg strArgArg, ref TableAlertesNonPlanifiees strAnpArg)
        {
            string szReqSql;
            // Ten values are sent in this order: the date, six record numbers (Mis, Prd, Col, Pam,
            // Bua, Bag), the minutes, the label and the guid. Only the guid, sent last, passes
            // false.
            szReqSql = "EXECUTE procGIAddOneEnregInAnp ";
            szReqSql +=
                ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strAnpArg.vAnpDate, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strAnpArg.vlAnpNoEnregMis, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strAnpArg.vlAnpNoEnregPrd, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strAnpArg.vlAnpNoEnregCol, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strAnpArg.vlAnpNoEnregPam, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strAnpArg.vlAnpNoEnregBua, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strAnpArg.vlAnpNoEnregBag, true);
            // The minute count goes through the integer helper. The label and the guid follow as
            // strings.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strAnpArg.vlAnpNombreMinutes, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strAnpArg.vszAnpLibelle, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strAnpArg.vszAnpGuid, false);
            // Runs with the same exception settings as every other statement here. The method
            // returns nothing, so a caller learns whether the row exists only through
            // bAddRechEnregInTableAlertesNonPlanifiees and its guid lookup.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        // Ajoute un enreg dans la table AlertesNonPlanifiees avec clef guid de façon systématique
// sans test de son existence avec un matricule guid
// et recherche de cet enreg via une clef guid
        public bool bAddRechEnregInTableAlertesNonPlanifiees(ref StruArg strArgArg,
            ref TableAlertesNonPlanifiees strAnpArg)
        {
            // The row is added without an existence test. The result depends only on whether the
            // guid lookup finds it.
            AddEnregInTableAlertesNonPlanifiees(ref strArgArg, ref strAnpArg);

            // True when an AlertesNonPlanifiees row with vszAnpGuid is found after the add. That
            // row may also be one that already existed.
            return ClassesDAO.RechEnregTables.bRechEnregTableAlertesNonPlanifieesWithGuid(strArgArg, strAnpArg);
        }

        // **********************************************************
// Mise à jour de qq infos dans la table Periodicite
// **********************************************************
        public bool bUpdateEnregTablePeriodicite(ref StruArg strArgArg, ref TablePeriodicite strMbuArg)
        {
            // Each call creates its own ADO recordset. OpenRecordSetADODB opens it, and
            // CloseNothingRecordSetADO releases it at the end on both the found and the not-found
            // paths, so nothing is carried from one call to the next.
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTablePeriodiciteRetour;

            // The table name ends with a space and the next step adds another before Where, so the
            // text holds two spaces there. SQL treats them as one.
            szReqSql = "Select * From Periodicite ";

            szReqSql = szReqSql + " " + "Where" + " ";
            // The filter is the record number alone. For vlMbuNoEnreg 42 the text becomes "Select
            // * From Periodicite  Where mbuNoEnreg = " followed by the helper's rendering of 42.
            // Because false is passed, nothing is appended after it.
            szReqSql = szReqSql + "mbuNoEnreg = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strMbuArg.vlMbuNoEnreg, false);

            // The recordset is opened through LibraryBdd with strArgArg. It must allow edits for
            // the Update below to write the row back.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            // A missing row is not an error: the method returns false and writes nothing. The
            // recordset is closed on both paths.
            if (rstRecSetLoc.RecordCount > 0)
            {
                // MoveFirst puts the cursor on the first matching row. That is the row the mapper
                // fills and Update saves.
                rstRecSetLoc.MoveFirst();

                // Every field mapped by RensEnregTablePeriodicite is overwritten from strMbuArg.
                // Fields the caller did not set are written with whatever the structure holds.
                ClassesDAO.RensEnregTables01.RensEnregTablePeriodicite(ref rstRecSetLoc, ref strMbuArg);
                // Update saves the mapper's assignments to the current row. The method sets its
                // result to true only after this call.
                rstRecSetLoc.Update();

                bUpdateEnregTablePeriodiciteRetour = true;
            }

            else
            {
                bUpdateEnregTablePeriodiciteRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            // True only when a row with this mbuNoEnreg was found and Update ran. False means the
            // table was not touched.
            return bUpdateEnregTablePeriodiciteRetour;
        }

        // ******************************************************************
// Mise à jour de qq infos dans la table Produits, Produits Ter et Produits Autre
//********************************************************************
        public bool bUpdateEnregTableProduits(ref StruArg strArgArg, ref TableProduits strPrdArg,
            ref TableProduitTer strPteArg, ref TableProduitAutre strPraArg)

        {
            // Only the Produits row is handled through this recordset. The ProduitTer and
            // ProduitAutre writes further down go through stored procedures after the recordset is
            // closed.
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableProduitsRetour;

            szReqSql = "Select * From Produits ";

            szReqSql = szReqSql + " " + "Where" + " ";
            // Produits is picked by prdNoEnreg alone. Neither the product code nor the family is
            // part of the filter, so vlPrdNoEnreg alone decides which product is rewritten.
            szReqSql = szReqSql + "prdNoEnreg = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strPrdArg.vlPrdNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                rstRecSetLoc.MoveFirst();

                // RensEnregTableProduits copies strPrdArg into the current row. strPteArg and
                // strPraArg are not touched by this step; their turn comes after the close.
                ClassesDAO.RensEnregTables01.RensEnregTableProduits(ref rstRecSetLoc, ref strPrdArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableProduitsRetour = true;
            }

            else
            {
                bUpdateEnregTableProduitsRetour = false;
            }

            // The recordset is closed before the dependent writes, so no Produits recordset stays
            // open while the ProduitTer and ProduitAutre procedures run.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            // The dependent tables are written only when the product row exists. When it is not
            // found, nothing is written and false is returned.
            if (bUpdateEnregTableProduitsRetour)
            {
                // ProduitTer and ProduitAutre are linked to the product by its record number and
                // guid. These are copied in before each write, so the child rows always follow the
                // product being updated.
                strPteArg.vlPteNoEnregPrd = strPrdArg.vlPrdNoEnreg;
                strPteArg.vszPteRefGuidPrd = strPrdArg.vszPrdGuid;
                // AddUpdateEnregInTableProduitTer runs its add-or-update procedure and then writes
                // pteCommentaire. The caller's whole strPteArg, comment included, is therefore
                // sent to the database.
                AddUpdateEnregInTableProduitTer(ref strArgArg, ref strPteArg);

                strPraArg.vlPraNoEnregPrd = strPrdArg.vlPrdNoEnreg;
                strPraArg.vszPraRefGuidPrd = strPrdArg.vszPrdGuid;
                // The ProduitAutre add-or-update comes last. The returned value still reflects
                // only whether the Produits row was found.
                AddUpdateEnregInTableProduitAutre(ref strArgArg, ref strPraArg);
            }

            return bUpdateEnregTableProduitsRetour;
        }

        // ******************************************************************
// Mise à jour de qq infos dans la table Production
//******************************************************************
        public bool bUpdateEnregTableProduction(StruArg strArgArg, ref TableProduction strProArg)
        {
            // This is the same find, map and update shape as the other single-row updates.
            // strArgArg is taken by value here and is only handed on to OpenRecordSetADODB.
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableProductionRetour;

            szReqSql = "Select * From Production ";

            szReqSql = szReqSql + " " + "Where" + " " + "proNoEnreg = ";
            // The key value is appended in its own statement, but the text has the same shape as
            // elsewhere: "Select * From Production  Where proNoEnreg = " plus the formatted
            // vlProNoEnreg.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strProArg.vlProNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                rstRecSetLoc.MoveFirst();

                // The mapper writes strProArg's values into the row found by proNoEnreg, after
                // MoveFirst has positioned the cursor on it.
                ClassesDAO.RensEnregTables01.RensEnregTableProduction(ref rstRecSetLoc, ref strProArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableProductionRetour = true;
            }

            else
            {
                bUpdateEnregTableProductionRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            // False leaves Production unchanged. Callers must not assume a row exists for
            // vlProNoEnreg when this returns false.
            return bUpdateEnregTableProductionRetour;
        }

        // ******************************************************************
// Mise à jour de qq infos dans la table ClassesAppli
// ******************************************************************
        public bool bUpdateEnregTableClassesAppli(StruArg strArgArg, ClsTableClassesAppli clsClaArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableClassesAppliRetour;

            szReqSql = "Select * From ClassesAppli ";

            // ClassesAppli rows are addressed by their class file code, not by a record number.
            szReqSql = szReqSql + " " + "Where" + " " + "claCodeClassFile = " +
                       ClassesDAO.Library.szRenvChaineSQL(clsClaArg.vszClaCodeClassFile, false);

            // The filter text ends with the formatted class file code, because false suppresses
            // any separator after it.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                rstRecSetLoc.MoveFirst();

                // clsClaArg is a by-value parameter of this method, so ref here points at this
                // method's own parameter. A reassignment made by the mapper would not reach the
                // caller's variable.
                ClassesDAO.RensEnregTables01.RensEnregTableClassesAppli(ref rstRecSetLoc, ref clsClaArg);
                rstRecSetLoc.Update();

                // True when a ClassesAppli row with this class file code was found and rewritten.
                bUpdateEnregTableClassesAppliRetour = true;
            }

            else
            {
                bUpdateEnregTableClassesAppliRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTableClassesAppliRetour;
        }

        // ******************************************************
// Mise à jour de qq infos dans la table MissionLibelle via milNoENregMis
// *******************************************************
        public bool bUpdateEnregTableMissionLibelleWithMilNoEnregMis(ref StruArg strArgArg,
            ref TableMissionLibelle strMilArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableMissionLibelleWithMilNoEnregMisRetour;

            szReqSql = "Select * From MissionLibelle ";

            // The row is found through the mission's record number. If several rows match, only
            // the first one is rewritten.
            szReqSql = szReqSql + " " + "Where" + " " + "milNoEnregMis = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strMilArg.vlMilNoEnregMis, false);

            // The recordset holds every MissionLibelle row for that mission. MoveFirst below
            // decides which of them is written.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                rstRecSetLoc.MoveFirst();

                // RensEnregTableMissionLibelle writes strMilArg into the row MoveFirst selected.
                // Any later rows for the same mission keep their stored values.
                ClassesDAO.RensEnregTables01.RensEnregTableMissionLibelle(ref rstRecSetLoc, ref strMilArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableMissionLibelleWithMilNoEnregMisRetour = true;
            }

            else
            {
                bUpdateEnregTableMissionLibelleWithMilNoEnregMisRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTableMissionLibelleWithMilNoEnregMisRetour;
        }

        // ******************************************************
// Mise à jour de qq infos dans la table MissionAutre via miaNoEnregMis
// *******************************************************
        public bool bUpdateEnregTableMissionAutreWithMiaNoEnregMis(ref StruArg strArgArg,
            ref TableMissionAutre strMiaArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableMissionAutreWithMiaNoEnregMisRetour;

            szReqSql = "Select * From MissionAutre ";

            // Like the MissionLibelle update, this works through the mission's record number and
            // changes only the first match.
            szReqSql = szReqSql + " " + "Where" + " " + "miaNoEnregMis = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.vlMiaNoEnregMis, false);

            // The recordset holds every MissionAutre row for the mission number in strMiaArg.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                rstRecSetLoc.MoveFirst();

                // Only the first row is rewritten. Other MissionAutre rows for the same mission,
                // if any, stay as they are.
                ClassesDAO.RensEnregTables01.RensEnregTableMissionAutre(ref rstRecSetLoc, ref strMiaArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableMissionAutreWithMiaNoEnregMisRetour = true;
            }

            else
            {
                bUpdateEnregTableMissionAutreWithMiaNoEnregMisRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTableMissionAutreWithMiaNoEnregMisRetour;
        }

        // **************************************************
// Mise à jour de qq infos dans la table Missions
// ************************************************
        public bool bUpdateEnregTableMissions(ref StruArg strArgArg, ref TableMissions strMisArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableMissionsRetour;

            szReqSql = "Select * From Missions ";

            szReqSql = szReqSql + " " + "Where" + " ";
            // The mission is picked by misNoEnreg alone, unlike AddEnregInTableMissions, which
            // identifies everything by codes and labels.
            szReqSql = szReqSql + "misNoEnreg = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strMisArg.vlMisNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                rstRecSetLoc.MoveFirst();

                // RensEnregTableMissions writes strMisArg only. MissionAutre fields are updated
                // separately by bUpdateEnregTableMissionAutreWithMiaNoEnregMis.
                ClassesDAO.RensEnregTables01.RensEnregTableMissions(ref rstRecSetLoc, ref strMisArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableMissionsRetour = true;
            }

            else
            {
                bUpdateEnregTableMissionsRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTableMissionsRetour;
        }

        // ******************************************************************
// Mise à jour de qq infos dans la table ModPlanFact
// ********************************************************************
        public bool bUpdateEnregTableModPlanFact(ref StruArg strArgArg, ref TableModPlanFact strMofArg)
        {
            {
                // The extra inner block around the body only scopes the locals. The flow matches
                // the other updates: select by key, map, update and close.
                Recordset rstRecSetLoc = new Recordset();
                string szReqSql;
                bool bUpdateEnregTableModPlanFactRetour;

                szReqSql = "Select * From ModPlanFact ";

                // The model is addressed by its code. The false flag tells
                // RensEnregTableModPlanFact this is an update, while AddEnregInTableModPlanFact
                // passes true for a new row.
                szReqSql = szReqSql + " " + "Where" + " " + "mofCodeModele = " +
                           ClassesDAO.Library.szRenvChaineSQL(strMofArg.vszMofCodeModele, false);

                // The model code is a string key, so a model whose code differs only in a way the
                // database treats as distinct is not matched.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

                if (rstRecSetLoc.RecordCount > 0)
                {
                    rstRecSetLoc.MoveFirst();

                    ClassesDAO.RensEnregTables01.RensEnregTableModPlanFact(ref rstRecSetLoc, ref strMofArg, false);
                    rstRecSetLoc.Update();

                    bUpdateEnregTableModPlanFactRetour = true;
                }

                else
                {
                    bUpdateEnregTableModPlanFactRetour = false;
                }

                // The recordset is closed on both paths before the result is returned from inside
                // the inner block.
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

                return bUpdateEnregTableModPlanFactRetour;
            }
        }

        // **********************************************************
// Mise à jour de qq infos dans la table Factures
// **********************************************************
        public bool bUpdateEnregTableFactures(StruArg strArgArg, ref TableFactures strFacArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableFacturesRetour;

            szReqSql = "Select * From Factures ";

            szReqSql = szReqSql + " " + "Where" + " ";
            // The filter is built over three statements. For vlFacNoEnreg 7 it reads "Select *
            // From Factures  Where facNoEnreg = " followed by the helper's rendering of 7.
            szReqSql = szReqSql + "facNoEnreg = ";
            szReqSql = szReqSql +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.vlFacNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                rstRecSetLoc.MoveFirst();

                // Unlike AddEnregInTableFactures, which sends each field as a procedure parameter,
                // this path lets RensEnregTableFactures assign the fields directly on the
                // recordset row.
                ClassesDAO.RensEnregTables01.RensEnregTableFactures(ref rstRecSetLoc, ref strFacArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableFacturesRetour = true;
            }

            else
            {
                bUpdateEnregTableFacturesRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTableFacturesRetour;
        }

        // **********************************************************
// Ajoute un enreg dans la table FactureLibelle avec No Enreg de la facture
// **********************************************************
        public void AddEnregInTableFactureLibelle(ref StruArg strArgArg, ref TableFactureLibelle strFabArg)

        {
            string szReqSql;
            // No label text goes through this call; the statement carries vlFabNoEnregFac only.
            // Label values in strFabArg have to be written afterwards, for example through
            // bUpdateEnregTableFactureLibelleWithNoEnregFac.
            szReqSql = "EXECUTE procGITestAjoutEnregFactureLibelle ";
            // The invoice's record number is the only parameter, so its separator flag is false.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFabArg.vlFabNoEnregFac, false);
            // Executed with the class's usual settings. Nothing is returned;
            // bAddRechEnregInTableFactureLibelleWithNoEnregFac is the variant that checks the row
            // afterwards.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql, EnumAffDialogException.No,
                EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        // Ajoute un enreg dans la table FactureLibelle
// et recherche de cet enreg via le No Enreg de la facture
        public bool bAddRechEnregInTableFactureLibelleWithNoEnregFac(ref StruArg strArgArg,
            ref TableFactureLibelle strFabArg)
        {
            // Only the invoice's record number is passed. The lookup afterwards finds the label
            // row through that same number.
            AddEnregInTableFactureLibelle(ref strArgArg, ref strFabArg);

            // True when a FactureLibelle row for vlFabNoEnregFac is found. This holds whether this
            // call created the row or it was already there.
            return ClassesDAO.RechEnregTables.bRechEnregTableFactureLibelleWithNoEnregFac(strArgArg, strFabArg);
        }

        // **********************************************************
// Mise à jour de qq infos dans la table LigneFactureImpr
// **********************************************************
        public bool bUpdateEnregTableLigneFactureImpr(StruArg strArgArg, ref TableLigneFactureImpr strLfiArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableLigneFactureImprRetour;

            szReqSql = "Select * From LigneFactureImpr ";

            szReqSql = szReqSql + " " + "Where" + " ";
            // lfiNoEnreg selects the printed invoice line by its own record number, not by the
            // invoice it belongs to.
            szReqSql = szReqSql + "lfiNoEnreg = ";
            szReqSql = szReqSql +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strLfiArg.vlLfiNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                rstRecSetLoc.MoveFirst();

                // RensEnregTableLigneFactureImpr copies strLfiArg into the row that MoveFirst
                // positioned.
                ClassesDAO.RensEnregTables01.RensEnregTableLigneFactureImpr(ref rstRecSetLoc, ref strLfiArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableLigneFactureImprRetour = true;
            }

            else
            {
                bUpdateEnregTableLigneFactureImprRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTableLigneFactureImprRetour;
        }

        // **********************************************************
// Mise à jour d'un enreg dans la table FactureLibelle via fabNoEnregFac
// **********************************************************
        public bool bUpdateEnregTableFactureLibelleWithNoEnregFac(ref StruArg strArgArg,
            ref TableFactureLibelle strFabArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableFactureLibelleWithNoEnregFacRetour;

            szReqSql = "Select * From FactureLibelle ";

            szReqSql = szReqSql + " " + "Where" + " ";
            // The key is the invoice's record number, the same value AddEnregInTableFactureLibelle
            // passes to its procedure. The two can therefore be used in sequence: add the label
            // row, then fill it here.
            szReqSql = szReqSql + "fabNoEnregFac = ";

            szReqSql = szReqSql +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strFabArg.vlFabNoEnregFac, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                rstRecSetLoc.MoveFirst();

                // The label fields from strFabArg are written into the first row for that invoice.
                ClassesDAO.RensEnregTables01.RensEnregTableFactureLibelle(ref rstRecSetLoc, ref strFabArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableFactureLibelleWithNoEnregFacRetour = true;
            }

            else
            {
                bUpdateEnregTableFactureLibelleWithNoEnregFacRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTableFactureLibelleWithNoEnregFacRetour;
        }

        // **************************************************
// Mise à jour de qq infos dans la table FactureEcheancier
// *************************************************
        public bool bUpdateEnregTableFactureEcheancier(ref StruArg strArgArg, ref TableFactureEcheancier strFaeArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableFactureEcheancierRetour;

            szReqSql = "Select * From FactureEcheancier ";

            szReqSql = szReqSql + " " + "Where" + " ";
            // Here the installment's own faeNoEnreg is the key. AddEnregInTableFactureEcheancier
            // inserts only the invoice link and the guid, so the number used here comes from the
            // guid lookup in bAddRechEnregInTableFactureEcheancier.
            szReqSql = szReqSql + "faeNoEnreg = ";
            szReqSql = szReqSql +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strFaeArg.vlFaeNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                rstRecSetLoc.MoveFirst();

                // The mapper fills the remaining installment columns that the three-column INSERT
                // left alone.
                ClassesDAO.RensEnregTables01.RensEnregTableFactureEcheancier(ref rstRecSetLoc, ref strFaeArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableFactureEcheancierRetour = true;
            }

            else
            {
                bUpdateEnregTableFactureEcheancierRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTableFactureEcheancierRetour;
        }

        // ************************************************
// Mise à jour de qq infos dans la table CommentaireFacture
// ************************************************
        public bool bUpdateEnregTableCommentaireFacture(ref StruArg strArgArg,
            ref TableCommentaireFacture strCofArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableCommentaireFactureRetour;

            szReqSql = "Select * From CommentaireFacture ";

            szReqSql = szReqSql + " " + "Where" + " ";
            // cofNoEnreg is the key. AddEnregInTableCommentaireFacture inserts only the guid, and
            // this method is what fills the comment's other columns once the number is known.
            szReqSql = szReqSql + "cofNoEnreg = ";
            szReqSql = szReqSql +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strCofArg.vlCofNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                rstRecSetLoc.MoveFirst();

                // RensEnregTableCommentaireFacture copies strCofArg into the row MoveFirst
                // selected.
                ClassesDAO.RensEnregTables01.RensEnregTableCommentaireFacture(ref rstRecSetLoc, ref strCofArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableCommentaireFactureRetour = true;
            }

            else
            {
                bUpdateEnregTableCommentaireFactureRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTableCommentaireFactureRetour;
        }

        // ******************************************************
// Mise à jour de qq infos dans la table ModelesRegles
// ******************************************************
        public bool bUpdateEnregTableModelesRegles(ref StruArg strArgArg, ref TableModelesRegles strModArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableModelesReglesRetour;

            szReqSql = "Select * From ModelesRegles ";

            szReqSql = szReqSql + " " + "Where" + " ";
            // modNoEnreg is the key. AddEnregInTableModelesRegles reopens its new row with this
            // same filter shape before mapping the fields.
            szReqSql = szReqSql + "modNoEnreg = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strModArg.vlModNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                rstRecSetLoc.MoveFirst();

                // The same mapper serves this update and the second half of
                // AddEnregInTableModelesRegles, so both paths write the same set of columns.
                ClassesDAO.RensEnregTables01.RensEnregTableModelesRegles(ref rstRecSetLoc, ref strModArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableModelesReglesRetour = true;
            }

            else
            {
                bUpdateEnregTableModelesReglesRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTableModelesReglesRetour;
        }

        // *******************************************************
// Ajoute un enreg dans la table Famille
// ******************************************************
        public void AddEnregInTableFamille(ref StruArg strArgArg, ref TableFamille strFamArg)
        {
            string szReqSql;
            szReqSql = "EXECUTE procGIAddEnregInTableFamille ";
            // The category reference comes first as a record number and guid pair, vlFamNoEnregCaf
            // and vszFamRefGuidCaf, followed by the family code.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFamArg.vlFamNoEnregCaf, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strFamArg.vszFamRefGuidCaf, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strFamArg.vszFamCodeFamille, true);
            // Unlike most procedures here, the guid is not the final argument. It comes fourth,
            // followed by vlFamCouleurProduit and viFamFDAvecCompteAuxiliaire, and only that last
            // one passes false.
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strFamArg.vszFamGuid, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFamArg.vlFamCouleurProduit, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFamArg.viFamFDAvecCompteAuxiliaire, false);
            // No value returns from the procedure. bAddRechEnregInTableFamille adds the lookup
            // that confirms the row.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        // Ajoute un enreg dans la table Famille avec clef guid de façon systématique
// sans test de son existence avec un matricule guid
// et recherche de cet enreg via une clef guid
        public bool bAddRechEnregInTableFamille(ref StruArg strArgArg, ref TableFamille strFamArg)
        {
            AddEnregInTableFamille(ref strArgArg, ref strFamArg);

            // The lookup uses the guid sent in fourth position. True means a Famille row carrying
            // vszFamGuid exists.
            return ClassesDAO.RechEnregTables.bRechEnregTableFamilleWithGuid(strArgArg, strFamArg);
        }

        // *********************************************************
// Mise à jour de qq infos dans la table ProduitTer via pteNoEnregPrd
// ********************************************************
        public bool bUpdateEnregFieldPteCommentaire(ref StruArg strArgArg, ref TableProduitTer strPteArg)
        {
            // Called at the end of AddUpdateEnregInTableProduitTer, after the procedure has
            // written the other ProduitTer columns. It can also be called on its own to change
            // only the comment.
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregFieldPteCommentaireRetour;

            szReqSql = "Select * From ProduitTer ";

            szReqSql = szReqSql + " " + "Where" + " ";
            // The row is found through the product's record number, not through a ProduitTer
            // record number. If there are several matches, only the current row is changed.
            szReqSql = szReqSql + "pteNoEnregPrd = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.vlPteNoEnregPrd, false);

            // The recordset is opened with the full ProduitTer column set, although only one field
            // is assigned below.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            // There is no MoveFirst in this method. A freshly opened non-empty ADO recordset
            // already stands on its first row, and that row is the one changed.
            if (rstRecSetLoc.RecordCount > 0)
            {
                // Only pteCommentaire is set here. The other ProduitTer columns are left as the
                // procedure wrote them.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rstRecSetLoc, "pteCommentaire",
                    strPteArg.vszPteCommentaire);
                // Update saves the single changed field. The other columns of the row are not
                // assigned here.
                rstRecSetLoc.Update();

                bUpdateEnregFieldPteCommentaireRetour = true;
            }

            else
            {
                bUpdateEnregFieldPteCommentaireRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            // False when no ProduitTer row has this pteNoEnregPrd, for instance when the preceding
            // procedure did not create one.
            return bUpdateEnregFieldPteCommentaireRetour;
        }

        // *********************************************************************
// Ajoute ou met à jour un enreg diverses infos dans la table ProduitTer
// ***********************************************************************
        public void AddUpdateEnregInTableProduitTer(ref StruArg strArgArg, ref TableProduitTer strPteArg)

        {
            string szReqSql;
            // The add-or-update procedure receives the product's record number as its first value.
            // That number is how the row is tied to the product, so vlPteNoEnregPrd must be set
            // before the call, as bUpdateEnregTableProduits and bAddRechEnregInTableProduits do.
            szReqSql = "EXECUTE procGITestAddUpdateEnregInProduitTer ";
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.vlPteNoEnregPrd, true);
            // Payment settings come straight after the product number. The mode is a string, then
            // come delay, date, this-month and due-day rules, billing day, installment count, type
            // and day spacing, and bank details.
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strPteArg.vszPteRegltModeReglement, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.vlPteRegltDelaiReglement, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.vlPteRegltDateReglement, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteRegltDeCeMois, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteRegltEchJourDateFacture, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.vlPteRegltJourFacturation, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.vlPteRegltNombreEcheance, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strPteArg.vszPteRegltTypeEcheance, true);
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.vlPteRegltNbreJoursMoisSemEcheance, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strPteArg.vszPteRegltInformationsBancaires, true);
            // vszPteEmplacementSignetNam is the last string before the three fixed-decimal
            // quantities.
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strPteArg.vszPteEmplacementSignetNam, true);
            // These three quantities are always formatted with 2 decimals, independent of the
            // currency setting.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLDouble(strPteArg.vlfPteNombreStandardLettreMission,
                2, true, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLDouble(strPteArg.vlfPteQuantiteForfaitActiviteLettreMission,
                2, true, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLDouble(strPteArg.vlfPteValeurCoefficientCritereQualitat,
                2, true, true);
            // From here a long run of integer flags follows, each passing true until the final
            // parameter. Adding one in the middle needs a matching parameter at the same position
            // in the procedure, or every later value lands in the wrong parameter.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteProduitCreeAutomatiquement, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteTypeAssembleeGenerale, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteEtatDevisProjet, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteEtatDevisPresentation, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteEtatDevisLettreMission, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteModeValorisationActivite, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteModeValorisationCollaborateur, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteModeValorisationNiveau, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteValorProdRegrptSeulesDonneesProduitRegroupement, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteValorProdRegrptPrixQteSommeProduitsARegrouper, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteValorProdRegrptQtesProduitsARegrouper, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteTypeFactureVentesEcritureNam, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteTypeFactureAchatsEcritureNam, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteTypeFactureFraisGenerauxEcritureNam, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteTypeFactureBanqueEcritureNam, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteTypeFactureCaisseEcritureNam, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteTypeEcritureNamSalaires, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteTypeEcritureNamRevision, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteTypeEcritureNamAnouveaux, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteTypeEcritureNamAutres, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteTypeEcritureNamChevauchement, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteTypeEcritureNamSituation, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteTypeEcritureNamDotations, true);
            // vlPteFieldForOrderBy is sent like any other integer, between the Nam write-type
            // flags and the legal-form flag.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.vlPteFieldForOrderBy, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteFormeJuridiqueSocietaire, true);
            // Record numbers pointing at other products are interleaved with flags from here on:
            // this one, then Regrpt, Qualification, ModeValorisationLM and more. All use the
            // integer helper.
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.vlPteNoEnregPrdQualitatifNam, true);
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPtePrestationEffectueeParClientDevis, true);
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPtePrestationLieeLogicielComptabilite, true);
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteLogicielComptabiliteDonneesRecuperables, true);
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.vlPteNombreSecondesParOperationDevis, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteForfaitActivite, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteTypeSaisieTVA, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteTypeLiasseFiscale, true);
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.vlPteNoEnregPrdRegrpt, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.vlPteNoEnregPrdQualification, true);
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.vlPteNoEnregPrdModeValorisationLM, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.vlPteNoEnregPrdValorProdRegrpt, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.vlPteNoEnregPrdTypeFactureNam, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.vlPteNoEnregPrdTypeEcritureNam, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteAffectationToAllMissionsDevis, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteAffectationToAllModelesDevis, true);
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteAjoutAutomPrestationOnModeleDevis, true);
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPtePrestationAjoutableDansPrestationsMissionDevis, true);
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPtePrestationProduitRegroupement, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPtePrestationVisibleInDimTravailDevis, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPtePrestationDevisNonFacturable, true);
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPtePrestationForEnteteDevisDimTravailNam, true);
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPtePrestationForMissionDevisPrestationNam, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteSignetNamLettreMissionNew, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteSignetNamLettreMissionOld, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteNatureFluxEdiReplaceFluxPcdtSamePeriod, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.viPteSignetPreImprimeSepa, true);
            // vszPteSignetNameOldAttributLettreMissionOld is the only string among the final
            // parameters.
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strPteArg.vszPteSignetNameOldAttributLettreMissionOld, true);
            // The last four integers are vlPteNoEnregMic, vlPteQuantieme, vlPteNoEnregMbu and
            // vlPteNoEnregCol. The last one passes false and closes the argument list.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.vlPteNoEnregMic, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.vlPteQuantieme, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.vlPteNoEnregMbu, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPteArg.vlPteNoEnregCol, false);
            // This statement must complete before the comment write below, which finds the row by
            // pteNoEnregPrd.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            // The add-or-update procedure does not take pteCommentaire. The comment is written
            // afterwards through a recordset, and the procedure must run first so that the row
            // exists.
            bUpdateEnregFieldPteCommentaire(ref strArgArg, ref strPteArg);
        }

        // *********************************************************************
// Ajoute ou met à jour un enreg diverses infos dans la table ProduitAutre
// ***********************************************************************

        public void AddUpdateEnregInTableProduitAutre(ref StruArg strArgArg, ref TableProduitAutre strPraArg)

        {
            string szReqSql;
            // As with ProduitTer, the row is tied to the product through vlPraNoEnregPrd, which is
            // sent first.
            szReqSql = "EXECUTE procGITestAddUpdateEnregInProduitAutre ";
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPraArg.vlPraNoEnregPrd, true);
            // The legal-form code and the two person flags come next, then the contact and role
            // flags.
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strPraArg.vszPraCodeFormeJuridiqueCoala, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPraArg.viPraEstPersonnePhysique, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPraArg.viPraEstPersonneMorale, true);
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(strPraArg.viPraContactSupprimableWithMongoToSql, true);
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(strPraArg.viPraRoleExemplaireUniqueInCpo, true);
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(strPraArg.viPraPersonneExemplaireUniqueInCpo, true);
            // The EDI settings follow: an order number, three string codes, then six status flags
            // from Publication to Controle.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPraArg.vlPraOrdreStatusFluxEDI, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strPraArg.vszPraCodeReferenceAppliFluxEDI, true);
            szReqSql +=
                ClassesDAO.Library.szRenvChaineSQL(strPraArg.vszPraCodeAppliFluxEDIForPortailSageEDI, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strPraArg.vszPraCodeReferenceNatureFluxEDI, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPraArg.viPraEstStatutFluxEDIPublication, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPraArg.viPraEstStatutFluxEDIGeneration, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPraArg.viPraEstStatutFluxEDIEnvoi, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPraArg.viPraEstStatutFluxEDIRemise, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPraArg.viPraEstStatutFluxEDIAccuse, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPraArg.viPraEstStatutFluxEDIControle, true);
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(strPraArg.viPraAppliFluxForFormatageTiretLibelleNatureFlux, true);
            szReqSql +=
                ClassesDAO.Library.szRenvChaineSQL(strPraArg.vszPraAppliFluxLibelleNatureFluxAffiche, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPraArg.viPraRoleContactEstGlobalForSQL, true);
            // Four recipient flags follow, one per recipient, each its own integer parameter.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPraArg.viPraDestinataireFluxEdiOga, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPraArg.viPraDestinataireFluxEdiBanqueCiale, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPraArg.viPraDestinataireFluxEdiBanqueDeFrance, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPraArg.viPraDestinataireFluxEdiDGFiP, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPraArg.viPraNatureFluxEdiDestinataireDefini, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPraArg.viPraOrigLigneComptableSaisieManuelle, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPraArg.viPraAppliFluxEdiGetInfoPaiementFiscal, true);
            // praConcatActiviteLibelle is the last parameter and passes false.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPraArg.praConcatActiviteLibelle, false);
            // Unlike the ProduitTer procedure, no separate field write follows. Everything for
            // ProduitAutre goes through this one statement.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        // ************************************************************
// Ajoute l'enreg dans dans la table Periodicite
// **************************************************************
        public void AddEnregInTablePeriodicite(ref StruArg strArgArg, ref TablePeriodicite strMbuArg)
        {
            {
                string szReqSql;
                // Code and label come first. Then come the periodicity flags from Ponctuelle to
                // Annuelle, the automatic-definition flag, the lock, the calendar-quarter flags,
                // and the billing-plan and time-budget flags.
                szReqSql = "EXECUTE procGIAddOneEnregInPeriodicite ";
                szReqSql += ClassesDAO.Library.szRenvChaineSQL(strMbuArg.vszMbuCodePeriodicite, true);
                szReqSql += ClassesDAO.Library.szRenvChaineSQL(strMbuArg.vszMbuLibellePeriodicite, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvNbreSQLInteger(strMbuArg.viMbuPeriodicitePonctuelle, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvNbreSQLInteger(strMbuArg.viMbuPeriodiciteHebdomadaire, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMbuArg.viMbuPeriodiciteMensuelle, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvNbreSQLInteger(strMbuArg.viMbuPeriodiciteTrimestrielle, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvNbreSQLInteger(strMbuArg.viMbuPeriodiciteSemestrielle, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMbuArg.viMbuPeriodiciteAnnuelle, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvNbreSQLInteger(strMbuArg.viMbuPeriodiciteDefinieAutomatiquement, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMbuArg.viMbuVerrouille, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvNbreSQLInteger(strMbuArg.viMbuPeriodiciteTrimestreCivilDebut, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvNbreSQLInteger(strMbuArg.viMbuPeriodiciteTrimestreCivilFin, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMbuArg.viMbuPlanFacturation, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMbuArg.viMbuBudgetsTemps, true);
                // The duration in months ends the list and passes false.
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMbuArg.vlMbuDureePeriodiciteMois, false);
                // No lookup follows this add, so this method does not hand the new row's
                // mbuNoEnreg back to the caller.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
        }

        // ************************************************************
// Ajoute l'enreg dans dans la table FactureEcheancier
// **************************************************************
        public void AddEnregInTableFactureEcheancier(ref StruArg strArgArg, ref TableFactureEcheancier strFaeArg)
        {
            string szReqSql;
            szReqSql =
                "Insert Into FactureEcheancier (faeNoEnregFac, faeRefGuidFac, faeGuid) Values (";
            // For invoice number 12 and guids G1 and G2, the text becomes the column list and
            // "Values (", then the helper's rendering of 12 with a separator, G1 as formatted by
            // szRenvChaineSQL with a separator, G2 without one, and ")".
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFaeArg.vlFaeNoEnregFac, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strFaeArg.vszFaeRefGuidFac, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strFaeArg.vszFaeGuid, false);
            // The closing parenthesis is added by hand, because the last helper was told not to
            // add anything after its value.
            szReqSql += ")";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        // ************************************************************
// Ajoute l'enreg dans dans la table CommentaireFacture
// **************************************************************
        public void AddEnregInTableCommentaireFacture(ref StruArg strArgArg, ref TableCommentaireFacture strCofArg)
        {
            string szReqSql;
            // Only the guid is inserted. The guid lookup in bAddRechEnregInTableCommentaireFacture
            // is what retrieves the new row's record number.
            szReqSql = "Insert Into CommentaireFacture (cofGuid) Values (";
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strCofArg.vszCofGuid, false);
            // With a single column, the guid is both the first and the last value, hence false and
            // the hand-added ")".
            szReqSql += ")";
            // The INSERT returns nothing to this method. The caller learns the new cofNoEnreg only
            // through bAddRechEnregInTableCommentaireFacture.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        // ***************************************************************
// Ajoute un enreg dans la table FactureEcheancier avec clef guid
// ***************************************************************
        public bool bAddRechEnregInTableFactureEcheancier(ref StruArg strArgArg, ref TableFactureEcheancier strFaeArg)
        {
            // The add is followed by a guid lookup, which is the only way the caller learns the
            // new row's record number.
            AddEnregInTableFactureEcheancier(ref strArgArg, ref strFaeArg);

            return ClassesDAO.RechEnregTables.bRechEnregTableFactureEcheancierWithGuid(strArgArg, strFaeArg);
        }

        // ************************************************************
// Ajoute un enreg dans la table CommentaireFacture avec clef guid
// ************************************************************
        public bool bAddRechEnregInTableCommentaireFacture(ref StruArg strArgArg, ref TableCommentaireFacture strCofArg)
        {
            AddEnregInTableCommentaireFacture(ref strArgArg, ref strCofArg);

            // The lookup by cofGuid is the only step that can report failure, since the INSERT
            // itself returns nothing.
            return ClassesDAO.RechEnregTables.bRechEnregTableCommentaireFactureWithGuid(strArgArg, strCofArg);
        }

        // **************************************************************
// Création de produits
// **************************************************************
        public void AddEnregInTableProduits(ref StruArg strArgArg, ref TableProduits strPrdArg,
            ref TableProduitTer strPteArg, ref TableProduitAutre strPraArg, ref TableCategorieFamille strCafArg,
            ref TableFamille strFamArg)

        {
            string szReqSql;
            // Only strPrdArg, strFamArg and strCafArg supply values here. The ProduitTer and
            // ProduitAutre rows are written by bAddRechEnregInTableProduits once the new product's
            // record number is known.
            szReqSql = "EXECUTE procGIAjouterUnEnregInProduitsWithCode ";

            // The product is created with the family and category codes. The procedure receives
            // codes, not record numbers.
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strPrdArg.vszPrdCodeProduit, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strPrdArg.vszPrdLibelleProduit, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strFamArg.vszFamCodeFamille, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strCafArg.vszCafCodeCategorie, true);
            // Two positional parameters are sent as a literal Null. Each keeps its trailing
            // separator so the parameters after it stay in place.
            szReqSql +=
                "Null" + ", ";
            szReqSql += "Null, ";
            // After the two Null placeholders come the product flags, the account string and the
            // absence-reason flags.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPrdArg.viPrdLettreDeMission, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPrdArg.viPrdVerrou, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPrdArg.viPrdActiviteEspaceExpert, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPrdArg.viPrdEvenementEspaceExpert, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPrdArg.viPrdTypeExterne, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strPrdArg.vszPrdCompte, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPrdArg.viPrdMotifAbsenceJourFerie, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPrdArg.viPrdMotifAbsenceCongePaye, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPrdArg.viPrdMotifAbsenceRTT, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPrdArg.viPrdNonFacturable, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPrdArg.viPrdMotifAbsence, true);
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(strPrdArg.viPrdMotifAbsenceDemiJournee, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPrdArg.viPrdMotifAbsenceJournee, true);
            // viPrdMotifAbsenceAfficherListe is the final parameter, hence false.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPrdArg.viPrdMotifAbsenceAfficherListe, false);
            // The procedure does not report the new prdNoEnreg. It is found afterwards by code and
            // category in bAddRechEnregInTableProduits.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        // *********************************************************************************
// Fonction de recherche effective des enregs dans la table Produits après création
// **********************************************************************************
        public bool bAddRechEnregInTableProduits(ref StruArg strArgArg, ref TableProduits strPrdArg,
            ref TableProduitTer strPteArg, ref TableProduitAutre strPraArg, ref TableCategorieFamille strCafArg,
            ref TableFamille strFamArg)
        {
            // These blank ProduitTer and ProduitAutre holders are for the first lookup only, so
            // the caller's strPteArg and strPraArg keep their values until they have been written.
            TableProduitTer TableProduitTer = new TableProduitTer();
            TableProduitAutre TableProduitAutre = new TableProduitAutre();


            // The add returns nothing, so the lookup right after it is the first check that the
            // product was created.
            AddEnregInTableProduits(ref strArgArg, ref strPrdArg, ref strPteArg, ref strPraArg, ref strCafArg, ref strFamArg);

            // The first lookup fills strPrdArg with the new product's record number and guid. The
            // ProduitTer and ProduitAutre rows below are keyed on them, so they can only be
            // written after the product is found.
            if (ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strArgArg, strPrdArg,
                    TableProduitTer,
                    TableProduitAutre))
            {
                // strPrdArg now carries the record number and guid that the first lookup filled
                // in. They are copied into strPteArg before its procedure runs.
                strPteArg.vlPteNoEnregPrd = strPrdArg.vlPrdNoEnreg;
                strPteArg.vszPteRefGuidPrd = strPrdArg.vszPrdGuid;
                // Writes ProduitTer through its add-or-update procedure and then its comment
                // field.
                AddUpdateEnregInTableProduitTer(ref strArgArg, ref strPteArg);

                strPraArg.vlPraNoEnregPrd = strPrdArg.vlPrdNoEnreg;
                strPraArg.vszPraRefGuidPrd = strPrdArg.vszPrdGuid;
                // Writes ProduitAutre the same way. Neither child write changes the return value,
                // which comes from the second lookup.
                AddUpdateEnregInTableProduitAutre(ref strArgArg, ref strPraArg);
            }

            // The second lookup runs after the child rows are written, so the caller gets back the
            // stored product, ProduitTer and ProduitAutre values. It returns false when the
            // product was not created.
            return ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strArgArg,
                strPrdArg, strPteArg, strPraArg);
        }

        // ************************************************************
// Ajoute l'enreg dans dans la table Regles
// **************************************************************
        public void AddEnregInTableRegles(ref StruArg strArgArg, ref TableRegles strRegArg)

        {
            string szReqSql;
            // The rule is tied to a mission by vlRegNoEnregMis, sent first, and placed by the
            // grouping, order number and rank that follow.
            szReqSql = "EXECUTE procGITestAddEnregInRegles ";
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRegArg.vlRegNoEnregMis, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRegArg.vlRegRegroupement, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRegArg.vlRegNumeroOrdre, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRegArg.vlRegRang, true);
            // vRegMois is the only date and goes through the stored-procedure date helper.
            szReqSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strRegArg.vRegMois, true);
            // The category reference is a record number here, followed by the statistic code and
            // the label strings.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRegArg.vlRegNoEnregCaf, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strRegArg.vszRegCodeStatistique, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strRegArg.vszRegLibelle, true);
            // The percentage uses a fixed 2 decimals, while the amount on the next call follows
            // the currency decimal count.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLDouble(strRegArg.vlfRegPourcentage, 2, true, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLDouble(strRegArg.vlfRegMontant,
                ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            // Account, analytic section, the non-renewable flag and the comment code come after
            // the two amounts. The guid ends the list.
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strRegArg.vszRegCompte, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strRegArg.vszRegCodeSectionAnalytique, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRegArg.viRegRegleNonReconductible, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strRegArg.vszRegCodeCommentaire, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strRegArg.vszRegGuid, false);
            // No lookup follows, so this method does not return the new rule's record number. It
            // can be found afterwards by vszRegGuid.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        // ************************************************************
// Ajoute l'enreg dans dans la table Valorisations
// **************************************************************
        public void AddEnregInTableValorisations(ref StruArg strArgArg, ref TableValorisations strVaoArg)

        {
            string szReqSql;
            // Mission, product and collaborator record numbers come first. The valuation-mode
            // product follows as a number and guid pair.
            szReqSql = "EXECUTE procGITestAddEnregInValorisations ";
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strVaoArg.vlVaoNoEnregMis, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strVaoArg.vlVaoNoEnregPrd, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strVaoArg.vlVaoNoEnregCol, true);
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(strVaoArg.vlVaoNoEnregPrdModeValorisation, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strVaoArg.vszVaoRefGuidPrdModeValorisation, true);
            // vVaoMois is the only date sent. It uses the same date helper as the other
            // procedures.
            szReqSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strVaoArg.vVaoMois, true);
            // The unit sale price uses the dedicated unit-price decimal count, not the general
            // currency count.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLDouble(strVaoArg.vlfVaoPrixUnitaireVente,
                ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true, true);
            // The guid is last and passes false.
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strVaoArg.vszVaoGuid, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        // ************************************************************
// Ajoute l'enreg dans dans la table SiteGeoDossier
// **************************************************************
        public void AddEnregInTableSiteGeoDossier(ref StruArg strArgArg, ref TableSiteGeoDossier strSgcArg)

        {
            string szReqSql;
            // Product and dossier record numbers come first, then the kilometre count and the
            // guid.
            szReqSql = "EXECUTE procGITestAddEnregInSiteGeoDossier ";
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strSgcArg.vlSgcNoEnregPrd, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strSgcArg.vlSgcNoEnregDos, true);
            // The distance is formatted with 1 decimal.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLDouble(strSgcArg.vlfSgcNombreKilometres, 1, true, true);
            // The guid ends the list, so its flag is false.
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strSgcArg.vszSgcGuid, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        // ************************************************************
// Ajoute l'enreg dans dans la table MissionCode
// **************************************************************
        public void AddEnregInTableMissionCode(ref StruArg strArgArg, ref TableMissionCode strMicArg)

        {
            string szReqSql;
            // Code and label are sent as strings, followed by two flags. No record number is
            // passed, so the row is identified afterwards by code and label.
            szReqSql = "EXECUTE procGITestAddEnregInMissionCode ";
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strMicArg.vszMicCodeMission, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strMicArg.vszMicLibelleMission, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMicArg.viMicLettreDeMission, true);
            szReqSql +=
                ClassesDAO.Library.szRenvNbreSQLInteger(strMicArg.viMicToutesPrestationsEligibles, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        // ********************************************************
// Ajout enreg dans MissionCode avec test si enreg exist déjà
// ********************************************************
        public bool bAddRechEnregInTableMissionCode(ref StruArg strArgArg, ref TableMissionCode strMicArg)
        {
            // The lookup by code and label tells the caller whether the mission code row is there
            // after the add.
            AddEnregInTableMissionCode(ref strArgArg, ref strMicArg);

            // The lookup keys on the same vszMicCodeMission and vszMicLibelleMission that were
            // sent to the procedure.
            return ClassesDAO.RechEnregTables.bRechEnregTableMissionCodeWithCodeLibelle(strArgArg, strMicArg);
        }

        // ************************************************************
// Ajoute l'enreg dans dans la table MissionMillesime
// **************************************************************
        public void AddEnregInTableMissionMillesime(ref StruArg strArgArg, ref TableMissionMillesime strMimArg)
        {
            string szReqSql;
            szReqSql = "EXECUTE procGITestAddEnregInMissionMillesime ";

            // The vintage code is the only parameter.
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strMimArg.vszMimCodeMillesime, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        // ********************************************************
// Ajout enreg dans MissionMillesime avec test si enreg exist déjà
// ********************************************************
        public bool bAddRechEnregInTableMissionMillesime(ref StruArg strArgArg, ref TableMissionMillesime strMimArg)
        {
            AddEnregInTableMissionMillesime(ref strArgArg, ref strMimArg);

            // The lookup by vszMimCodeMillesime reports whether the vintage row exists after the
            // add.
            return ClassesDAO.RechEnregTables.bRechEnregTableMissionMillesimeWithCode(strArgArg, strMimArg);
        }

        // ******************************************************
// Ajoute l'enreg dans la table Missions
// ******************************************************
        public void AddEnregInTableMissions(ref StruArg strArgArg, ref TableMissions strMisArg,
            ref TableMissionAutre strMiaArg, ref TableGroupes strGrpArg, ref TableMissionCode strMicArg,
            ref TableMissionMillesime strMimArg, ref TableDossiers strDosEntiteArg, ref TableDossiers strDosDossierArg)

        {
            {
                string szReqSql;
                // The argument list draws on seven structures. Codes come from the entity dossier,
                // group, dossier, mission code and vintage, then Missions fields from strMisArg
                // and MissionAutre fields from strMiaArg, all in one procedure call.
                szReqSql = "EXECUTE procGITestAddEnregInMissions ";
                // Entity, group, dossier, mission and vintage are all passed as codes. The
                // procedure receives no record numbers for them.
                szReqSql += ClassesDAO.Library.szRenvChaineSQL(strDosEntiteArg.vszDosCodeDossier, true);
                szReqSql += ClassesDAO.Library.szRenvChaineSQL(strGrpArg.vszGrpCodeGroupe, true);
                // strDosEntiteArg and strDosDossierArg have the same type, so the compiler will
                // not catch them being swapped. Only their positions, first and third, tell the
                // procedure which is which.
                szReqSql += ClassesDAO.Library.szRenvChaineSQL(strDosDossierArg.vszDosCodeDossier, true);
                szReqSql += ClassesDAO.Library.szRenvChaineSQL(strMicArg.vszMicCodeMission, true);
                // The mission label is sent next to its code. bAddRechEnregInTableMissions finds
                // the new mission again by these codes and labels.
                szReqSql += ClassesDAO.Library.szRenvChaineSQL(strMicArg.vszMicLibelleMission, true);
                szReqSql += ClassesDAO.Library.szRenvChaineSQL(strMimArg.vszMimCodeMillesime, true);
                // Start and end dates come first, then the lock, closure, transfer, visibility,
                // production-billing and BU/LI flags, then the staff and budget-type strings.
                szReqSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strMisArg.vMisDateDebut, true);
                szReqSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strMisArg.vMisDateFin, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMisArg.viMisVerrouillee, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMisArg.viMisCloture, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMisArg.viMisTransferee, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMisArg.viMisVisibleIndefini, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMisArg.viMisProductionFacturation, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMisArg.viMisAvecBU, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMisArg.viMisAvecLI, true);
                szReqSql += ClassesDAO.Library.szRenvChaineSQL(strMisArg.vszMisNomSite, true);
                szReqSql += ClassesDAO.Library.szRenvChaineSQL(strMisArg.vszMisResponsableMission, true);
                szReqSql += ClassesDAO.Library.szRenvChaineSQL(strMisArg.vszMisExpertMission, true);
                szReqSql += ClassesDAO.Library.szRenvChaineSQL(strMisArg.vszMisCollaborateurMission, true);
                szReqSql += ClassesDAO.Library.szRenvChaineSQL(strMisArg.vszMisCollaborateur2Mission, true);
                szReqSql += ClassesDAO.Library.szRenvChaineSQL(strMisArg.vszMisTypeGestionBudgetMission, true);
                // From here the values come from strMiaArg: four MissionAutre dates, then the
                // billing day and the payment settings.
                szReqSql +=
                    ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strMiaArg.vMiaDateCreationMission, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strMiaArg.vMiaDateVerrouillageMission, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strMiaArg.vMiaDateClotureMission, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strMiaArg.vMiaDateTransfertMission, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.vlMiaJourFacturation, true);
                szReqSql += ClassesDAO.Library.szRenvChaineSQL(strMiaArg.vszMiaModeReglement, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.vlMiaDelaiReglement, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.vlMiaDateReglement, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaDeCeMois, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaEchJourDateFacture, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.vlMiaNombreEcheance, true);
                szReqSql += ClassesDAO.Library.szRenvChaineSQL(strMiaArg.vszMiaTypeEcheance, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.vlMiaNbreJoursMoisSemEcheance, true);
                // Four record numbers follow in this order: vlMiaNoEnregAdr, vlMiaNoEnregMbu,
                // vlMiaNoEnregCaf and vlMiaNoEnregDmm.
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.vlMiaNoEnregAdr, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.vlMiaNoEnregMbu, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.vlMiaNoEnregCaf, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.vlMiaNoEnregDmm, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaLimiterFraisComplAuxFO_AC, true);
                // The TVA rate is written with a fixed 2 decimals, whatever
                // lRenvNbreDecimalesForMonnaie returns. That currency count is used for
                // vlfMiaMontantHonorairesLettreMission further down.
                szReqSql += ClassesDAO.Library.szRenvNbreSQLDouble(strMiaArg.vlfMiaTauxTVA, 2, true, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaInclureActiviteDansAdresse, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaImprAnnexeRARAFOFacture, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaMissionJuridique, true);
                szReqSql += ClassesDAO.Library.szRenvChaineSQL(strMiaArg.vszMiaCompteVenteDefaut, true);
                szReqSql += ClassesDAO.Library.szRenvChaineSQL(strMiaArg.vszMiaCodeSectionAnalytique, true);
                // Budget start and end dates come next, then the budget lock and closure flags and
                // the letter-of-mission flags.
                szReqSql +=
                    ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strMiaArg.vMiaDateDebutBudget, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strMiaArg.vMiaDateFinBudget, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaBudgetVerrouille, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaBudgetCloture, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaAvecTVAIntra, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaAnnexeActivitesTravaux, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaAnnexeObligationsLegales, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaLettreDeMission, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaVerrouLettreDeMission, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaLettreMissionSigneeParClient, true);
                // Two letter-of-mission dates, signature then proposal, go through the date
                // helper, followed by the fees amount.
                szReqSql +=
                    ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(
                        strMiaArg.vMiaDateSignatureLettreMissionParClient, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(
                        strMiaArg.vMiaDatePropositionLettreMission, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLDouble(strMiaArg.vlfMiaMontantHonorairesLettreMission,
                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.vlMiaNbrePeriodicitePlanFactLettreMission, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaImprSansNbreEtTauxLigneFactureTP, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaGenererAvoirAvecRegleRA, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaGenererAvoirAvecRegleRABU, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaGenererAvoirAvecRegleRALI, true);
                // Budgeted minutes are sent as an integer, and so is the repartition total a few
                // values later.
                szReqSql +=
                    ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.vlMiaNombreMinutesTotalesBudgetees, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvChaineSQL(strMiaArg.vszMiaInformationsBancaires, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaBudgetPriseEnCompteCongesPayesAllMonth,
                        true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaBudgetRecondDecalerOneYear, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.vlMiaNombreMinutesTotalesBudgetRepartition,
                        true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaRenseignerPrixRevientBU, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaRenseignerPrixRevientLI, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaImprFactureSansDetailLignesFOAC, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaRefFacActPrevMission, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaRefFacActPrevLettreMission, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaRefFacActPrevBudget, true);
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.viMiaRefFacActPrevDevisLM, true);
                // vMiaRefFacActDateActivation is the last date, after the four RefFacActPrev
                // flags.
                szReqSql +=
                    ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strMiaArg.vMiaRefFacActDateActivation, true);
                szReqSql +=
                    ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.vlMiaNoEnregPrdModeValorisation, true);
                szReqSql += ClassesDAO.Library.szRenvChaineSQL(strMiaArg.vszMiaRefGuidPrdModeValorisation, true);
                // miaImprSansConcatActiviteLibelle closes the list with false.
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.miaImprSansConcatActiviteLibelle, false);

                // The procedure runs once for both Missions and MissionAutre values. This method
                // returns nothing, and the record number is recovered by the lookup in
                // bAddRechEnregInTableMissions.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
        }

        // **************************************************
// Ajoute un enreg dans la table Missions et le recherche via code et libellé
// **************************************************
        public bool bAddRechEnregInTableMissions(ref StruArg strArgArg, ref TableMissions strMisArg,
            ref TableMissionAutre strMiaArg, ref TableGroupes strGrpArg, ref TableMissionCode strMicArg,
            ref TableMissionMillesime strMimArg, ref TableDossiers strDosEntiteArg, ref TableDossiers strDosDossierArg)
        {
            // Each structure is passed by ref to the add, but the add only reads fields from them
            // to build the text. The lookup then receives the same structures without ref.
            AddEnregInTableMissions(ref strArgArg, ref strMisArg, ref strMiaArg, ref strGrpArg, ref strMicArg,
                ref strMimArg, ref strDosEntiteArg, ref strDosDossierArg);

            // The new mission is looked for through the codes and labels passed in, because the
            // procedure returns no record number.
            return ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithCodeAndLibelle(strArgArg, strMisArg,
                strMiaArg, strGrpArg, strMicArg, strMimArg, strDosEntiteArg, strDosDossierArg);
        }

        // ******************************************************
// Mise à jour d' un enreg dans la table DossierMail avec dma        
// ******************************************************
        public bool bUpdateEnregTableDossierMail(StruArg strArgArg, ref TableDossierMail strDmaArg,
            ref TableDossiers strDosArg)
        {
            // strArgArg is taken by value here. The procedure call and the recordset both use it
            // as received.
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableDossierMailRetour;

            // The stored procedure is run first so that a DossierMail row exists for the dossier
            // code before the select below looks it up by dmaNoEnregDos.
            szReqSql = "EXECUTE procGITestAddEnregInDossierMail ";
            // The dossier code is the procedure's only argument, so false is passed.
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            szReqSql = "Select * From DossierMail ";

            // The select filters on strDmaArg.vlDmaNoEnregDos, while the procedure got
            // strDosArg.vszDosCodeDossier. Both must name the same dossier, or the row the
            // procedure ensures is not the one looked up and rewritten.
            szReqSql = szReqSql + " " + "Where" + " " + "dmaNoEnregDos = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strDmaArg.vlDmaNoEnregDos, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                // There is no MoveFirst. A freshly opened non-empty ADO recordset already stands
                // on its first row, which the mapper fills.
                ClassesDAO.RensEnregTables01.RensEnregTableDossierMail(ref rstRecSetLoc, ref strDmaArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableDossierMailRetour = true;
            }

            else
            {
                bUpdateEnregTableDossierMailRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            // False means no DossierMail row matched vlDmaNoEnregDos, even after the procedure
            // ran.
            return bUpdateEnregTableDossierMailRetour;
        }

        // *******************************************************
// Mise à jour d' un enreg dans la table ImageGI avec img
// *******************************************************
        public bool bUpdateEnregTableImageGI(ref StruArg strArgArg, ref TableImageGI strImgArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableImageGIRetour;

            szReqSql = "Select * From ImageGI ";

            // imgNoEnreg is the key. When it matches no row, nothing is created and false is
            // returned.
            szReqSql = szReqSql + " " + "Where" + " " + "imgNoEnreg = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strImgArg.vlImgNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                // RensEnregTableImageGI fills the first matching row, where the freshly opened
                // recordset is positioned.
                ClassesDAO.RensEnregTables01.RensEnregTableImageGI(ref rstRecSetLoc, ref strImgArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableImageGIRetour = true;
            }

            else
            {
                bUpdateEnregTableImageGIRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTableImageGIRetour;
        }

        // ******************************************************
// Mise à jour d' un enreg dans la table GroupeAutre avec graNoEnregGrp        
// ******************************************************
        public bool bUpdateEnregTableGroupeAutre(ref StruArg strArgArg, ref TableGroupeAutre strGraArg,
            ref TableGroupes strGrpArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableGroupeAutreRetour;

            // The procedure makes sure a GroupeAutre row exists for this group. The select below
            // can then find it through graNoEnregGrp, and it receives the same group number.
            szReqSql = "EXECUTE procGITesteAjouteGroupeAutre ";
            // Only vlGrpNoEnreg is sent, so false is passed.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strGrpArg.vlGrpNoEnreg, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            szReqSql = "Select * From GroupeAutre ";

            szReqSql = szReqSql + " " + "Where" + " " + "graNoEnregGrp = ";
            // The filter takes the group number from strGrpArg, not from strGraArg. The mapper
            // then writes strGraArg into the row found.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strGrpArg.vlGrpNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                ClassesDAO.RensEnregTables01.RensEnregTableGroupeAutre(ref rstRecSetLoc, ref strGraArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableGroupeAutreRetour = true;
            }

            else
            {
                bUpdateEnregTableGroupeAutreRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTableGroupeAutreRetour;
        }

        // ********************************************************
// Mise à jour d'un enreg dans la table ParametreGI avec via clef jalterioCodeParametre
// ********************************************************
        public bool bUpdateEnregTableParametreGI(ref StruArg strArgArg, ref TableParametreGI strJalterioArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            bool bUpdateEnregTableParametreGIRetour;
            string szReqSql;

            // The procedure adds or updates the parameter's string value first. This makes sure
            // the row exists, so the select below finds it and the remaining fields can be written
            // through the recordset.
            UpdateEnregParametreGIValueChaine(strArgArg, strJalterioArg.vszJalterioCodeParametre,
                strJalterioArg.vszJalterioValeurChaine);

            szReqSql = "Select * From ParametreGI ";

            szReqSql = szReqSql + " " + "Where" + " ";
            szReqSql += "jalterioCodeParametre = ";
            // The row is located by jalterioCodeParametre, the same code just passed to
            // UpdateEnregParametreGIValueChaine.
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strJalterioArg.vszJalterioCodeParametre, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                // Whatever fields the mapper copies are written after the procedure has run. Where
                // both touch the same column, the mapper's value is the one left in the row.
                ClassesDAO.RensEnregTables01.RensEnregTableParametreGI(ref rstRecSetLoc, ref strJalterioArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableParametreGIRetour = true;
            }

            else
            {
                // False here means the code was still missing after the add-or-update procedure
                // ran.
                bUpdateEnregTableParametreGIRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTableParametreGIRetour;
        }

        // ********************************************************
// Ajout ou mise à jour de la valeur chaîne dans la table ParametreGI via clef jalterioCodeParametre
// ********************************************************
        public void UpdateEnregParametreGIValueChaine(StruArg strArgArg, string szCodeParametreGIFrmArg,
            string szValueChaineArg)
        {
            string szReqSql;
            // This procedure adds the parameter when its code is missing and updates it otherwise,
            // for the string value only.
            szReqSql = "EXECUTE procGIAddUpdateEnregInParametreGIFieldChaine ";
            // The parameter code comes first with a separator, and the string value second without
            // one. For code C and value V the text is the procedure name, C as formatted by
            // szRenvChaineSQL, its separator, then V as formatted.
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(szCodeParametreGIFrmArg, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(szValueChaineArg, false);
            // Nothing is returned. bUpdateEnregTableParametreGI checks the row afterwards with a
            // select.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        // ********************************************************
// Ajout ou mise à jour de la valeur date dans la table ParametreGI via clef jalterioCodeParametre
// ********************************************************
        public void UpdateEnregParametreGIValueDateTime(StruArg strArgArg, string szCodeParametreGIFrmArg,
            Nullable<System.DateTime> vDateArg)
        {
            string szReqSql;
            // This is the date form of the same add-or-update, taking the parameter code and a
            // nullable date.
            szReqSql = "EXECUTE procGIAddUpdateEnregInParametreGIFieldDateTime ";
            // The code is formatted as a string and followed by a separator, because the date
            // comes after it.
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(szCodeParametreGIFrmArg, true);
            // The date is formatted with the same day-month-year helper used for the other
            // procedure arguments. The false argument marks it as the last parameter.
            szReqSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(vDateArg, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        // ********************************************************
// Ajout ou mise à jour de la valeur booléenne dans la table ParametreGI via clef jalterioCodeParametre
// ********************************************************
        public void UpdateEnregParametreGIValueBoolean(StruArg strArgArg, string szCodeParametreGIFrmArg,
            bool bValueBooleanArg)
        {
            string szReqSql;
            // This is the small-integer variant of the parameter upsert and is used for booleans.
            szReqSql = "EXECUTE procGIAddUpdateEnregInParametreGIFieldSmallInt ";
            // The parameter code is sent first with a separator, and the converted boolean
            // follows.
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(szCodeParametreGIFrmArg, true);
            // The boolean is stored as an integer through iRenvIntegerWithBoolean, because the
            // procedure takes a small integer.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(
                ClassesDAO.Library.iRenvIntegerWithBoolean(bValueBooleanArg), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        // ********************************************************
// Ajout ou mise à jour de la valeur entière dans la table ParametreGI via clef jalterioCodeParametre
// ********************************************************
        public void UpdateEnregParametreGIValueInteger(StruArg strArgArg, string szCodeParametreGIFrmArg,
            Nullable<System.Int32> vlValueBooleanArg)
        {
            string szReqSql;
            // This is the integer variant of the parameter upsert.
            szReqSql = "EXECUTE procGIAddUpdateEnregInParametreGIFieldInt ";
            // The parameter code leads, followed by the integer value.
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(szCodeParametreGIFrmArg, true);
            // A null value is stored as 0 through lNullZero, never as a SQL null.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(
                ClassesDAO.CopyLibrary.lNullZero(vlValueBooleanArg), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        // *********************************************************
// Mise à jour de qq infos dans la table CommentaireTache
// *********************************************************
        public bool bUpdateEnregTableCommentaireTache(ref StruArg strArgArg, ref TableCommentaireTache strCoaArg)
        {
            {
                Recordset rstRecSetLoc = new Recordset();
                string szReqSql;
                bool bUpdateEnregTableCommentaireTacheRetour;

                szReqSql = "Select * From CommentaireTache ";

                // coaNoEnreg is the key. EnregOneLineCommentaireFacturation passes a fully loaded
                // comment record here, so every mapped field is rewritten with the stored values
                // except the ones it changed.
                szReqSql = szReqSql + " " + "Where" + " " + "coaNoEnreg = " +
                           ClassesDAO.Library.szRenvNbreSQLInteger(strCoaArg.vlCoaNoEnreg, false);

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

                if (rstRecSetLoc.RecordCount > 0)
                {
                    // RensEnregTableCommentaireTache fills the first matching row, where the
                    // freshly opened recordset stands.
                    ClassesDAO.RensEnregTables01.RensEnregTableCommentaireTache(ref rstRecSetLoc, ref strCoaArg);
                    rstRecSetLoc.Update();

                    bUpdateEnregTableCommentaireTacheRetour = true;
                }

                else
                {
                    bUpdateEnregTableCommentaireTacheRetour = false;
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

                return bUpdateEnregTableCommentaireTacheRetour;
            }
        }

        // **************************************************
// Ajoute un enreg dans la table Commentaires
// **************************************************
        public void AddEnregInTableCommentaire(ref StruArg strArgArg, ref TableCommentaire strComArg)

        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            // No existing row matches this filter as long as comNoEnreg is never negative. The
            // recordset only provides the column layout that AddNew needs.
            szReqSql = "Select * From Commentaire Where comNoEnreg < 0";
            // OpenRecordSetADODB returns an empty recordset that still carries the table's
            // columns. AddNew then starts a new row in it.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);
            rstRecSetLoc.AddNew();

            // The mapper fills the new row from strComArg. bUpdateEnregTableCommentaire uses the
            // same mapper on an existing row.
            ClassesDAO.RensEnregTables01.RensEnregTableCommentaire(ref rstRecSetLoc, ref strComArg);
            // Update saves the pending row. Before this call the new row exists only in the
            // recordset.
            rstRecSetLoc.Update();

            // No lookup follows, so this method does not hand the new comNoEnreg back to the
            // caller.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);
        }

        // **************************************************
// Ajoute un enreg dans la table ModelesRegles
// **************************************************
        public void AddEnregInTableModelesRegles(ref StruArg strArgArg, ref TableModelesRegles strModArg)

        {
            TableModelesRegles TableModelesRegles = new TableModelesRegles();
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;

            // The insert writes only the parent link and the guid. The rest of the columns are
            // filled through the recordset below, once the new row's record number is known.
            szReqSql = "Insert Into ModelesRegles (modNoEnregMof, modRefGuidMof, modGuid) ";
            szReqSql += "Values (";
            // The parent ModPlanFact is given as a record number and guid pair. The new rule's own
            // guid ends the value list.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strModArg.vlModNoEnregMof, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strModArg.vszModRefGuidMof, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strModArg.vszModGuid, false);
            szReqSql += ")";

            // The INSERT must run before the guid lookup below, which is the only source of the
            // new modNoEnreg.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            // Only the guid is set on a fresh holder, so the lookup fills vlModNoEnreg without
            // touching the caller's strModArg.
            TableModelesRegles.vszModGuid = strModArg.vszModGuid;
            ClassesDAO.RechEnregTables.bRechEnregTableModelesReglesWithGuid(strArgArg, TableModelesRegles);

            // The row is reopened by the record number found through the guid, so the insert and
            // the update address the same row.
            szReqSql = "Select * From ModelesRegles Where modNoEnreg = ";
            // If the lookup sets vlModNoEnreg to 9, the text reads "Select * From ModelesRegles
            // Where modNoEnreg = " followed by the helper's rendering of 9.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(TableModelesRegles.vlModNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            // There is no RecordCount test here, unlike the update methods. The row is expected to
            // exist because it was inserted just above.
            ClassesDAO.RensEnregTables01.RensEnregTableModelesRegles(ref rstRecSetLoc, ref strModArg);
            rstRecSetLoc.Update();

            // The recordset is released once the mapped fields have been saved.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);
        }

        // ********************************************************
// Ajoute un enreg dans la table ModPlanFact
// ******************************************************
        public void AddEnregInTableModPlanFact(ref StruArg strArgArg, ref TableModPlanFact strMofArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            // The filter is meant to return no existing row. The recordset is only opened so that
            // AddNew can append to it.
            szReqSql = "Select * From ModPlanFact Where mofCodeModele Is Null";
            // "mofCodeModele Is Null" selects nothing as long as every stored model has a code.
            // The recordset then serves only as the target of AddNew.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);
            rstRecSetLoc.AddNew();

            ClassesDAO.RensEnregTables01.RensEnregTableModPlanFact(ref rstRecSetLoc, ref strMofArg, true);
            // Update saves the new ModPlanFact row built from strMofArg.
            rstRecSetLoc.Update();

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);
        }

        // **********************************************************
// Mise à jour de qq infos dans la table Commentaires
// **********************************************************
        public bool bUpdateEnregTableCommentaire(ref StruArg strArgArg, ref TableCommentaire strComArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableCommentaireRetour;

            // An alias is used here, but the filter is still the single record number.
            szReqSql = "Select Com01.* From Commentaire As Com01 ";

            szReqSql = szReqSql + " " + "Where" + " ";
            szReqSql += "Com01.comNoEnreg = ";
            // For vlComNoEnreg 5 the text is "Select Com01.* From Commentaire As Com01  Where
            // Com01.comNoEnreg = " followed by the helper's rendering of 5.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strComArg.vlComNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                // The same mapper as AddEnregInTableCommentaire, here applied to the existing row.
                ClassesDAO.RensEnregTables01.RensEnregTableCommentaire(ref rstRecSetLoc, ref strComArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableCommentaireRetour = true;
            }

            else
            {
                bUpdateEnregTableCommentaireRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTableCommentaireRetour;
        }

        // ***************************************************
// Ajoute un enreg dans la table TblRgl
// ***************************************************
        public void AddEnregInTableTempRegles(ref StruArg strArgArg, ref TableTempRegles strTrgArg)

        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;

            // The base query comes from szRenvQryTempRegles for vszTrgCodeApplication. The new row
            // is therefore appended through the same query that reads that application's temporary
            // rules.
            szReqSql = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempRegles(strArgArg,
                strTrgArg.vszTrgCodeApplication);

            // This condition is appended with "And", so the query returned by szRenvQryTempRegles
            // must already end in a WHERE clause. The negative number keeps the recordset empty so
            // it can be used for AddNew.
            szReqSql += " And trgNoEnreg < 0";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);
            // AddNew starts a row in the empty result of that query.
            rstRecSetLoc.AddNew();

            // The same mapper serves the update path in bUpdateEnregInTableTempRegles.
            ClassesDAO.RensEnregTables01.RensEnregTableTempRegles(ref rstRecSetLoc, ref strTrgArg);
            rstRecSetLoc.Update();

            // The recordset is released after Update has saved the appended row.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);
        }

        // **************************************************
// Mise à jour d'un enreg dans la table TblRgl
// **************************************************
        public bool bUpdateEnregInTableTempRegles(ref StruArg strArgArg, ref TableTempRegles strTrgArg)

        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregInTableTempReglesRetour;

            // This is the same base query as the add, built for this application code.
            szReqSql = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempRegles(strArgArg,
                strTrgArg.vszTrgCodeApplication);

            // The row is picked by the temporary table query for this application code plus
            // trgNoEnreg. A matching number under another application code is not found.
            szReqSql += " And trgNoEnreg = ";
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strTrgArg.vlTrgNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                // RensEnregTableTempRegles writes strTrgArg into the row matched by both the
                // application query and trgNoEnreg.
                ClassesDAO.RensEnregTables01.RensEnregTableTempRegles(ref rstRecSetLoc, ref strTrgArg);
                rstRecSetLoc.Update();

                bUpdateEnregInTableTempReglesRetour = true;
            }

            else
            {
                bUpdateEnregInTableTempReglesRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregInTableTempReglesRetour;
        }

        // ******************************************************
// Mise à jour d'1 enreg dans la table DevisDocumentFiliere
// ******************************************************
        public bool bUpdateEnregInTableDevisDocumentFiliere(ref StruArg strArgArg, ref TableDevisDocumentFiliere strDefArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregInTableDevisDocumentFiliereRetour;

            szReqSql = "Select * From DevisDocumentFiliere ";

            // defNoEnreg is the key. No row is created when it matches nothing.
            szReqSql = szReqSql + " " + "Where" + " " + "defNoEnreg = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strDefArg.vlDefNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                // The mapper fills the first matching row, where the freshly opened recordset
                // stands.
                ClassesDAO.RensEnregTables01.RensEnregTableDevisDocumentFiliere(ref rstRecSetLoc, ref strDefArg);
                rstRecSetLoc.Update();

                bUpdateEnregInTableDevisDocumentFiliereRetour = true;
            }

            else
            {
                bUpdateEnregInTableDevisDocumentFiliereRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregInTableDevisDocumentFiliereRetour;
        }

        // ******************************************************
// Mise à jour d'1 enreg dans la table DevisFiliereEtatDevis
// ******************************************************
        public bool bUpdateEnregInTableDevisFiliereEtatDevis(ref StruArg strArgArg,
            ref TableDevisFiliereEtatDevis strDfeArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregInTableDevisFiliereEtatDevisRetour;

            szReqSql = "Select * From DevisFiliereEtatDevis ";

            // dfeNoEnreg is the key. The method returns false without writing when no row matches.
            szReqSql = szReqSql + " " + "Where" + " " + "dfeNoEnreg = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strDfeArg.vlDfeNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                // RensEnregTableDevisFiliereEtatDevis writes strDfeArg into the row found.
                ClassesDAO.RensEnregTables01.RensEnregTableDevisFiliereEtatDevis(ref rstRecSetLoc, ref strDfeArg);
                rstRecSetLoc.Update();

                bUpdateEnregInTableDevisFiliereEtatDevisRetour = true;
            }

            else
            {
                bUpdateEnregInTableDevisFiliereEtatDevisRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregInTableDevisFiliereEtatDevisRetour;
        }

        // ******************************************************
// Mise à jour d'1 enreg dans la table DevisDateLM
// ******************************************************
        public bool bUpdateEnregInTableDevisDateLM(ref StruArg strArgArg, ref TableDevisDateLM strDdlArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregInTableDevisDateLMRetour;

            szReqSql = "Select * From DevisDateLM ";

            // ddlNoEnreg is the key. The method returns false without writing when no row matches.
            szReqSql = szReqSql + " " + "Where" + " " + "ddlNoEnreg = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strDdlArg.vlDdlNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                // RensEnregTableDevisDateLM writes strDdlArg into the row found.
                ClassesDAO.RensEnregTables01.RensEnregTableDevisDateLM(ref rstRecSetLoc, ref strDdlArg);
                rstRecSetLoc.Update();

                bUpdateEnregInTableDevisDateLMRetour = true;
            }

            else
            {
                bUpdateEnregInTableDevisDateLMRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregInTableDevisDateLMRetour;
        }

        // ******************************************************
// Mise à jour d'enreg ou ajout dans la table DicoVal
// ******************************************************
        public void UpdateAddEnregInTableDicoVal(ref StruArg strArgArg, ref TableDicoVal strDcvArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;

            // Both parts of the key are strings. For key K and variable V the text is "Select *
            // From DicoVal Where dcvClef = ", K as formatted, " And dcvVariable = ", then V as
            // formatted. false on both means nothing is appended after either value; the " And "
            // text does the joining.
            szReqSql = "Select * From DicoVal Where dcvClef = ";
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strDcvArg.vszDcvClef, false);
            szReqSql += " And dcvVariable = ";
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strDcvArg.vszDcvVariable, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            // This is an upsert on the (dcvClef, dcvVariable) pair. An existing row is
            // overwritten, otherwise a new one is appended. Both branches end with the single
            // Update below.
            if (rstRecSetLoc.RecordCount > 0)
            {
                // The existing row is overwritten without MoveFirst. A freshly opened non-empty
                // recordset is already on its first row.
                ClassesDAO.RensEnregTables01.RensEnregTableDicoVal(ref rstRecSetLoc, ref strDcvArg);
            }

            else
            {
                // AddNew starts an appended row in the empty recordset, and the mapper fills it
                // before the shared Update.
                rstRecSetLoc.AddNew();

                ClassesDAO.RensEnregTables01.RensEnregTableDicoVal(ref rstRecSetLoc, ref strDcvArg);
            }

            // A single Update covers both the edited row and the appended row.
            rstRecSetLoc.Update();

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);
        }

        // ******************************************************
// Mise à jour d'1 enreg info dans la table MissionsActivitesPrevues
// ******************************************************
        public bool bUpdateEnregTableMissionsActivitesPrevues(ref StruArg strArgArg, ref TableMissionsActivitesPrevues strMpiArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableMissionsActivitesPrevuesRetour;

            szReqSql = "Select * From MissionsActivitesPrevues ";

            // mpiNoEnreg is the key for the update. The add below goes through a procedure
            // instead.
            szReqSql = szReqSql + " " + "Where" + " " + "mpiNoEnreg = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strMpiArg.vlMpiNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                // RensEnregTableMissionsActivitesPrevues writes strMpiArg into the first matching
                // row.
                ClassesDAO.RensEnregTables01.RensEnregTableMissionsActivitesPrevues(ref rstRecSetLoc, ref strMpiArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableMissionsActivitesPrevuesRetour = true;
            }

            else
            {
                bUpdateEnregTableMissionsActivitesPrevuesRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTableMissionsActivitesPrevuesRetour;
        }

        // ******************************************************
// Ajout d'1 enreg info dans la table MissionsActivitesPrevues
// ******************************************************
        public void AddEnregInTableMissionsActivitesPrevues(ref StruArg strArgArg, ref TableMissionsActivitesPrevues strMpiArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;

            // The mission record number, the budget management type and the guid are the only
            // values sent, in this order.
            szReqSql = "EXECUTE procAddOneEnregInMpi ";
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMpiArg.vlMpiNoEnregMis, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strMpiArg.vszMpiTypeGestionBudgetMission, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strMpiArg.vszMpiGuid, false);
            // This method returns nothing, so it does not report the new mpiNoEnreg to the caller.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        // ******************************************************
// Mise à jour d'1 enreg dans la table Regles
// ******************************************************
        public bool bUpdateEnregTableRegles(ref StruArg strArgArg, ref TableRegles strRegArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableReglesRetour;

            szReqSql = "Select * From Regles ";

            szReqSql = szReqSql + " " + "Where" + " ";
            // regNoEnreg is the key. AddEnregInTableRegles does not return it, so the caller needs
            // it from a separate lookup.
            szReqSql = szReqSql + "regNoEnreg = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strRegArg.vlRegNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                rstRecSetLoc.MoveFirst();

                // The mapper writes strRegArg into the row positioned by MoveFirst.
                ClassesDAO.RensEnregTables01.RensEnregTableRegles(ref rstRecSetLoc, ref strRegArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableReglesRetour = true;
            }

            else
            {
                bUpdateEnregTableReglesRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTableReglesRetour;
        }

        // ******************************************************
// Mise à jour d'1 enreg dans la table Valorisations
// ******************************************************
        public bool bUpdateEnregTableValorisations(ref StruArg strArgArg, ref TableValorisations strVaoArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableValorisationsRetour;

            szReqSql = "Select * From Valorisations ";

            szReqSql = szReqSql + " " + "Where" + " ";
            // vaoNoEnreg is the key. The method returns false without writing when no row matches.
            szReqSql = szReqSql +
                       "vaoNoEnreg = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strVaoArg.vlVaoNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                rstRecSetLoc.MoveFirst();

                // RensEnregTableValorisations writes strVaoArg into the first matching row.
                ClassesDAO.RensEnregTables01.RensEnregTableValorisations(ref rstRecSetLoc, ref strVaoArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableValorisationsRetour = true;
            }

            else
            {
                bUpdateEnregTableValorisationsRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTableValorisationsRetour;
        }

        // ******************************************************
// Mise à jour d'1 enreg dans la table SiteGeoDossier
// ******************************************************
        public bool bUpdateEnregTableSiteGeoDossier(ref StruArg strArgArg, ref TableSiteGeoDossier strSgcArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableSiteGeoDossierRetour;

            szReqSql = "Select * From SiteGeoDossier ";

            szReqSql = szReqSql + " " + "Where" + " ";
            // sgcNoEnreg is the key. The method returns false without writing when no row matches.
            szReqSql = szReqSql +
                       "sgcNoEnreg = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strSgcArg.vlSgcNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                rstRecSetLoc.MoveFirst();

                // RensEnregTableSiteGeoDossier writes strSgcArg into the first matching row.
                ClassesDAO.RensEnregTables01.RensEnregTableSiteGeoDossier(ref rstRecSetLoc, ref strSgcArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableSiteGeoDossierRetour = true;
            }

            else
            {
                bUpdateEnregTableSiteGeoDossierRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTableSiteGeoDossierRetour;
        }

        // ***********************************************************
// Mise à jour d'1 enreg dans la table Collaborateurs
// ***********************************************************
        public bool bUpdateEnregTableCollaborateurs(StruArg strArgArg, ref TableCollaborateurs strColArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableCollaborateursRetour;

            szReqSql = "Select * From Collaborateurs ";

            szReqSql = szReqSql + " " + "Where" + " ";
            // colNoEnreg is the key. strArgArg is taken by value here and only passed on to the
            // open.
            szReqSql = szReqSql + "colNoEnreg = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strColArg.vlColNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                rstRecSetLoc.MoveFirst();

                // RensEnregTableCollaborateurs writes strColArg into the first matching row.
                ClassesDAO.RensEnregTables01.RensEnregTableCollaborateurs(ref rstRecSetLoc, ref strColArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableCollaborateursRetour = true;
            }

            else
            {
                bUpdateEnregTableCollaborateursRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTableCollaborateursRetour;
        }

        // ******************************************************
// Mise à jour d'1 enreg dans la table PrlvtSepaSupraEntete
// ******************************************************
        public bool bUpdateEnregTablePrlvtSepaSupraEntete(ref StruArg strArgArg, ref TablePrlvtSepaSupraEntete strPsaArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTablePrlvtSepaSupraEnteteRetour;

            szReqSql = "Select * From PrlvtSepaSupraEntete ";

            // The row is identified by the dossier and the transfer number together. Neither alone
            // is used as the key here.
            szReqSql = szReqSql + " " + "Where" + " " + "psaNoEnregDos = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strPsaArg.vlPsaNoEnregDos, false);

            // For dossier 3 and transfer 8 the text is "Select * From PrlvtSepaSupraEntete  Where
            // psaNoEnregDos = " plus the rendering of 3, then " And psaNoVirement = " plus the
            // rendering of 8.
            szReqSql = szReqSql + " " + "And" + " " + "psaNoVirement = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strPsaArg.vlPsaNoVirement, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                rstRecSetLoc.MoveFirst();

                // The mapper writes strPsaArg into the first row that matches both values.
                ClassesDAO.RensEnregTables01.RensEnregTablePrlvtSepaSupraEntete(ref rstRecSetLoc, ref strPsaArg);
                rstRecSetLoc.Update();

                bUpdateEnregTablePrlvtSepaSupraEnteteRetour = true;
            }

            else
            {
                bUpdateEnregTablePrlvtSepaSupraEnteteRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTablePrlvtSepaSupraEnteteRetour;
        }

        // ******************************************************
// Mise à jour d'1 enreg dans la table PrlvtSepaEntete
// ******************************************************
        public bool bUpdateEnregTablePrlvtSepaEntete(ref StruArg strArgArg, ref TablePrlvtSepaEntete strPseArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTablePrlvtSepaEnteteRetour;

            szReqSql = "Select * From PrlvtSepaEntete ";

            // pseNoEnreg is the key. The method returns false without writing when no row matches.
            szReqSql = szReqSql + " " + "Where" + " " + "pseNoEnreg = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strPseArg.vlPseNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                rstRecSetLoc.MoveFirst();

                // RensEnregTablePrlvtSepaEntete writes strPseArg into the first matching row.
                ClassesDAO.RensEnregTables01.RensEnregTablePrlvtSepaEntete(ref rstRecSetLoc, ref strPseArg);
                rstRecSetLoc.Update();

                bUpdateEnregTablePrlvtSepaEnteteRetour = true;
            }

            else
            {
                bUpdateEnregTablePrlvtSepaEnteteRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTablePrlvtSepaEnteteRetour;
        }

        // ******************************************************
// Mise à jour d'1 enreg dans la table PrlvtSepaLigne
// ******************************************************
        public bool bUpdateEnregTablePrlvtSepaLigne(ref StruArg strArgArg, ref TablePrlvtSepaLigne strPslArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTablePrlvtSepaLigneRetour;

            szReqSql = "Select * From PrlvtSepaLigne ";

            // Each line is identified by its header record number plus its due-date line number.
            szReqSql = szReqSql + " " + "Where" + " " + "pslNoEnregPse = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strPslArg.vlPslNoEnregPse, false);

            // The second condition is joined with " And ". Both numbers pass false, so each ends
            // its own condition with nothing appended.
            szReqSql = szReqSql + " " + "And" + " " + "pslNumeroLigneEcheance = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strPslArg.vlPslNumeroLigneEcheance, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                rstRecSetLoc.MoveFirst();

                // RensEnregTablePrlvtSepaLigne writes strPslArg into the first row matching both
                // values.
                ClassesDAO.RensEnregTables01.RensEnregTablePrlvtSepaLigne(ref rstRecSetLoc, ref strPslArg);
                rstRecSetLoc.Update();

                bUpdateEnregTablePrlvtSepaLigneRetour = true;
            }

            else
            {
                bUpdateEnregTablePrlvtSepaLigneRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTablePrlvtSepaLigneRetour;
        }

        // ******************************************************
// Ajout d'1 enreg dans la table MissionActPrev
// ******************************************************
        public void AddEnregInTableMissionActPrev(ref StruArg strArgArg, ref TableMissionActPrev strMctArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;

            // The mission number comes before the product number, matching the procedure's
            // parameter order.
            szReqSql = "EXECUTE procAddOneEnregInMct ";
            // The mission record number is sent first and the product record number second, both
            // followed by separators.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMctArg.vlMctNoEnregMis, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMctArg.vlMctNoEnregPrd, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strMctArg.vszMctGuid, false);
            // No lookup follows, so this method does not hand the new mctNoEnreg back to the
            // caller.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        // ******************************************************
// Ajout d'1 enreg dans la table ModeleActPrev
// ******************************************************
        public void AddEnregInTableModeleActPrev(ref StruArg strArgArg, ref TableModeleActPrev strMoaArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;

            // The model number comes before the product number, then the guid.
            szReqSql = "EXECUTE procAddOneEnregInMoa ";
            // The model record number comes first and the product record number second, both with
            // separators.
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMoaArg.vlMoaNoEnregMof, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMoaArg.vlMoaNoEnregPrd, true);
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strMoaArg.vszMoaGuid, false);
            // No lookup follows, so this method does not hand the new moaNoEnreg back to the
            // caller.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        // ******************************************************
// Mise à jour d'1 enreg dans la table MissionActPrev
// ******************************************************
        public bool bUpdateEnregTableMissionActPrev(ref StruArg strArgArg, ref TableMissionActPrev strMctArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableMissionActPrevRetour;

            szReqSql = "Select * From MissionActPrev ";

            szReqSql = szReqSql + " " + "Where" + " ";
            // mctNoEnreg is the key. The method returns false without writing when no row matches.
            szReqSql = szReqSql +
                       "mctNoEnreg = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strMctArg.vlMctNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                // The mapper fills the first matching row, where the freshly opened recordset
                // stands.
                ClassesDAO.RensEnregTables01.RensEnregTableMissionActPrev(ref rstRecSetLoc, ref strMctArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableMissionActPrevRetour = true;
            }

            else
            {
                bUpdateEnregTableMissionActPrevRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTableMissionActPrevRetour;
        }

        // ******************************************************
// Mise à jour d'1 enreg dans la table ModeleActPrev
// ******************************************************
        public bool bUpdateEnregTableModeleActPrev(ref StruArg strArgArg, ref TableModeleActPrev strMoaArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableModeleActPrevRetour;

            szReqSql = "Select * From ModeleActPrev ";

            szReqSql = szReqSql + " " + "Where" + " ";
            // moaNoEnreg is the key. The method returns false without writing when no row matches.
            szReqSql = szReqSql +
                       "moaNoEnreg = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strMoaArg.vlMoaNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                // The mapper fills the first matching row, where the freshly opened recordset
                // stands.
                ClassesDAO.RensEnregTables01.RensEnregTableModeleActPrev(ref rstRecSetLoc, ref strMoaArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableModeleActPrevRetour = true;
            }

            else
            {
                bUpdateEnregTableModeleActPrevRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTableModeleActPrevRetour;
        }

        // Enregistre une unique ligne de commentaire de facturation
// pour une prestation si un unique commentaire de facturation
        public void EnregOneLineCommentaireFacturation(StruArg strArgArg, ref TableProduction strProArg,
            ref TableCommentaireTache strCoaArg)
        {
            // Example: for vlProNoEnreg 15 with vlProNoEnregCoa null, lNullZero gives 15 and 0.
            // The procedure is called with 15 and the true flag, Production 15 is reread, and the
            // comment it now points to is loaded and given strCoaArg's text. With vlProNoEnreg
            // null, nothing is written at all.
            string szReqSql;
            // This separate holder receives the full comment record, so the caller's strCoaArg
            // supplies only the comment text.
            TableCommentaireTache TableCommentaireTache = new TableCommentaireTache();

            // A null or zero production record number is treated as absent, and nothing is
            // written.
            if (ClassesDAO.CopyLibrary.lNullZero(strProArg.vlProNoEnreg) != 0)
            {
                // When the production has no linked task comment yet, the procedure creates one
                // and links it. Production is then read again so that vlProNoEnregCoa holds the
                // new comment's number before it is used below.
                if (ClassesDAO.CopyLibrary.lNullZero(strProArg.vlProNoEnregCoa) == 0)
                {
                    szReqSql = "EXECUTE procGIAddOneEnregInCoaAndLinkToPro ";
                    // The production's record number is followed by a separator, because the
                    // converted true flag comes after it.
                    szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strProArg.vlProNoEnreg, true);
                    // The trailing flag is passed as the integer form of true.
                    szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(
                        ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql,
                        EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                    // Production is read again by its record number. The steps below take
                    // vlProNoEnregCoa from strProArg, which must now hold the linked comment's
                    // number.
                    ClassesDAO.RechEnregTables.bRechEnregTableProductionWithNoEnreg(strArgArg, strProArg);
                }

                // The comment record is loaded in full before its label is replaced. The update
                // then rewrites every field with the stored values, except the comment text taken
                // from strCoaArg.
                TableCommentaireTache.vlCoaNoEnreg = strProArg.vlProNoEnregCoa;
                // The comment record is loaded by the number taken from the production.
                ClassesDAO.RechEnregTables.bRechEnregTableCommentaireTache(strArgArg, TableCommentaireTache);

                // Only the comment text is replaced. Every other loaded field keeps its stored
                // value.
                TableCommentaireTache.vszCoaLibelleCommentaire = strCoaArg.vszCoaLibelleCommentaire;
                // Rewrites that comment through the single-row update.
                bUpdateEnregTableCommentaireTache(ref strArgArg, ref TableCommentaireTache);
            }
        }

        // ******************************************************
// Mise à jour d'1 enreg dans la table DossierCompteClient
// ******************************************************
        public bool bUpdateEnregTableDossierCompteClient(ref StruArg strArgArg, ref TableDossierCompteClient strDccArg)
        {
            Recordset rstRecSetLoc = new Recordset();
            string szReqSql;
            bool bUpdateEnregTableDossierCompteClientRetour;

            szReqSql = "Select * From DossierCompteClient ";

            // dccNoEnreg is the key. The method returns false without writing when no row matches.
            szReqSql = szReqSql + " " + "Where" + " " + "dccNoEnreg = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(strDccArg.vlDccNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

            if (rstRecSetLoc.RecordCount > 0)
            {
                // The mapper fills the first matching row, where the freshly opened recordset
                // stands.
                ClassesDAO.RensEnregTables01.RensEnregTableDossierCompteClient(ref rstRecSetLoc, ref strDccArg);
                rstRecSetLoc.Update();

                bUpdateEnregTableDossierCompteClientRetour = true;
            }

            else
            {
                bUpdateEnregTableDossierCompteClientRetour = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

            return bUpdateEnregTableDossierCompteClientRetour;
        }

// ******************************************************
// Mise à jour d'1 enreg dans la table Params_Numerotation
// ******************************************************
public bool bUpdateEnregTableParams_Numerotation(ref StruArg strArgArg, ref TableParams_Numerotation strPanArg)
{
    Recordset rstRecSetLoc = new Recordset();
    string szReqSql;
    bool bUpdateEnregTableParams_NumerotationRetour;

    szReqSql = "Select * From Params_Numerotation ";

    // panNoEnreg is the key. The method returns false without writing when no row matches.
    szReqSql = szReqSql + " " + "Where" + " " + "panNoEnreg = " +
               ClassesDAO.Library.szRenvNbreSQLInteger(strPanArg.vlPanNoEnreg, false);

    ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

    if (rstRecSetLoc.RecordCount > 0)
    {
        // The false flag marks an update. AddEnregInTableParams_Numerotation passes true for a new
        // row.
        ClassesDAO.RensEnregTables01.RensEnregTableParams_Numerotation(ref rstRecSetLoc, ref strPanArg,
            false);
        // Update saves the mapped numbering parameters to the matched row.
        rstRecSetLoc.Update();

        bUpdateEnregTableParams_NumerotationRetour = true;
    }
    else
    {
        bUpdateEnregTableParams_NumerotationRetour = false;
    }

    ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

    return bUpdateEnregTableParams_NumerotationRetour;
}

// ******************************************************
// Ajout d'1 enreg dans la table Params_Numerotation
// ******************************************************
public void AddEnregInTableParams_Numerotation(ref StruArg strArgArg, ref TableParams_Numerotation strPanArg)
{
    Recordset rstRecSetLoc = new Recordset();
    string szReqSql;

    // Same pattern as the other empty-filter opens: no existing row is selected, and the recordset
    // only serves AddNew.
    szReqSql = "Select * From Params_Numerotation Where panNoEnreg Is Null";
    // "panNoEnreg Is Null" matches no stored row as long as every row has a record number, which
    // leaves an empty recordset for AddNew.
    ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);
    rstRecSetLoc.AddNew();

    // true marks a new row for the mapper, the counterpart of the false passed by
    // bUpdateEnregTableParams_Numerotation.
    ClassesDAO.RensEnregTables01.RensEnregTableParams_Numerotation(ref rstRecSetLoc, ref strPanArg, true);
    // Update saves the appended row. The new panNoEnreg is not handed back by this method.
    rstRecSetLoc.Update();

    ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);
}

// ******************************************************
// Mise à jour d'1 enreg dans la table Compteur_Annee
// ******************************************************
public bool bUpdateEnregTableCompteur_Annee(ref StruArg strArgArg, ref TableCompteur_Annee strCmaArg)
{
    Recordset rstRecSetLoc = new Recordset();
    string szReqSql;
    bool bUpdateEnregTableCompteur_AnneeRetour;

    szReqSql = "Select * From Compteur_Annee ";

    // cmaNoEnreg is the key. The method returns false without writing when no row matches.
    szReqSql = szReqSql + " " + "Where" + " " + "cmaNoEnreg = " +
               ClassesDAO.Library.szRenvNbreSQLInteger(strCmaArg.vlCmaNoEnreg, false);

    ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

    if (rstRecSetLoc.RecordCount > 0)
    {
        // Compteur_Annee is addressed by its record number, and the first matching row is
        // rewritten.
        rstRecSetLoc.MoveFirst();

        // RensEnregTableCompteur_Annee writes strCmaArg into the row MoveFirst selected.
        ClassesDAO.RensEnregTables01.RensEnregTableCompteur_Annee(ref rstRecSetLoc, ref strCmaArg);
        rstRecSetLoc.Update();

        bUpdateEnregTableCompteur_AnneeRetour = true;
    }
    else
    {
        bUpdateEnregTableCompteur_AnneeRetour = false;
    }

    ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

    return bUpdateEnregTableCompteur_AnneeRetour;
}

// ******************************************************
// Mise à jour d'1 enreg dans la table Compteur_Mois
// ******************************************************
public bool bUpdateEnregTableCompteur_Mois(ref StruArg strArgArg, ref TableCompteur_Mois strCmmArg)
{
    Recordset rstRecSetLoc = new Recordset();
    string szReqSql;
    bool bUpdateEnregTableCompteur_MoisRetour;

    szReqSql = "Select * From Compteur_Mois ";

    // cmmNoEnreg is the key. The method returns false without writing when no row matches.
    szReqSql = szReqSql + " " + "Where" + " " + "cmmNoEnreg = " +
               ClassesDAO.Library.szRenvNbreSQLInteger(strCmmArg.vlCmmNoEnreg, false);

    ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecSetLoc, szReqSql, strArgArg);

    if (rstRecSetLoc.RecordCount > 0)
    {
        // Compteur_Mois is addressed by its record number, and the first matching row is
        // rewritten.
        rstRecSetLoc.MoveFirst();

        // RensEnregTableCompteur_Mois writes strCmmArg into the row MoveFirst selected.
        ClassesDAO.RensEnregTables01.RensEnregTableCompteur_Mois(ref rstRecSetLoc, ref strCmmArg);
        rstRecSetLoc.Update();

        bUpdateEnregTableCompteur_MoisRetour = true;
    }
    else
    {
        bUpdateEnregTableCompteur_MoisRetour = false;
    }

    ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecSetLoc);

    return bUpdateEnregTableCompteur_MoisRetour;
}
    }
}
