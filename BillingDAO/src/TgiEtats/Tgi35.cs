/*
 * Builds the temporary tables behind two budget reports, one per public entry point, both working
 * on a StruPortefClient passed by reference that carries the arguments, the JeuCmaOrig recordset,
 * the strRuptData group accumulators, strNameMois and the row counters. Each entry clears its temp
 * tables, forces a set of filter flags, and has Tgi07 fill TempBudgAct12 on a side connection
 * opened from a clone of strArg, closing the caller's connection first and reopening it
 * afterwards. RensAdresseCabinetOnTuc then enriches TempBudgAct12 through SQL updates. The
 * synthesis entry goes further: GarderDonnees3DerniersMillesimesOnTba puts up to three millesime
 * codes into strNameMois, the control-break fill then needs those names to place each group's
 * amount in one of three columns of the destination rows, and the rows are finally moved from Tst
 * to Tsc grouped on entity, dossier and category.
 */
using System;

using System.Windows.Forms;

using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using Microsoft.VisualBasic;
using BillingDAO.LibrariesBdd;
using System.Diagnostics.CodeAnalysis;
using ADODB;

using CalneLia.BillingCore.Database;

namespace BillingDAO.TgiEtats
{
    /// <summary>
    /// Keeps the two containers given to the constructor and reaches every helper through
    /// ClassesDAO; every method takes the StruPortefClient by ref, so cursor positions, counters
    /// and accumulators it changes stay visible to the caller and to the next method in the
    /// sequence.
    /// </summary>
    public class Tgi35
    {
        ArgumentsDAO ArgumentsDAO { get; set; }
        ClassesDAO ClassesDAO { get; set; }
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// The query helper is built from the same two containers that are stored, so it works
        /// against the same arguments and helpers as this class.
        /// </summary>
        public Tgi35(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        #region "EtatBudgetsAvancementMission"

        /// <summary>
        /// Inner pass for one outer group. When bCpterEnreg... returns true, the records are
        /// handled in batches driven by strRuptBclePro and the batch worker runs once for each step
        /// that bTesteFinBcle... does not mark as finished; otherwise the worker runs a single
        /// time, and only if lNombreEnregPro counted at least one record, so an empty group writes
        /// nothing.
        /// </summary>
        private void RemplirTableTempSvTempsEntGrpWithTempBudgAct01Rupt(ref StruPortefClient strPortefClientArg)
        {
            if (ClassesDAO.LibraryBdd.bCpterEnregBeforeLireBcleWithStruTpiRuptAndStruRuptBclePro(
                    ref strPortefClientArg.strTpiRupt, ref strPortefClientArg.strArg)
                    )
            {
                ClassesDAO.LibraryBdd.AvantDebutBouclePrincipaleWithStruRuptBclePro(ref strPortefClientArg.strTpiRupt.strRuptBclePro);
                // bFinBcle is not set in this method; the loop ends only when the library calls
                // that take strRuptBclePro by ref set it.
                while (!strPortefClientArg.strTpiRupt.strRuptBclePro.bFinBcle)
                {
                    if (!ClassesDAO.LibraryBdd.bTesteFinBclePrincipaleBorneWithStruRuptBclePro(ref strPortefClientArg.strTpiRupt.strRuptBclePro))
                    {
                        RemplirTableTempSvTempsEntGrpWithTempBudgAct01RuptBoucle(ref strPortefClientArg);
                    }
                }
            }
            else
            {
                if (strPortefClientArg.strTpiRupt.strRuptBclePro.lNombreEnregPro > 0)
                {
                    RemplirTableTempSvTempsEntGrpWithTempBudgAct01RuptBoucle(ref strPortefClientArg);
                }
            }
        }

        /// <summary>
        /// Extends the held group with the current row: both the running total and the row's
        /// lfaMontant pass through lfNullZero before they are added, e.g. a total of 120.5 and a
        /// row amount of 30 leave 150.5 in vlfMontantFacture001.
        /// </summary>
        private void CumulCpteursCAFactuVersTst(ref StruPortefClient strPortefClientArg)
        {
            strPortefClientArg.strRuptData.vlfMontantFacture001 = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantFacture001) +
            ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "lfaMontant"));
        }

        /// <summary>
        /// Look-ahead test for the control break: returns true when the current row of JeuCmaOrig
        /// differs from the held group on category, entity, dossier or millesime. All four checks
        /// run and any single mismatch is enough, e.g. held (CatA, E1, D1, M1) against a row (CatA,
        /// E1, D2, M1) gives true through the dossier test alone. Both sides go through szNullVide
        /// so the held value and the row value are compared in the same form.
        /// </summary>
        private bool bTestAjoutCAFactuVersTst(ref StruPortefClient strPortefClientArg)
        {
            bool bTestAjoutCAFactuVersTst = false;

            if (ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCategorie) !=
                    ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "cafCodeCategorie"))
                    )
            {
                bTestAjoutCAFactuVersTst = true;
            }

            if (ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeEntite) !=
                    ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "grpCodeEntite"))
                    )
            {
                bTestAjoutCAFactuVersTst = true;
            }

            if (ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeDossier) !=
                    ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "misCodeDossier"))
                    )
            {
                bTestAjoutCAFactuVersTst = true;
            }

            if (ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeMillesime) !=
                    ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "misCodeMillesime"))
                    )
            {
                bTestAjoutCAFactuVersTst = true;
            }

            return (bTestAjoutCAFactuVersTst);
        }

        /// <summary>
        /// Writes the held group as one destination row, but only when its millesime equals one of
        /// the three slot names in strNameMois; a group whose millesime matches none of them is not
        /// written and lNoEnregTst is not advanced. The amount goes to the tstTempsJanvier,
        /// tstTempsFevrier or tstTempsMars column whose slot (01, 02 or 03) holds that millesime,
        /// so the slot names must be filled by GarderDonnees3DerniersMillesimesOnTba before this
        /// runs.
        /// </summary>
        private void AjoutUnEnregCAFactureTst(ref StruPortefClient strPortefClientArg)
        {
            bool bTreatment = false;

            if (strPortefClientArg.strNameMois.szNameMois01 ==
                strPortefClientArg.strRuptData.vszCodeMillesime)
            {
                bTreatment = true;
            }
            if (strPortefClientArg.strNameMois.szNameMois02 ==
                strPortefClientArg.strRuptData.vszCodeMillesime)
            {
                bTreatment = true;
            }
            if (strPortefClientArg.strNameMois.szNameMois03 ==
                strPortefClientArg.strRuptData.vszCodeMillesime)
            {
                bTreatment = true;
            }

            if (bTreatment)
            {
                // Raised before the row is added so the first written row gets tstNoEnreg 1 and
                // the numbers run 1, 2, 3 across the whole fill, which
                // RemplirTableTempSvTempsEntGrpWithTempBudgAct01 resets to 0.
                strPortefClientArg.lNoEnregTst = strPortefClientArg.lNoEnregTst + 1;

                //Add new
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strPortefClientArg.strRcdDestTst, strPortefClientArg.strArg);

                //Remplir la table 38
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstNoPoste", strPortefClientArg.strArg.GetUserIdCoalaFrm());
                // The record numbers and codes written here all come from strRuptData as set by
                // InitCpteursCAFactuVersTst, that is from the row that seeded the group, not from
                // the row that ended it.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstNoEnreg",
                    new Nullable<System.Int32>(strPortefClientArg.lNoEnregTst));
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstNoEnregGrp",
                    strPortefClientArg.strRuptData.vlNoEnregGrp);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstNoEnregMic", strPortefClientArg.strRuptData.vlNoEnregMic);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstNoEnregMis", strPortefClientArg.strRuptData.vlNoEnregMis);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstNoEnregDos", strPortefClientArg.strRuptData.vlNoEnregDos);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstCodeEntite", strPortefClientArg.strRuptData.vszCodeEntite);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstCodeDossier", strPortefClientArg.strRuptData.vszCodeDossier);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstLibelleDossier",
                    strPortefClientArg.strRuptData.vszLibelleDossierTpi);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstCategorie", strPortefClientArg.strRuptData.vszCategorie);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstCodeMillesime", strPortefClientArg.strRuptData.vszCodeMillesime);

                // Tgi05 receives the new row and strNameMois before any amount is set; the three
                // tests that follow use the same strNameMois names that let the row through above,
                // so at least one of them places the amount.
                ClassesDAO.Tgi05.RensTempSvTempsEntGrpNameMois(ref strPortefClientArg.strRcdDestTst.rcdDest,
                    ref strPortefClientArg.strNameMois);
                if (strPortefClientArg.strNameMois.szNameMois01 ==
                    strPortefClientArg.strRuptData.vszCodeMillesime)
                {
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTst.rcdDest,
                        "tstTempsJanvier", strPortefClientArg.strRuptData.vlfMontantFacture001);
                }
                if (strPortefClientArg.strNameMois.szNameMois02 ==
                    strPortefClientArg.strRuptData.vszCodeMillesime)
                {
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTst.rcdDest,
                        "tstTempsFevrier", strPortefClientArg.strRuptData.vlfMontantFacture001);
                }
                if (strPortefClientArg.strNameMois.szNameMois03 ==
                    strPortefClientArg.strRuptData.vszCodeMillesime)
                {
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTst.rcdDest,
                        "tstTempsMars", strPortefClientArg.strRuptData.vlfMontantFacture001);
                }

                // Commits the new row; each field setter has to sit between AddNewRecordSetRcdDest
                // and this call to be written with the row.
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strPortefClientArg.strRcdDestTst, strPortefClientArg.strArg);
                //Fin Add new
            }
        }

        /// <summary>
        /// Starts a new held group from the current row of JeuCmaOrig: the row's lfaMontant seeds
        /// the total rather than being added to it, and the keys, dossier label and record numbers
        /// are stored in strRuptData, where bTestAjoutCAFactuVersTst compares against them and
        /// AjoutUnEnregCAFactureTst writes them out.
        /// </summary>
        private void InitCpteursCAFactuVersTst(ref StruPortefClient strPortefClientArg)
        {
            strPortefClientArg.strRuptData.vlfMontantFacture001 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "lfaMontant");
            strPortefClientArg.strRuptData.vszCategorie = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig,
                    "cafCodeCategorie");
            strPortefClientArg.strRuptData.vszCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "grpCodeEntite");
            strPortefClientArg.strRuptData.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "misCodeDossier");
            strPortefClientArg.strRuptData.vszCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig,
                "misCodeMillesime");
            strPortefClientArg.strRuptData.vszLibelleDossierTpi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig,
                    "nomDossier001");
            strPortefClientArg.strRuptData.vlNoEnregGrp = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig,
                    "grpNoEnreg");
            strPortefClientArg.strRuptData.vlNoEnregMic = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig,
                    "micNoEnreg");
            strPortefClientArg.strRuptData.vlNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig,
                    "misNoEnreg");
            strPortefClientArg.strRuptData.vlNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig,
                    "misNoEnregDos");
        }

        /// <summary>
        /// Control-break worker for one batch: opens JeuCmaOrig on the query built from
        /// strRuptBclePro and, for each row, moves one row ahead to decide whether the held group
        /// ends. Trace with rows (A,10), (A,5), (B,7): the first row seeds A with 10; the move
        /// lands on (A,5), keys match, total 15; the next move lands on (B,7), keys differ, A is
        /// written with 15 and B seeded with 7; the last move hits EOF, B is written with 7, and
        /// the next pass ends the loop.
        /// </summary>
        private void RemplirTableTempSvTempsEntGrpWithTempBudgAct01RuptBoucle(ref StruPortefClient strPortefClientArg)
        {
            string szQry;
            bool bFinBcle;
            //Liste filtrée ou pas de budget actifs
            szQry = ClassesDAO.LibraryBdd.szRenvQryForSelectBoucleWithStruRuptBclePro(ref strPortefClientArg.strTpiRupt.strRuptBclePro);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPortefClientArg.JeuCmaOrig, szQry, strPortefClientArg.strArg);
            // An empty result skips the loop but still reaches the Close below, so JeuCmaOrig is
            // closed on every path.
            if (strPortefClientArg.JeuCmaOrig.RecordCount > 0)
            {
                strPortefClientArg.JeuCmaOrig.MoveFirst();
                bFinBcle = false;
                while (!bFinBcle)
                {
                    if (!(strPortefClientArg.JeuCmaOrig.EOF))
                    {
                        // bDebBcle is cleared on its first use, so this seeding runs only while
                        // the flag is still set; later groups are seeded right after a write
                        // below.
                        if (strPortefClientArg.strTpiRupt.bDebBcle)
                        {
                            strPortefClientArg.strTpiRupt.bDebBcle = false;
                            InitCpteursCAFactuVersTst(ref strPortefClientArg);
                        }

                        // The move comes before the test, so the comparison and the summing below
                        // apply to the newly reached row, never to the one that seeded the group.
                        strPortefClientArg.JeuCmaOrig.MoveNext();
                        if (strPortefClientArg.JeuCmaOrig.EOF)
                        {
                            // Running off the end closes the last held group, which has no
                            // following row to trigger the key test.
                            AjoutUnEnregCAFactureTst(ref strPortefClientArg);
                        }
                        else
                        {
                            // A key change writes the group just finished and only then reseeds
                            // from the new row; swapping these two calls would write the new row's
                            // keys with the new row's amount instead.
                            if (bTestAjoutCAFactuVersTst(ref strPortefClientArg))
                            {
                                AjoutUnEnregCAFactureTst(ref strPortefClientArg);
                                InitCpteursCAFactuVersTst(ref strPortefClientArg);
                            }
                            else
                            {
                                CumulCpteursCAFactuVersTst(ref strPortefClientArg);
                            }
                        }

                        // Progress is shown once more than 55 rows have been written since the
                        // last display. With lCpteurBis starting at -100000 the first check passes
                        // at once (0 > -99945); after a display at 0 the next comes when
                        // lNoEnregTst reaches 56.
                        if (strPortefClientArg.lNoEnregTst >
                            strPortefClientArg.lCpteurBis + 55)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01
                                (
                                    "Rechercher les données " +
                                    Convert.ToString(strPortefClientArg.lNoEnregTst)
                                );
                            strPortefClientArg.lCpteurBis = strPortefClientArg.lNoEnregTst;
                        }
                    }
                    else
                    {
                        bFinBcle = true;
                    }
                }
            }
            // Closed on every path so the next batch can reopen the same JeuCmaOrig on a new
            // query.
            strPortefClientArg.JeuCmaOrig.Close();
        }

        /// <summary>
        /// Outer driver of the control-break fill: resets the accumulators and counters, has Tgi04
        /// set the source query and where part in strTpiRupt, then either loops over the outer
        /// recordset rcdTpi calling the inner pass once per row, or, when no split is needed, calls
        /// it once if lNbreEnregInTable counted any record. All rows are written through
        /// strRcdDestTst, prepared at the start and closed at the end.
        /// </summary>
        private void RemplirTableTempSvTempsEntGrpWithTempBudgAct01(ref StruPortefClient strPortefClientArg)
        {
            // Prepares strRcdDestTst before any row is added, since AjoutUnEnregCAFactureTst adds
            // to it directly.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strPortefClientArg.strRcdDestTst, strPortefClientArg.strArg);

            ClassesDAO.Tgi02.RazCompteursStruRuptData(ref strPortefClientArg.strRuptData);
            strPortefClientArg.iNoTable = 41; //TempSvTempsEntGrp

            // Set far below zero so the first progress check in the batch worker passes at once.
            strPortefClientArg.lCpteurBis = -100000;
            // Numbering of written rows restarts here for each fill.
            strPortefClientArg.lNoEnregTst = 0;

            // The reset comes before Tgi04 fills the query parts, so the source and where clause
            // set on the next lines are the ones the rupture calls see.
            strPortefClientArg.strTpiRupt.Initialize();
            ClassesDAO.Tgi04.RenvQryOrigBudgTacDataBrutes(ref strPortefClientArg);
            strPortefClientArg.strTpiRupt.szQryWhereAll =
                ClassesDAO.Tgi04.szRenvQryWhereForTpi(ref strPortefClientArg);
            if (ClassesDAO.LibraryBdd.bTesterIfNeedRuptureWithStruTpiRupt(ref strPortefClientArg.strTpiRupt,
                                                                            ref strPortefClientArg.strArg
                                                                            )
                )
            {
                if (ClassesDAO.LibraryBdd.bAvantDebutBouclePrincipaleWithStruTpiRupt(ref strPortefClientArg.strTpiRupt, ref strPortefClientArg.strArg))
                {
                    // Each pass hands the current rcdTpi row to the library and the inner pass,
                    // then moves on; at EOF bFinBcle is set and the loop ends.
                    while (!strPortefClientArg.strTpiRupt.bFinBcle)
                    {
                        if (!(strPortefClientArg.strTpiRupt.rcdTpi.EOF))
                        {
                            ClassesDAO.LibraryBdd.AppelDansBouclePrincipaleWithStruTpiRupt(ref strPortefClientArg.strTpiRupt);

                            RemplirTableTempSvTempsEntGrpWithTempBudgAct01Rupt(ref strPortefClientArg);
                            strPortefClientArg.strTpiRupt.rcdTpi.MoveNext();
                        }
                        else
                        {
                            strPortefClientArg.strTpiRupt.bFinBcle = true;
                        }
                    }
                }
                // Runs whether or not the setup call above returned true, so the closing step
                // follows every split attempt.
                ClassesDAO.LibraryBdd.ApresFinBouclePrincipaleWithStruTpiRupt(ref strPortefClientArg.strTpiRupt);
            }
            else
            {
                // Without a split, the inner pass runs once on the query that
                // RenvQryWithoutBoucleWithStruTpiRupt sets, and only if lNbreEnregInTable found
                // rows.
                if (strPortefClientArg.strTpiRupt.lNbreEnregInTable > 0)
                {
                    ClassesDAO.LibraryBdd.RenvQryWithoutBoucleWithStruTpiRupt(ref strPortefClientArg.strTpiRupt);
                    RemplirTableTempSvTempsEntGrpWithTempBudgAct01Rupt(ref strPortefClientArg);
                }
            }

            // Closed after the last write of the fill, whichever branch ran.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strPortefClientArg.strRcdDestTst, strPortefClientArg.strArg);
        }

        /// <summary>
        /// Enriches TempBudgAct12 with four UPDATE statements, each limited by the same where part
        /// from Tgi07 for this user and vszCodeApplicationForTbt: cabinet name and address from
        /// Dossiers, the two mission-letter flags from MissionAutre, and the advancement
        /// percentage. The statements set distinct columns, and the last reads only
        /// tucNombreMinutesTotalPro and tucNombreMinutesTotalBua, which none of them write.
        /// </summary>
        private void RensAdresseCabinetOnTuc(ref StruPortefClient strPortefClientArg)
        {
            string szQry;
            string szTemp;

            // Built once and appended after "And" in each statement, so it has to be a bare
            // condition without its own Where.
            szTemp = ClassesDAO.Tgi07.
                szRenvWhereTucNoPosteCodeApplication(
                    ref strPortefClientArg.strArg, strPortefClientArg.vszCodeApplicationForTbt, false
                    ,
                    // bRenvWhereForSelect
                    true
                    );

            szQry = "UPDATE TempBudgAct12 ";
            szQry = szQry + "Set TempBudgAct12.tucCabinetRaisonSociale = Dossiers.dosRaisonSociale, ";
            szQry = szQry + "TempBudgAct12.tucCabinetAdresse1 = Dossiers.dosAdresse1, ";
            szQry = szQry + "TempBudgAct12.tucCabinetAdresse2 = Dossiers.dosAdresse2, ";
            szQry = szQry + "TempBudgAct12.tucCabinetAdresse3 = Dossiers.dosAdresse3, ";
            szQry = szQry + "TempBudgAct12.tucCabinetAdresses = ";
            // Each address part is wrapped in IsNull(..., '') so one null part does not turn the
            // whole SQL Server concatenation null, and the joined text is cut to 150 characters;
            // parts 'A', null and 'C' give 'A  C' with two spaces.
            szQry = szQry + "SubString(IsNull(Dossiers.dosAdresse1, '') + ' ' + IsNull(Dossiers.dosAdresse2, '')";
            szQry = szQry + " + ' ' + IsNull(Dossiers.dosAdresse3, ''), 1, 150), ";
            szQry = szQry + "TempBudgAct12.tucCabinetCodePostal = Dossiers.dosCodePostal, ";
            szQry = szQry + "TempBudgAct12.tucCabinetCommune = Dossiers.dosVille, ";
            // Cut to its first 50 characters, with a null form given as an empty string.
            szQry = szQry + "TempBudgAct12.tucCabinetFormeJuridique = SubString(IsNull(Dossiers.dosFormeJuridique, ''), 1, 50) ";
            szQry = szQry + " From TempBudgAct12, Dossiers ";
            szQry = szQry + Strings.Space(1) + "Where" + Strings.Space(1);
            // Rows are matched by tucCodeEntite equal to dosCodeDossier; a row without a matching
            // Dossiers entry keeps its cabinet columns unchanged.
            szQry = szQry + "(TempBudgAct12.tucCodeEntite = Dossiers.dosCodeDossier) And ";
            szQry = szQry + szTemp;
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strPortefClientArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            szQry = "UPDATE TempBudgAct12 ";
            // The value set is whatever SQL integer iRenvIntegerWithBoolean gives for true; rows
            // with no MissionAutre match, or with miaLettreDeMission other than 1, are left as
            // they were.
            szQry = szQry + "Set TempBudgAct12.tucLettreMission = " +
                ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            szQry = szQry + " From TempBudgAct12, MissionAutre ";
            szQry = szQry + Strings.Space(1) + "Where" + Strings.Space(1);
            szQry = szQry + "(TempBudgAct12.tucNoEnregMis = MissionAutre.miaNoEnregMis) And ";
            szQry = szQry + szTemp;
            szQry = szQry + " And MissionAutre.miaLettreDeMission = 1";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strPortefClientArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            szQry = "UPDATE TempBudgAct12 ";
            // Same pattern as the previous update, keyed on miaLettreMissionSigneeParClient
            // instead.
            szQry = szQry + "Set TempBudgAct12.tucLettreMissionSignee = " +
                ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            szQry = szQry + " From TempBudgAct12, MissionAutre ";
            szQry = szQry + Strings.Space(1) + "Where" + Strings.Space(1);
            szQry = szQry + "(TempBudgAct12.tucNoEnregMis = MissionAutre.miaNoEnregMis) And ";
            szQry = szQry + szTemp;
            szQry = szQry + " And MissionAutre.miaLettreMissionSigneeParClient = 1";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strPortefClientArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            szQry = "UPDATE TempBudgAct12 ";
            szQry = szQry + "Set TempBudgAct12.tucPCentAvancement = ";
            // The percentage is tucNombreMinutesTotalPro divided by tucNombreMinutesTotalBua,
            // scaled by the value of dbo.lfGIRenv100Pourcent(); the final condition skips rows
            // where the divisor is null or zero, so those rows keep their previous percentage and
            // the statement raises no divide-by-zero error.
            szQry = szQry + "(tucNombreMinutesTotalPro / tucNombreMinutesTotalBua) * dbo.lfGIRenv100Pourcent()";
            szQry = szQry + Strings.Space(1) + "Where" + Strings.Space(1);
            szQry = szQry + szTemp;
            szQry = szQry + " And IsNull(TempBudgAct12.tucNombreMinutesTotalBua, 0) <> 0";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strPortefClientArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

        }

        /// <summary>
        /// Reads TempBudgAct01 for this application sorted by tbaCodeMillesime descending and
        /// stores the first three distinct codes in strNameMois slots 01, 02 and 03, setting
        /// szNameMois and vszAnneeMois alike. On meeting a fourth distinct code it stops and
        /// deletes this user's rows for the application whose code sorts strictly below that fourth
        /// code. Trace with codes E, E, D, C, B, A: the slots get E, D and C, B is the fourth, and
        /// only the A rows are deleted.
        /// </summary>
        private void GarderDonnees3DerniersMillesimesOnTba(ref StruPortefClient strPortefClientArg)
        {
            string szQry;
            bool bFinBcle;
            bool bEnregDeb;
            string szMillesime = "";
            string szMillesimedetect = "";
            int idx;
            string szMillesimeOrderBy;

            szMillesimedetect = "";
            // Descending order makes the first distinct codes met the highest ones, so slot 01
            // gets the top code.
            szMillesimeOrderBy = "tbaCodeMillesime DESC";
            szQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct01(
                strPortefClientArg.strArg, strPortefClientArg.vszCodeApplicationForTba,
                szMillesimeOrderBy);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPortefClientArg.JeuCmaOrig, szQry,
                strPortefClientArg.strArg);
            if (strPortefClientArg.JeuCmaOrig.RecordCount > 0)
            {
                strPortefClientArg.JeuCmaOrig.MoveFirst();
                bFinBcle = false;
                bEnregDeb = true;
                idx = 0;
                while (!bFinBcle)
                {
                    if (!(strPortefClientArg.JeuCmaOrig.EOF))
                    {
                        // The first row seeds slot 01 and starts the distinct count at 1.
                        if (bEnregDeb)
                        {
                            bEnregDeb = false;
                            szMillesimedetect =
                                ClassesDAO.CopyLibrary.szNullVide
                                (ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tbaCodeMillesime"));
                            idx = idx + 1;
                            strPortefClientArg.strNameMois.szNameMois01 = szMillesimedetect;
                            strPortefClientArg.strNameMois.vszAnneeMois01 = szMillesimedetect;
                        }

                        // Moves before comparing, so each code read is checked against the last
                        // distinct one; equal codes sit next to each other in the sorted read and
                        // are passed over.
                        strPortefClientArg.JeuCmaOrig.MoveNext();
                        if (!strPortefClientArg.JeuCmaOrig.EOF)
                        {
                            if (szMillesimedetect !=
                                ClassesDAO.CopyLibrary.szNullVide
                                (ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tbaCodeMillesime"))
                                )
                            {
                                szMillesimedetect =
                                    ClassesDAO.CopyLibrary.szNullVide
                                    (ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tbaCodeMillesime"));
                                idx = idx + 1;
                                // idx only reaches 2, 3 and 4 here, since it rises by one per new
                                // code and the loop stops at 4.
                                switch (idx)
                                {
                                    case 2:
                                        strPortefClientArg.strNameMois.szNameMois02 = szMillesimedetect;
                                        strPortefClientArg.strNameMois.vszAnneeMois02 = szMillesimedetect;
                                        break;
                                    case 3:
                                        strPortefClientArg.strNameMois.szNameMois03 = szMillesimedetect;
                                        strPortefClientArg.strNameMois.vszAnneeMois03 = szMillesimedetect;
                                        break;
                                    case 4:
                                        // The fourth code is the cut-off for the delete below;
                                        // reaching it ends the scan without reading further rows.
                                        szMillesime = szMillesimedetect;
                                        bFinBcle = true;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        bFinBcle = true;
                    }
                }
            }
            // Closed on every path, including an empty table, before the delete is built.
            strPortefClientArg.JeuCmaOrig.Close();

            // With fewer than four distinct codes szMillesime stays empty, its length is 0 and
            // nothing is deleted; slots not reached in the scan keep whatever strNameMois already
            // held.
            if (Strings.Len(szMillesime) > 0)
            {
                szQry = "Delete From TempBudgAct01 ";
                szQry = szQry + Strings.Space(1) + "Where" + Strings.Space(1);

                szQry = szQry + "TempBudgAct01.tbaNoPoste = " + 
                                        ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strArg.GetUserIdCoalaFrm(), false);

                szQry = szQry + " And tbaCodeApplication = " + 
                        ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.vszCodeApplicationForTba, false);

                // Compared in SQL against the string literal szRenvChaineSQL builds, so the
                // cut-off follows the string order of the codes.
                szQry = szQry + " And TempBudgAct01.tbaCodeMillesime < " +
                        ClassesDAO.Library.szRenvChaineSQL(szMillesime, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strPortefClientArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            return;
        }

        /// <summary>
        /// Moves rows from Tst to Tsc through Tgi05 on a connection opened from
        /// strTraitTstArg.strArg. The caller's connection is closed first, the trait struct takes
        /// its application code and arg from the caller's strArg, and after the transfer the trait
        /// connection is closed and the caller's reopened, so the caller gets its strArg back open.
        /// </summary>
        public void TransfertTstVersTscWithPortefClient(ref StruPortefClient strPortefClientArg, ref StruTraitTst strTraitTstArg)
        {
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPortefClientArg.strArg.strTbaSql);
            strTraitTstArg.SetCodeAppliEleFactAndStruArg(ref strPortefClientArg.strArg);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTraitTstArg.strArg, 3,
                                                        ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes,
                                                        EnumEndPrgException.No
                                                        );
            ClassesDAO.Tgi05.TransfertTstVersTsc(ref strTraitTstArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTraitTstArg.strArg.strTbaSql);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPortefClientArg.strArg, 3,
                                                        ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes,
                                                        EnumEndPrgException.No
                                                        );
        }

        /// <summary>
        /// Fills the temp tables of the dossier synthesis report, with both production and invoice
        /// searches turned on. After clearing its tables and forcing the filter flags, it fills
        /// TempBudgAct12 through Tgi07, adds labels and the SQL updates, keeps the top millesime
        /// codes, fills TempBudgAct02 from TempBudgAct12, runs the control-break fill of
        /// TempSvTempsEntGrp and ends with the grouped transfer. Each step that uses a side arg
        /// struct closes the caller's connection before opening its own and reopens the caller's
        /// after.
        /// </summary>
        public void LancerRemplirEtatSynBudgProdCADossier(ref StruPortefClient strPortefClientArg)
        {
            StruEtatBudget strEtatBudgetLoc;
            StruTraitTst strTraitTstLoc;
            // Used only to set the category flags of strSelProdCat below.
            AppliFiltrePrcp01 AppliFiltrePrcp01Loc = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            strEtatBudgetLoc = new StruEtatBudget(ArgumentsDAO, ClassesDAO);
            strEtatBudgetLoc.Initialize();
            strEtatBudgetLoc.RensStruFiltrePrcp01(ref strPortefClientArg.strArg, false, false);
            strTraitTstLoc = new StruTraitTst(ArgumentsDAO, ClassesDAO);
            strTraitTstLoc.Initialize();
            strTraitTstLoc.SetCodeAppliEleFactAndStruArg(ref strPortefClientArg.strArg);

            // Clears the tables this run fills before anything is written: TempBudgAct01 by the
            // Tba application code, the next three by the Tbt code, TempSvTempsEntGrp by strArg
            // alone.
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct01(strPortefClientArg.strArg, strPortefClientArg.vszCodeApplicationForTba);
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct02(strPortefClientArg.strArg, strPortefClientArg.vszCodeApplicationForTbt);
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct12(strPortefClientArg.strArg, strPortefClientArg.vszCodeApplicationForTbt);
            ClassesDAO.SupprTablesTemp01.SupprTempSvTempsColl(strPortefClientArg.strArg, strPortefClientArg.vszCodeApplicationForTbt);
            ClassesDAO.SupprTablesTemp01.SupprTempSvTempsEntGrp(strPortefClientArg.strArg);

            // Starts from the caller's filter, then forces the search and fill flags below; unlike
            // LancerRemplirEtatAvancementMission, invoice search is on here.
            strEtatBudgetLoc.strFiltrePrcp01 = strPortefClientArg.strFiltrePrcp01;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bRechInBudgetsActivitesGlobauxFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bRechInBudgetsActivitesDetaillesFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bCalcValorisationFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bSupprTbaFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bSupprTcoFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetGlobalFrm = false;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetDetailleFrm = false;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetSansFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bRechInFacturesFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bRechInProductionFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bRemplirTcoFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bRemplirMteFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bRemplirTbaFrm = true;
            // Production and other categories are cleared, then only TP is set and all invoice
            // categories are turned on.
            AppliFiltrePrcp01Loc.SetFlagsCategoriesProductionTrueFalse(
                ref strEtatBudgetLoc.strFiltrePrcp01.strSelProdCat, false);
            AppliFiltrePrcp01Loc.SetFlagsCategoriesOthersTrueFalse(
                ref strEtatBudgetLoc.strFiltrePrcp01.strSelProdCat, false);
            strEtatBudgetLoc.strFiltrePrcp01.strSelProdCat.bSelProdTP = true;
            AppliFiltrePrcp01Loc.SetFlagsCategoriesFactureTrueFalse(
                ref strEtatBudgetLoc.strFiltrePrcp01.strSelProdCat, true);
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.iTypeRuptureTbaFrm = 2; //Budget business
            // The caller's connection is closed before the side connection opens on a clone of
            // strArg; Tgi07 fills TempBudgAct12 through that clone, which is then closed so the
            // caller's can be reopened.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPortefClientArg.strArg.strTbaSql);
            strEtatBudgetLoc.strArg = strPortefClientArg.strArg.Clone();
            strEtatBudgetLoc.vszCodeApplicationForTba = strPortefClientArg.vszCodeApplicationForTba;
            strEtatBudgetLoc.vszCodeApplicationForTbt = strPortefClientArg.vszCodeApplicationForTbt;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEtatBudgetLoc.strArg, 3, 
                                                                        ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes,
                                                                        EnumEndPrgException.No
                                                                        );
            ClassesDAO.Tgi07.RemplirTableTempBudgAct12WithValo(ref strEtatBudgetLoc);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEtatBudgetLoc.strArg.strTbaSql);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPortefClientArg.strArg, 3, 
                                                        ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes,
                                                        EnumEndPrgException.No
                                                        );

            // Back on the caller's connection: labels, cabinet and mission data, then the
            // millesime scan, which must run before the control-break fill because
            // AjoutUnEnregCAFactureTst compares against strNameMois.
            ClassesDAO.Tgi03.RensLibelleTempBudgAct12(ref strPortefClientArg.strArg);
            RensAdresseCabinetOnTuc(ref strPortefClientArg);
            GarderDonnees3DerniersMillesimesOnTba(ref strPortefClientArg);
            // Hands the slot names found by the scan to the trait struct used by the transfer at
            // the end.
            strTraitTstLoc.strNameMois = strPortefClientArg.strNameMois;
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPortefClientArg.strArg.strTbaSql);

            // A fresh clone of strArg drives the second side connection, on which Tgi03 fills
            // TempBudgAct02 from TempBudgAct12 with bEntDosMilFrm set just before the call.
            strEtatBudgetLoc.strArg = strPortefClientArg.strArg.Clone();
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEtatBudgetLoc.strArg, 3,
                                                                        ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes,
                                                                        EnumEndPrgException.No
                                                                        );
            strEtatBudgetLoc.bEntDosMilFrm = true;
            ClassesDAO.Tgi03.RemplirTableTempBudgAct02With12(ref strEtatBudgetLoc);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEtatBudgetLoc.strArg.strTbaSql);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPortefClientArg.strArg, 3, 
                                                        ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes,
                                                        EnumEndPrgException.No
                                                        );
            // Runs on the caller's reopened connection; the destination rows it writes depend on
            // the slot names set by the millesime scan.
            RemplirTableTempSvTempsEntGrpWithTempBudgAct01(ref strPortefClientArg);

            // The transfer groups on three fields; lNbFieldsRegrp is set to 3 to agree with the
            // three names added after the list is cleared.
            strTraitTstLoc.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm = 31;
            strTraitTstLoc.lNbFieldsRegrp = 3;
            strTraitTstLoc.szTabFieldsRegrp.Clear();
            strTraitTstLoc.szTabFieldsRegrp.Add("tscCodeEntite");
            strTraitTstLoc.szTabFieldsRegrp.Add("tscCodeDossier");
            strTraitTstLoc.szTabFieldsRegrp.Add("tscCategorie");
            // Leaves the caller's connection open on return, as
            // TransfertTstVersTscWithPortefClient reopens it.
            this.TransfertTstVersTscWithPortefClient(ref strPortefClientArg, ref strTraitTstLoc);
            return;
        }

        /// <summary>
        /// Lighter path for the mission advancement report: clears only TempBudgAct12, forces the
        /// same search and fill flags as the synthesis entry except that invoice search and every
        /// invoice category are off, fills TempBudgAct12 through Tgi07 on a side connection, then
        /// adds labels and runs the cabinet, mission-letter and percentage updates on the caller's
        /// reopened connection. It keeps no millesimes, writes no TempSvTempsEntGrp rows and does
        /// no transfer.
        /// </summary>
        public void LancerRemplirEtatAvancementMission(ref StruPortefClient strPortefClientArg)
        {
            StruEtatBudget strEtatBudgetLoc;
            AppliFiltrePrcp01 AppliFiltrePrcp01Loc = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            strEtatBudgetLoc = new StruEtatBudget(ArgumentsDAO, ClassesDAO);
            strEtatBudgetLoc.Initialize();
            strEtatBudgetLoc.RensStruFiltrePrcp01(ref strPortefClientArg.strArg, false, false);

            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct12(strPortefClientArg.strArg, strPortefClientArg.vszCodeApplicationForTbt);

            strEtatBudgetLoc.strFiltrePrcp01 = strPortefClientArg.strFiltrePrcp01;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bRechInBudgetsActivitesGlobauxFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bRechInBudgetsActivitesDetaillesFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bCalcValorisationFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bSupprTbaFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bSupprTcoFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetGlobalFrm = false;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetDetailleFrm = false;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetSansFrm = true;
            // Invoice search is off here, the main difference from the synthesis entry's flag set.
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bRechInFacturesFrm = false;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bRechInProductionFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bRemplirTcoFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bRemplirMteFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bRemplirTbaFrm = true;
            //Rupture par budget business
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.iTypeRuptureTbaFrm = 2;
            strEtatBudgetLoc.vszCodeApplicationForTba = strPortefClientArg.vszCodeApplicationForTba;
            strEtatBudgetLoc.vszCodeApplicationForTbt = strPortefClientArg.vszCodeApplicationForTbt;

            AppliFiltrePrcp01Loc.SetFlagsCategoriesProductionTrueFalse(
                ref strEtatBudgetLoc.strFiltrePrcp01.strSelProdCat, false);
            AppliFiltrePrcp01Loc.SetFlagsCategoriesOthersTrueFalse(
                ref strEtatBudgetLoc.strFiltrePrcp01.strSelProdCat, false);
            // All three category groups are cleared by these calls, then TP alone is set.
            AppliFiltrePrcp01Loc.SetFlagsCategoriesFactureTrueFalse(
                ref strEtatBudgetLoc.strFiltrePrcp01.strSelProdCat, false);
            strEtatBudgetLoc.strFiltrePrcp01.strSelProdCat.bSelProdTP = true;

            // Same close, clone, open, fill, close sequence as the synthesis entry, with the
            // application codes already set on the side struct before the clone is taken.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPortefClientArg.strArg.strTbaSql);
            strEtatBudgetLoc.strArg = strPortefClientArg.strArg.Clone();
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEtatBudgetLoc.strArg, 3, 
                                                                        ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes,
                                                                        EnumEndPrgException.No
                                                                        );
            ClassesDAO.Tgi07.RemplirTableTempBudgAct12WithValo(ref strEtatBudgetLoc);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEtatBudgetLoc.strArg.strTbaSql);

            // Reopened so the label and update steps, and the caller after return, work on an open
            // strArg connection.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPortefClientArg.strArg, 3,
                                                        ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes,
                                                        EnumEndPrgException.No
                                                        );

            ClassesDAO.Tgi03.RensLibelleTempBudgAct12(ref strPortefClientArg.strArg);
            RensAdresseCabinetOnTuc(ref strPortefClientArg);

            return;
        }
        #endregion
    }
}
