/*
 * Prepares rows in the temporary table TempBudgAct08 for the global distribution and moves them
 * into the line structure and the grid. For a mission or a model, RemplirTca… and a stored
 * procedure fill rows under the tag "CALC_REPART_GLOB_PRIBEREL". Those rows are then copied inside
 * TempBudgAct08 under the caller's szCodeAppliRepart, which is the code the query from
 * szRenvQryForTableauGeneriqueForRepartPriberelGlob filters on. A separate public path builds
 * batch rows from a model by joining TempBudgAct10 to template rows. Values read from rcdRecond go
 * into strOneLineRepartPriberelGlob, and its periodicity fields go into fixed grid cells.
 */
using BillingDAO.Budgets;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using ADODB;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;


namespace BillingDAO.Budgets
{
    public partial class RepartBudgets03
    {
        //*****************************************************************************************

        private void RemplirTbeForRepartPriberelGlobForMissionOrModele(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            //on commence par remplir tca dans tous les cas
            string szQryfieldsForTbe, szQryfieldsForNbreMinutesAndQuantieme;
            // Only "REPART_MIS_GLOBAL" and "REPART_MOD_GLOBAL" start a fill. Any other value skips
            // both fills, but the delete, the copy and the percentage recalculation below still
            // run.
            switch (strRecondPriberelArg.szTypeTraitementRepart)
            {
                // The mission case runs RemplirTcaRepartPriberelGlobForMission first, then the
                // procedure. Both use the same key: tag "CALC_REPART_GLOB_PRIBEREL",
                // szCodeDossierOrModele and vlNoEnregMisOld. The where clause of the copy below
                // uses that same key, so the tag or the mission number has to change in every
                // place at once.
                case "REPART_MIS_GLOBAL":
                    RemplirTcaRepartPriberelGlobForMission(ref strGridGenerFormArg, ref strRecondPriberelArg, "CALC_REPART_GLOB_PRIBEREL"
                                                      , strRecondPriberelArg.szCodeDossierOrModele, strRecondPriberelArg.vlNoEnregMisOld);
                    // The arguments are chained by the szRenv… helpers. Only the last one passes
                    // false, like every other call here that ends an argument list or sits inside
                    // a comparison. The procedure runs on the connection held in strArg.strTbaSql.
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO("EXECUTE procGILancerRemplirTbeWithBag "
                    + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strArg.GetUserIdCoalaFrm())
                    + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeDossierOrModele)
                    + ClassesDAO.Library.szRenvChaineSQL("CALC_REPART_GLOB_PRIBEREL")
                    + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.vlNoEnregMisOld, false)
                    , strRecondPriberelArg.strArg.strTbaSql);
                    break;
                // The model case follows the same sequence, with the model routines.
                // RemplirTcaRepartPriberelGlobForModele receives only strArg and not the grid
                // structure, and the procedure is the …WithMog variant instead of …WithBag.
                case "REPART_MOD_GLOBAL":
                    RemplirTcaRepartPriberelGlobForModele(ref strRecondPriberelArg.strArg, "CALC_REPART_GLOB_PRIBEREL"
                        , strRecondPriberelArg.szCodeDossierOrModele, strRecondPriberelArg.vlNoEnregMisOld);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO("EXECUTE procGILancerRemplirTbeWithMog "
                                                  + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strArg.GetUserIdCoalaFrm())
                                                  + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeDossierOrModele)
                                                  + ClassesDAO.Library.szRenvChaineSQL("CALC_REPART_GLOB_PRIBEREL")
                                                  + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.vlNoEnregMisOld, false)
                                                  , strRecondPriberelArg.strArg.strTbaSql);
                    break;
            }
            //ensuite on supprime la ligne dans tbe
            SupprEnregInTbeRepartPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg, true);
            szQryfieldsForNbreMinutesAndQuantieme = szRenvTbeNbreMinutes();//on utilise tbeNbreMinutes mais ce sont bien tbeNbreMinutesTotal et tbeQuantieme qu'il faut afficher / 28-09-2015
            // The minutes, month and month-number field groups are joined with ", " and nothing
            // follows the last one. This string closes both the column list (before ")") and the
            // Select list (before " From"), so a trailing separator would break both.
            szQryfieldsForNbreMinutesAndQuantieme = szQryfieldsForNbreMinutesAndQuantieme + "," + " ";
            szQryfieldsForNbreMinutesAndQuantieme += szRenvTbeMois();
            szQryfieldsForNbreMinutesAndQuantieme = szQryfieldsForNbreMinutesAndQuantieme + "," + " ";
            szQryfieldsForNbreMinutesAndQuantieme += szRenvTbeNoMois();
            // The header field string must end with its own separator, because
            // "tbeCodeApplication, " is appended to it directly.
            szQryfieldsForTbe = szRenvTbeFieldsEntete();
            // The insert reads from and writes to the same table, TempBudgAct08. Rows are
            // duplicated inside it, and only the application code column changes between source
            // and copy.
            string szRequeteSql = "Insert Into TempBudgAct08 (" + szQryfieldsForTbe
                      + "tbeCodeApplication, ";
            // The "(" opened here wraps the Select and is closed after the where clause.
            szRequeteSql = szRequeteSql + szQryfieldsForNbreMinutesAndQuantieme + ")" + " " + "(";
            szRequeteSql = szRequeteSql + "Select " + szQryfieldsForTbe;
            // The code literal is placed where tbeCodeApplication sits in the column list. It is
            // called without false, as at the other list positions, so it is followed by the
            // separator the next field group needs.
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeAppliRepart);
            szRequeteSql = szRequeteSql + szQryfieldsForNbreMinutesAndQuantieme
                + " From TempBudgAct08 ";
            // Passing true returns the original rows only and leaves out copies, so the insert
            // duplicates each source row once; the inserted rows carry szCodeAppliRepart as their
            // application code, so they never match the "CALC_REPART_GLOB_PRIBEREL" filter used here.
            szRequeteSql += szRenvQryWhereForTbe(ref strRecondPriberelArg.strArg, "CALC_REPART_GLOB_PRIBEREL", strRecondPriberelArg.szCodeDossierOrModele, strRecondPriberelArg.vlNoEnregMisOld, strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregTbe, true, false);
            //on passe true pour ne pas retourner les copie 
            szRequeteSql = szRequeteSql + ")";
            // This method neither opens nor closes strArg.strTbaSql, so the connection must
            // already be usable when it is called.
            // RemplirTbeAndTcaForCreerPriberelRafaleFromModele opens and closes its own.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strRecondPriberelArg.strArg.strTbaSql);
            //ensuite on re-calcule tous les pourcentages
            RensTbePourcentage(ref strGridGenerFormArg, ref strRecondPriberelArg, true);
        }
        
        //*****************************************************************************************
        //*****************************************************************************************
        public void RemplirTbeAndTcaForCreerPriberelRafaleFromModele(ref StruRecondPriberel strRecondPriberelArg)
        {
            // Builds batch rows from a model. It fills the template rows under
            // "CREER_PRIBEREL_RAFALE02", clears earlier "CREER_PRIBEREL_RAFALE01" rows, and
            // inserts one row under "CREER_PRIBEREL_RAFALE01" for each matching TempBudgAct10 line
            // of this user. It then hands those rows to a procedure, all on one connection that it
            // opens and closes itself.
            string szQryfieldsForTbe, szQryfieldsForNbreMinutesAndQuantieme;
            //***
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);
            // The mission number is the literal 1 here, in the procedure call below and in the
            // join on tbeNoEnregMis. The tag "CREER_PRIBEREL_RAFALE02" also appears in all three
            // places. If the join no longer matches the template rows, the insert adds nothing.
            RemplirTcaRepartPriberelGlobForModele(ref strRecondPriberelArg.strArg, "CREER_PRIBEREL_RAFALE02", strRecondPriberelArg.szCodeModeleForCreePriberel,
                1);
            // Fills the template rows for the model code. The join below reads them back under the
            // same user, tag, model code and mission number.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO("EXECUTE procGILancerRemplirTbeWithMog "
                                                  + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strArg.GetUserIdCoalaFrm())
                                                  + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeModeleForCreePriberel)
                                                  + ClassesDAO.Library.szRenvChaineSQL("CREER_PRIBEREL_RAFALE02")
                                                  + ClassesDAO.Library.szRenvNbreSQLInteger(1, false)
                                                  , strRecondPriberelArg.strArg.strTbaSql);
            //on va transferer tbe vers tca directement, ca sera aussi plus simple 
            szQryfieldsForTbe = szRenvTbeFieldsEntete();
            // The field strings are built the same way as in
            // RemplirTbeForRepartPriberelGlobForMissionOrModele. They serve as the column list of
            // TempBudgAct08 and as the unqualified Select columns.
            szQryfieldsForNbreMinutesAndQuantieme = szRenvTbeNbreMinutes();
            szQryfieldsForNbreMinutesAndQuantieme = szQryfieldsForNbreMinutesAndQuantieme + "," + " ";
            szQryfieldsForNbreMinutesAndQuantieme += szRenvTbeMois();
            szQryfieldsForNbreMinutesAndQuantieme = szQryfieldsForNbreMinutesAndQuantieme + "," + " ";
            szQryfieldsForNbreMinutesAndQuantieme += szRenvTbeNoMois();
            // Leftover rows from an earlier batch run under "CREER_PRIBEREL_RAFALE01" are cleared first
            // so the insert below does not pile on stale rows.
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct08(strRecondPriberelArg.strArg
    , "CREER_PRIBEREL_RAFALE01"
);
            //quand on va passer de tbe -> tca on rajoute vraimment 3 champs a la liste des champs pour tca (noenregbua, noposte, quantieme)
            string szRequeteSql = "Insert Into TempBudgAct08 (" + szQryfieldsForTbe
                      + "tbeCodeApplication, ";
            // The column list adds tbeCodeApplication between the header and month fields,
            // matching the literal "CREER_PRIBEREL_RAFALE01" placed in the same position of the Select.
            szRequeteSql = szRequeteSql + szQryfieldsForNbreMinutesAndQuantieme + ")" + " " + "(";
            // The Select is positional. These eleven values fill, in order, the header columns
            // returned by szRenvTbeFieldsEntete plus tbeCodeApplication. Two header columns
            // receive NULL, and tubNombreMinutesCumulNew supplies the minutes. Reordering either
            // list shifts every value into the wrong column.
            szRequeteSql += "Select tubNoPoste, tubCodeDossier, tubCodeCollabo, tubLibelleCollabo, ";
            szRequeteSql += "tubNoEnregBua, tubNoEnreg, tubBuaQuantieme, tubNoEnregMisOld, ";
            szRequeteSql += "NULL, NULL, tubNombreMinutesCumulNew, ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL("CREER_PRIBEREL_RAFALE01");
            szRequeteSql += szQryfieldsForNbreMinutesAndQuantieme;
            // TempBudgAct10 is the source of one inserted row per batch line. Its columns carry
            // the "tub" prefix and are always qualified by the alias Tub01.
            szRequeteSql += " From TempBudgAct10 As Tub01 ";
            // Each TempBudgAct10 row takes its monthly values from the template row with the same
            // workstation and Bua record number, read from the "CREER_PRIBEREL_RAFALE02" set filled
            // above.
            szRequeteSql += "Inner Join TempBudgAct08 As Tbe01 On (Tbe01.tbeNoPoste = Tub01.tubNoPoste ";
            szRequeteSql += " And Tbe01.tbeNoEnregBua = Tub01.tubNoEnregBua ";
            szRequeteSql += " And Tbe01.tbeCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL("CREER_PRIBEREL_RAFALE02", false);
            szRequeteSql += " And Tbe01.tbeCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeModeleForCreePriberel, false);
            // This 1 must equal the mission number used when the template rows were filled above.
            szRequeteSql += " And Tbe01.tbeNoEnregMis = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
            szRequeteSql += ")";
            // Only this user's rows tagged "CREER_PRIBEREL_RAFALE01" are read, so other users sharing
            // the temporary tables are left alone.
            szRequeteSql += "Where Tub01.tubNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strArg.GetUserIdCoalaFrm(), false);
            szRequeteSql += " And Tub01.tubCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL("CREER_PRIBEREL_RAFALE01", false);
            // Closes the "(" that opened the Select after the column list.
            szRequeteSql = szRequeteSql + ")";
            // The insert must finish before the procedure runs, because the procedure is given the
            // "CREER_PRIBEREL_RAFALE01" tag and works on the rows just added.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strRecondPriberelArg.strArg.strTbaSql);
            // The procedure receives the user, the "CREER_PRIBEREL_RAFALE01" tag and the model
            // code. The last argument passes false so no separator follows it.
            szRequeteSql = "EXECUTE procGIRensTcaForColonnageMoisPriberelGlobalWithTub "
                                                  + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strArg.GetUserIdCoalaFrm())
                                                  + ClassesDAO.Library.szRenvChaineSQL("CREER_PRIBEREL_RAFALE01")
                                                  + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeModeleForCreePriberel, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strRecondPriberelArg.strArg.strTbaSql);
            // Closes the connection opened at the start of this method. Any later work on
            // strTbaSql has to open it again.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);
        }
        /// <summary>
        /// Returns the Select used to show the copied rows. It only builds SQL and runs nothing.
        /// </summary>
        private string szRenvQryForTableauGeneriqueForRepartPriberelGlob(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, bool bAllEnregInTbeArg)
        {
            // The list covers every column that
            // TransfertOneEnregRcdOnStruOneLineRepartPriberelGlob reads from rcdRecond by name.
            // Dropping one of them would make that read fail.
            string szRequeteSql = "Select tbeNoEnregBua, tbeNoEnreg, tbeNoEnregMis, tbeNbreMinutesTotal, ";
            szRequeteSql = szRequeteSql + "tbeNoLigneEnSaisie, tbeQuantieme, tbeNoEnregBua, ";
            szRequeteSql = szRequeteSql + "tbeCodeCollabo, tbeNomCollabo, tbeCodeDossier, ";
            // The 48 percentage columns map one to one onto vlfPourcentMoisNew01 to
            // vlfPourcentMoisNew48. For example, tbePourcentage13 fills vlfPourcentMoisNew13.
            szRequeteSql = szRequeteSql + "tbePourcentage01, tbePourcentage02, tbePourcentage03, tbePourcentage04, ";
            szRequeteSql = szRequeteSql + "tbePourcentage05, tbePourcentage06, tbePourcentage07, tbePourcentage08, ";
            szRequeteSql = szRequeteSql + "tbePourcentage09, tbePourcentage10, tbePourcentage11, tbePourcentage12, ";
            szRequeteSql = szRequeteSql + "tbePourcentage13, tbePourcentage14, tbePourcentage15, tbePourcentage16, ";
            szRequeteSql = szRequeteSql + "tbePourcentage17, tbePourcentage18, tbePourcentage19, tbePourcentage20, ";
            szRequeteSql = szRequeteSql + "tbePourcentage21, tbePourcentage22, tbePourcentage23, tbePourcentage24, ";
            szRequeteSql = szRequeteSql + "tbePourcentage25, tbePourcentage26, tbePourcentage27, tbePourcentage28, ";
            szRequeteSql = szRequeteSql + "tbePourcentage29, tbePourcentage30, tbePourcentage31, tbePourcentage32, ";
            szRequeteSql = szRequeteSql + "tbePourcentage33, tbePourcentage34, tbePourcentage35, tbePourcentage36, ";
            szRequeteSql = szRequeteSql + "tbePourcentage37, tbePourcentage38, tbePourcentage39, tbePourcentage40, ";
            szRequeteSql = szRequeteSql + "tbePourcentage41, tbePourcentage42, tbePourcentage43, tbePourcentage44, ";
            szRequeteSql = szRequeteSql + "tbePourcentage45, tbePourcentage46, tbePourcentage47, tbePourcentage48 ";
            szRequeteSql = szRequeteSql + "From TempBudgAct08 ";
            // Filters on szCodeAppliRepart, the code
            // RemplirTbeForRepartPriberelGlobForMissionOrModele gives to its copies, so the screen
            // reads the copies rather than the "CALC_REPART_GLOB_PRIBEREL" source rows.
            // bAllEnregInTbeArg is passed through unchanged, and vlNoEnregTbe comes from the line
            // structure.
            szRequeteSql = szRequeteSql + szRenvQryWhereForTbe(ref strRecondPriberelArg.strArg,
                strRecondPriberelArg.szCodeAppliRepart, strRecondPriberelArg.szCodeDossierOrModele,
                strRecondPriberelArg.vlNoEnregMisOld, strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregTbe, bAllEnregInTbeArg, false);
            // Callers execute this string themselves, so their connection must be open.
            return szRequeteSql;
        }

        //*****************************************************************************************

        private void TransfertOneEnregRcdOnStruOneLineRepartPriberelGlobPourcentNew(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // Copies the 48 monthly percentages of the current rcdRecond row into the "New"
            // fields, column n into field n. Each value goes through vlfNullValueDbADODB. No total
            // is computed here; the caller sets the total separately.
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew01 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage01");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew02 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage02");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew03 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage03");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew04 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage04");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew05 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage05");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew06 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage06");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew07 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage07");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew08 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage08");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew09 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage09");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew10 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage10");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew11 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage11");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew12 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage12");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew13 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage13");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew14 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage14");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew15 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage15");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew16 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage16");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew17 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage17");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew18 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage18");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew19 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage19");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew20 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage20");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew21 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage21");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew22 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage22");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew23 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage23");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew24 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage24");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew25 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage25");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew26 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage26");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew27 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage27");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew28 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage28");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew29 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage29");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew30 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage30");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew31 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage31");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew32 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage32");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew33 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage33");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew34 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage34");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew35 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage35");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew36 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage36");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew37 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage37");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew38 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage38");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew39 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage39");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew40 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage40");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew41 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage41");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew42 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage42");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew43 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage43");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew44 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage44");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew45 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage45");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew46 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage46");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew47 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage47");
            // The last column is tbePourcentage48, so the structure's 48 "New" fields and the 48
            // columns of the select must stay the same size.
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew48 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbePourcentage48");
        }
        //*****
        private void TransfertOneEnregRcdOnStruOneLineRepartPriberelGlob(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // Loads one rcdRecond row into strOneLineRepartPriberelGlob. It computes the hours and
            // then copies the new values onto the old ones, so the line starts with no pending
            // change.
            strRecondPriberelArg.strOneLineRepartPriberelGlob.szNomCollaboNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbeNomCollabo");
            //pour les pourcentages c'est un peu particulier, on reporte les champs inverse car pour l'utilisation ensuite on a besoin que ca
            //par la suite on recopiera le new dans le ancien pour chaque enregistrement en masse (avec Sql)
            TransfertOneEnregRcdOnStruOneLineRepartPriberelGlobPourcentNew(ref strGridGenerFormArg, ref strRecondPriberelArg);
            //on reinitialise à 100 pour le total
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentageTotMoisNew = 100;
            // Periodicity fields are cleared because the row comes from the temporary table, which
            // does not supply them;
            // TransfertStruOneLineRepartPriberelGlobOnOneLineDataGridPeriodiciteNew then writes these
            // nulls to the grid.
            strRecondPriberelArg.strOneLineRepartPriberelGlob.szLibellePeriodiciteNew = null;
            // tbeNbreMinutesTotal and tbeQuantieme fill the cumulated minutes and quantième.
            // CalcPourcentHeuresTotNew uses these minutes together with the percentages loaded
            // above.
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNbreMinutesCumulNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbeNbreMinutesTotal");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlQuantiemeNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbeQuantieme");
            // The dossier or model code comes from the row itself, not from
            // strRecondPriberelArg.szCodeDossierOrModele.
            strRecondPriberelArg.strOneLineRepartPriberelGlob.szCodeDossierOrModele = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbeCodeDossier");
            // The Mbu number, its guid and the periodicity code are cleared along with the
            // periodicity label. These are the four values that
            // TransfertStruOneLineRepartPriberelGlobOnOneLineDataGridPeriodiciteNew writes to the
            // grid.
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregMbuNew = null;
            strRecondPriberelArg.strOneLineRepartPriberelGlob.szRefGuidMbuNew = null;
            strRecondPriberelArg.strOneLineRepartPriberelGlob.szCodePeriodiciteNew = null;
            strRecondPriberelArg.strOneLineRepartPriberelGlob.szCodeCollaboNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbeCodeCollabo");
            // vlNoEnregTbe, read two lines below, is the record number that the where clauses of
            // this class use through strOneLineRepartPriberelGlob to target a single line.
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbeNoEnregMis");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregBua = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbeNoEnregBua");
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregTbe = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tbeNoEnreg");
            // The start and end dates come from strRecondPriberelArg, not from the row, so every
            // line loaded this way gets the same dates.
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vDateDebut = strRecondPriberelArg.vDateDebutBudgetMisForAdd;
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vDateFin = strRecondPriberelArg.vDateFinBudgetMisForAdd;
            //on recalcule les heures avec le nbreminutes et pourcentage
            CalcPourcentHeuresTotNew(ref strGridGenerFormArg, ref strRecondPriberelArg);
            // This runs last so that the old values include the hours just computed. Called
            // earlier, it would copy values that are then overwritten.
            SetNewValuesToOldValuesOnStruOneLineRepartPriberelGlob(ref strRecondPriberelArg.strOneLineRepartPriberelGlob);
        }
        //*****************************************************************************************
        private void TransfertStruOneLineRepartPriberelGlobOnOneLineDataGridPeriodiciteNew(ref StruGridGenerForm strGridGenerFormArg
            , ref StruRecondPriberel strRecondPriberelArg, int lRowIndexArg)
        {
            // Writes the periodicity label, Mbu number, Mbu guid and periodicity code to cells 50,
            // 103, 104 and 105 of row lRowIndexArg. The grid therefore needs at least 106 columns
            // and a valid row index, or the DataGridView indexers throw
            // ArgumentOutOfRangeException. After a load by
            // TransfertOneEnregRcdOnStruOneLineRepartPriberelGlob, these four values are null.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[50].Value = strRecondPriberelArg.strOneLineRepartPriberelGlob.szLibellePeriodiciteNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[103].Value = strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregMbuNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[104].Value = strRecondPriberelArg.strOneLineRepartPriberelGlob.szRefGuidMbuNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[105].Value = strRecondPriberelArg.strOneLineRepartPriberelGlob.szCodePeriodiciteNew;
        }

    }

}
