/*
 * Builds a weekly planning grid for one workstation and application code in the temporary table
 * TempPlannColl02. Each run is driven by a StruEtatBudget that carries the filter, the open
 * recordsets and the running counters. The public entry point first empties that workstation's
 * rows, then for each day number 1 to 7 reads matching activities from viewEtatsBudgets04 and
 * writes one ungrouped row per activity, with its text in that day's cell. If a team is selected,
 * rows of collaborators outside it are deleted. Ungrouped rows are then merged into grouped rows
 * keyed by collaborator, week start and start minute, and gaps over 30 minutes between grouped
 * rows get empty half-hour rows. The ungrouped rows are deleted, and every step shares rcdTncOrig,
 * strRcdDestTpo, lNoEnregTpo and strRuptTpo01 through the struct passed by ref.
 */
using System;

using ADODB;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

using Microsoft.VisualBasic;


namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Keeps only the two service objects given to its constructor and a helper built from them;
    /// all per-run state travels in the StruEtatBudget passed by ref to each method.
    /// </summary>
    public class Tgi08
    {
        /// <summary>
        /// Used for the progress and status-line messages, and handed to the StruEtatBudget built
        /// in LancerRemplirEtatsTempPlannColl02WithStruMouli.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to every database, SQL-text and conversion helper used in this file,
        /// including Tgi11, RenvQryTablesTempo01 and SupprTablesTemp01.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Both arguments are stored as given and also passed to the RenvQrySelectCtrl01 helper, so
        /// the same service objects are shared.
        /// </summary>
        public Tgi08(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }
        /// <summary>
        /// Returns the condition that restricts TempPlannColl02 to the current workstation (user id
        /// read from strArgArg) and the given application code, keeping each workstation's rows
        /// apart in the shared table. With both flags true the result is " Where
        /// TempPlannColl02.tpoNoPoste = &lt;user literal&gt; And TempPlannColl02.tpoCodeApplication
        /// = &lt;code literal&gt;", each literal being what szRenvChaineSQL makes of the value.
        /// With bWithWhereArg false there is no leading space, so a caller appending the result
        /// must supply its own separator and And.
        /// </summary>
        public string szRenvWhereTpoNoPosteCodeApplication(ref StruArg strArgArg,
                                                            string vszCodeApplicationArg,
                                                           bool bWithWhereArg,
                                                           bool bWithAliasTableNameArg)
        {
            string vszRenvWhereTpoNoPosteCodeApplication;
            string vszAliasTableName;
            string vszWheTempo01;

            // The alias prefix qualifies both columns with the table name; every caller in this
            // file asks for it.
            if (bWithAliasTableNameArg == true)
            {
                vszAliasTableName = "TempPlannColl02.";
            }
            else
            {
                vszAliasTableName = "";
            }

            vszWheTempo01 = "";

            if (bWithWhereArg == true)
            {
                vszWheTempo01 = vszWheTempo01 + Strings.Space(1) + "Where" + Strings.Space(1);
            }

            vszWheTempo01 = vszWheTempo01 + vszAliasTableName + "tpoNoPoste = ";
            vszWheTempo01 = vszWheTempo01 + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            vszWheTempo01 = vszWheTempo01 + Strings.Space(1) + "And" + Strings.Space(1);
            vszWheTempo01 = vszWheTempo01 + vszAliasTableName + "tpoCodeApplication = ";
            vszWheTempo01 = vszWheTempo01 + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);

            vszRenvWhereTpoNoPosteCodeApplication = vszWheTempo01;

            return vszRenvWhereTpoNoPosteCodeApplication;
        }
        /// <summary>
        /// Appends one ungrouped row (tpoRegroupe false) for the current row of rcdTncOrig, which
        /// must sit on a valid record of the viewEtatsBudgets04 query. It writes the activity text
        /// into the single day column chosen by strEtatBudgetArg.iJourSem, and needs the
        /// destination recordset strRcdDestTpo already open.
        /// </summary>
        private void AjouteUnEnregTpoNonRegroupe(ref StruEtatBudget strEtatBudgetArg)
        {
            int iWeek = 0;
            int iYear = 0;

            // Numbered before the insert, so after the reset to 0 in the entry point the first row
            // gets 1; the counter keeps running through the grouped rows added later, so
            // tpoNoEnreg keeps increasing within one run.
            strEtatBudgetArg.lNoEnregTpo = strEtatBudgetArg.lNoEnregTpo + 1;

            // Starts the pending new row; every Set call below writes into it until the Update at
            // the end of the method.
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTpo, strEtatBudgetArg.strArg);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoNoPoste", strEtatBudgetArg.strArg.GetUserIdCoalaFrm());

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoCodeApplication", strEtatBudgetArg.vszCodeApplicationForTbt);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoNoEnreg", strEtatBudgetArg.lNoEnregTpo);

            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoCodeCollabo", strEtatBudgetArg.rcdTncOrig, "colCodeCollabo");

            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoLibelleCollabo", strEtatBudgetArg.rcdTncOrig, "colNomCollabo");

            // The start time is stored twice: as text for display, and as a minute count
            // (tpoHeureDebNb) that the later grouping and gap filling sort and compare on.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoHeureDebCh", ClassesDAO.Library.szRenvoieHeurePourExport(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tacDateHeureDebut")));

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoHeureDebNb", ClassesDAO.Library.lRenvMinutesWithOneDateTime(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tacDateHeureDebut")));

            // Only the week number from this call is stored; the year column below is taken
            // separately, as the calendar year of the start date.
            ClassesDAO.Library.RenvoieDateNoSemAnnee(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tacDateHeureDebut"), ref iWeek, ref iYear);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoNoSemaine", iWeek);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoAnnee", DateAndTime.DatePart("yyyy", ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tacDateHeureDebut"), Microsoft.VisualBasic.Constants.vbSunday, Microsoft.VisualBasic.Constants.vbFirstJan1));

            // tpoDateDebSem is the week start derived from the activity start; together with the
            // collaborator and the start minute it forms the key used for grouping.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoDateDebSem", ClassesDAO.Library.vRechDateDebSemaine(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tacDateHeureDebut")));

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoRegroupe", ClassesDAO.Library.iRenvIntegerWithBoolean(false));

            // Cell text is built as up to three lines joined by CR LF: the folder name or, when
            // blank, refDos; then the mission label or, when blank, micCodeMission; then the
            // product label only when present. For example, an empty nomDossier, refDos "D12",
            // micLibelleMission "Audit" and an empty prdLibelleProduit give "D12\r\nAudit".
            string vsztpoCelluleCourant;
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "nomDossier"))) == 0)
            {
                vsztpoCelluleCourant = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "refDos") + "\r\n";
            }
            else
            {
                vsztpoCelluleCourant = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "nomDossier") + "\r\n";
            }
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "micLibelleMission"))) == 0)
            {
                vsztpoCelluleCourant = vsztpoCelluleCourant + ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "micCodeMission");
            }
            else
            {
                vsztpoCelluleCourant = vsztpoCelluleCourant + ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "micLibelleMission");
            }
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "prdLibelleProduit"))) != 0)
            {
                vsztpoCelluleCourant = vsztpoCelluleCourant + "\r\n" + ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "prdLibelleProduit");
            }
            // Day numbers 1 to 6 fill the Lun to Sam cells and 7 fills Dim; any other value leaves
            // every day cell unset. The other six cells of the row stay empty, which the grouping
            // step relies on when it overlays only non-empty cells.
            switch (strEtatBudgetArg.iJourSem)
            {
                case 7:
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoCelluleDim", vsztpoCelluleCourant);
                    break;
                case 1:
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoCelluleLun", vsztpoCelluleCourant);
                    break;
                case 2:
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoCelluleMar", vsztpoCelluleCourant);
                    break;
                case 3:
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoCelluleMer", vsztpoCelluleCourant);
                    break;
                case 4:
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoCelluleJeu", vsztpoCelluleCourant);
                    break;
                case 5:
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoCelluleVen", vsztpoCelluleCourant);
                    break;
                case 6:
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoCelluleSam", vsztpoCelluleCourant);
                    break;
            }

            // Commits the AddNew started above; the fields set in between belong to this new row
            // only.
            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTpo, strEtatBudgetArg.strArg);

            // Progress is shown at most once per 26 inserts. With lCpteurBis at -100000 from the
            // entry point, the first insert shows it and sets lCpteurBis to 1; the next message
            // appears at row 27, since 27 > 1 + 25.
            if (strEtatBudgetArg.lNoEnregTpo > strEtatBudgetArg.lCpteurBis + 25)
            {
                ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données planning " + Convert.ToString(strEtatBudgetArg.iJourSem) + "/" + Convert.ToString(strEtatBudgetArg.lNoEnregTbt));
                strEtatBudgetArg.lCpteurBis = strEtatBudgetArg.lNoEnregTpo;
            }
        }

        /// <summary>
        /// Reads the activities for one day of the week, given by iJourSem, and adds one ungrouped
        /// row for each. The filter clause comes from Tgi11, and the day test applies the SQL
        /// function dbo.lRenvNoJourDansSemaine to the start date, so the day number that picks the
        /// cell column is the one the query filtered on.
        /// </summary>
        private void RemplirEtatsTempPlannColl02(ref StruEtatBudget strEtatBudgetArg)
        {
            bool bFinCas01;
            string vszSqlTempo01;
            string vszWheTempo01;

            vszWheTempo01 = ClassesDAO.Tgi11.szRenvClauseWhereTempPlannColl01(ref strEtatBudgetArg, true);

            ArgumentsDAO.AffCompteurInFrmMain01("Recherche des données");
            vszSqlTempo01 = "Select Tac01.*, Prd01.prdLibelleProduit ";
            vszSqlTempo01 = vszSqlTempo01 + "From viewEtatsBudgets04 As Tac01 ";
            vszSqlTempo01 = vszSqlTempo01 + "Left Join Produits As Prd01 On (Prd01.prdNoEnreg = Tac01.tacNoEnregPrd)";
            vszSqlTempo01 = vszSqlTempo01 + Strings.Space(1) + "Where" + Strings.Space(1);
            // When Tgi11 returns an empty clause the And is skipped and the Where holds only the
            // day test, so the statement stays valid.
            if (Strings.Len(vszWheTempo01) > 0)
            {
                vszSqlTempo01 = vszSqlTempo01 + vszWheTempo01;
                vszSqlTempo01 = vszSqlTempo01 + Strings.Space(1) + "And" + Strings.Space(1);
            }
            vszSqlTempo01 = vszSqlTempo01 + "dbo.lRenvNoJourDansSemaine(Tac01.tacDateHeureDebut) = ";
            vszSqlTempo01 = vszSqlTempo01 + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.vlNombreTo(strEtatBudgetArg.iJourSem), false);
            // Ordering by collaborator and times inserts each collaborator's rows one after
            // another, with consecutive tpoNoEnreg values.
            vszSqlTempo01 = vszSqlTempo01 + " Order By Tac01.colCodeCollabo, Tac01.tacDateHeureDebut, Tac01.tacDateHeureFin";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEtatBudgetArg.rcdTncOrig, vszSqlTempo01, strEtatBudgetArg.strArg);
            // RecordCount is checked before MoveFirst so that an empty result skips the loop; the
            // loop itself ends on EOF rather than on a count.
            if (strEtatBudgetArg.rcdTncOrig.RecordCount > 0)
            {
                strEtatBudgetArg.rcdTncOrig.MoveFirst();

                bFinCas01 = false;

                while (bFinCas01 == false)
                {
                    if (strEtatBudgetArg.rcdTncOrig.EOF == false)
                    {
                        AjouteUnEnregTpoNonRegroupe(ref strEtatBudgetArg);

                        strEtatBudgetArg.rcdTncOrig.MoveNext();
                    }
                    else
                    {
                        bFinCas01 = true;
                    }
                }
            }
            // Closed in every case, empty result included, because rcdTncOrig is reopened by the
            // next day's call and by the later steps.
            strEtatBudgetArg.rcdTncOrig.Close();
        }

        /// <summary>
        /// Starts a new group in strRuptTpo01 by copying every field of the current TempPlannColl02
        /// row of rcdTncOrig, all seven day cells included. The same snapshot serves as the
        /// previous row that bTestAjoutRuptFromTpo01 and the gap filling compare against.
        /// </summary>
        private void InitCpteursFromTpo(ref StruEtatBudget strEtatBudgetArg)
        {
            strEtatBudgetArg.strRuptTpo01.vszTpoCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoCodeCollabo");
            strEtatBudgetArg.strRuptTpo01.vszTpoLibelleCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoLibelleCollabo");
            strEtatBudgetArg.strRuptTpo01.vszTpoHeureDebCh = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoHeureDebCh");
            strEtatBudgetArg.strRuptTpo01.vlTpoHeureDebNb = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoHeureDebNb");
            strEtatBudgetArg.strRuptTpo01.vlTpoNoSemaine = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoNoSemaine");
            strEtatBudgetArg.strRuptTpo01.vlTpoAnnee = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoAnnee");
            strEtatBudgetArg.strRuptTpo01.vTpoDateDebSem = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoDateDebSem");
            strEtatBudgetArg.strRuptTpo01.vszTpoCelluleDim = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoCelluleDim");
            strEtatBudgetArg.strRuptTpo01.vszTpoCelluleLun = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoCelluleLun");
            strEtatBudgetArg.strRuptTpo01.vszTpoCelluleMar = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoCelluleMar");
            strEtatBudgetArg.strRuptTpo01.vszTpoCelluleMer = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoCelluleMer");
            strEtatBudgetArg.strRuptTpo01.vszTpoCelluleJeu = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoCelluleJeu");
            strEtatBudgetArg.strRuptTpo01.vszTpoCelluleVen = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoCelluleVen");
            strEtatBudgetArg.strRuptTpo01.vszTpoCelluleSam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoCelluleSam");
        }
        /// <summary>
        /// Merges the current row into the group being built. Each day cell that is non-empty in
        /// the row replaces the stored one, and empty cells leave the stored value untouched.
        /// Because an ungrouped row carries text for only one day, rows sharing collaborator, week
        /// and start minute combine into one line with up to seven cells; when two rows fill the
        /// same day, the later one in sort order wins.
        /// </summary>
        private void RensStruForOneEnregRegroupeFromTpoInBoucle(ref StruEtatBudget strEtatBudgetArg)
        {
            string vszTpoCelluleCourant;

            vszTpoCelluleCourant = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoCelluleDim");
            if (ClassesDAO.CopyLibrary.szNullVide(vszTpoCelluleCourant) != "")
            {
                strEtatBudgetArg.strRuptTpo01.vszTpoCelluleDim = vszTpoCelluleCourant;
            }
            vszTpoCelluleCourant = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoCelluleLun");
            if (ClassesDAO.CopyLibrary.szNullVide(vszTpoCelluleCourant) != "")
            {
                strEtatBudgetArg.strRuptTpo01.vszTpoCelluleLun = vszTpoCelluleCourant;
            }
            vszTpoCelluleCourant = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoCelluleMar");
            if (ClassesDAO.CopyLibrary.szNullVide(vszTpoCelluleCourant) != "")
            {
                strEtatBudgetArg.strRuptTpo01.vszTpoCelluleMar = vszTpoCelluleCourant;
            }
            vszTpoCelluleCourant = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoCelluleMer");
            if (ClassesDAO.CopyLibrary.szNullVide(vszTpoCelluleCourant) != "")
            {
                strEtatBudgetArg.strRuptTpo01.vszTpoCelluleMer = vszTpoCelluleCourant;
            }
            vszTpoCelluleCourant = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoCelluleJeu");
            if (ClassesDAO.CopyLibrary.szNullVide(vszTpoCelluleCourant) != "")
            {
                strEtatBudgetArg.strRuptTpo01.vszTpoCelluleJeu = vszTpoCelluleCourant;
            }
            vszTpoCelluleCourant = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoCelluleVen");
            if (ClassesDAO.CopyLibrary.szNullVide(vszTpoCelluleCourant) != "")
            {
                strEtatBudgetArg.strRuptTpo01.vszTpoCelluleVen = vszTpoCelluleCourant;
            }
            vszTpoCelluleCourant = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoCelluleSam");
            if (ClassesDAO.CopyLibrary.szNullVide(vszTpoCelluleCourant) != "")
            {
                strEtatBudgetArg.strRuptTpo01.vszTpoCelluleSam = vszTpoCelluleCourant;
            }
        }
        /// <summary>
        /// Starts an AddNew on the destination recordset and fills, from strRuptTpo01, the columns
        /// shared by grouped and filler rows. It marks the row tpoRegroupe true and copies the
        /// report period from the filter. It does not commit: the caller sets the time (and any
        /// cells) and then calls UpdateAfterAddNewRecordSetRcdDest.
        /// </summary>
        private void RensEnteteUnEnregTpoRegroupe(ref StruEtatBudget strEtatBudgetArg)
        {
            strEtatBudgetArg.lNoEnregTpo = strEtatBudgetArg.lNoEnregTpo + 1;

            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTpo, strEtatBudgetArg.strArg);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoNoPoste", strEtatBudgetArg.strArg.GetUserIdCoalaFrm());

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoCodeApplication", strEtatBudgetArg.vszCodeApplicationForTbt);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoNoEnreg", strEtatBudgetArg.lNoEnregTpo);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoCodeCollabo", strEtatBudgetArg.strRuptTpo01.vszTpoCodeCollabo);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoLibelleCollabo", strEtatBudgetArg.strRuptTpo01.vszTpoLibelleCollabo);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoNoSemaine", strEtatBudgetArg.strRuptTpo01.vlTpoNoSemaine);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoAnnee", strEtatBudgetArg.strRuptTpo01.vlTpoAnnee);

            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoDateDebSem", strEtatBudgetArg.strRuptTpo01.vTpoDateDebSem);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoRegroupe", ClassesDAO.Library.iRenvIntegerWithBoolean(true));

            // The seven dates are the week start plus 0 to 6 days, DateAdd with interval "y"
            // adding days: tpoDateLun is the week start d, tpoDateMar is d+1, and so on up to
            // tpoDateDim at d+6.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoDateLun", strEtatBudgetArg.strRuptTpo01.vTpoDateDebSem);

            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoDateMar", DateAndTime.DateAdd("y", 1, strEtatBudgetArg.strRuptTpo01.vTpoDateDebSem));

            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoDateMer", DateAndTime.DateAdd("y", 2, strEtatBudgetArg.strRuptTpo01.vTpoDateDebSem));

            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoDateJeu", DateAndTime.DateAdd("y", 3, strEtatBudgetArg.strRuptTpo01.vTpoDateDebSem));

            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoDateVen", DateAndTime.DateAdd("y", 4, strEtatBudgetArg.strRuptTpo01.vTpoDateDebSem));

            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoDateSam", DateAndTime.DateAdd("y", 5, strEtatBudgetArg.strRuptTpo01.vTpoDateDebSem));

            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoDateDim", DateAndTime.DateAdd("y", 6, strEtatBudgetArg.strRuptTpo01.vTpoDateDebSem));

            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoDateDebFrm", strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);

            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoDateFinFrm", strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
        }
        /// <summary>
        /// Writes the group accumulated in strRuptTpo01 as one grouped row: the header from
        /// RensEnteteUnEnregTpoRegroupe, then its start time and all seven day cells, then the
        /// commit. It must run before InitCpteursFromTpo overwrites strRuptTpo01 with the next
        /// group.
        /// </summary>
        private void AjouteUnEnregTpoRegroupe(ref StruEtatBudget strEtatBudgetArg)
        {
            RensEnteteUnEnregTpoRegroupe(ref strEtatBudgetArg);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoHeureDebCh", strEtatBudgetArg.strRuptTpo01.vszTpoHeureDebCh);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoHeureDebNb", strEtatBudgetArg.strRuptTpo01.vlTpoHeureDebNb);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoCelluleLun", strEtatBudgetArg.strRuptTpo01.vszTpoCelluleLun);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoCelluleMar", strEtatBudgetArg.strRuptTpo01.vszTpoCelluleMar);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoCelluleMer", strEtatBudgetArg.strRuptTpo01.vszTpoCelluleMer);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoCelluleJeu", strEtatBudgetArg.strRuptTpo01.vszTpoCelluleJeu);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoCelluleVen", strEtatBudgetArg.strRuptTpo01.vszTpoCelluleVen);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoCelluleSam", strEtatBudgetArg.strRuptTpo01.vszTpoCelluleSam);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoCelluleDim", strEtatBudgetArg.strRuptTpo01.vszTpoCelluleDim);

            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTpo, strEtatBudgetArg.strArg);

            // Same throttling as for ungrouped rows, continuing from lCpteurBis as the first phase
            // left it, since lNoEnregTpo keeps counting across both phases.
            if (strEtatBudgetArg.lNoEnregTpo > strEtatBudgetArg.lCpteurBis + 25)
            {
                ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données planning " + Convert.ToString(strEtatBudgetArg.lNoEnregTbt));
                strEtatBudgetArg.lCpteurBis = strEtatBudgetArg.lNoEnregTpo;
            }
        }
        /// <summary>
        /// Returns true when the current row of rcdTncOrig starts a new group, that is when its
        /// collaborator, week start or start minute differs from the group held in strRuptTpo01.
        /// These are the three columns the grouping query sorts on, so equal keys are always
        /// adjacent and each key yields one grouped row.
        /// </summary>
        private bool bTestAjoutRuptFromTpo01(ref StruEtatBudget strEtatBudgetArg)
        {
            bool bTestAjoutRuptFromTpo01 = false;

            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTpo01.vszTpoCodeCollabo) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoCodeCollabo")))
            {
                bTestAjoutRuptFromTpo01 = true;
            }
            if (ClassesDAO.CopyLibrary.iCompDateNull(strEtatBudgetArg.strRuptTpo01.vTpoDateDebSem, ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoDateDebSem")) != 0)
            {
                bTestAjoutRuptFromTpo01 = true;
            }
            if (ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTpo01.vlTpoHeureDebNb) != ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoHeureDebNb")))
            {
                bTestAjoutRuptFromTpo01 = true;
            }

            return bTestAjoutRuptFromTpo01;
        }
        /// <summary>
        /// Clears the whole group snapshot, day dates included, so that values left in the struct
        /// by an earlier run do not reach the first group; InitCpteursFromTpo then fills it from
        /// the first row.
        /// </summary>
        private void RazStruForEnregRegroupesInTpo(ref StruEtatBudget strEtatBudgetArg)
        {
            strEtatBudgetArg.strRuptTpo01.vszTpoCodeCollabo = null;
            strEtatBudgetArg.strRuptTpo01.vszTpoLibelleCollabo = null;
            strEtatBudgetArg.strRuptTpo01.vszTpoHeureDebCh = null;
            strEtatBudgetArg.strRuptTpo01.vlTpoHeureDebNb = null;
            strEtatBudgetArg.strRuptTpo01.vlTpoNoSemaine = null;
            strEtatBudgetArg.strRuptTpo01.vlTpoAnnee = null;
            strEtatBudgetArg.strRuptTpo01.vTpoDateDebSem = null;
            strEtatBudgetArg.strRuptTpo01.vTpoDateDim = null;
            strEtatBudgetArg.strRuptTpo01.vszTpoCelluleDim = null;
            strEtatBudgetArg.strRuptTpo01.vTpoDateLun = null;
            strEtatBudgetArg.strRuptTpo01.vszTpoCelluleLun = null;
            strEtatBudgetArg.strRuptTpo01.vTpoDateMar = null;
            strEtatBudgetArg.strRuptTpo01.vszTpoCelluleMar = null;
            strEtatBudgetArg.strRuptTpo01.vTpoDateMer = null;
            strEtatBudgetArg.strRuptTpo01.vszTpoCelluleMer = null;
            strEtatBudgetArg.strRuptTpo01.vTpoDateJeu = null;
            strEtatBudgetArg.strRuptTpo01.vszTpoCelluleJeu = null;
            strEtatBudgetArg.strRuptTpo01.vTpoDateVen = null;
            strEtatBudgetArg.strRuptTpo01.vszTpoCelluleVen = null;
            strEtatBudgetArg.strRuptTpo01.vTpoDateSam = null;
            strEtatBudgetArg.strRuptTpo01.vszTpoCelluleSam = null;
        }
        /// <summary>
        /// Reads the ungrouped rows of this workstation and application, sorted by collaborator,
        /// week start and start minute, and runs a control break over them, adding one grouped row
        /// per distinct key. Each group is written from strRuptTpo01 before the cursor's new row
        /// replaces it, and the last group is written when the cursor reaches EOF.
        /// </summary>
        private void AjoutEnregistrementRegroupesInTpo(ref StruEtatBudget strEtatBudgetArg)
        {
            bool bFinCas01;
            bool bPremierEnreg;

            string vszSqlTempo02;

            int lCpteurBis;
            int lCpteurTempo01;

            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            // The base query from RenvQryTablesTempo01 is extended with And, so it has to end with
            // a condition that further terms can follow.
            vszSqlTempo02 = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPlannColl02(strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt);
            vszSqlTempo02 = vszSqlTempo02 + Strings.Space(1) + "And" + Strings.Space(1);
            vszSqlTempo02 = vszSqlTempo02 + "tpoRegroupe = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            vszSqlTempo02 = vszSqlTempo02 + Strings.Space(1) + "Order By" + Strings.Space(1);
            vszSqlTempo02 = vszSqlTempo02 + "tpoCodeCollabo, tpoDateDebSem, tpoHeureDebNb";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEtatBudgetArg.rcdTncOrig, vszSqlTempo02, strEtatBudgetArg.strArg);

            // Starts far below zero so that the first row shows a progress message; after that a
            // message appears once every 100 rows.
            lCpteurBis = -100000;
            lCpteurTempo01 = 0;

            strEtatBudgetArg.lNoEnregTbc = 0;
            if (strEtatBudgetArg.rcdTncOrig.RecordCount > 0)
            {
                strEtatBudgetArg.rcdTncOrig.MoveFirst();

                bFinCas01 = false;
                bPremierEnreg = true;

                RazStruForEnregRegroupesInTpo(ref strEtatBudgetArg);

                while (bFinCas01 == false)
                {
                    if (strEtatBudgetArg.rcdTncOrig.EOF == false)
                    {
                        lCpteurTempo01 = lCpteurTempo01 + 1;

                        // Only the first row seeds the group directly; every later row is handled
                        // after the MoveNext below, so the first row is never merged twice.
                        if (bPremierEnreg == true)
                        {
                            bPremierEnreg = false;
                            InitCpteursFromTpo(ref strEtatBudgetArg);
                        }

                        // Advancing before the test compares the next row with the group that
                        // still holds the current one. Trace with rows A (collaborator C, week W,
                        // 480 min, Monday text), B (C, W, 480, Tuesday) and D (C, W, 510, Monday):
                        // A seeds the group, B merges its Tuesday cell, D breaks so the 480 group
                        // is written and D seeds, then EOF writes the 510 group, giving two
                        // grouped rows.
                        strEtatBudgetArg.rcdTncOrig.MoveNext();

                        if (strEtatBudgetArg.rcdTncOrig.EOF == false)
                        {
                            if (bTestAjoutRuptFromTpo01(ref strEtatBudgetArg) == true)
                            {
                                AjouteUnEnregTpoRegroupe(ref strEtatBudgetArg);

                                InitCpteursFromTpo(ref strEtatBudgetArg);
                            }
                            else
                            {
                                RensStruForOneEnregRegroupeFromTpoInBoucle(ref strEtatBudgetArg);
                            }
                        }
                        else
                        {
                            // EOF after MoveNext means the group in progress is the last one; it
                            // is written here, and the outer loop then stops on its next EOF test.
                            AjouteUnEnregTpoRegroupe(ref strEtatBudgetArg);
                        }


                        if (lCpteurTempo01 > lCpteurBis + 99)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Recherche autres données " + Convert.ToString(lCpteurTempo01));
                            lCpteurBis = lCpteurTempo01;
                        }
                    }
                    else
                    {
                        bFinCas01 = true;
                    }
                }
            }
            strEtatBudgetArg.rcdTncOrig.Close();
        }
        /// <summary>
        /// Inserts empty grouped rows every 30 minutes between the previous row's start minute,
        /// held in strRuptTpo01, and the current row's start minute, both ends excluded. For 480
        /// and 600 it adds rows at 510, 540 and 570; for 480 and 525 it adds only 510. Each filler
        /// takes the header of the previous row, a time, and no day cells.
        /// </summary>
        private void AjoutEnregBoucherTrouInTpo(ref StruEtatBudget strEtatBudgetArg)
        {
            bool bFinCas01;
            int iHeurmin;

            iHeurmin = ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTpo01.vlTpoHeureDebNb);

            bFinCas01 = false;
            while (bFinCas01 == false)
            {
                iHeurmin = iHeurmin + 30;
                if (iHeurmin < ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoHeureDebNb")))
                {
                    RensEnteteUnEnregTpoRegroupe(ref strEtatBudgetArg);

                    // Both the text and the numeric form of the time are set, as for real rows, so
                    // that fillers sort and display among them.
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoHeureDebCh", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(iHeurmin, true, null));

                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTpo.rcdDest, "tpoHeureDebNb", iHeurmin);

                    ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTpo, strEtatBudgetArg.strArg);
                }
                else
                {
                    bFinCas01 = true;
                }
            }
        }

        /// <summary>
        /// Walks the grouped rows in collaborator, week start and start minute order, keeping the
        /// previous row in strRuptTpo01. It fills the gap before a row when that row has the same
        /// collaborator and week as the previous one and starts more than 30 minutes later. A gap
        /// of exactly 30 minutes, or a change of collaborator or week, adds nothing.
        /// </summary>
        private void RemplitTrousInTpo(ref StruEtatBudget strEtatBudgetArg)
        {
            bool bFinCas01;

            string vszSqlTempo02;

            int lCpteurBis;
            int lCpteurTempo01;

            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            vszSqlTempo02 = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPlannColl02(strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt);
            vszSqlTempo02 = vszSqlTempo02 + Strings.Space(1) + "And" + Strings.Space(1);
            // Only grouped rows are read, so the ungrouped rows still in the table play no part in
            // the gap test.
            vszSqlTempo02 = vszSqlTempo02 + "tpoRegroupe = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            vszSqlTempo02 = vszSqlTempo02 + Strings.Space(1) + "Order By" + Strings.Space(1);
            vszSqlTempo02 = vszSqlTempo02 + "tpoCodeCollabo, tpoDateDebSem, tpoHeureDebNb";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEtatBudgetArg.rcdTncOrig, vszSqlTempo02, strEtatBudgetArg.strArg);

            lCpteurBis = -100000;
            lCpteurTempo01 = 0;

            strEtatBudgetArg.lNoEnregTbc = 0;
            if (strEtatBudgetArg.rcdTncOrig.RecordCount > 0)
            {
                strEtatBudgetArg.rcdTncOrig.MoveFirst();

                bFinCas01 = false;

                // Seeding from the first row makes the first row's comparison with itself give a
                // gap of 0, so no filler precedes it.
                InitCpteursFromTpo(ref strEtatBudgetArg);

                while (bFinCas01 == false)
                {
                    if (strEtatBudgetArg.rcdTncOrig.EOF == false)
                    {
                        if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTpo01.vszTpoCodeCollabo) == ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoCodeCollabo")) && ClassesDAO.CopyLibrary.iCompDateNull(strEtatBudgetArg.strRuptTpo01.vTpoDateDebSem, ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoDateDebSem")) == 0 && ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tpoHeureDebNb")) - ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTpo01.vlTpoHeureDebNb) > 30)
                        {
                            AjoutEnregBoucherTrouInTpo(ref strEtatBudgetArg);
                        }

                        lCpteurTempo01 = lCpteurTempo01 + 1;

                        // Refreshed after the gap check so that the next row is compared with this
                        // one, not with the row that started the walk.
                        InitCpteursFromTpo(ref strEtatBudgetArg);

                        strEtatBudgetArg.rcdTncOrig.MoveNext();

                        if (lCpteurTempo01 > lCpteurBis + 99)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Recherche autres données " + Convert.ToString(lCpteurTempo01));
                            lCpteurBis = lCpteurTempo01;
                        }
                    }
                    else
                    {
                        bFinCas01 = true;
                    }
                }
            }
            strEtatBudgetArg.rcdTncOrig.Close();
        }
        /// <summary>
        /// When the filter names a team, removes from TempPlannColl02 every row of a collaborator
        /// who has no EquipeCollabo link to that team (vlNoEnreqEquipe). It reads the distinct
        /// collaborator codes for this workstation and application, looks up each one, and deletes
        /// that collaborator's rows with a direct SQL statement; with no team selected the table is
        /// left as is.
        /// </summary>
        private void FiltrerCollabosEquipeTpo(ref StruEtatBudget strEtatBudgetArg)
        {
            bool bFinCas01;

            string vszSqlTempo01;
            Recordset rcdTest01 = new Recordset();
            Recordset rcdTest02 = new Recordset();

            if (strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.bExisteUneEquipeSelectionnee() == true)
            {
                vszSqlTempo01 = "Select Distinct tpoCodeCollabo ";
                vszSqlTempo01 = vszSqlTempo01 + "From TempPlannColl02";
                vszSqlTempo01 = vszSqlTempo01 + szRenvWhereTpoNoPosteCodeApplication(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, true, true);

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTest01, vszSqlTempo01, strEtatBudgetArg.strArg);
                if (rcdTest01.RecordCount > 0)
                {
                    rcdTest01.MoveFirst();

                    bFinCas01 = false;

                    while (bFinCas01 == false)
                    {
                        if (rcdTest01.EOF == false)
                        {
                            vszSqlTempo01 = "Select * From EquipeCollabo As Eqc01 ";
                            vszSqlTempo01 = vszSqlTempo01 + "Inner Join Collaborateurs As Col01 ON (Col01.colNoEnreg = Eqc01.eqcNoEnregCol) ";
                            vszSqlTempo01 = vszSqlTempo01 + "Where Col01.colCodeCollabo = ";
                            vszSqlTempo01 = vszSqlTempo01 + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTest01, "tpoCodeCollabo"), false);
                            vszSqlTempo01 = vszSqlTempo01 + " And Eqc01.eqcNoEnregEqu = ";
                            vszSqlTempo01 = vszSqlTempo01 + ClassesDAO.Library.szRenvNbreSQLInteger(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vlNoEnreqEquipe, false);
                            // An empty result means the collaborator has no membership in this
                            // team, and that is the only case that deletes.
                            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTest02, vszSqlTempo01, strEtatBudgetArg.strArg);
                            if (rcdTest02.RecordCount == 0)
                            {
                                vszSqlTempo01 = "Delete From TempPlannColl02";
                                vszSqlTempo01 = vszSqlTempo01 + szRenvWhereTpoNoPosteCodeApplication(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, true, true);
                                vszSqlTempo01 = vszSqlTempo01 + Strings.Space(1) + "And" + Strings.Space(1);
                                vszSqlTempo01 = vszSqlTempo01 + "TempPlannColl02.tpoCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTest01, "tpoCodeCollabo"), false);
                                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszSqlTempo01, strEtatBudgetArg.strArg.strTbaSql, 0, 0, EnumQUOTED_IDENTIFIER.No);
                            }
                            // Closed on each pass so that rcdTest02 can be reopened for the next
                            // collaborator.
                            rcdTest02.Close();

                            rcdTest01.MoveNext();
                        }
                        else
                        {
                            bFinCas01 = true;
                        }
                    }
                }
                rcdTest01.Close();
            }
        }
        /// <summary>
        /// Runs the whole build in a fixed order: open the connection, reset the counters, delete
        /// this workstation's previous rows, and open the destination recordset. It then fills the
        /// seven days, closes the recordset for the team filter, and reopens it for grouping and
        /// gap filling. Finally it deletes the ungrouped rows so that only grouped and filler rows
        /// remain, and closes the connection. strEtatBudgetArg must already carry its filter,
        /// arguments and application code.
        /// </summary>
        public void LancerRemplirEtatsTempPlannColl02WithStruEtatBudget(ref StruEtatBudget strEtatBudgetArg)
        {
            bool bFinCas01;

            string vszSqlTempo01;

            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEtatBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, 0, 0);

            // Both counters start here: lCpteurBis far below zero so the first insert reports
            // progress, lNoEnregTpo at 0 so that row numbers start at 1.
            strEtatBudgetArg.lCpteurBis = -100000;
            strEtatBudgetArg.lNoEnregTpo = 0;

            // Incremented before use in the loop below, so the days run from 1 to 7 and the loop
            // stops when the value reaches 8.
            strEtatBudgetArg.iJourSem = 0;

            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            // Deleting first keeps rows from a previous run for this workstation and application
            // out of the new result.
            ClassesDAO.SupprTablesTemp01.SupprTempPlannColl02(strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt);

            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strEtatBudgetArg.strRcdDestTpo, strEtatBudgetArg.strArg);

            bFinCas01 = false;
            while (bFinCas01 == false)
            {
                strEtatBudgetArg.iJourSem = strEtatBudgetArg.iJourSem + 1;
                if (strEtatBudgetArg.iJourSem <= 7)
                {
                    RemplirEtatsTempPlannColl02(ref strEtatBudgetArg);
                }
                else
                {
                    bFinCas01 = true;
                }
            }

            // The destination recordset is closed while the team filter runs its own deletes, then
            // reopened for the inserts of the grouping and gap steps.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strEtatBudgetArg.strRcdDestTpo, strEtatBudgetArg.strArg);

            FiltrerCollabosEquipeTpo(ref strEtatBudgetArg);

            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strEtatBudgetArg.strRcdDestTpo, strEtatBudgetArg.strArg);

            AjoutEnregistrementRegroupesInTpo(ref strEtatBudgetArg);

            // Must follow the grouping, because it reads only tpoRegroupe true rows; the fillers
            // it adds are grouped rows too.
            RemplitTrousInTpo(ref strEtatBudgetArg);

            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strEtatBudgetArg.strRcdDestTpo, strEtatBudgetArg.strArg);

            // This final delete leaves only grouped and filler rows, one per collaborator, week
            // start and start minute, plus the half-hour fillers.
            vszSqlTempo01 = "Delete From TempPlannColl02 ";
            vszSqlTempo01 = vszSqlTempo01 + szRenvWhereTpoNoPosteCodeApplication(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, true, true);
            vszSqlTempo01 = vszSqlTempo01 + Strings.Space(1) + "And" + Strings.Space(1);
            vszSqlTempo01 = vszSqlTempo01 + "tpoRegroupe = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszSqlTempo01, strEtatBudgetArg.strArg.strTbaSql, 0, 0, EnumQUOTED_IDENTIFIER.No);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEtatBudgetArg.strArg.strTbaSql);
        }
        /// <summary>
        /// Builds a fresh StruEtatBudget from the shared service objects, initialises it, fills its
        /// main filter from strMouliArg.strArg, and runs the full build with it. Only the arguments
        /// of strMouliArg are read here; the work struct is local, so the result lands in
        /// TempPlannColl02 rather than back in strMouliArg.
        /// </summary>
        public void LancerRemplirEtatsTempPlannColl02WithStruMouli(ref StruMouli strMouliArg)
        {
            StruEtatBudget strEtatBudgetTempo01;

            strEtatBudgetTempo01 = new StruEtatBudget(ArgumentsDAO, ClassesDAO);
            strEtatBudgetTempo01.Initialize();
            strEtatBudgetTempo01.RensStruFiltrePrcp01(ref strMouliArg.strArg, true, true);
            LancerRemplirEtatsTempPlannColl02WithStruEtatBudget(ref strEtatBudgetTempo01);
        }
    }
}
