/*
 * Fills two temporary report tables in SQL Server through ADO: TempDossiers with one row per
 * dossier matched by the report filters, and TempRptProdUser with one row per production line.
 * Each public Lancer entry point prepares a filter, either built from ArgumentsDAO or taken from a
 * StruTbaTbq, resets the status line, and hands off to a private filler. The fillers open the GI
 * base, delete earlier rows for the current application code, and read a select row by row. They
 * copy columns into a destination recordset, then prune or post-process the table and close the
 * base. The TempDossiers deletions share one builder whose output stops mid-predicate, so each
 * caller appends its own optional Not and its In subquery.
 */
using System;


using Microsoft.VisualBasic;
using ADODB;

using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;

using CalneLia.BillingCore;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.ConstantsTypes;

namespace BillingDAO.TgiEtats
{
    /// <summary>
    /// Holds no data of its own besides the injected ArgumentsDAO and ClassesDAO and a query helper
    /// built from them. Every method reaches SQL and the value helpers through ClassesDAO, and
    /// progress display and filter sources through ArgumentsDAO.
    /// </summary>
    public class Tgi01
    {
        /// <summary>
        /// Supplies the status-line and counter display used for progress messages, plus the filter
        /// sources (DatasCopyFilesOdbcVALBEDOR and strFiltrePrcp01) that the StruArg entry points
        /// read.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to LibraryBdd for queries and recordsets, Library and CopyLibrary for value
        /// handling, and the other DAO classes called here, such as ElementsFacturation01,
        /// SupprTablesTemp01 and Tgi25.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Both arguments are stored as given and also handed to the RenvQrySelectCtrl01 instance,
        /// so all three members work on the same DAO objects.
        /// </summary>
        public Tgi01(ArgumentsDAO myArgumentsDAO,
                     ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }
        //============================================================================
        // Eff# 014.1 fin
        // Purpose: Construit le Where d'une requête Delete Table Dossiers
        //============================================================================
        private string szRenvQryForSupprInTdoDossiers(ref StruArg strArgArg,
                                                      ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // Builds a Delete on TempDossiers limited by the TempDossiers where clause for the
            // current application code, then adds ' And IsNull(tdoNoEnregDos, 0) '. The text ends
            // after the column and a trailing space because each caller finishes the predicate by
            // appending an optional 'Not ' and an 'In (Select ...)' subquery. IsNull turns a null
            // dossier number into 0, so such a row compares like the 0 the subqueries produce for
            // their own nulls.
            string szRenvQryForSupprInTdoDossiersRet = "Delete From TempDossiers" +
                   ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempDossiers(
                   strArgArg,
                   "",
                   strFiltrePrcp01Arg.strFiltreDossiers.szCodeApplicationForTdoFrm)
                 + Strings.Space(1)
                 + "And"
                 + Strings.Space(1) + "IsNull(tdoNoEnregDos, 0) ";
            return szRenvQryForSupprInTdoDossiersRet;
        }

        /// <summary>
        /// Deletes this application's TempDossiers rows according to whether their dossier number
        /// appears among the grpNoEnregDos values of Groupes. With bWithoutMissionsArg true the
        /// predicate reads 'Not In', so rows whose dossier has no Groupes row are removed. With
        /// false it reads 'In', so rows whose dossier does have one are removed.
        /// </summary>
        public void SupprInTdoEntitesWithOrWithoutMissions(ref StruArg strArgArg,
                                                           ref StruFiltrePrcp01 strFiltrePrcp01Arg,
                                                           bool bWithoutMissionsArg)
        {
            string szRenvQryForSupprInTdoDossiersRet = 
                   szRenvQryForSupprInTdoDossiers(ref strArgArg,
                                                      ref strFiltrePrcp01Arg);
            if (bWithoutMissionsArg)
            {
                szRenvQryForSupprInTdoDossiersRet += "Not ";
            }
            // grpNoEnregDos is wrapped in IsNull so that no null reaches the list. In SQL a Not In
            // against a list holding a null matches no row, which would make the 'Not' form delete
            // nothing.
            szRenvQryForSupprInTdoDossiersRet += "In (Select IsNull(grpNoEnregDos, 0) From Groupes)";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryForSupprInTdoDossiersRet,
                                        strArgArg.strTbaSql,
                                        EnumAffDialogException.No,
                                        EnumEndPrgException.No,
                                        EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Same pattern as the Groupes variant, tested against misNoEnregDos of Missions: true
        /// removes rows whose dossier has no mission, and false removes rows whose dossier has at
        /// least one. Nulls on both sides read as 0, so a row with a null dossier number counts as
        /// matched as soon as Missions holds any null or 0 dossier number.
        /// </summary>
        public void SupprInTdoDossiersWithOrWithoutMissions(ref StruArg strArgArg,
                                                           ref StruFiltrePrcp01 strFiltrePrcp01Arg,
                                                           bool bWithoutMissionsArg)
        {
            string szRenvQryForSupprInTdoDossiersRet = 
                   szRenvQryForSupprInTdoDossiers(ref strArgArg,
                                                      ref strFiltrePrcp01Arg);
            if (bWithoutMissionsArg)
            {
                szRenvQryForSupprInTdoDossiersRet += "Not ";
            }
            szRenvQryForSupprInTdoDossiersRet += "In (Select IsNull(misNoEnregDos, 0) From Missions)";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryForSupprInTdoDossiersRet,
                                        strArgArg.strTbaSql,
                                        EnumAffDialogException.No,
                                        EnumEndPrgException.No,
                                        EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Deletes this application's TempDossiers rows by whether their dossier is among those
        /// with a non-empty dosCompteClient. The flag runs opposite to the two methods above,
        /// because 'Not ' is added when bWithoutCompteClientArg is false. So true removes rows
        /// whose dossier has a client account, and false removes every other row, IsNull making a
        /// null account count the same as ''.
        /// </summary>
        private void SupprInTdoDossiersWithoutCompteClient(ref StruArg strArgArg,
                                                           ref StruFiltrePrcp01 strFiltrePrcp01Arg,
                                                           bool bWithoutCompteClientArg)
        {
            string szRenvQryForSupprInTdoDossiersRet =
                   szRenvQryForSupprInTdoDossiers(ref strArgArg,
                                                      ref strFiltrePrcp01Arg);
            if (! bWithoutCompteClientArg)
            {
                szRenvQryForSupprInTdoDossiersRet += "Not ";
            }
            // The subquery parenthesis opened here is closed only by the next append, after the
            // Where on dosCompteClient, so these two appends must stay together.
            szRenvQryForSupprInTdoDossiersRet += "In (Select IsNull(dosNoEnreg, 0) From Dossiers ";
            szRenvQryForSupprInTdoDossiersRet += "Where IsNull(dosCompteClient, '') <> '')";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryForSupprInTdoDossiersRet,
                                        strArgArg.strTbaSql,
                                        EnumAffDialogException.No,
                                        EnumEndPrgException.No,
                                        EnumQUOTED_IDENTIFIER.No);
        }

        //============================================================================
        // Eff# 025.2debut
        //============================================================================
        private void RemplirTempRptProdUserBoucle(ref StruEleFact strEleFactArg)
        {
            // Copies one batch of production rows, chosen by the query built from
            // strEleFactArg.strRuptBclePro, into the TempRptProdUser destination held in
            // strEleFactArg.strRcdDestTru. RemplirTempRptProdUser prepares that destination before
            // the first call and closes it after the last. lNoEnregTru lives in strEleFactArg
            // rather than here, so numbering carries over between batches: if a first batch wrote
            // 10 rows, the next batch starts at 11.
            Recordset myADORs = new Recordset();
            bool bFinBcle = false;
            string szSqlSelect = null;
            // Starts far below any record number so that the progress test after each commit fires
            // on the first row written, and from then on holds the last number shown. Trace: at
            // row 1, 1 > -100000 + 555 holds, so 1 is shown. The next message needs more than 556,
            // so it comes at row 557, then at 1113, and so on.
            int lcptNoEnregRechPro = -100000;

            ArgumentsDAO.AffCompteurInFrmMain01("Recherche données production");
            // The select text is derived from the batch state in strRuptBclePro, which is passed
            // by ref and also handled by the outer loop's LibraryBdd calls.
            szSqlSelect = ClassesDAO.LibraryBdd.szRenvQryForSelectBoucleWithStruRuptBclePro(ref strEleFactArg.strRuptBclePro);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(myADORs,
                      szSqlSelect,
                      strEleFactArg.strArg);
            // Rows are read only when RecordCount is positive. Inside, the pass is ended by EOF,
            // not by counting down RecordCount.
            if (myADORs.RecordCount > 0)
            {
                myADORs.MoveFirst();
                bFinBcle = false;
                // This bFinBcle is a local flag, separate from strRuptBclePro.bFinBcle that drives
                // the outer loop. It only ends this pass once EOF is reached.
                while(! bFinBcle)
                {
                    if (! myADORs.EOF)
                    {
                        // Read before the row is written because the category decides further down
                        // whether the hour count is filled.
                        string szCafCodeCategorie = ClassesDAO.CopyLibrary.szNullVide(
                            ClassesDAO.LibraryBdd.vszNullValueDbADODB(myADORs, "cafCodeCategorie"));
                        // Incremented before AddNew, so after the caller's reset to 0 the first
                        // row written gets truNoEnreg 1.
                        strEleFactArg.lNoEnregTru = strEleFactArg.lNoEnregTru + 1;
                        // Each destination row is opened here and committed by
                        // UpdateAfterAddNewRecordSetRcdDest at the end of this block. Every Set
                        // call in between writes to that pending row.
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strEleFactArg.strRcdDestTru,
                                                       strEleFactArg.strArg);
                        // 029 : ajouter le n° poste
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truNoPoste",
                                strEleFactArg.strArg.GetUserIdCoalaFrm());
                        // This is the same szCodeAppliEleFact that RemplirTempRptProdUser passes
                        // to SupprTempRptProdUser when it clears the table before a run.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truCodeApplication",
                                strEleFactArg.szCodeAppliEleFact);
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truNoEnreg",
                                strEleFactArg.lNoEnregTru);
                        // SetDbValueRcdToRcdADODB copies a source column into a destination field
                        // by name. The pairs that follow map the production, mission, group,
                        // collaborator and dossier columns of the select onto tru fields.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truCodeMillesime",
                                myADORs, "misCodeMillesime");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truCodeMission",
                                myADORs, "micCodeMission");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truCodeGroupe",
                                myADORs, "grpCodeGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truNoEnregGrp",
                                myADORs, "grpNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truNoEnregMic",
                                myADORs, "micNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truNoEnregMis",
                                myADORs, "misNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truLibelleGroupe",
                                myADORs, "grpLibelle");
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truMoisProduction",
                                ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(myADORs, "proDate")));
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truCodeProduit",
                                myADORs, "prdCodeProduit");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truNoEnregPrd",
                                myADORs, "proNoEnregPrd");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truDateProduction",
                                myADORs, "proDate");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truCatProduction",
                                myADORs, "cafCodeCategorie");
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truOrigDonnee",
                                "PRODUCTION");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truLibProduction",
                                myADORs, "proLibelle");
                        // Quantities go through lfNullZero and then lfFix with 2 as the place
                        // count. The amount fields below take their count from
                        // lRenvNbreDecimalesForMonnaie and the unit prices theirs from
                        // lRenvNbreDecimalesForMonnaiePrixUnitaire.
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truNbrProduction",
                                ClassesDAO.Library.lfFix(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                        ClassesDAO.LibraryBdd.vlfNullValueDbADODB(myADORs, "proNombre")),
                                    2, true));
                        // The unit cost is not read from the source. It is computed by
                        // lfCalcPrixUnitaire from proPrixRevientTotal and proNombre of the same
                        // row, then passed through lfFix with the unit-price place count. The sale
                        // unit price further down is derived the same way from proPrixVenteTotal.
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truPuProduction",
                                ClassesDAO.Library.lfFix(
                                    ClassesDAO.Library.lfCalcPrixUnitaire(
                                        ClassesDAO.LibraryBdd.vlfNullValueDbADODB(myADORs, "proPrixRevientTotal"),
                                        ClassesDAO.LibraryBdd.vlfNullValueDbADODB(myADORs, "proNombre")),
                                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truMtProduction",
                                ClassesDAO.Library.lfFix(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                        ClassesDAO.LibraryBdd.vlfNullValueDbADODB(myADORs, "proPrixRevientTotal")),
                                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truMtVProduction",
                                ClassesDAO.Library.lfFix(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                        ClassesDAO.LibraryBdd.vlfNullValueDbADODB(myADORs, "proPrixVenteTotal")),
                                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truPuVProduction",
                                ClassesDAO.Library.lfFix(
                                    ClassesDAO.Library.lfCalcPrixUnitaire(
                                        ClassesDAO.LibraryBdd.vlfNullValueDbADODB(myADORs, "proPrixVenteTotal"),
                                        ClassesDAO.LibraryBdd.vlfNullValueDbADODB(myADORs, "proNombre")),
                                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        // Only rows of category TP get an hour count, equal to the same fixed
                        // quantity stored in truNbrProduction. For any other category
                        // truNbrHeuresProduction is not set on the new row.
                        if (szCafCodeCategorie == "TP")
                        {
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(
                                    strEleFactArg.strRcdDestTru.rcdDest, "truNbrHeuresProduction",
                                    ClassesDAO.Library.lfFix(
                                        ClassesDAO.CopyLibrary.lfNullZero(
                                            ClassesDAO.LibraryBdd.vlfNullValueDbADODB(myADORs, "proNombre")),
                                        2, true));
                        }
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truProLieu",
                                myADORs, "proLieu");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truCodeEntite",
                                myADORs, "grpCodeEntite");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truCodeDossier",
                                myADORs, "misCodeDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truNoEnregDos",
                                myADORs, "misNoEnregDos");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truCodeCollabo",
                                myADORs, "colCodeCollabo");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truNoEnregProduction",
                                myADORs, "proNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truNoEnregLigneFacture",
                                myADORs, "proNoEnregLfa");
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truTvaProduction",
                                ClassesDAO.Library.lfFix(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                        ClassesDAO.LibraryBdd.vlfNullValueDbADODB(myADORs, "proMontantTVA_FM")),
                                        ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truProQuantiteForfaitActivite",
                                myADORs, "proQuantiteForfaitActivite");
                        // Two combined keys hold the same two codes in opposite order, joined by
                        // one space, each part first passed through szNullVide. For example,
                        // millesime '2023' and mission 'REV' give truMilMis '2023 REV' and
                        // truMisMil 'REV 2023'.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truMilMis",
                                ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(myADORs, "misCodeMillesime"))+ " " +
                                ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(myADORs, "micCodeMission")));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truMisMil",
                                ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(myADORs, "micCodeMission")) + " "+
                                ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(myADORs, "misCodeMillesime")));
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truPieProduction",
                                myADORs, "proLieu");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truLibelleDossier",
                                myADORs, "nomDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truResponsableEntrepriseDossier",
                                myADORs, "dosResponsableEntrepriseDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truCodeResponsableDossier",
                                myADORs, "dosResponsableDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truResponsableDossier",
                                myADORs, "dosInterlocuteurClientDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truDateDebMission",
                                myADORs, "dateDebMission");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEleFactArg.strRcdDestTru.rcdDest, "truDateFinMission",
                                myADORs, "dateFinMission");

                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                               strEleFactArg.strRcdDestTru.rcdDest, "truRaisonSocialeDossier",
                               myADORs, "raisonSocialeDossier");

                        // Commits the row built since AddNewRecordSetRcdDest. The progress check
                        // that follows therefore counts only rows already committed.
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strEleFactArg.strRcdDestTru,
                                                                  strEleFactArg.strArg);
                        // afficher le nombre de données lues toutes les 555 données
                        if (strEleFactArg.lNoEnregTru > (lcptNoEnregRechPro + 555))
                        {
                            // The number shown is the running total over all batches of this run,
                            // since lNoEnregTru is not reset between calls.
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données production " + Convert.ToString(strEleFactArg.lNoEnregTru));
                            lcptNoEnregRechPro = strEleFactArg.lNoEnregTru;
                        }
                        // Advances the source. The EOF test at the top of the loop ends the pass
                        // after the last row.
                        myADORs.MoveNext();
                    }
                    else
                    {
                        bFinBcle = true;
                    }
                }
            }

            // Only the source recordset is closed here. The destination stays open for the next
            // batch and is closed by RemplirTempRptProdUser.
            myADORs.Close();
        }

        /// <summary>
        /// Builds the report select over Dossiers. With bOnlyListeDossiersArg true, only dossier
        /// and DossierQuatre columns are selected; with false, the viewMissions03 columns are
        /// added. The joins and the combined where clause are the same in both modes, so mission,
        /// production and signatory criteria still limit which dossiers appear even when no mission
        /// column is returned.
        /// </summary>
        public string szRenvQryForRptDossiersAndTdoTlm(ref StruArg strArgArg,
                                                 ref StruFiltrePrcp01 strFiltrePrcp01Arg,
                                                 bool bOnlyListeDossiersArg)
        {
            // Distinct matters because the join to missions yields one row per mission. When only
            // dossier columns are selected, the repeated rows of a dossier with several missions
            // collapse into one.
            string szRenvQryForRptDossiersAndTdoRet = "Select Distinct " +
             "Dossiers.dosCodeDossier, Dossiers.dosNoEnreg, " +
             "Dossiers.dosNomDossier, Dossiers.dosRaisonSociale, " +
             "Dossiers.dosAdresse1, Dossiers.dosAdresse2, " +
             "Dossiers.dosAdresse3, Dossiers.dosVille, Dossiers.dosCodePostal, " +
             "Dossiers.dosTelephone, Dossiers.dosFax, Dossiers.dosEmail, Dossiers.dosType, " +
             "Dossiers.dosGroupeDossier, Dossiers.dosSiret, Dossiers.dosGuid, " +
             "Dossiers.dosArchive, Dossiers.dosType, Dossiers.dosResponsableDossier, " +
             "Dossiers.dosStatutFiscal, Dossiers.dosRegimeFiscal, " +
             "Dossiers.dosFormeJuridique, Dossiers.dosResponsableEntrepriseDossier, " +
             "Doq01.doqTelephonePortable, " +
             "Doq01.doqEstPersonnePhysiqueDossier, Doq01.doqCiviliteRoleDossier ";
            if (!bOnlyListeDossiersArg)
            {
                szRenvQryForRptDossiersAndTdoRet += ", Missions.misNoEnreg, " +
                    "Missions.grpCodeEntite, Missions.grpCodeGroupe, Missions.grpLibelle, " +
                    "Missions.micCodeMission, Missions.micLibelleMission, " +
                    "Missions.misCodeMillesime, Missions.misDateDebut, Missions.misDateFin, " +
                    "Missions.misProductionFacturation, Missions.miaDateDebutBudget, " +
                    "Missions.miaDateFinBudget, Missions.miaMontantHonorairesLettreMission, " +
                    "Missions.miaLettreDeMission, Missions.miaVerrouLettreDeMission, " +
                    "Missions.miaLettreMissionSigneeParClient, " +
                    "Missions.miaDateSignatureLettreMissionParClient, " +
                    "Missions.miaDatePropositionLettreMission ";
            }
            szRenvQryForRptDossiersAndTdoRet += "From Dossiers ";
            // These are all left joins, so a dossier is kept even without a mission, DossierSuppl
            // row, signatory collaborator, free zones or DossierQuatre row. Its joined columns
            // then come back null unless the where clause excludes it.
            szRenvQryForRptDossiersAndTdoRet += "Left Join viewMissions03 As Missions On " +
                "(Missions.misNoEnregDos = Dossiers.dosNoEnreg) ";
            // 012.1 le 02/12/2011 : ajouter pour avoir un expert comptable signataire aussi si DossierSuppl n'existe pas
            szRenvQryForRptDossiersAndTdoRet += "Left Join DossierSuppl On " +
                    "(Dossiers.dosNoEnreg = DossierSuppl.dopNoEnregDos) ";
            // Reached only through DossierSuppl, so a signatory collaborator is found only when
            // the dossier has a DossierSuppl row naming one.
            szRenvQryForRptDossiersAndTdoRet += "Left Join Collaborateurs On " +
                    "(Collaborateurs.colNoEnreg = DossierSuppl.dopNoEnregColExpertComptableSignataire) ";
            szRenvQryForRptDossiersAndTdoRet += "Left Join DossierZonesLibres On " +
                    "(Dossiers.dosNoEnreg = DossierZonesLibres.dozNoEnregDos) ";
            // The select list above refers to the Doq01 alias, so renaming it means changing both
            // places.
            szRenvQryForRptDossiersAndTdoRet += "Left Join DossierQuatre As Doq01 On (Doq01.doqNoEnregDos = Dossiers.dosNoEnreg) ";

            // Each where piece is produced by ElementsFacturation01 for a table alias. That alias
            // must match the one used in the From part: Dossiers, DossierZonesLibres, Missions or
            // Collaborateurs.
            string szWhereGeneral = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptDossier(ref strFiltrePrcp01Arg,
                      "Dossiers");
            string szWhereDossierZonesLibLib = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptDossierZonesLibres(ref strFiltrePrcp01Arg,
                      "DossierZonesLibres");
            string szWhereCriteresProdAux = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptCriteresProduction(ref strFiltrePrcp01Arg,
                   "Missions",
                   "",
                   "",
                   false,
                   true,
                   true,
                   true,
                   true,
                   true,
                   true);
            string szWhereMissionsAux = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptMissions(ref strFiltrePrcp01Arg,
                      "Missions",
                      false,
                      false,
                      false,
                      false,
                      false,
                      false,
                      false,
                      false);
            string szWhereExpertCompSignataireAux = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptExpertComptableSignataire(ref strFiltrePrcp01Arg,
                      "Collaborateurs", "colCodeCollabo");
            // szWhereGeneral starts as the dossier clause. AjoutAndSqlWhereFrm is applied to it
            // before each non-empty extra piece is appended, and empty pieces are skipped. For
            // example, with only free-zone and mission criteria set, the order is dossier part,
            // then zones part, then mission part.
            if (Strings.Len(szWhereDossierZonesLibLib) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereGeneral);
                szWhereGeneral += szWhereDossierZonesLibLib;
            }
            if (Strings.Len(szWhereCriteresProdAux) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereGeneral);
                szWhereGeneral += szWhereCriteresProdAux;
            }
            if (Strings.Len(szWhereMissionsAux) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereGeneral);
                szWhereGeneral += szWhereMissionsAux;
            }
            if (Strings.Len(szWhereExpertCompSignataireAux) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereGeneral);
                szWhereGeneral += szWhereExpertCompSignataireAux;
            }
            // The Where keyword is added only when at least one piece produced text. Otherwise the
            // query returns every row the joins produce.
            if (Strings.Len(szWhereGeneral) > 0)
            {
                szRenvQryForRptDossiersAndTdoRet += Strings.Space(1)
                                                  + "Where"
                                                  + Strings.Space(1)
                                                  + szWhereGeneral;
            }

            return szRenvQryForRptDossiersAndTdoRet;
        } //  szRenvQryForRptDossiersAndTdoTlm

        //============================================================================
        // Purpose: remplir la table temporaire TempDossiers
        // avec les dossiers du select de la qry des dossiers ldans l'état
        // et sans les dossiers non voulus dont on a pas besoin dans les états
        //============================================================================
        private void RemplirTableTempDossiersWithQryRptDossiers(ref StruArg strArgArg,
                                             ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // Runs the whole TempDossiers refresh within one open and close of the GI base. It
            // clears this application's rows, inserts one row per dossier from the list-only
            // report query, applies the optional deletions and fills the account number through
            // Tgi25. All of these steps come before CloseBaseSqlServerADO at the end, so none may
            // be moved after it.
            string szqry01 = null;

            // 029 : tenir compte du noposte dans la table temporaire 
            // périmètre d'ouverture en exclusif
            Recordset myADORs = new Recordset();
            bool bFinBcle = false;
            // Incremented before each insert, so tdoNoEnreg runs 1, 2, 3 within this run,
            // independent of the dossier key.
            int lcptNoEnregLu = 0;
            StruRcdDest strRcdDest = new StruRcdDest(ArgumentsDAO, ClassesDAO);

            // Opened before the clearing and the query, with the same options
            // RemplirTempRptProdUser uses.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg,  // 020.10
                                         3,
                                         EnumBaseOpened.BaseGI,
                                         EnumAffDialogException.No,
                                         EnumEndPrgException.No);

            // strRcdDest gets the tdo prefix before any recordset call uses it.
            strRcdDest.Initialize("tdo");
            // supprimer le contenu de la table temporaire pour ce (no programme, date, heure)
            ClassesDAO.SupprTablesTemp01.SupprTempDossiers(strArgArg,
                     strFiltrePrcp01Arg.strFiltreDossiers.szCodeApplicationForTdoFrm);

            // true selects the list-only form, so one Distinct row per dossier is read even when
            // it has several missions.
            szqry01 = szRenvQryForRptDossiersAndTdoTlm(ref strArgArg,
                                                       ref strFiltrePrcp01Arg,
                                                       true);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(myADORs,
                      szqry01,
                      strArgArg);
            // The destination is readied after the source query is opened and before the first
            // AddNew. It is closed again after the loop whether or not any row was read.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strRcdDest, strArgArg);
            // When the query returns no row the loop is skipped, but the pruning and the Tgi25
            // call below still run.
            if (myADORs.RecordCount > 0)
            {
                myADORs.MoveFirst();
                bFinBcle = false;
                while (!bFinBcle)
                {
                    if (!myADORs.EOF)
                    {
                        lcptNoEnregLu = lcptNoEnregLu + 1;
                        // Each row is opened here and committed by
                        // UpdateAfterAddNewRecordSetRcdDest once all its fields are set.
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strRcdDest,
                                   strArgArg);
                        // 029 : ajouter le noposte
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRcdDest.rcdDest,
                                                         "tdoNoPoste",
                                                          strArgArg.GetUserIdCoalaFrm());
                        // 010.3  ajouter l'application
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRcdDest.rcdDest,
                                                         "tdoCodeApplication",
                                                        strFiltrePrcp01Arg.strFiltreDossiers.szCodeApplicationForTdoFrm);
                        // tdoNoEnreg is this run's counter. The dossier key goes to tdoNoEnregDos,
                        // which is the column the deletion queries compare against.
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRcdDest.rcdDest,
                                                         "tdoNoEnreg",
                                                        lcptNoEnregLu);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDest.rcdDest,
                                                         "tdoCodeDossier",
                                                         myADORs, "dosCodeDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDest.rcdDest,
                                                         "tdoNoEnregDos",
                                                        myADORs, "dosNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDest.rcdDest,
                                                         "tdoGroupeDossier",
                                                         myADORs, "dosGroupeDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDest.rcdDest,
                                                         "tdoLibelleDossier",
                                                         myADORs, "dosNomDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDest.rcdDest,
                                                         "tdoRaisonSociale",
                                                         myADORs, "dosRaisonSociale");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDest.rcdDest,
                                                         "tdoSiret",
                                                         myADORs, "dosSiret");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDest.rcdDest,
                                                         "tdoAdresse1",
                                                         myADORs, "dosAdresse1");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDest.rcdDest,
                                                         "tdoAdresse2",
                                                         myADORs, "dosAdresse2");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDest.rcdDest,
                                                         "tdoCodePostal",
                                                         myADORs, "dosCodePostal");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDest.rcdDest,
                                                         "tdoVille",
                                                         myADORs, "dosVille");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDest.rcdDest,
                                                         "tdoPhone",
                                                         myADORs, "dosTelephone");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDest.rcdDest,
                                                         "tdoEmail",
                                                         myADORs, "dosEmail");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDest.rcdDest,
                                                         "tdoFax",
                                                         myADORs, "dosFax");
                        // 027 - 13/06/2014 ajouter
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDest.rcdDest,
                                                         "tdoDosGuid",
                                                         myADORs, "dosGuid");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDest.rcdDest,
                                                         "tdoTypeDossier",
                                                         myADORs, "dosType");
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strRcdDest,
                                                          strArgArg);
                        myADORs.MoveNext();
                    }
                    else
                    {
                        bFinBcle = true;
                    }
                }
            }
            // Source and destination are both closed before the pruning Delete statements below
            // run against TempDossiers.
            myADORs.Close();
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strRcdDest, strArgArg);

            // 008.3 supprimer les dossiers sans missions si on ne doit pas les sélectionner dans les états
            // 014.1 debut
            // strFiltrePrcp01.bDossiersWithoutMissionsFrm est vrai uniquement si ce n'est pas une application avec dossier : 038 (modif le 28/10/2020)
            // donc la ligne ci-dessous est suffisante (inutile de faire le bDossiersAppli = ...
            if (strFiltrePrcp01Arg.strFiltreDossiers.bDossiersWithoutMissionsFrm)
            {
                // Passing false leaves out 'Not ', so this call removes the TempDossiers rows
                // whose dossier number appears in Missions.
                SupprInTdoDossiersWithOrWithoutMissions(ref strArgArg,
                       ref strFiltrePrcp01Arg,
                         false);
            }
            // 035 : 05/01/2018
            if (strFiltrePrcp01Arg.strFiltreDossiers.bDossiersWithoutCompteClientFrm)
            {
                // Passing true leaves out 'Not ', so this call removes the rows whose dossier has
                // a non-empty dosCompteClient.
                SupprInTdoDossiersWithoutCompteClient(ref strArgArg,
                       ref strFiltrePrcp01Arg,
                         true);
            }
            // 012.3 : ajouter le no du compte client du dossier
            ClassesDAO.Tgi25.RensFieldTdoNoCompte(ref strArgArg,
                                        strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm,
                                        strFiltrePrcp01Arg.strFiltreDossiers.szCodeApplicationForTdoFrm);
            // Closes the connection opened at the start of the method. Both pruning calls and the
            // Tgi25 update ran on it.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);

        } // fin remplir la table

        //============================================================================
        // Inputs : strArg (struArg : structure de fonctionnement des appels par Coala)
        //============================================================================
        public void LancerRemplitTableTempDossiersWithQryRptDossiersWithStruArg(
            StruArg strArgArg)
        {
            // Here the filter is built from ArgumentsDAO, from its ODBC data copy and its
            // strFiltrePrcp01 passed by ref, instead of being supplied by the caller. That is the
            // difference from the StruTbaTbq entry point.
            StruFiltrePrcp01 strFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR).GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            
            // strFiltrePrcp01 is local, so the query, the pruning and the Tgi25 call all see this
            // freshly built filter.
            RemplirTableTempDossiersWithQryRptDossiers(ref strArgArg, ref strFiltrePrcp01);
        }

        //============================================================================
        // Inputs : strArg (struArg : structure de fonctionnement des appels par Coala)
        //============================================================================
        public void LancerRemplitTableTempDossiersWithQryRptDossiersWithStruTbaTbq(
            ref StruTbaTbq strTbaTbqArg)
        {
            // No filter is built here. The one carried in strTbaTbqArg is used as given, and since
            // both parts are passed by ref, any change made to them while the table is filled
            // shows up in the caller's strTbaTbqArg.
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            RemplirTableTempDossiersWithQryRptDossiers(
                ref strTbaTbqArg.strArg,
                ref strTbaTbqArg.strFiltrePrcp01);
        }
        //============================================================================
        // Eff# 014.1 fin
        // Purpose: remplir la table temporaire TempRptProdUser
        // avec les données du select de la production déjà valorisée dans l'état
        //============================================================================
        private void RemplirTempRptProdUser(ref StruEleFact strEleFactArg)
        {
            // 020.10 ouvrir avant la requête pour utilsier la requête de recherche Where
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEleFactArg.strArg,  // 020.10
                                             3,
                                             EnumBaseOpened.BaseGI,
                                             EnumAffDialogException.No,
                                             EnumEndPrgException.No);
            // The clearing runs even when bRemplitQryWherePourTempRptProdUser later returns false,
            // in which case no new row is written after it.
            ClassesDAO.SupprTablesTemp01.SupprTempRptProdUser(strEleFactArg.strArg,
                    strEleFactArg.szCodeAppliEleFact,
                    EnumValueFieldTruAfficher.WithoutValue,
                    EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
            ArgumentsDAO.AffCompteurInFrmMain01("Recherche table production");
            // A false result skips all reading and goes straight to closing the base.
            if (ClassesDAO.ElementsFacturation01.bRemplitQryWherePourTempRptProdUser(ref strEleFactArg))
            {
                // Reset so that RemplirTempRptProdUserBoucle numbers rows from 1, and so that the
                // lNoEnregTru > 0 test below reflects only this run.
                strEleFactArg.lNoEnregTru = 0;
                // The destination is prepared once here and stays open across every batch read by
                // RemplirTempRptProdUserBoucle.
                ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strEleFactArg.strRcdDestTru,
                                              strEleFactArg.strArg);
                // Runs after the where clause is built and before the counting call, which reads
                // strEleFactArg.strRuptBclePro.
                ClassesDAO.ElementsFacturation02.RemplirStruPourEleFactAfterQryWhere(ref strEleFactArg);
                // Eff# 016.1 debut
                if (
                    ClassesDAO.LibraryBdd.bCpterEnregBeforeLireBcleWithStruRuptBclePro(ref strEleFactArg.strRuptBclePro,
                    ref strEleFactArg.strArg)
                )
                {
                    ClassesDAO.LibraryBdd.AvantDebutBouclePrincipaleWithStruRuptBclePro(ref strEleFactArg.strRuptBclePro);
                    // The batch method's bFinBcle is a local, so this flag changes only through
                    // the LibraryBdd calls that take strRuptBclePro by ref. Those are the end test
                    // below and the query builder called inside the batch method.
                    while (!strEleFactArg.strRuptBclePro.bFinBcle)
                    {
                        // When the test returns true, no batch is read on that pass and the while
                        // condition is checked again.
                        if (!ClassesDAO.LibraryBdd.bTesteFinBclePrincipaleBorneWithStruRuptBclePro(ref strEleFactArg.strRuptBclePro))
                        {
                            RemplirTempRptProdUserBoucle(ref strEleFactArg);
                        }// if b fin bcle
                    } // fin du while !strRuptBclePro.bFinBcle
                }
                else if (strEleFactArg.strRuptBclePro.lNombreEnregPro > 0)
                {
                    // si le curseur adoDbCoalaRs.Cursorlocation = adUseClient
                    // la méthode RecordCount retourne -1,
                    // dans ce cas, alors que des données peuvent avoir été lues on passe pas dans la boucle
                    // par conséquent on teste la valeur de strRuptBclePro.lNombreEnregPro qui doit être gérée
                    // dans la méthode bCpterEnregBeforeLireBcleWithStruRuptBclePro
                    RemplirTempRptProdUserBoucle(ref strEleFactArg);
                } // if bCpterEnrerBeforePourBcle

                // Eff# 016.1 fin
                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strEleFactArg.strRcdDestTru, strEleFactArg.strArg);
                // The counter is above 0 only if at least one row was written. Only then are the
                // true result recorded and the labels filled, and with no rows neither step runs.
                if (strEleFactArg.lNoEnregTru > 0)
                {
                    ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInPathFileNameResultTest(ref strEleFactArg.strArg, true);
                    // 025.3 assurer la fixation des montants
                    ClassesDAO.ElementsFacturation01.RensLibelleTempRptProdUser(ref strEleFactArg);
                }
            }

            // Closes the connection opened at the top. Both the filled path and the empty-where
            // path reach this line.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEleFactArg.strArg.strTbaSql);
        } // fin de RemplirTempRptProdUser
        //============================================================================
        // Purpose: Pour etat de la production sous access
        // Inputs : strArgArg (struArg : structure de fonctionnement des appels par Coala)
        //============================================================================
        public void LancerRemplirTempRptProdUserWithStruArg(StruArg strArgArg)
        {
            // The element structure is set up in sequence before the filler runs: Initialize, then
            // the application code and StruArg, then the country and currency decimals, and
            // finally the filter.
            StruEleFact strEleFact = new StruEleFact(ArgumentsDAO, ClassesDAO);
            AppliFiltrePrcp01 appliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            strEleFact.Initialize();
            strEleFact.SetCodeAppliEleFactAndStruArg(ref strArgArg);
            strEleFact.SetCodePaysAndDecimalesForMonnaie();
            // The filter comes from ArgumentsDAO, as in the dossier entry point that takes a
            // StruArg.
            strEleFact.strFiltrePrcp01 = appliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            RemplirTempRptProdUser(ref strEleFact);
        }

        /// <summary>
        /// Same setup as the StruArg variant, except the application code and StruArg come by ref
        /// from strTbaTbqArg.strArg. The filter is taken from strTbaTbqArg instead of being built
        /// from ArgumentsDAO.
        /// </summary>
        public void LancerRemplirTempRptProdUserWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg)
        {
            StruEleFact strEleFact = new StruEleFact(ArgumentsDAO, ClassesDAO);
            strEleFact.Initialize();
            strEleFact.SetCodeAppliEleFactAndStruArg(ref strTbaTbqArg.strArg);
            strEleFact.SetCodePaysAndDecimalesForMonnaie();
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            // Assigned after the status line is prepared and before RemplirTempRptProdUser, which
            // is the first code to read it.
            strEleFact.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;
            RemplirTempRptProdUser(ref strEleFact);
        }
    }
}
