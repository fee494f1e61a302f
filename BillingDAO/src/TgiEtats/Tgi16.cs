/*
 * Builds a detailed monthly ledger in the temporary table TempGrandLivCollMois from production and
 * invoice data held in TempGrdLivre. Either public entry point fills a fresh StruTraitTgl and
 * calls RemplirTempGrandLivCollMoisDetail. That method empties both temporary tables, loads
 * TempGrdLivre, sums it into TempGrandLivCollMois by line type, and fills labels and collaborator
 * hourly rates. It then rebuilds each group and file as copies with invoice lines set beside
 * detail lines, and deletes the original rows. Every step receives the same structure by ref and
 * shares its record counters, order counter, line-type keys, filter and destination recordsets, so
 * the call order in RemplirTempGrandLivCollMoisDetail carries the logic. Most row-copying steps
 * open a filtered source recordset, reopen the shared destination, loop to EOF adding or editing
 * rows with a progress message, then close both.
 */
using System;
using ADODB;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;

namespace BillingDAO.TgiEtats
{
    /// <summary>
    /// Keeps only its injected helpers between calls. Everything a run needs lives in a local
    /// StruTraitTgl created by a public entry point, so two runs on one instance do not share
    /// counters or keys.
    /// </summary>
    public class Tgi16
    {

        #region Classes

        /// <summary>
        /// Supplies the progress display through AffCompteurInFrmMain01 and
        /// PreparerAffMsgLigneStatusCoala. For the first entry point it also supplies the shared
        /// filter settings.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the database helpers, the query builders and the other report steps
        /// (Tgi13, Tgi15, SupprTablesTemp01) that the methods here call. Almost every statement in
        /// this class goes through it.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        #endregion



        #region Constructeur

        /// <summary>
        /// Stores the two helpers as given. Nothing in this class checks them for null, so a null
        /// argument only fails when a step first uses it.
        /// </summary>
        public Tgi16(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        #endregion



        #region Fonctions privées



        // Pour les lignes en P.

        private void TransfererVersTgcLignesTP(ref BillingDAO.ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            // These locals are used the same way by every transfer step: the query text, an
            // end-of-data flag, a progress threshold and an unopened ADODB recordset.
            string sqlRequete;
            bool metlm;
            int icptrOutilTgc;
            // The recordset is created unopened. OpenRecordSetADODB opens it with the query built
            // below, and it is closed after the loop whether or not rows were found.
            ADODB.Recordset rsTempGrdLivre = new ADODB.RecordsetClass();

            // The select list and the Group By list must name the same non-aggregated columns. SQL
            // Server rejects a selected column that is neither grouped nor summed, so adding a
            // column to one list means adding it to the other.
            sqlRequete = "Select tglCodeEntite, tglCodeGroupe, tglLibelleGroupe, tglCodeDossier,";
            sqlRequete += " tglMois, tglCodeCollabo, tglEtatEnCoursSimple,";
            sqlRequete += " tglCategorie,";
            // Time lines are summed per entity, group, file, month, collaborator, state and
            // category. One TempGrandLivCollMois row is written per collaborator and month.
            sqlRequete += " Sum(tglTempsSaisi) As TempsSaisi,";
            sqlRequete += " Sum(tglPrixVenteTotal) As PrixVenteTotal, ";
            sqlRequete += " Sum(tglPrixRevientTotal) As PrixRevientTotal";
            sqlRequete += " From TempGrdLivre";
            // Adds the common filter on TempGrdLivre built by RenvQryTablesTempo01. The category
            // test appended next starts with And, so it relies on that text already holding a
            // Where clause.
            sqlRequete += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivre(strTraitTglArg.strArg, "TempGrdLivre");
            // Only category TP rows pass here. FD, BU and LI rows, and FM and KM rows, are summed
            // by the two following steps. Other categories such as AN or Facture are taken by none
            // of the three grouped steps.
            sqlRequete += " And tglCategorie = 'TP'";
            sqlRequete += " Group By tglCodeEntite, tglCodeGroupe, tglLibelleGroupe, tglCodeDossier,";
            sqlRequete += " tglMois, tglCodeCollabo, tglEtatEnCoursSimple, tglCategorie";

            // Opens the summed rows. The destination is reopened right after, before the loop, so
            // it is ready even though rows are only added when the source holds data.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsTempGrdLivre, sqlRequete, strTraitTglArg.strArg);

            // Reopens the destination recordset before new rows are added. It is closed again
            // after the loop.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

            // With no matching rows the loop is skipped. The source and destination recordsets are
            // still closed below, which keeps the open and close calls paired for the next step.
            if (rsTempGrdLivre.RecordCount > 0)
            {
                rsTempGrdLivre.MoveFirst();
                metlm = false;
                // Starting far below zero makes the first record show the progress counter. After
                // that the counter refreshes every 100 records.
                icptrOutilTgc = -100000;

                // The loop runs on the metlm flag rather than on EOF directly. The else branch
                // below sets the flag once the cursor has passed the last row.
                while (!metlm)
                {
                    if (rsTempGrdLivre.EOF == false)
                    {

                        // The record number is shared through the ref structure with every other
                        // transfer step, so tgcNoEnreg stays unique across all of them.
                        strTraitTglArg.lNoEnregTgc = strTraitTglArg.lNoEnregTgc + 1;

                        // "En cours" rows are skipped here and copied one by one in
                        // TransfererVersTgcFactures_AN_EC. The record number is still increased
                        // for them, so tgcNoEnreg values can have gaps.
                        if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rsTempGrdLivre, "tglEtatEnCoursSimple"))
                            != "EC")
                        {
                            // Starts a pending row in the shared destination recordset. Each field
                            // set below goes into that row, and nothing reaches the table until
                            // UpdateAfterAddNewRecordSetRcdDest saves it at the end of this block.
                            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

                            // tgcNoPoste receives the user id from GetUserIdCoalaFrm. Every row
                            // this class adds, in both temporary tables, carries that id.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcNoPoste",
                                                                               strTraitTglArg.strArg.GetUserIdCoalaFrm());
                            // tgcNoEnreg takes the counter value just increased above. The counter
                            // starts at zero for each run and only ever rises, so numbers within a
                            // run are never reused.
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcNoEnreg",
                                                                                strTraitTglArg.lNoEnregTgc);

                            // The key columns are copied unchanged from the grouped row. They are
                            // the Group By columns, so each written row stands for one distinct
                            // combination of them.
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeEntite",
                                                                          rsTempGrdLivre, "tglCodeEntite");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeGroupe",
                                                                          rsTempGrdLivre, "tglCodeGroupe");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcLibelleGroupe",
                                                                          rsTempGrdLivre, "tglLibelleGroupe");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeDossier",
                                                                          rsTempGrdLivre, "tglCodeDossier");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeCollabo",
                                                                          rsTempGrdLivre, "tglCodeCollabo");

                            // The source names are the query aliases. The alias PrixVenteTotal is
                            // read back as prixVenteTotal, which works because ADO matches field
                            // names without regard to case.
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcTempsSaisi",
                                                                          rsTempGrdLivre, "TempsSaisi");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcPrixVenteTotal",
                                                                          rsTempGrdLivre, "prixVenteTotal");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcPrixRevientTotal",
                                                                          rsTempGrdLivre, "prixRevientTotal");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCategorie",
                                                                          rsTempGrdLivre, "tglCategorie");
                            // tgcTypeLigne holds the time-line prefix set in
                            // RemplirTempGrandLivCollMoisDetail. RechValorisationCollaboTgc later
                            // selects rows by this exact value to give them hourly rates, so both
                            // places must use the same field.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcTypeLigne",
                                                                               strTraitTglArg.szTypeLigneTP);
                            // The sort key is the time-line prefix followed by the collaborator
                            // code, so within a file the time lines sort by collaborator.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeCollaboTypeLigne",
                                                                               strTraitTglArg.szTypeLigneTP +
                                                                               ClassesDAO.CopyLibrary.szNullVide
                                                                                   (ClassesDAO.LibraryBdd.vszNullValueDbADODB(rsTempGrdLivre,
                                                                                       "tglCodeCollabo")));

                            // tgcMois is copied as is. Because it is a grouping column, a
                            // collaborator's time in one file is split into one row per month.
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcMois",
                                                                          rsTempGrdLivre, "tglMois");

                            // tgcOrigTgl true marks the row as an original. The regrouping steps
                            // read their source rows by this mark, and the last step of the run
                            // deletes every row that carries it.
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcOrigTgl",
                                                                                ClassesDAO.Library.iRenvIntegerWithBoolean(true));

                            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

                        }

                        // Worked example: if the first record number is 1, it is above -100000 +
                        // 100, so the message shows and the threshold becomes 1. The next message
                        // then comes at record 102. Skipped EC rows count too, since the counter
                        // rises before the EC test.
                        if (strTraitTglArg.lNoEnregTgc > icptrOutilTgc + 100)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données II "
                                                                + System.Convert.ToString(strTraitTglArg.lNoEnregTgc));
                            icptrOutilTgc = strTraitTglArg.lNoEnregTgc;
                        }

                        // Moves to the next grouped row. When the cursor passes the last row, EOF
                        // is true on the next pass and metlm ends the loop.
                        rsTempGrdLivre.MoveNext();
                    }
                    else
                    {
                        metlm = true;
                    }
                }
            }

            // Closes the grouped source. Each call creates its own recordset object, so nothing
            // carries over to the next step.
            rsTempGrdLivre.Close();

            // Closes the shared destination. The next step reopens it with
            // CloseOpenRecordSetRcdDest before adding its own rows.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

        }     // Fin de sub TransfererVersTgcLignesTP

        /// <summary>
        /// Writes summed FD, BU and LI rows under one merged line type. No time sum is selected or
        /// set, so tgcTempsSaisi stays empty on these rows. Unlike the time-line step, this step
        /// gives the rows a fixed label in tgcLibelleCollaboFDBULIFMKM.
        /// </summary>
        private void TransfererVersTgcLignesFDBULI(ref BillingDAO.ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            string sqlRequete;
            bool metlm;
            int icptrOutilTgc;
            ADODB.Recordset rsTempGrdLivre = new ADODB.RecordsetClass();

            // tglCodeCollabo stays in the select list and in Group By. Sums are therefore still
            // split per collaborator, even though the collaborator is not written to the row
            // below.
            sqlRequete = "Select tglCodeEntite, tglCodeGroupe, tglLibelleGroupe, tglCodeDossier,";
            sqlRequete += " tglMois, tglCodeCollabo, tglEtatEnCoursSimple,";
            sqlRequete += " tglCategorie,";
            sqlRequete += " Sum(tglPrixVenteTotal) As PrixVenteTotal, ";
            sqlRequete += " Sum(tglPrixRevientTotal) As PrixRevientTotal";
            sqlRequete += " From TempGrdLivre";
            sqlRequete += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivre(strTraitTglArg.strArg, "TempGrdLivre");
            // Categories FD, BU and LI are merged under one line type. The collaborator is blanked
            // and a fixed label is used, so these lines print as one block per file and month, not
            // per person.
            sqlRequete += " And tglCategorie In ('FD', 'BU', 'LI')";
            sqlRequete += " Group By tglCodeEntite, tglCodeGroupe, tglLibelleGroupe, tglCodeDossier,";
            sqlRequete += " tglMois, tglCodeCollabo, tglEtatEnCoursSimple,";
            sqlRequete += " tglCategorie";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsTempGrdLivre, sqlRequete, strTraitTglArg.strArg);

            // Reopens the destination that the time-line step closed. Rows from this step take
            // tgcNoEnreg values after those of that step.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

            if (rsTempGrdLivre.RecordCount > 0)
            {
                rsTempGrdLivre.MoveFirst();
                metlm = false;
                icptrOutilTgc = -100000;

                while (!metlm)
                {
                    if (rsTempGrdLivre.EOF == false)
                    {
                        // The shared counter continues from the time-line step. Example: if that
                        // step ended at 250, the first row counted here gets 251.
                        strTraitTglArg.lNoEnregTgc = strTraitTglArg.lNoEnregTgc + 1;

                        if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rsTempGrdLivre, "tglEtatEnCoursSimple"))
                            != "EC")
                        {
                            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcNoPoste",
                                                                               strTraitTglArg.strArg.GetUserIdCoalaFrm());
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcNoEnreg",
                                                                                strTraitTglArg.lNoEnregTgc);

                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeEntite",
                                                                          rsTempGrdLivre, "tglCodeEntite");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeGroupe",
                                                                          rsTempGrdLivre, "tglCodeGroupe");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcLibelleGroupe",
                                                                          rsTempGrdLivre, "tglLibelleGroupe");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeDossier",
                                                                          rsTempGrdLivre, "tglCodeDossier");
                            // No collaborator is kept on these lines. Because of that, the
                            // collaborator-name update in RensLibelleTempGrandLivCollMois leaves
                            // the fixed label alone.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeCollabo",
                                                                               null);

                            // Sale and cost come from the group sums. tgcCategorie keeps the real
                            // code FD, BU or LI, while tgcTypeLigne below merges all three into
                            // one type.
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcPrixVenteTotal",
                                                                          rsTempGrdLivre, "prixVenteTotal");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcPrixRevientTotal",
                                                                          rsTempGrdLivre, "prixRevientTotal");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCategorie",
                                                                          rsTempGrdLivre, "tglCategorie");
                            // The fixed line type and sort key place these lines among the other
                            // line types of the file when ordering by szOrderByAffichage.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcTypeLigne", "FDBULI");
                            // The sort key is the same fixed text on every such row. Within one
                            // group and file label, these rows are therefore ordered among
                            // themselves only by the later keys of szOrderByAffichage: month, then
                            // invoice number and date.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeCollaboTypeLigne", "FDBULIFDBULIFDBULI");
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcLibelleCollaboFDBULIFMKM", "Frais et débours BU/LI");

                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcMois",
                                                                          rsTempGrdLivre, "tglMois");

                            // Marked as original, like the time lines, so the regrouping step
                            // copies these rows and the final delete then removes them.
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcOrigTgl",
                                                                                ClassesDAO.Library.iRenvIntegerWithBoolean(true));

                            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

                        }

                        if (strTraitTglArg.lNoEnregTgc > icptrOutilTgc + 100)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données II "
                                                                + System.Convert.ToString(strTraitTglArg.lNoEnregTgc));
                            icptrOutilTgc = strTraitTglArg.lNoEnregTgc;
                        }

                        rsTempGrdLivre.MoveNext();
                    }
                    else
                    {
                        metlm = true;
                    }
                }
            }

            rsTempGrdLivre.Close();

            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

        }     // Fin de sub TransfererVersTgcLignesFDBULI

        // Pour les frais de mission " FM " ou frais de déplacement " KM "
        private void TransfererVersTgcLignesFMKM(ref BillingDAO.ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            string sqlRequete;
            bool metlm;
            int icptrOutilTgc;
            ADODB.Recordset rsTempGrdLivre = new ADODB.RecordsetClass();

            // The query has the same shape as the FD, BU and LI step with a different category
            // list. Rows are summed per entity, group, file, month, collaborator, state and
            // category, with no time column.
            sqlRequete = "Select tglCodeEntite, tglCodeGroupe, tglLibelleGroupe, tglCodeDossier,";
            sqlRequete += " tglMois, tglCodeCollabo, tglEtatEnCoursSimple,";
            sqlRequete += " tglCategorie,";
            sqlRequete += " Sum(tglPrixVenteTotal) As PrixVenteTotal, ";
            sqlRequete += " Sum(tglPrixRevientTotal) As PrixRevientTotal";
            sqlRequete += " From TempGrdLivre";
            sqlRequete += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivre(strTraitTglArg.strArg, "TempGrdLivre");
            // FM and KM both receive the same line type and the same "Frais de mission" label.
            sqlRequete += " And tglCategorie In ('FM', 'KM') ";
            sqlRequete += " Group By tglCodeEntite, tglCodeGroupe, tglLibelleGroupe, tglCodeDossier,";
            sqlRequete += " tglMois, tglCodeCollabo, tglEtatEnCoursSimple,";
            sqlRequete += " tglCategorie";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsTempGrdLivre, sqlRequete, strTraitTglArg.strArg);

            // Reopens the shared destination again. Rows from this step take tgcNoEnreg values
            // after those of the FD, BU and LI step.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

            if (rsTempGrdLivre.RecordCount > 0)
            {
                rsTempGrdLivre.MoveFirst();
                metlm = false;
                icptrOutilTgc = -100000;

                while (!metlm)
                {
                    if (rsTempGrdLivre.EOF == false)
                    {

                        strTraitTglArg.lNoEnregTgc = strTraitTglArg.lNoEnregTgc + 1;

                        if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rsTempGrdLivre, "tglEtatEnCoursSimple"))
                            != "EC")
                        {
                            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcNoPoste",
                                                                               strTraitTglArg.strArg.GetUserIdCoalaFrm());
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcNoEnreg",
                                                                                strTraitTglArg.lNoEnregTgc);

                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeEntite",
                                                                          rsTempGrdLivre, "tglCodeEntite");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeGroupe",
                                                                          rsTempGrdLivre, "tglCodeGroupe");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcLibelleGroupe",
                                                                          rsTempGrdLivre, "tglLibelleGroupe");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeDossier",
                                                                          rsTempGrdLivre, "tglCodeDossier");
                            // No collaborator is kept, so the fixed label below is not replaced
                            // later by a collaborator name.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeCollabo",
                                                                               null);

                            // FM and KM rows keep their own category code in tgcCategorie while
                            // sharing the line type FMKM set below.
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcPrixVenteTotal",
                                                                          rsTempGrdLivre, "prixVenteTotal");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcPrixRevientTotal",
                                                                          rsTempGrdLivre, "prixRevientTotal");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCategorie",
                                                                          rsTempGrdLivre, "tglCategorie");
                            // The order of field sets inside one pending row does not matter. Here
                            // the label is set before the line type, the reverse of the FD, BU and
                            // LI step, with the same result once the row is saved.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcLibelleCollaboFDBULIFMKM", "Frais de mission");

                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcTypeLigne", "FMKM");
                            // Both fixed expense keys start with F. In a plain text comparison
                            // FDBULI sorts before FMKM because D comes before M, so under
                            // szOrderByAffichage the FD, BU and LI block comes before the FM and
                            // KM block.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeCollaboTypeLigne", "FMKMFMKMFMKMFMKMFMKM");

                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcMois",
                                                                          rsTempGrdLivre, "tglMois");

                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcOrigTgl",
                                                                                ClassesDAO.Library.iRenvIntegerWithBoolean(true));

                            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

                        }

                        if (strTraitTglArg.lNoEnregTgc > icptrOutilTgc + 100)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données II "
                                                                + System.Convert.ToString(strTraitTglArg.lNoEnregTgc));
                            icptrOutilTgc = strTraitTglArg.lNoEnregTgc;
                        }

                        rsTempGrdLivre.MoveNext();
                    }
                    else
                    {
                        metlm = true;
                    }
                }
            }

            rsTempGrdLivre.Close();

            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

        }     // Fin de sub TransfererVersTgcLignesFMKM

        /// <summary>
        /// Copies invoice, à nouveaux and en cours rows one for one, without summing, into the same
        /// destination. All of them get the invoice line type, and for the special rows the amount
        /// is derived from their sale value.
        /// </summary>
        private void TransfererVersTgcFactures_AN_EC(ref BillingDAO.ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            string sqlRequete;
            bool metlm;
            int icptrOutilTgc;
            ADODB.Recordset rsTempGrdLivre = new ADODB.RecordsetClass();

            // Select * is needed because this step copies many columns the grouped queries do not
            // return. These include invoice number and date, product, client account and file
            // label.
            sqlRequete = "Select * From TempGrdLivre";
            sqlRequete += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivre(strTraitTglArg.strArg, "TempGrdLivre");
            // Selects, without grouping, the invoice lines (marked by the sentinel collaborator
            // code), the "à nouveaux" rows and the "en cours" rows. Each selected row becomes one
            // line.
            sqlRequete += " And (tglCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.szCodeCollFacture, false);
            // The parentheses wrap the three Or tests so that they join the common filter by And.
            // Without them, the Or branches would match rows outside that filter.
            sqlRequete += " Or tglANouveau = 1 Or tglEtatEnCoursSimple = 'EC')";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsTempGrdLivre, sqlRequete, strTraitTglArg.strArg);

            // Reopens the shared destination after the FM and KM step closed it. These rows then
            // take the next tgcNoEnreg values.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

            if (rsTempGrdLivre.RecordCount > 0)
            {
                rsTempGrdLivre.MoveFirst();
                metlm = false;
                icptrOutilTgc = -100000;

                while (!metlm)
                {
                    if (rsTempGrdLivre.EOF == false)
                    {

                        // There is no EC test here. Every selected row is written, so each one
                        // gets its own record number and its own row in the output table.
                        strTraitTglArg.lNoEnregTgc = strTraitTglArg.lNoEnregTgc + 1;

                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcNoPoste",
                                                                           strTraitTglArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcNoEnreg",
                                                                            strTraitTglArg.lNoEnregTgc);

                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeEntite",
                                                                      rsTempGrdLivre, "tglCodeEntite");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeGroupe",
                                                                      rsTempGrdLivre, "tglCodeGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcLibelleGroupe",
                                                                      rsTempGrdLivre, "tglLibelleGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeDossier",
                                                                      rsTempGrdLivre, "tglCodeDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeCollabo",
                                                                      rsTempGrdLivre, "tglCodeCollabo");

                        // Invoice-type lines carry no time or expense amounts. Only
                        // tgcMontantFacture is kept for them.
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcTempsSaisi",
                                                                           null);
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcFraisMission",
                                                                           null);
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcFraisDebours",
                                                                           null);
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcPrixVenteTotal",
                                                                           null);
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcPrixRevientTotal",
                                                                           null);

                        // Category and month are copied unchanged. For invoice rows added by
                        // AjouterLigneFactureInTempGrdLivre, the category is Facture and the month
                        // is the month-end of the invoice date.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCategorie",
                                                                      rsTempGrdLivre, "tglCategorie");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcMois",
                                                                      rsTempGrdLivre, "tglMois");
                        // Left null, because invoice-type rows show neither a collaborator name
                        // nor a fixed expense label.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcLibelleCollaboFDBULIFMKM",
                                                                           null);
                        // Clears the collaborator copied a few lines above. This prevents the
                        // sentinel code from showing up or being looked up as a collaborator name.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeCollabo",
                                                                           null);
                        // Line type and sort key both take szTypeLigneFAECAN. The regrouping steps
                        // find these rows by tgcTypeLigne, and the sort key places them after the
                        // time and expense lines.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcTypeLigne",
                                                                           strTraitTglArg.szTypeLigneFAECAN);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeCollaboTypeLigne",
                                                                           strTraitTglArg.szTypeLigneFAECAN);

                        // The amount comes straight from tglMontantFacture. For EC, AN and FAE
                        // rows, the tests below replace it with the negated sale value.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcMontantFacture",
                                                                      rsTempGrdLivre, "tglMontantFacture");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeProduit",
                                                                      rsTempGrdLivre, "tglCodeProduit");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcTypeProduit",
                                                                      rsTempGrdLivre, "tglTypeProduit");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcNoEnregPrd",
                                                                      rsTempGrdLivre, "tglNoEnregPrd");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCompteClient",
                                                                      rsTempGrdLivre, "tglCompteClient");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcLibelleDossier",
                                                                      rsTempGrdLivre, "tglLibelleDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcLibelleGroupe",
                                                                      rsTempGrdLivre, "tglLibelleGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcLibelleProduit",
                                                                      rsTempGrdLivre, "tglLibelleProduit");
                        // The invoice line label copied here stays only on rows that match none of
                        // the three tests below.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcLibelleLigneFactureECAN",
                                                                      rsTempGrdLivre, "tglLibelleLigneFacture");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcNumeroFacture",
                                                                      rsTempGrdLivre, "tglNumeroFacture");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcDateFacture",
                                                                      rsTempGrdLivre, "tglDateFacture");

                        // "En cours", "à nouveaux" and "factures à établir" rows show their sale
                        // value negated as the invoice amount. Example: a sale value of 1200
                        // becomes -1200. Their label replaces the invoice line label copied above.
                        if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rsTempGrdLivre, "tglEtatEnCoursSimple"))
                          == "EC")
                        {
                            // Example: an EC row of category TP gets the label "En cours TP".
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest,
                                                                               "tgcLibelleLigneFactureECAN",
                                                                               "En cours " +
                                                                               ClassesDAO.CopyLibrary.szNullVide(
                                                                                   ClassesDAO.LibraryBdd.vszNullValueDbADODB(rsTempGrdLivre,
                                                                                       "tglCategorie")));
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcMontantFacture",
                                                                               ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rsTempGrdLivre, "tglPrixVenteTotal") *
                                                                               -1);
                        }
                        // This test and the next are separate ifs, not else branches. A row
                        // matching several conditions keeps the values set by the last one that
                        // matches.
                        if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rsTempGrdLivre, "tglCategorie"))
                          == "AN")
                        {
                            // The label is fixed text, without the category that the EC label
                            // adds.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest,
                                                                               "tgcLibelleLigneFactureECAN", "A nouveaux");

                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcMontantFacture",
                                                                               ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rsTempGrdLivre, "tglPrixVenteTotal") *
                                                                               -1);
                        }
                        // An FAE row reaches this test only if it matched one of the query's three
                        // conditions: the sentinel collaborator, the à nouveau flag or the EC
                        // state. The query itself does not select on FAE.
                        if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rsTempGrdLivre, "tglCategorie"))
                          == "FAE")
                        {
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest,
                                                                               "tgcLibelleLigneFactureECAN", "Factures à établir ");
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcMontantFacture",
                                                                               ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rsTempGrdLivre, "tglPrixVenteTotal") *
                                                                               -1);
                        }

                        // Every row written here is marked original, like the grouped rows.
                        // NumeroterTgcFacturesECAN and the pairing steps can then select them with
                        // WithValueTrue.
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcOrigTgl",
                                                                            ClassesDAO.Library.iRenvIntegerWithBoolean(true));

                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

                        if (strTraitTglArg.lNoEnregTgc > icptrOutilTgc + 100)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données II "
                                                                + System.Convert.ToString(strTraitTglArg.lNoEnregTgc));
                            icptrOutilTgc = strTraitTglArg.lNoEnregTgc;
                        }

                        rsTempGrdLivre.MoveNext();
                    }
                    else
                    {
                        metlm = true;
                    }
                }
            }

            rsTempGrdLivre.Close();

            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

        }     // Fin de sub TransfererVersTgcFactures_AN_EC

        // Renseigner les libelles
        private void RensLibelleTempGrandLivCollMois(ref BillingDAO.ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            // Fills labels and client data in TempGrandLivCollMois through set-based SQL updates,
            // not recordset loops. sqlWhereALanceur holds the shared filter prefix that eight of
            // the updates reuse.
            string sqlWhereALanceur;
            string sqlRequete;
            int icptrOutilTgc;
            BillingDAO.ConstantsTypes.StruCompteClient strCompteClient = new BillingDAO.ConstantsTypes.StruCompteClient();

            // Initialize resets the client-account parameter structure before its fields are set
            // for RenseignerCompteClient further down.
            strCompteClient.Initialize();

            // Here icptrOutilTgc is a step counter starting at 0. It is not the large negative
            // threshold used by the record loops.
            icptrOutilTgc = 0;

            // The filter is asked for WithoutValue rather than WithValueTrue. Every row present at
            // this point of the run was written with tgcOrigTgl true.
            sqlWhereALanceur = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrandLivCollMois(strTraitTglArg.strArg, "TempGrandLivCollMois",
                                                                                                    BillingDAO.ConstantsTypes.EnumValueFieldTgcOrigTgl.WithoutValue);
            // Ends with "And ", so each update below can add its own conditions straight after the
            // common filter.
            sqlWhereALanceur += Strings.Space(1) + "And" + Strings.Space(1);

            // *****************************************

            icptrOutilTgc = icptrOutilTgc + 1;
            // The number shown counts this method's steps from 1 to 9, one per update or helper
            // call below.
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(icptrOutilTgc));
            // Each label is first looked up in its reference table. A second update then falls
            // back to the code itself where the label is still null, so no printed label stays
            // empty. Each lookup must run before its fallback.
            sqlRequete = "UPDATE TempGrandLivCollMois ";
            // UPDATE with a FROM and a comma join is SQL Server syntax. The join condition is
            // placed in the Where part, after the shared filter prefix.
            sqlRequete += "Set TempGrandLivCollMois.tgcLibelleProduit = Produits.prdLibelleProduit ";
            sqlRequete += "From TempGrandLivCollMois, Produits ";
            sqlRequete += sqlWhereALanceur;
            // Products are joined by record number, not by code. tgcCodeProduit Is Not Null keeps
            // rows without a product code out, and tgcLibelleProduit Is Null leaves labels that
            // are already present unchanged.
            sqlRequete += "(TempGrandLivCollMois.tgcNoEnregPrd = Produits.prdNoEnreg) And ";
            sqlRequete += "TempGrandLivCollMois.tgcCodeProduit Is Not Null And ";
            sqlRequete += "TempGrandLivCollMois.tgcLibelleProduit Is Null";

            // Strict rule for this SQL call: it must run before the fallback below it. If the
            // fallback ran first, it would fill the empty labels with codes, and this lookup would
            // then find no null labels left to update.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sqlRequete, strTraitTglArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // *****************************************

            icptrOutilTgc = icptrOutilTgc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(icptrOutilTgc));
            sqlRequete = "UPDATE TempGrandLivCollMois  ";
            // Example: a row with product code P7 whose record number matches no Produits row
            // keeps a null label after the lookup. It then gets P7 as its label here.
            sqlRequete += "Set TempGrandLivCollMois.tgcLibelleProduit = TempGrandLivCollMois.tgcCodeProduit ";
            sqlRequete += sqlWhereALanceur;
            sqlRequete += "TempGrandLivCollMois.tgcCodeProduit Is Not Null And ";
            sqlRequete += "TempGrandLivCollMois.tgcLibelleProduit Is Null";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sqlRequete, strTraitTglArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // *****************************************

            icptrOutilTgc = icptrOutilTgc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(icptrOutilTgc));

            strCompteClient.szTableNameCcc = "TempGrandLivCollMois";
            strCompteClient.szFieldNoPosteCcc = "tgcNoPoste";
            strCompteClient.szFieldCodeApplicationCcc = string.Empty;
            strCompteClient.szFieldCompteClientCcc = "tgcCompteClient";
            strCompteClient.szFieldCodeEntiteCcc = "tgcCodeEntite";
            strCompteClient.szFieldCodeDossierCcc = "tgcCodeDossier";
            strCompteClient.vszCodeApplicationCcc = string.Empty;
            // Fills tgcCompteClient from the file data through the shared helper. The column names
            // are passed in because the helper works on any table.
            ClassesDAO.ElementsFacturation01.RenseignerCompteClient(ref strTraitTglArg.strArg, ref strCompteClient);

            // *****************************************

            icptrOutilTgc = icptrOutilTgc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(icptrOutilTgc));
            sqlRequete = "UPDATE TempGrandLivCollMois ";
            // One update fills three columns from the matching Dossiers row. The owner and closing
            // date are used below to label the owner, and they are copied onto every regrouped
            // row.
            sqlRequete += "Set TempGrandLivCollMois.tgcLibelleDossier = Dossiers.dosNomDossier, ";
            sqlRequete += "TempGrandLivCollMois.tgcCodeProprietaireDossier = Dossiers.dosProprietaireDossier, ";
            sqlRequete += "TempGrandLivCollMois.tgcDateClotureDossier = Dossiers.dosDateCloture ";
            sqlRequete += "From TempGrandLivCollMois, Dossiers ";
            sqlRequete += sqlWhereALanceur;
            sqlRequete += "(TempGrandLivCollMois.tgcCodeDossier = Dossiers.dosCodeDossier) And ";
            // File data is written only on rows still missing the owner or the closing date.
            sqlRequete += "(TempGrandLivCollMois.tgcCodeProprietaireDossier Is Null Or ";
            sqlRequete += "TempGrandLivCollMois.tgcDateClotureDossier Is Null)";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sqlRequete, strTraitTglArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // *****************************************

            icptrOutilTgc = icptrOutilTgc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(icptrOutilTgc));
            sqlRequete = "UPDATE TempGrandLivCollMois ";
            // This fallback fills the label on any row still without one, including rows whose
            // file code has no Dossiers row. Those rows keep a null owner and closing date, so the
            // owner steps below leave their owner label null.
            sqlRequete += "Set TempGrandLivCollMois.tgcLibelleDossier = TempGrandLivCollMois.tgcCodeDossier ";
            sqlRequete += sqlWhereALanceur;
            sqlRequete += "TempGrandLivCollMois.tgcLibelleDossier Is Null";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sqlRequete, strTraitTglArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // *****************************************

            icptrOutilTgc = icptrOutilTgc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(icptrOutilTgc));
            sqlRequete = "UPDATE TempGrandLivCollMois ";
            // The owner's label is looked up in Dossiers, using the owner code as a file code.
            sqlRequete += "Set TempGrandLivCollMois.tgcLibelleProprietaireDossier = Dossiers.dosNomDossier ";
            sqlRequete += "From TempGrandLivCollMois, Dossiers ";
            sqlRequete += sqlWhereALanceur;
            // There is no null test on the owner label. This lookup sets it on every row whose
            // owner code matches a file code, replacing any label already there.
            sqlRequete += "(TempGrandLivCollMois.tgcCodeProprietaireDossier = Dossiers.dosCodeDossier)";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sqlRequete, strTraitTglArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // *****************************************

            icptrOutilTgc = icptrOutilTgc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(icptrOutilTgc));
            sqlRequete = "UPDATE TempGrandLivCollMois ";
            // Example: an owner code O12 with no matching Dossiers row is shown as O12.
            sqlRequete += "Set TempGrandLivCollMois.tgcLibelleProprietaireDossier = TempGrandLivCollMois.tgcCodeProprietaireDossier ";
            sqlRequete += sqlWhereALanceur;
            sqlRequete += "TempGrandLivCollMois.tgcLibelleProprietaireDossier Is Null";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sqlRequete, strTraitTglArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // *****************************************

            icptrOutilTgc = icptrOutilTgc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(icptrOutilTgc));
            sqlRequete = "UPDATE TempGrandLivCollMois ";
            // Collaborator names overwrite the label only on rows that have a collaborator.
            // FD/BU/LI and FM/KM rows have no collaborator, so they keep their fixed label.
            sqlRequete += "Set TempGrandLivCollMois.tgcLibelleCollaboFDBULIFMKM = Collaborateurs.colNomCollabo ";
            sqlRequete += "From TempGrandLivCollMois, Collaborateurs ";
            sqlRequete += sqlWhereALanceur;
            sqlRequete += "(TempGrandLivCollMois.tgcCodeCollabo = Collaborateurs.colCodeCollabo) And ";
            sqlRequete += "TempGrandLivCollMois.tgcCodeCollabo Is Not Null";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sqlRequete, strTraitTglArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // *****************************************

            icptrOutilTgc = icptrOutilTgc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(icptrOutilTgc));
            sqlRequete = "UPDATE TempGrandLivCollMois  ";
            // Only collaborators absent from Collaborateurs reach this fallback, and their code
            // becomes the label. Rows without a collaborator code keep their fixed label or stay
            // null.
            sqlRequete += "Set TempGrandLivCollMois.tgcLibelleCollaboFDBULIFMKM = TempGrandLivCollMois.tgcCodeCollabo ";
            sqlRequete += sqlWhereALanceur;
            sqlRequete += "TempGrandLivCollMois.tgcCodeCollabo Is Not Null And ";
            sqlRequete += "TempGrandLivCollMois.tgcLibelleCollaboFDBULIFMKM Is Null";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sqlRequete, strTraitTglArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

        }       // Fin de sub RensLibelleTempGrandLivCollMois

        // Pour ajouter les lignes de facturation
        private void AjouterLigneFactureInTempGrdLivre(ref BillingDAO.ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            // Adds one TempGrdLivre row per invoice line with a non-zero amount, read from the
            // view viewEtatsTgc01. Later steps can then treat these rows like the production rows.
            string sqlRequete;
            bool metlm;
            int icptrOutilTgc;
            ADODB.Recordset rsRendu = new ADODB.RecordsetClass();

            // LignesFactures.* reads every view column. The loop below uses the grp, mic, mis, lfa
            // and fac columns.
            sqlRequete = "SELECT LignesFactures.* ";
            sqlRequete += "FROM viewEtatsTgc01 As LignesFactures ";
            // Strings.Len returns 0 for a null string, so a missing filter simply leaves out the
            // Where clause and reads every row of the view.
            if (Strings.Len(strTraitTglArg.strFiltrePrcp01.strWhSof.szWhereBal010) > 0)
            {
                // The filter text is inserted as raw SQL. Its structure is prepared by
                // bCreeQryWhereFrmSof in RemplirTempGrandLivCollMoisDetail before this step runs.
                sqlRequete += "Where" + Strings.Space(1) + strTraitTglArg.strFiltrePrcp01.strWhSof.szWhereBal010;
            }

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsRendu, sqlRequete, strTraitTglArg.strArg);

            // This step writes into strRcdDestTgl with its own counter lNoEnregTgl. That is the
            // tgl pair, not the tgc pair used for TempGrandLivCollMois.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTglArg.strRcdDestTgl, strTraitTglArg.strArg);

            if (rsRendu.RecordCount > 0)
            {
                rsRendu.MoveFirst();
                metlm = false;
                icptrOutilTgc = -100000;

                while (!metlm)
                {
                    if (rsRendu.EOF == false)
                    {
                        // lNoEnregTgl is not reset in this method. It continues from whatever
                        // value the structure holds when the step starts, after the production
                        // transfer.
                        strTraitTglArg.lNoEnregTgl = strTraitTglArg.lNoEnregTgl + 1;

                        // Invoice lines with a zero or null amount are skipped. The record number
                        // is still increased for them.
                        if (ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rsRendu, "lfaMontant")) != 0)
                        {

                            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTglArg.strRcdDestTgl, strTraitTglArg.strArg);

                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoPoste",
                                                                               strTraitTglArg.strArg.GetUserIdCoalaFrm());
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnreg",
                                                                                strTraitTglArg.lNoEnregTgl);

                            // Entity, group code and label come from the grp columns, file and
                            // vintage from mis, and the mission code from mic. The record numbers
                            // of all three are kept as well.
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeEntite", rsRendu,
                                                                          "grpCodeEntite");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeGroupe", rsRendu,
                                                                          "grpCodeGroupe");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglLibelleGroupe", rsRendu,
                                                                          "grpLibelle");

                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnregGrp", rsRendu,
                                                                          "grpNoEnreg");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnregMic", rsRendu,
                                                                          "micNoEnreg");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnregMis", rsRendu,
                                                                          "misNoEnreg");

                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglLibelleGroupe", rsRendu,
                                                                          "grpLibelle");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeDossier", rsRendu,
                                                                          "misCodeDossier");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeMission", rsRendu,
                                                                          "micCodeMission");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeMillesime", rsRendu,
                                                                          "misCodeMillesime");

                            // Columns that only production rows fill, such as the mission end
                            // date, time and the sale and cost totals, are written as null.
                            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglDateFinMission",
                                                                                 null);

                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglTempsSaisi", null);
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglFraisMission", null);
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglFraisDebours", null);
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglPrixVenteTotal", null);
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglPrixRevientTotal",
                                                                               null);
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnregLigneFacture",
                                                                                ClassesDAO.Library.vlRenvoieIntegerNullWithInteger(
                                                                                    ClassesDAO.LibraryBdd.vlNullValueDbADODB(rsRendu, "lfaNoEnreg")));
                            // Facture is none of TP, FD, BU, LI, FM or KM, so the three grouped
                            // steps never pick these rows. They reach TempGrandLivCollMois only
                            // through the sentinel collaborator test in
                            // TransfererVersTgcFactures_AN_EC.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCategorie",
                                                                               "Facture");

                            // Tags the line with the sentinel collaborator code, so
                            // TransfererVersTgcFactures_AN_EC can find it again.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeCollabo",
                                                                               strTraitTglArg.szCodeCollFacture);

                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeProduit", null);
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnregPrd", null);
                            // The invoice line text goes both into the product label and into
                            // tglLibelleLigneFacture. TransfererVersTgcFactures_AN_EC copies the
                            // latter into tgcLibelleLigneFactureECAN.
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglLibelleProduit", rsRendu,
                                                                          "lfaLibelle");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglLibelleLigneFacture", rsRendu,
                                                                          "lfaLibelle");
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglTypeProduit", null);
                            // A fixed marker text goes into the collaborator label, since no real
                            // collaborator exists for an invoice line.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglLibelleCollabo01",
                                                                               "(facture) ");
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnregProduction", null);

                            // The invoice amount is also written as the difference amount.
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglMontantFacture", rsRendu,
                                                                          "lfaMontant");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglMontantEcart", rsRendu,
                                                                          "lfaMontant");
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnregFacture",
                                                                                ClassesDAO.Library.vlRenvoieIntegerNullWithInteger(
                                                                                    ClassesDAO.LibraryBdd.vlNullValueDbADODB(rsRendu,
                                                                                        "lfaNoEnregFac")));

                            // tglDateMouvement keeps the full invoice date, while tglMois below
                            // reduces it to its month-end.
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglDateMouvement", rsRendu,
                                                                          "facDate");
                            // The month is the month-end date of the invoice date. This matches
                            // the monthly grouping used for the production lines.
                            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglMois",
                                                                                 ClassesDAO.CopyLibrary.vRechDateFinMois(
                                                                                     ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rsRendu,
                                                                                         "facDate")));
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest,
                                                                                "tglOrigViewEtatsTgl02",
                                                                                ClassesDAO.Library.iRenvIntegerWithBoolean(true));

                            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTglArg.strRcdDestTgl, strTraitTglArg.strArg);

                        }

                        // Progress follows the same rule as the other loops, with its own text and
                        // the tgl counter. The threshold starts at -100000, so the first invoice
                        // line always shows a message.
                        if (strTraitTglArg.lNoEnregTgl > icptrOutilTgc + 100)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données facture "
                                                                + System.Convert.ToString(strTraitTglArg.lNoEnregTgl));
                            icptrOutilTgc = strTraitTglArg.lNoEnregTgl;
                        }

                        rsRendu.MoveNext();
                    }
                    else
                    {
                        metlm = true;
                    }
                }
            }

            rsRendu.Close();

            // Closes the TempGrdLivre destination. The tgc steps that follow use their own
            // destination instead.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTglArg.strRcdDestTgl, strTraitTglArg.strArg);

        }     // Fin de sub AjouterLigneFactureInTempGrdLivre

        /// <summary>
        /// Writes hourly sale and cost rates into each time line of TempGrandLivCollMois in place.
        /// It edits the open source recordset and adds no rows.
        /// </summary>
        private void RechValorisationCollaboTgc(ref BillingDAO.ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            string sqlRequete;
            bool metlm;
            string szLibelleSql;
            bool mbDebutRsCo;
            bool mbChangementCo;
            int icptrOutilTgc;
            // These variables carry across loop passes. They hold the month and collaborator of
            // the last lookup and the rates it found, which are reused until the key changes.
            System.Nullable<System.DateTime> dMoisEnCours;
            System.Nullable<double> PrixVenteCollabo;
            System.Nullable<double> PrixRevientCollabo;
            string szCodeCollCo;
            ADODB.Recordset rsTempGrdLivre = new ADODB.RecordsetClass();
            ADODB.Recordset rsHistoCollaborateur = new ADODB.RecordsetClass();

            // Set to null before the loop, although the first record always triggers a lookup
            // through mbDebutRsCo before any rate is written.
            PrixVenteCollabo = null;
            PrixRevientCollabo = null;

            sqlRequete = "Select * From TempGrandLivCollMois";
            sqlRequete += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrandLivCollMois(strTraitTglArg.strArg, "TempGrandLivCollMois",
                                                                                              BillingDAO.ConstantsTypes.EnumValueFieldTgcOrigTgl.WithoutValue);
            // Only time lines carry hourly rates, and they are the only lines selected here.
            sqlRequete += " And tgcTypeLigne = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.szTypeLigneTP, false);
            sqlRequete += " Order by tgcMois, tgcCodeCollabo";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsTempGrdLivre, sqlRequete, strTraitTglArg.strArg);

            if (rsTempGrdLivre.RecordCount > 0)
            {
                rsTempGrdLivre.MoveFirst();
                // mbDebutRsCo forces a lookup on the first row, where no previous key exists to
                // compare with.
                mbDebutRsCo = true;
                metlm = false;
                icptrOutilTgc = -100000;
                dMoisEnCours = null;
                szCodeCollCo = null;

                while (!metlm)
                {
                    if (rsTempGrdLivre.EOF == false)
                    {

                        // No row is written here, but the shared counter still rises. Later steps
                        // therefore number their new rows after these values, and the counter also
                        // drives the progress display.
                        strTraitTglArg.lNoEnregTgc = strTraitTglArg.lNoEnregTgc + 1;

                        mbChangementCo = false;
                        if (mbDebutRsCo)
                        {
                            mbChangementCo = true;
                            mbDebutRsCo = false;
                            // Rates are looked up again only when the month or the collaborator
                            // changes. This works only because the query orders rows by tgcMois
                            // and then tgcCodeCollabo, so equal keys are next to each other.
                            dMoisEnCours = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rsTempGrdLivre, "tgcMois");
                            szCodeCollCo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rsTempGrdLivre, "tgcCodeCollabo");
                        }
                        else if (ClassesDAO.CopyLibrary.iCompDateNull(dMoisEnCours, ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rsTempGrdLivre, "tgcMois")) != 0)
                        {
                            // A new month alone triggers a lookup, even for the same collaborator.
                            // The collaborator comparison is reached only when the month is
                            // unchanged.
                            mbChangementCo = true;
                            dMoisEnCours = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rsTempGrdLivre, "tgcMois");
                            szCodeCollCo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rsTempGrdLivre, "tgcCodeCollabo");
                        }
                        else if (ClassesDAO.CopyLibrary.szNullVide(szCodeCollCo) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rsTempGrdLivre, "tgcCodeCollabo")))
                        {
                            mbChangementCo = true;
                            dMoisEnCours = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rsTempGrdLivre, "tgcMois");
                            szCodeCollCo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rsTempGrdLivre, "tgcCodeCollabo");
                        }

                        if (mbChangementCo)
                        {
                            // Sélectionner les prix de revient et de vente du collaborateur de la table HistoCollaborateur
                            szLibelleSql = "Select * From HistoCollaborateur Where hcoNoEnregCol In (Select colNoEnreg ";
                            // The collaborator is matched by code through a subquery on
                            // Collaborateurs. History rows of every Collaborateurs row with that
                            // code are searched.
                            szLibelleSql += "From Collaborateurs Where colCodeCollabo = " +
                                            ClassesDAO.Library.szRenvChaineSQL(
                                                ClassesDAO.LibraryBdd.vszNullValueDbADODB(rsTempGrdLivre, "tgcCodeCollabo"), false);
                            szLibelleSql += ") And (";
                            // Three period shapes match the month date: a closed period that
                            // contains it, a period started on or before it with no end, and a
                            // period with no start that ends on or after it. Example: a month date
                            // after the start of an open-ended period matches.
                            szLibelleSql += "(hcoDateFin >= " +
                                            ClassesDAO.Library.szRenvDateSQLSqlSrvr(
                                                ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rsTempGrdLivre, "tgcMois"), false);
                            szLibelleSql += " And hcoDateDebut <= " +
                                            ClassesDAO.Library.szRenvDateSQLSqlSrvr(
                                                ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rsTempGrdLivre, "tgcMois"), false) + ") Or ";
                            szLibelleSql += "(hcoDateDebut <= " +
                                            ClassesDAO.Library.szRenvDateSQLSqlSrvr(
                                                ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rsTempGrdLivre, "tgcMois"), false);
                            szLibelleSql += " And hcoDateFin Is Null) Or ";
                            szLibelleSql += "(hcoDateFin >= " +
                                            ClassesDAO.Library.szRenvDateSQLSqlSrvr(
                                                ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rsTempGrdLivre, "tgcMois"), false);
                            szLibelleSql += " And hcoDateDebut Is Null)";
                            // Only the first row of the result is read. With the ascending order
                            // on hcoDateDebut, the period with the earliest start wins when
                            // several match, and SQL Server places null start dates first.
                            szLibelleSql += ") Order By hcoDateDebut";

                            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsHistoCollaborateur, szLibelleSql, strTraitTglArg.strArg);

                            // When the collaborator has no history row for the month, the rates
                            // are cleared here. PrixVenteCollabo and PrixRevientCollabo then
                            // hold no value.
                            if (rsHistoCollaborateur.RecordCount > 0)
                            {
                                PrixVenteCollabo = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rsHistoCollaborateur, "hcoPrixVenteHoraire");
                                PrixRevientCollabo = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rsHistoCollaborateur, "hcoPrixRevientHoraire");
                            }
                            else
                            {
                                PrixVenteCollabo = null;
                                PrixRevientCollabo = null;
                            }

                            // The history recordset is closed after each lookup, so the same
                            // object can be reopened on the next change of key.
                            rsHistoCollaborateur.Close();
                        }

                        // Every time line receives the current hourly sale and cost rates,
                        // including rows that did not trigger a new lookup.
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rsTempGrdLivre, "tgcPrixVenteCol", PrixVenteCollabo);
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rsTempGrdLivre, "tgcPrixRevientCol", PrixRevientCollabo);

                        // Update saves both rates on the current time line before the cursor
                        // moves.
                        rsTempGrdLivre.Update();
                        // Example: with the threshold at -100000 the first row shows a message. If
                        // that row's counter is 5, the next message comes at counter 26.
                        if (strTraitTglArg.lNoEnregTgc > icptrOutilTgc + 20)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Rechercher la valorisation collaborateurs "
                                                                + System.Convert.ToString(strTraitTglArg.lNoEnregTgc));
                            icptrOutilTgc = strTraitTglArg.lNoEnregTgc;
                        }

                        rsTempGrdLivre.MoveNext();
                    }
                    else
                    {
                        metlm = true;
                    }
                }
            }

            // Only the source is closed here. rsHistoCollaborateur was already closed after its
            // last lookup.
            rsTempGrdLivre.Close();

        }     // Fin de sub RechValorisationCollaboTgc

        /// <summary>
        /// Copies the non-invoice rows of the current group and file into TempGrandLivCollMois as
        /// new rows marked not original. They are added in display order, each with the next global
        /// order number.
        /// </summary>
        private void TransfererTgcVersTgcHorsFacturesECAN(ref BillingDAO.ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            string sqlRequete;
            bool metlm;
            int icptrOutilTgc;
            ADODB.Recordset rsTempGrdLivre = new ADODB.RecordsetClass();

            sqlRequete = "Select * From TempGrandLivCollMois";
            // WithValueTrue keeps copies out of the source. Copies of earlier files, and the
            // copies this call adds, sit in the same table with tgcOrigTgl false.
            sqlRequete += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrandLivCollMois(strTraitTglArg.strArg, "TempGrandLivCollMois",
                                                                                              BillingDAO.ConstantsTypes.EnumValueFieldTgcOrigTgl.WithValueTrue);

            // Invoice, "en cours" and "à nouveaux" lines are left out here. They are handled by
            // the three invoice steps that follow.
            sqlRequete = sqlRequete + " And tgcTypeLigne <> " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.szTypeLigneFAECAN, false);

            // The file and group codes come from the current pass of
            // TransfererTousDossiersTgcVersTgc. The query uses = on both, so each call handles
            // exactly one pair.
            sqlRequete = sqlRequete + " And tgcCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.szCodeDossierTgc, false);
            sqlRequete = sqlRequete + " And tgcCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.szCodeGroupeTgc, false);

            // The display order is appended as raw SQL. The copies receive lCpteurOrderBy values
            // in this order, and the pairing step later follows those values.
            sqlRequete = sqlRequete + " Order By " + strTraitTglArg.szOrderByAffichage;

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsTempGrdLivre, sqlRequete, strTraitTglArg.strArg);

            // Source and destination are the same table, TempGrandLivCollMois. It is read through
            // the query and written through strRcdDestTgc.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

            if (rsTempGrdLivre.RecordCount > 0)
            {
                rsTempGrdLivre.MoveFirst();
                metlm = false;
                icptrOutilTgc = -100000;

                while (!metlm)
                {
                    if (rsTempGrdLivre.EOF == false)
                    {

                        strTraitTglArg.lNoEnregTgc = strTraitTglArg.lNoEnregTgc + 1;
                        // Example: if the previous file ended at 40 and this file has 3
                        // non-invoice rows, they get tgcCompteurOrderBy 41, 42 and 43.
                        strTraitTglArg.lCpteurOrderBy = strTraitTglArg.lCpteurOrderBy + 1;

                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcNoPoste",
                                                                           strTraitTglArg.strArg.GetUserIdCoalaFrm());
                        // The copy gets a new record number from the shared counter, not the
                        // original row's number.
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcNoEnreg",
                                                                            strTraitTglArg.lNoEnregTgc);

                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeEntite", rsTempGrdLivre,
                                                                      "tgcCodeEntite");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeGroupe", rsTempGrdLivre,
                                                                      "tgcCodeGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeDossier", rsTempGrdLivre,
                                                                      "tgcCodeDossier");

                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeCollabo", rsTempGrdLivre,
                                                                      "tgcCodeCollabo");

                        // Time, expense and total columns are copied as they are; no summing
                        // happens in this step.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcTempsSaisi", rsTempGrdLivre,
                                                                      "tgcTempsSaisi");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcFraisMission", rsTempGrdLivre,
                                                                      "tgcFraisMission");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcFraisDebours", rsTempGrdLivre,
                                                                      "tgcFraisDebours");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcPrixVenteTotal",
                                                                      rsTempGrdLivre, "tgcPrixVenteTotal");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcPrixRevientTotal",
                                                                      rsTempGrdLivre, "tgcPrixRevientTotal");

                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCategorie", rsTempGrdLivre,
                                                                      "tgcCategorie");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcMois", rsTempGrdLivre, "tgcMois");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcLibelleCollaboFDBULIFMKM",
                                                                      rsTempGrdLivre, "tgcLibelleCollaboFDBULIFMKM");

                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeCollabo", rsTempGrdLivre,
                                                                      "tgcCodeCollabo");

                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcTypeLigne", rsTempGrdLivre,
                                                                      "tgcTypeLigne");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeCollaboTypeLigne",
                                                                      rsTempGrdLivre, "tgcCodeCollaboTypeLigne");

                        // The three grouped steps never set tgcMontantFacture, so on these rows
                        // the copied value is normally empty. The pairing step may then overwrite
                        // it with invoice data.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcMontantFacture",
                                                                      rsTempGrdLivre, "tgcMontantFacture");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeProduit", rsTempGrdLivre,
                                                                      "tgcCodeProduit");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcNoEnregPrd", rsTempGrdLivre,
                                                                      "tgcNoEnregPrd");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcTypeProduit", rsTempGrdLivre,
                                                                      "tgcTypeProduit");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCompteClient", rsTempGrdLivre,
                                                                      "tgcCompteClient");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcLibelleDossier",
                                                                      rsTempGrdLivre, "tgcLibelleDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcLibelleGroupe", rsTempGrdLivre,
                                                                      "tgcLibelleGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcLibelleProduit",
                                                                      rsTempGrdLivre, "tgcLibelleProduit");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcLibelleLigneFactureECAN",
                                                                      rsTempGrdLivre, "tgcLibelleLigneFactureECAN");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcNumeroFacture", rsTempGrdLivre,
                                                                      "tgcNumeroFacture");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcDateFacture", rsTempGrdLivre,
                                                                      "tgcDateFacture");

                        // The copy is marked as not original. RemplirTempGrandLivCollMoisDetail
                        // deletes the original rows at the end, and only these copies remain for
                        // the report.
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcOrigTgl",
                                                                            ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                        // Global counter across all files. It gives the copies a stable order that
                        // the invoice pairing step follows.
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCompteurOrderBy",
                                                                            strTraitTglArg.lCpteurOrderBy);

                        // The hourly rates set by RechValorisationCollaboTgc are copied too. That
                        // step therefore has to run before this one.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcPrixVenteCol", rsTempGrdLivre,
                                                                      "tgcPrixVenteCol");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcPrixRevientCol",
                                                                      rsTempGrdLivre, "tgcPrixRevientCol");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcDateClotureDossier",
                                                                      rsTempGrdLivre, "tgcDateClotureDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeProprietaireDossier",
                                                                      rsTempGrdLivre, "tgcCodeProprietaireDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcLibelleProprietaireDossier",
                                                                      rsTempGrdLivre, "tgcLibelleProprietaireDossier");

                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

                        if (strTraitTglArg.lNoEnregTgc > icptrOutilTgc + 100)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Regrouper les lignes " + System.Convert.ToString(strTraitTglArg.lNoEnregTgc) +
                                                                " " + strTraitTglArg.szCodeDossierTgc + " " + strTraitTglArg.szCodeGroupeTgc);

                            icptrOutilTgc = strTraitTglArg.lNoEnregTgc;
                        }

                        rsTempGrdLivre.MoveNext();
                    }
                    else
                    {
                        metlm = true;
                    }
                }
            }

            rsTempGrdLivre.Close();

            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

        }     // Fin de sub TransfererTgcVersTgcHorsFacturesECAN

        // 'Appelée Uniquement pour les TempGrandLivCollMois où tgcOrigTgl = -1

        private void NumeroterTgcFacturesECAN(ref BillingDAO.ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            // Gives the original invoice-type rows of this group and file the numbers 1, 2, 3 and
            // so on in display order. The rows are edited in place and no row is added.
            string sqlRequete;
            bool metlm;
            int icptrOutilTgc;
            // This local counter is separate from strTraitTglArg.lNoEnregTgc despite the same
            // name. It holds the per-file number.
            int lNoEnregTgc;
            ADODB.Recordset rsTempGrdLivre = new ADODB.RecordsetClass();

            sqlRequete = "Select * From TempGrandLivCollMois";
            sqlRequete += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrandLivCollMois(strTraitTglArg.strArg, "TempGrandLivCollMois",
                                                                                              BillingDAO.ConstantsTypes.EnumValueFieldTgcOrigTgl.WithValueTrue);

            // Only invoice-type originals are numbered. The copied detail lines keep their global
            // order values.
            sqlRequete = sqlRequete + " And tgcTypeLigne = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.szTypeLigneFAECAN, false);
            sqlRequete = sqlRequete + " And tgcCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.szCodeDossierTgc, false);
            sqlRequete = sqlRequete + " And tgcCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.szCodeGroupeTgc, false);
            sqlRequete = sqlRequete + " Order By " + strTraitTglArg.szOrderByAffichage;

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsTempGrdLivre, sqlRequete, strTraitTglArg.strArg);

            if (rsTempGrdLivre.RecordCount > 0)
            {
                rsTempGrdLivre.MoveFirst();
                metlm = false;
                icptrOutilTgc = -100000;
                // Reset to 0 before each file's loop, so numbering restarts with every call.
                lNoEnregTgc = 0;

                while (!metlm)
                {
                    if (rsTempGrdLivre.EOF == false)
                    {

                        strTraitTglArg.lNoEnregTgc = strTraitTglArg.lNoEnregTgc + 1;

                        // Example: a file whose invoice rows sort as A, B, C in display order
                        // numbers A as 1, B as 2 and C as 3.
                        lNoEnregTgc = lNoEnregTgc + 1;

                        // The counter restarts at 1 in each group and file.
                        // TransfererTgcVersTgcFacturesECANSansAjout and
                        // TransfererTgcVersTgcFacturesECANAvecAjout compare it with
                        // vlDernierTgcCompteurOrderBy, so it must stay per file and must not use
                        // the global lCpteurOrderBy.
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rsTempGrdLivre, "tgcCompteurOrderBy", lNoEnregTgc);
                        // Update saves the number on the current original row before the cursor
                        // moves.
                        rsTempGrdLivre.Update();

                        if (strTraitTglArg.lNoEnregTgc > icptrOutilTgc + 100)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Regrouper les lignes " + System.Convert.ToString(strTraitTglArg.lNoEnregTgc) +
                                                                " " + strTraitTglArg.szCodeDossierTgc + " " + strTraitTglArg.szCodeGroupeTgc);
                            icptrOutilTgc = strTraitTglArg.lNoEnregTgc;
                        }

                        rsTempGrdLivre.MoveNext();
                    }
                    else
                    {
                        metlm = true;
                    }
                }
            }

            rsTempGrdLivre.Close();

        }   // fin de NumeroterTgcFacturesECAN

        // 'Appelée Uniquement pour les TempGrandLivCollMois où tgcOrigTgl = -1

        private void TransfererTgcVersTgcFacturesECANSansAjout(ref BillingDAO.ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            // Walks the original invoice rows and the copies of one group and file side by side,
            // writing invoice data onto the copies. No rows are added.
            string sqlRequete;
            bool metlm;
            int icptrOutilTgc;
            ADODB.Recordset rsTempOrigTgcLivreArg = new ADODB.RecordsetClass();
            ADODB.Recordset rsTempDestTgcLivreArg = new ADODB.RecordsetClass();

            sqlRequete = "Select * From TempGrandLivCollMois";
            sqlRequete += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrandLivCollMois(strTraitTglArg.strArg, "TempGrandLivCollMois",
                                                                                              BillingDAO.ConstantsTypes.EnumValueFieldTgcOrigTgl.WithValueTrue);

            // The original side takes only invoice-type rows of this group and file.
            sqlRequete = sqlRequete + " And tgcTypeLigne = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.szTypeLigneFAECAN, false);
            sqlRequete = sqlRequete + " And tgcCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.szCodeDossierTgc, false);
            sqlRequete = sqlRequete + " And tgcCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.szCodeGroupeTgc, false);
            // Orders the original invoice lines by the per-file numbers set in
            // NumeroterTgcFacturesECAN, which start at 1 in each group and file.
            sqlRequete = sqlRequete + " Order By tgcCompteurOrderBy";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsTempOrigTgcLivreArg, sqlRequete, strTraitTglArg.strArg);

            sqlRequete = "Select * From TempGrandLivCollMois";
            // No line-type filter is needed on the copy side. At this point the only copies for
            // this group and file are non-invoice ones, because invoice copies are added later by
            // TransfererTgcVersTgcFacturesECANAvecAjout.
            sqlRequete += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrandLivCollMois(strTraitTglArg.strArg, "TempGrandLivCollMois",
                                                                                              BillingDAO.ConstantsTypes.EnumValueFieldTgcOrigTgl.WithValueFalse);

            sqlRequete = sqlRequete + " And tgcCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.szCodeDossierTgc, false);
            sqlRequete = sqlRequete + " And tgcCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.szCodeGroupeTgc, false);
            // The copies carry the global counter lCpteurOrderBy. Only their relative order
            // matters for the positional pairing.
            sqlRequete = sqlRequete + " Order By tgcCompteurOrderBy";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsTempDestTgcLivreArg, sqlRequete, strTraitTglArg.strArg);

            // Pairs original invoice lines with the copies made by
            // TransfererTgcVersTgcHorsFacturesECAN, one to one and by position in
            // tgcCompteurOrderBy order. The effect is that invoice columns print beside detail
            // lines instead of on their own rows. If either side is empty, nothing is paired and
            // the counter is reset to 0 so that the next step appends every invoice line.
            if (rsTempOrigTgcLivreArg.RecordCount > 0 && rsTempDestTgcLivreArg.RecordCount > 0)
            {
                // Both cursors start at their first row. The invoice row numbered 1 is paired with
                // the copy that has the lowest global order value.
                rsTempOrigTgcLivreArg.MoveFirst();
                rsTempDestTgcLivreArg.MoveFirst();
                metlm = false;
                icptrOutilTgc = -100000;

                while (!metlm)
                {
                    // The loop stops as soon as either recordset runs out. The counter saved on
                    // the last pass is therefore the last invoice line actually paired.
                    if (rsTempOrigTgcLivreArg.EOF == false && rsTempDestTgcLivreArg.EOF == false)
                    {
                        // The shared counter rises here only for progress and for numbering rows
                        // added later; this step writes no new rows.
                        strTraitTglArg.lNoEnregTgc = strTraitTglArg.lNoEnregTgc + 1;

                        // Four invoice columns go onto the copy. Its own detail columns, such as
                        // time and totals, stay as they were copied.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rsTempDestTgcLivreArg, "tgcMontantFacture", rsTempOrigTgcLivreArg,
                                                                      "tgcMontantFacture");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rsTempDestTgcLivreArg, "tgcLibelleLigneFactureECAN", rsTempOrigTgcLivreArg,
                                                                      "tgcLibelleLigneFactureECAN");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rsTempDestTgcLivreArg, "tgcNumeroFacture", rsTempOrigTgcLivreArg,
                                                                      "tgcNumeroFacture");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rsTempDestTgcLivreArg, "tgcDateFacture", rsTempOrigTgcLivreArg,
                                                                      "tgcDateFacture");

                        // Update saves the copy before both cursors move forward together.
                        rsTempDestTgcLivreArg.Update();

                        // Keeps the number of the last invoice line that was paired.
                        // TransfererTgcVersTgcFacturesECANAvecAjout appends only the lines
                        // numbered above it. Example: with 5 invoice lines and 3 detail copies,
                        // pairing stops at 3, so lines 4 and 5 are appended as new rows. When
                        // there are more detail copies than invoice lines, the extra copies keep
                        // empty invoice columns.
                        strTraitTglArg.vlDernierTgcCompteurOrderBy =
                            ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rsTempOrigTgcLivreArg, "tgcCompteurOrderBy"));

                        if (strTraitTglArg.lNoEnregTgc > icptrOutilTgc + 100)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Regrouper les lignes " + System.Convert.ToString(strTraitTglArg.lNoEnregTgc) +
                                                                " " + strTraitTglArg.szCodeDossierTgc + " " + strTraitTglArg.szCodeGroupeTgc);

                            icptrOutilTgc = strTraitTglArg.lNoEnregTgc;
                        }

                        // Both cursors move together, which makes the pairing positional: the n-th
                        // invoice row goes with the n-th copy.
                        rsTempOrigTgcLivreArg.MoveNext();
                        rsTempDestTgcLivreArg.MoveNext();
                    }
                    else
                    {
                        metlm = true;
                    }
                }
            }
            else
            {
                // Zero means "nothing paired". NumeroterTgcFacturesECAN starts numbering at 1, so
                // the "> 0" filter in the appending step then takes every invoice line.
                strTraitTglArg.vlDernierTgcCompteurOrderBy = 0;
            }

            // Both recordsets are closed in every case, including when one was empty and no
            // pairing happened.
            rsTempOrigTgcLivreArg.Close();
            rsTempDestTgcLivreArg.Close();

        }   // Fin de sub TransfererTgcVersTgcFacturesECANSansAjout

        // 'Appelée Uniquement pour les TempGrandLivCollMois où tgcOrigTgl = -1

        private void TransfererTgcVersTgcFacturesECANAvecAjout(ref BillingDAO.ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            // Appends, as new copies, the invoice rows of this group and file that the pairing
            // step did not place. Each invoice line therefore appears in the output once, either
            // on a detail copy or on its own row.
            string sqlRequete;
            bool metlm;
            int icptrOutilTgc;
            ADODB.Recordset rsTempOrigTgcLivreArg = new ADODB.RecordsetClass();
            ADODB.Recordset rsTempDestTgcLivreArg = new ADODB.RecordsetClass();

            sqlRequete = "Select * From TempGrandLivCollMois";
            sqlRequete += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrandLivCollMois(strTraitTglArg.strArg, "TempGrandLivCollMois",
                                                                                              BillingDAO.ConstantsTypes.EnumValueFieldTgcOrigTgl.WithValueTrue);

            sqlRequete = sqlRequete + " And tgcTypeLigne = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.szTypeLigneFAECAN, false);
            // Appends only the invoice lines that the pairing step left over.
            // vlDernierTgcCompteurOrderBy is 0 when nothing was paired.
            sqlRequete = sqlRequete + " And tgcCompteurOrderBy > " +
                         ClassesDAO.Library.szRenvNbreSQLInteger(strTraitTglArg.vlDernierTgcCompteurOrderBy, false);

            sqlRequete = sqlRequete + " And tgcCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.szCodeDossierTgc, false);
            sqlRequete = sqlRequete + " And tgcCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.szCodeGroupeTgc, false);

            // Appended rows follow the per-file invoice numbers in order, so they come out in
            // display order after the last paired one.
            sqlRequete = sqlRequete + " Order By tgcCompteurOrderBy";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsTempOrigTgcLivreArg, sqlRequete, strTraitTglArg.strArg);

            // Reopens the shared destination, which TransfererTgcVersTgcHorsFacturesECAN closed at
            // its end.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

            // When every invoice row was paired, the filter returns nothing and no row is added
            // for this file.
            if (rsTempOrigTgcLivreArg.RecordCount > 0)
            {
                rsTempOrigTgcLivreArg.MoveFirst();
                metlm = false;
                icptrOutilTgc = -100000;

                while (!metlm)
                {
                    if (rsTempOrigTgcLivreArg.EOF == false)
                    {
                        strTraitTglArg.lNoEnregTgc = strTraitTglArg.lNoEnregTgc + 1;
                        // Appended lines continue the global order counter, so they sort after the
                        // copied detail lines of the same file.
                        strTraitTglArg.lCpteurOrderBy = strTraitTglArg.lCpteurOrderBy + 1;

                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcNoPoste",
                                                                           strTraitTglArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcNoEnreg",
                                                                            strTraitTglArg.lNoEnregTgc);

                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeEntite",
                                                                      rsTempOrigTgcLivreArg, "tgcCodeEntite");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeGroupe",
                                                                      rsTempOrigTgcLivreArg, "tgcCodeGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeDossier",
                                                                      rsTempOrigTgcLivreArg, "tgcCodeDossier");

                        // The new row keeps only invoice, file, group, client and owner data.
                        // Collaborator, time, expense and total columns are written as null.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeCollabo", null);

                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcTempsSaisi", null);
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcFraisMission", null);
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcFraisDebours", null);
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcPrixVenteTotal", null);
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcPrixRevientTotal", null);

                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCategorie", null);
                        // Category and month are null on appended rows, unlike paired copies,
                        // which keep the month of their detail line.
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcMois", null);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcLibelleCollaboFDBULIFMKM",
                                                                           null);

                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeCollabo", null);

                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcTypeLigne",
                                                                           strTraitTglArg.szTypeLigneFAECAN);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeCollaboTypeLigne",
                                                                           strTraitTglArg.szTypeLigneFAECAN);

                        // Amount, label, number and date come from the original invoice row. These
                        // are the same four columns the pairing step writes onto copies.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcMontantFacture",
                                                                      rsTempOrigTgcLivreArg, "tgcMontantFacture");
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeProduit", null);
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcNoEnregPrd", null);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcTypeProduit", null);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCompteClient",
                                                                      rsTempOrigTgcLivreArg, "tgcCompteClient");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcLibelleDossier",
                                                                      rsTempOrigTgcLivreArg, "tgcLibelleDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcLibelleGroupe",
                                                                      rsTempOrigTgcLivreArg, "tgcLibelleGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcLibelleProduit", null);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcLibelleLigneFactureECAN",
                                                                      rsTempOrigTgcLivreArg, "tgcLibelleLigneFactureECAN");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcNumeroFacture",
                                                                      rsTempOrigTgcLivreArg, "tgcNumeroFacture");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcDateFacture",
                                                                      rsTempOrigTgcLivreArg, "tgcDateFacture");

                        // The copy is marked as not original (tgcOrigTgl false). This keeps it out
                        // of later selections on WithValueTrue and lets it survive the final
                        // delete of the original lines.
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcOrigTgl",
                                                                            ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCompteurOrderBy",
                                                                            strTraitTglArg.lCpteurOrderBy);

                        // Appended invoice rows carry no hourly rates.
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcPrixVenteCol", null);
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcPrixRevientCol", null);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcDateClotureDossier",
                                                                      rsTempOrigTgcLivreArg, "tgcDateClotureDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcCodeProprietaireDossier",
                                                                      rsTempOrigTgcLivreArg, "tgcCodeProprietaireDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgc.rcdDest, "tgcLibelleProprietaireDossier",
                                                                      rsTempOrigTgcLivreArg, "tgcLibelleProprietaireDossier");

                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

                        if (strTraitTglArg.lNoEnregTgc > icptrOutilTgc + 100)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Regrouper les lignes " + System.Convert.ToString(strTraitTglArg.lNoEnregTgc) +
                                                                " " + strTraitTglArg.szCodeDossierTgc + " " + strTraitTglArg.szCodeGroupeTgc);

                            icptrOutilTgc = strTraitTglArg.lNoEnregTgc;
                        }

                        rsTempOrigTgcLivreArg.MoveNext();
                    }
                    else
                    {
                        metlm = true;
                    }
                }
            }

            rsTempOrigTgcLivreArg.Close();

            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTglArg.strRcdDestTgc, strTraitTglArg.strArg);

        }     // Fin de sub TransfererTgcVersTgcFacturesECANAvecAjout

        // 'Appelée Uniquement pour les TempGrandLivCollMois où tgcOrigTgl = -1
        private void TransfererTousDossiersTgcVersTgc(ref BillingDAO.ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            string sqlRequete;
            bool metlm;
            int icptrOutilTgc;
            // Counts the files handled; it is used only for the progress message.
            int lNbDossier = 0;
            ADODB.Recordset rsTempGrdLivre = new ADODB.RecordsetClass();

            // One pass per distinct group and file among the original rows. Each pass sets
            // szCodeDossierTgc and szCodeGroupeTgc, which the four steps below use as their
            // filter.
            sqlRequete = "Select distinct tgcCodeGroupe, tgcCodeDossier From TempGrandLivCollMois";
            sqlRequete += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrandLivCollMois(strTraitTglArg.strArg, "TempGrandLivCollMois",
                                                                                              BillingDAO.ConstantsTypes.EnumValueFieldTgcOrigTgl.WithValueTrue);
            // Ordered by group and then file, so files are processed in that order and their
            // copies are numbered through lCpteurOrderBy in that order.
            sqlRequete += " Order By tgcCodeGroupe, tgcCodeDossier";

            // The distinct list is read once before the loop, so copies added during the passes do
            // not create new passes.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsTempGrdLivre, sqlRequete, strTraitTglArg.strArg);

            if (rsTempGrdLivre.RecordCount > 0)
            {
                rsTempGrdLivre.MoveFirst();
                metlm = false;
                icptrOutilTgc = -100000;

                while (!metlm)
                {
                    if (rsTempGrdLivre.EOF == false)

                    {
                        // Each pass overwrites the file and group codes in the shared structure.
                        // The four steps below read them from there rather than as parameters.
                        strTraitTglArg.szCodeDossierTgc = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rsTempGrdLivre, "tgcCodeDossier");
                        strTraitTglArg.szCodeGroupeTgc = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rsTempGrdLivre, "tgcCodeGroupe");

                        // These four steps must run in this order for each group and file. The
                        // first copies the non-invoice lines and gives them global
                        // tgcCompteurOrderBy values. The second numbers the original invoice lines
                        // 1..n. The third writes invoice data onto the copied lines, pairing them
                        // by position. The fourth appends the invoice lines left over after that
                        // pairing.
                        TransfererTgcVersTgcHorsFacturesECAN(ref strTraitTglArg);
                        NumeroterTgcFacturesECAN(ref strTraitTglArg);
                        TransfererTgcVersTgcFacturesECANSansAjout(ref strTraitTglArg);
                        TransfererTgcVersTgcFacturesECANAvecAjout(ref strTraitTglArg);

                        lNbDossier = lNbDossier + 1;
                        // Progress is shown every 10 files, not per record.
                        if (lNbDossier > icptrOutilTgc + 10)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Regrouper les lignes " + strTraitTglArg.szCodeDossierTgc);
                            // Example: the first file shows a message (1 is above -100000 + 10)
                            // and the threshold becomes 1. The next message comes at the 12th
                            // file.
                            icptrOutilTgc = lNbDossier;
                        }

                        rsTempGrdLivre.MoveNext();
                    }
                    else
                    {
                        metlm = true;
                    }
                }
            }

            rsTempGrdLivre.Close();

        }     // Fin de sub TransfererTousDossiersTgcVersTgc

        // Remplir TempGrandLivCollMois Detail
        private void RemplirTempGrandLivCollMoisDetail(ref BillingDAO.ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            // Runs the whole build in a fixed order inside one open database connection. Every
            // step it calls reads and writes the structure passed by ref.
            string sqlRequete;

            // Opens the database connection used by every step below. It is closed at the end even
            // when the filter cannot be built.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTraitTglArg.strArg, 3,
                                                         ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No,
                                                         EnumEndPrgException.No);

            // Nothing is built when the filter cannot be created. The base opened above is still
            // closed below in both cases.
            if (ClassesDAO.Tgi13.bCreeQryWhereFrmSof(ref strTraitTglArg.strFiltrePrcp01))
            {
                // Record numbers and the order counter restart at zero for each run. All the
                // transfer steps share and increase them through the ref structure.
                strTraitTglArg.lNoEnregTgc = 0;
                strTraitTglArg.lCpteurOrderBy = 0;

                // Prefix for time lines. TransfererVersTgcLignesTP stores it in tgcTypeLigne and
                // puts it in front of the collaborator code in tgcCodeCollaboTypeLigne. The run of
                // "A" makes time lines sort before the "FDBULI..." and "FMKM..." keys and the
                // "Z..." invoice key when ordering by szOrderByAffichage.
                strTraitTglArg.szTypeLigneTP = "AAAAAAAAAATP";
                // Line type and sort key for invoice, "en cours" and "à nouveaux" lines.
                // tgcCodeCollaboTypeLigne is part of szOrderByAffichage, so the leading "Z" makes
                // these lines sort after the time and expense lines of the same group and file
                // under the usual collations. The pairing in
                // TransfererTgcVersTgcFacturesECANSansAjout depends on that order.
                strTraitTglArg.szTypeLigneFAECAN = "ZFACTZZZZZZZZZZZZZZZZZZZ";
                // Sentinel collaborator code given to every invoice line added to TempGrdLivre.
                // TransfererVersTgcFactures_AN_EC later selects invoice lines by this exact value,
                // so both places must keep using the same field. The digits carry no meaning of
                // their own here; the string only has to differ from any real collaborator code.
                strTraitTglArg.szCodeCollFacture = "Collabo Null Issu De Facture 95175348620 1478523690 4567891230";

                // Display order used when copying and numbering lines: group, file label, line
                // type key, month, then invoice number and date. Changing it changes both the
                // printed order and which invoice line is paired with which detail line.
                strTraitTglArg.szOrderByAffichage = " tgcCodeGroupe, tgcLibelleDossier, tgcCodeCollaboTypeLigne, tgcMois,";
                // The text starts with a space and holds no Order By keyword. The steps that use
                // it add " Order By " in front.
                strTraitTglArg.szOrderByAffichage += " tgcNumeroFacture, tgcDateFacture";

                // Both temporary tables are emptied first, so a new run never mixes with rows left
                // from an earlier run.
                ClassesDAO.SupprTablesTemp01.SupprTempGrandLivCollMois(strTraitTglArg.strArg,
                                                                       BillingDAO.ConstantsTypes.EnumValueFieldTgcOrigTgl.WithoutValue);
                ClassesDAO.SupprTablesTemp01.SupprTempGrdLivre(strTraitTglArg.strArg);

                // Order matters. Production lines go into TempGrdLivre first, then invoice lines.
                // The invoice numbers and labels are filled in next, and only after that are rows
                // regrouped into TempGrandLivCollMois.
                ClassesDAO.Tgi15.TransfererProductionVersTgl(ref strTraitTglArg);

                // Invoice lines are added after the production transfer and before the invoice
                // numbers and labels are filled. Those two Tgi15 calls therefore run with the
                // invoice rows already in TempGrdLivre.
                AjouterLigneFactureInTempGrdLivre(ref strTraitTglArg);

                ClassesDAO.Tgi15.RensNoEnregFactureTempGrdLivre(ref strTraitTglArg);
                ClassesDAO.Tgi15.RensLibelleTempGrdLivre(ref strTraitTglArg);

                // The three grouped steps run back to back on the shared destination and counter.
                // Each one closes the destination that the next reopens.
                TransfererVersTgcLignesTP(ref strTraitTglArg);
                TransfererVersTgcLignesFDBULI(ref strTraitTglArg);
                TransfererVersTgcLignesFMKM(ref strTraitTglArg);

                // Runs after the grouped steps and shares their counter. Between them they cover
                // the EC rows, which the grouped steps skip and this step copies one by one.
                TransfererVersTgcFactures_AN_EC(ref strTraitTglArg);
                // Labels are filled before rates and regrouping, because the copies take their
                // labels from the originals and szOrderByAffichage sorts on tgcLibelleDossier.
                RensLibelleTempGrandLivCollMois(ref strTraitTglArg);

                // Rates go onto the originals before regrouping, since the copies take
                // tgcPrixVenteCol and tgcPrixRevientCol from them.
                RechValorisationCollaboTgc(ref strTraitTglArg);
                // Regrouping adds copies with tgcOrigTgl false next to the originals. Both sets
                // stay in the table until the delete below.
                TransfererTousDossiersTgcVersTgc(ref strTraitTglArg);

                // Suppression des lignes originales
                sqlRequete = "Delete From TempGrandLivCollMois";
                // Deletes the original rows (tgcOrigTgl true). What remains are the regrouped
                // copies carrying tgcOrigTgl false. This must run after
                // TransfererTousDossiersTgcVersTgc, because every copy is read from these rows.
                sqlRequete += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrandLivCollMois(strTraitTglArg.strArg,
                                                                                                 "TempGrandLivCollMois",
                                                                                                 BillingDAO.ConstantsTypes.EnumValueFieldTgcOrigTgl.WithValueTrue);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sqlRequete, strTraitTglArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTraitTglArg.strArg.strTbaSql);
        }

        #endregion



        #region Fonctions publiques



        /// <summary>
        /// Entry point that takes only the base arguments and builds the filter itself from
        /// ArgumentsDAO before running the build.
        /// </summary>
        public void LancerRemplirTempGrandLivCollMoisDetailWithStruArg(BillingDAO.ConstantsTypes.StruArg strArgArg)
        {
            // A fresh structure for each run. Initialize resets the counters and recordsets that
            // every step shares through ref.
            BillingDAO.ConstantsTypes.StruTraitTgl strTraitTglArg = new BillingDAO.ConstantsTypes.StruTraitTgl(ArgumentsDAO, ClassesDAO);

            strTraitTglArg.Initialize();

            // Prepares the status line before the first progress message below.
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            // The first message names the emptying of the temporary tables, which is the first
            // table work done in RemplirTempGrandLivCollMoisDetail.
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            // strArg is set after Initialize, so any reset Initialize does cannot overwrite the
            // caller's arguments.
            strTraitTglArg.strArg = strArgArg;
            // Builds the filter structure from the shared filter arguments. The other public entry
            // point receives it ready-made instead.
            var myEcpCommonSql = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // ArgumentsDAO.strFiltrePrcp01 is passed by ref. GetStruFiltrePrcp01 can therefore
            // change that shared field as well as return the structure used here.
            strTraitTglArg.strFiltrePrcp01 = myEcpCommonSql.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);

            RemplirTempGrandLivCollMoisDetail(ref strTraitTglArg);

        }     // Fin de sub LancerRemplirTempGrandLivCollMoisDetailWithStruArg

        // Remplir TempGrandLivCollMois Detail
        public void LancerRemplirTempGrandLivCollMoisDetailWithStruTbaTbq(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Same fresh structure as in the other entry point; only the source of the arguments
            // and the filter differs.
            BillingDAO.ConstantsTypes.StruTraitTgl strTraitTglArg = new BillingDAO.ConstantsTypes.StruTraitTgl(ArgumentsDAO, ClassesDAO);

            strTraitTglArg.Initialize();

            // The arguments come from the caller's combined structure and are set after
            // Initialize, as in the other entry point.
            strTraitTglArg.strArg = strTbaTbqArg.strArg;

            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            // The filter is taken ready-made from the caller. strTbaTbqArg is passed by ref, but
            // nothing in this method changes it.
            strTraitTglArg.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;

            RemplirTempGrandLivCollMoisDetail(ref strTraitTglArg);

        }     // Fin de sub LancerRemplirTempGrandLivCollMoisDetailWithStruTbaTbq

        #endregion



    }
}
