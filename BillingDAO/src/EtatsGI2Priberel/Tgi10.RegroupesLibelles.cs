/*
 * Works on the rows of the TempBudgAct03 work table that match the current poste and application
 * code, in three separate passes. The first pass walks the rows whose tbtRegroupe holds the false
 * value in a fixed sort order. It folds each run of consecutive rows into one group by adding
 * their twelve monthly minute totals, then writes each group through
 * AddEnregRegroupeInTempBudgAct03. The second pass fills the label columns from the Dossiers,
 * MissionCode, Produits and Collaborateurs tables and falls back to the raw code where no label
 * was found. The third pass sums minutes per collaborator and writes the totals back as strings.
 * All state is carried in the StruEtatBudget or StruArg struct passed by ref, including the shared
 * recordset rcdTncOrig and the running sums in strSomPxMinutes.
 */
using System;
using System.Runtime.InteropServices;
using ADODB;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalneLia.BillingCore.Database;
using LanvaFen.Tools;

namespace BillingDAO.EtatsGI2Priberel
{
    public partial class Tgi10
    {
        /// <summary>
        /// Adds the twelve monthly minute values of the row that rcdTncOrig is on to the matching
        /// vlfMois01..vlfMois12 running sums in strSomPxMinutes. Both the stored sum and the column
        /// value go through lfNullZero before they are added. The method does not move the
        /// recordset, so the caller decides which row is added. Example: a sum of 120 for month 3
        /// and a row value of 45 leave vlfMois03 at 165.
        /// </summary>
        private void CumulNbrHeuresFromTbtRegroupe([In] [Out] ref ConstantsTypes.StruEtatBudget strEtatBudgetArg)
        {
            // Each month is handled on its own line with the same pattern, so a column left out
            // here would simply stop being added up for that month.
            strEtatBudgetArg.strSomPxMinutes.vlfMois01 = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois01) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois01DureeMinutesTotalPlanNb"));
            strEtatBudgetArg.strSomPxMinutes.vlfMois02 = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois02) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois02DureeMinutesTotalPlanNb"));
            strEtatBudgetArg.strSomPxMinutes.vlfMois03 = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois03) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois03DureeMinutesTotalPlanNb"));
            strEtatBudgetArg.strSomPxMinutes.vlfMois04 = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois04) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois04DureeMinutesTotalPlanNb"));
            strEtatBudgetArg.strSomPxMinutes.vlfMois05 = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois05) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois05DureeMinutesTotalPlanNb"));
            strEtatBudgetArg.strSomPxMinutes.vlfMois06 = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois06) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois06DureeMinutesTotalPlanNb"));
            strEtatBudgetArg.strSomPxMinutes.vlfMois07 = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois07) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois07DureeMinutesTotalPlanNb"));
            strEtatBudgetArg.strSomPxMinutes.vlfMois08 = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois08) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois08DureeMinutesTotalPlanNb"));
            strEtatBudgetArg.strSomPxMinutes.vlfMois09 = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois09) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois09DureeMinutesTotalPlanNb"));
            strEtatBudgetArg.strSomPxMinutes.vlfMois10 = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois10) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois10DureeMinutesTotalPlanNb"));
            strEtatBudgetArg.strSomPxMinutes.vlfMois11 = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois11) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois11DureeMinutesTotalPlanNb"));
            strEtatBudgetArg.strSomPxMinutes.vlfMois12 = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois12) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois12DureeMinutesTotalPlanNb"));
        }

        /// <summary>
        /// Performs the grouping pass over TempBudgAct03 as a control break. The sorted rows are
        /// read one by one, and consecutive rows are added into the current group until
        /// bTestAjoutHeureDebFinFromTbtRegroupe returns true for a new row. The group built so far
        /// is then written and the counters restart from that row. The struct is passed by ref
        /// because the helpers read rcdTncOrig and update the shared counters inside it.
        /// </summary>
        private void AjoutEnregistrementRegroupesInTbt(ref ConstantsTypes.StruEtatBudget strEtatBudgetArg)
        {
            bool bExitLoop;
            bool bFirst;
            string sSqlExp = "Select * From TempBudgAct03 ";
            // The WHERE clause limits the rows to the poste and to the application code that the
            // caller put in vszCodeApplicationForTbt.
            sSqlExp += this.szRenvWhereTbtNoPosteCodeApplication(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, true, true);
            sSqlExp += Strings.Space(1) + "And" + Strings.Space(1);
            // Only rows whose tbtRegroupe holds the value produced for false are read, so the
            // grouping works on rows that have not yet been marked as regrouped.
            sSqlExp += "tbtRegroupe = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            // The loop compares each row only with the group held so far, so rows that belong
            // together must come out next to each other. This sort order is what makes that
            // happen, and changing it changes which rows end up merged.
            sSqlExp += "Order By tbtLibelleTypeDonnee, tbtCodeTypeDonnee, ";
            sSqlExp += "tbtCodeMillesime, ";
            sSqlExp += "tbtCodeMission, ";
            sSqlExp += "tbtCodeGroupe, ";
            sSqlExp += "tbtCodeEntite, ";
            sSqlExp += "tbtCodeDossier, ";
            sSqlExp += "tbtCodeProduit, ";
            sSqlExp += "tbtCodeCollabo, tbtNoEnregMis, tbtCalendrierCollaborateur";
            // The result goes into rcdTncOrig, the same recordset that
            // CumulNbrHeuresFromTbtRegroupe and the other helpers read by column name.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEtatBudgetArg.rcdTncOrig, 
                                                     sSqlExp, 
                                                     strEtatBudgetArg.strArg);
            // With no rows the loop is skipped, and the recordset is still closed at the end.
            if (strEtatBudgetArg.rcdTncOrig.RecordCount > 0)
            {
                strEtatBudgetArg.rcdTncOrig.MoveFirst();
                bExitLoop = false;
                bFirst = true;
                // The group elements are reset once before the first row, not at each group
                // change. Between groups only InitCpteursFromTbtRegroupe is called.
                this.RazElementsGroupByTbt(ref strEtatBudgetArg);
                while (!bExitLoop)
                {
                    if (!Conversions.ToBoolean(strEtatBudgetArg.rcdTncOrig.EOF))
                    {
                        // The counters are seeded from the very first row once. Later groups are
                        // seeded in the branch that writes the previous group.
                        if (bFirst)
                        {
                            bFirst = false;
                            this.InitCpteursFromTbtRegroupe(ref strEtatBudgetArg);
                        }
                        // AffCpteurRemplirTbt runs once for each row read, before the cursor moves
                        // on.
                        this.AffCpteurRemplirTbt(ref strEtatBudgetArg);
                        // After this move the recordset is on the next row. The test and the cumul
                        // below therefore look at the row that follows, not at the one just
                        // counted.
                        strEtatBudgetArg.rcdTncOrig.MoveNext();
                        if (!Conversions.ToBoolean(strEtatBudgetArg.rcdTncOrig.EOF))
                        {
                            // Example trace with rows A1, A2 and B, where the test returns false
                            // for A2 and true for B. A1 seeds the counters. A2 is added by the
                            // cumul. On reaching B, the A1 plus A2 group is written and the
                            // counters are seeded from B. At end of file the B group is written.
                            if (this.bTestAjoutHeureDebFinFromTbtRegroupe(ref strEtatBudgetArg))
                            {
                                this.AddEnregRegroupeInTempBudgAct03(ref strEtatBudgetArg);
                                // Seeding from the new current row starts the next group with that
                                // row's values already counted, so it must not also be passed to
                                // the cumul.
                                this.InitCpteursFromTbtRegroupe(ref strEtatBudgetArg);
                            }
                            else
                            {
                                // The new row belongs to the current group, so its twelve monthly
                                // values are added to the running sums.
                                this.CumulNbrHeuresFromTbtRegroupe(ref strEtatBudgetArg);
                            }
                        }
                        else
                        {
                            // The move reached end of file, so the last open group is written
                            // here. The next loop turn sees EOF and exits, so this last group is
                            // written only once.
                            this.AddEnregRegroupeInTempBudgAct03(ref strEtatBudgetArg);
                        }
                    }
                    else
                    {
                        bExitLoop = true;
                    }
                }
            }
            // The recordset is closed on every path, including when no row matched.
            strEtatBudgetArg.rcdTncOrig.Close();
        }

        /// <summary>
        /// Builds the WHERE clause shared by the label updates and the per-collaborator query. It
        /// uses the poste and application-code filter, with the code taken from
        /// GetCodeApplicationTbtFrm. It adds an equality test on tbtCalendrierCollaborateur against
        /// the integer that iRenvIntegerWithBoolean returns for bCalendCollArg.
        /// </summary>
        private string szRenvClauseWhereTbt(ref ConstantsTypes.StruArg strArgArg, bool bCalendCollArg)
        {
            string returnValue = this.szRenvWhereTbtNoPosteCodeApplication(ref strArgArg, strArgArg.GetCodeApplicationTbtFrm(), true, true);
            returnValue += Strings.Space(1) + "And" + Strings.Space(1);
            // The column is qualified with the table name because the label updates that use this
            // clause also list a second table in their FROM.
            returnValue += "TempBudgAct03.tbtCalendrierCollaborateur = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bCalendCollArg), false);

            return returnValue;
        }

        /// <summary>
        /// Fills the label columns of TempBudgAct03 with ten UPDATE statements run in sequence.
        /// Progress is shown before each one with a step number from 1 to 10. Each statement runs
        /// with the same options: No for the exception-dialog flag, No for the end-of-program flag
        /// and No for QUOTED_IDENTIFIER.
        /// </summary>
        private void RensLibelleTempBudgAct03(ref ConstantsTypes.StruArg strArgArg)
        {
            string sSql;
            // iCpt only numbers the progress messages, one per UPDATE.
            int iCpt = 0;
            //
            ++ iCpt;
            this.ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
            // The entity label is taken from the Dossiers name by matching the entity code to the
            // dossier code. No fallback to the code follows for this column.
            sSql = "UPDATE TempBudgAct03 ";
            sSql += "Set TempBudgAct03.tbtLibelleEntite = Dossiers.dosNomDossier ";
            sSql += "From TempBudgAct03, Dossiers ";
            // Like the other joined updates except the collaborator one, this is limited to rows
            // whose calendar flag holds the false value.
            sSql += this.szRenvClauseWhereTbt(ref strArgArg, false);
            sSql += " And TempBudgAct03.tbtCodeEntite = Dossiers.dosCodeDossier";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sSql, 
                                                strArgArg.strTbaSql,
                                                EnumAffDialogException.No,
                                                EnumEndPrgException.No,
                                                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            //
            ++ iCpt;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
            // The mission label is joined on the record number tbtNoEnregMic, not on the mission
            // code.
            sSql = "UPDATE TempBudgAct03 ";
            sSql += "Set TempBudgAct03.tbtLibelleMission = MissionCode.micLibelleMission ";
            sSql += "From TempBudgAct03, MissionCode ";
            sSql += this.szRenvClauseWhereTbt(ref strArgArg, false);
            sSql += " And (TempBudgAct03.tbtNoEnregMic" + " = MissionCode.micNoEnreg) ";
            this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sSql,
                                                strArgArg.strTbaSql,
                                                EnumAffDialogException.No,
                                                EnumEndPrgException.No,
                                                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            //
            ++ iCpt;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
            // Runs after the join, so only rows the join left with a null label get the mission
            // code instead.
            sSql = "UPDATE TempBudgAct03 ";
            sSql += "Set TempBudgAct03.tbtLibelleMission = TempBudgAct03.tbtCodeMission ";
            sSql += this.szRenvClauseWhereTbt(ref strArgArg, false);
            sSql += " And TempBudgAct03.tbtLibelleMission Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sSql,
                                                strArgArg.strTbaSql,
                                                EnumAffDialogException.No,
                                                EnumEndPrgException.No,
                                                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            //
            ++ iCpt;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
            // This method writes the group label only from tbtCodeGroupe, and only where it is
            // still null. There is no reference-table join for it here.
            sSql = "UPDATE TempBudgAct03 ";
            sSql += "Set TempBudgAct03.tbtLibelleGroupe = TempBudgAct03.tbtCodeGroupe ";
            sSql += this.szRenvClauseWhereTbt(ref strArgArg, false);
            sSql += " And TempBudgAct03.tbtLibelleGroupe Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sSql,
                                                strArgArg.strTbaSql,
                                                EnumAffDialogException.No,
                                                EnumEndPrgException.No,
                                                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            //
            ++ iCpt;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
            // The product label is joined on the record number tbtNoEnregPrd, like the mission
            // label.
            sSql = "UPDATE TempBudgAct03 ";
            sSql += "Set TempBudgAct03.tbtLibelleProduit = Produits.prdLibelleProduit ";
            sSql += "From TempBudgAct03, Produits ";
            sSql += this.szRenvClauseWhereTbt(ref strArgArg, false);
            sSql += " And (TempBudgAct03.tbtNoEnregPrd = Produits.prdNoEnreg) ";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sSql,
                                                strArgArg.strTbaSql,
                                                EnumAffDialogException.No,
                                                EnumEndPrgException.No,
                                                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            //
            ++ iCpt;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
            // Runs after the product join, so a product code replaces only labels that are still
            // null.
            sSql = "UPDATE TempBudgAct03 ";
            sSql += "Set TempBudgAct03.tbtLibelleProduit = TempBudgAct03.tbtCodeProduit ";
            sSql += this.szRenvClauseWhereTbt(ref strArgArg, false);
            sSql += " And TempBudgAct03.tbtLibelleProduit Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sSql,
                                                strArgArg.strTbaSql,
                                                EnumAffDialogException.No,
                                                EnumEndPrgException.No,
                                                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            //
            ++ iCpt;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
            sSql = "UPDATE TempBudgAct03 ";
            // The dossier label comes from the same Dossiers name column as the entity label, but
            // is matched on tbtCodeDossier.
            sSql += "Set TempBudgAct03.tbtLibelleDossier = Dossiers.dosNomDossier ";
            sSql += "From TempBudgAct03, Dossiers ";
            sSql += this.szRenvClauseWhereTbt(ref strArgArg, false);
            sSql += " And (TempBudgAct03.tbtCodeDossier = Dossiers.dosCodeDossier) ";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sSql,
                                                strArgArg.strTbaSql,
                                                EnumAffDialogException.No,
                                                EnumEndPrgException.No,
                                                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            //
            ++ iCpt;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
            // Runs after the dossier join, so only dossiers the join did not fill fall back to
            // their code.
            sSql = "UPDATE TempBudgAct03 ";
            sSql += "Set TempBudgAct03.tbtLibelleDossier = TempBudgAct03.tbtCodeDossier ";
            sSql += this.szRenvClauseWhereTbt(ref strArgArg, false);
            sSql += " And TempBudgAct03.tbtLibelleDossier Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sSql,
                                                strArgArg.strTbaSql,
                                                EnumAffDialogException.No,
                                                EnumEndPrgException.No,
                                                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            //
            ++ iCpt;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
            // Unlike the steps above, the collaborator updates use the poste and application
            // filter directly, without the calendar condition. Rows with either calendar flag
            // value get the collaborator name.
            sSql = "UPDATE TempBudgAct03 ";
            sSql += "Set TempBudgAct03.tbtLibelleCollabo = Collaborateurs.colNomCollabo ";
            sSql += "From TempBudgAct03, Collaborateurs ";
            sSql += this.szRenvWhereTbtNoPosteCodeApplication(ref strArgArg, strArgArg.GetCodeApplicationTbtFrm(), true, true);
            sSql += Strings.Space(1) + "And" + Strings.Space(1);
            sSql += "(TempBudgAct03.tbtCodeCollabo = Collaborateurs.colCodeCollabo)";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sSql,
                                                strArgArg.strTbaSql,
                                                EnumAffDialogException.No,
                                                EnumEndPrgException.No,
                                                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            //
            ++ iCpt;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
            // The fallback uses the same filter without the calendar condition, so it also covers
            // rows of both calendar flag values that are still null.
            sSql = "UPDATE TempBudgAct03 ";
            sSql += "Set TempBudgAct03.tbtLibelleCollabo = TempBudgAct03.tbtCodeCollabo ";
            sSql += this.szRenvWhereTbtNoPosteCodeApplication(ref strArgArg, strArgArg.GetCodeApplicationTbtFrm(), true, true);
            sSql += Strings.Space(1) + "And" + Strings.Space(1);
            sSql += "TempBudgAct03.tbtLibelleCollabo Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sSql,
                                                strArgArg.strTbaSql,
                                                EnumAffDialogException.No,
                                                EnumEndPrgException.No,
                                                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Groups the matching TempBudgAct03 rows by collaborator and adds up the twelve monthly
        /// minute columns. For each collaborator it then runs one UPDATE that writes every monthly
        /// sum and the yearly total as strings built by szCalcTotMinuteInStringHeureMin. The rows
        /// are read through a local recordset, rcdMax, so rcdTncOrig in the struct is left
        /// untouched.
        /// </summary>
        private void RensFieldTbtDureeTotCollaboChaine(ref ConstantsTypes.StruEtatBudget strEtatBudgetArg)
        {
            bool bExitLoop;
            string sSql;
            // Starting far below zero makes the first collaborator (iCpt = 1) pass the test 1 >
            // -100000 + 55 and show progress at once.
            int iLastCpt = -100000;
            ADODB.Recordset rcdMax;
            rcdMax = new ADODB.RecordsetClass();
            double lfSomTotal;
            int iCpt = 0;
            //
            sSql = "Select tbtCodeCollabo, ";
            sSql += "Sum(tbtMois01DureeMinutesTotalPlanNb) As SomMois01DureeMinutesTotalPlanNb, ";
            sSql += "Sum(tbtMois02DureeMinutesTotalPlanNb) As SomMois02DureeMinutesTotalPlanNb, ";
            sSql += "Sum(tbtMois03DureeMinutesTotalPlanNb) As SomMois03DureeMinutesTotalPlanNb, ";
            sSql += "Sum(tbtMois04DureeMinutesTotalPlanNb) As SomMois04DureeMinutesTotalPlanNb, ";
            sSql += "Sum(tbtMois05DureeMinutesTotalPlanNb) As SomMois05DureeMinutesTotalPlanNb, ";
            sSql += "Sum(tbtMois06DureeMinutesTotalPlanNb) As SomMois06DureeMinutesTotalPlanNb, ";
            sSql += "Sum(tbtMois07DureeMinutesTotalPlanNb) As SomMois07DureeMinutesTotalPlanNb, ";
            sSql += "Sum(tbtMois08DureeMinutesTotalPlanNb) As SomMois08DureeMinutesTotalPlanNb, ";
            sSql += "Sum(tbtMois09DureeMinutesTotalPlanNb) As SomMois09DureeMinutesTotalPlanNb, ";
            sSql += "Sum(tbtMois10DureeMinutesTotalPlanNb) As SomMois10DureeMinutesTotalPlanNb, ";
            sSql += "Sum(tbtMois11DureeMinutesTotalPlanNb) As SomMois11DureeMinutesTotalPlanNb, ";
            sSql += "Sum(tbtMois12DureeMinutesTotalPlanNb) As SomMois12DureeMinutesTotalPlanNb ";
            sSql += "From TempBudgAct03";
            // The sums cover only rows whose calendar flag holds the false value.
            sSql += this.szRenvClauseWhereTbt(ref strEtatBudgetArg.strArg, false);
            // There is one result row per collaborator code, and each becomes one UPDATE.
            sSql += " Group By tbtCodeCollabo";
            //
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdMax, sSql, strEtatBudgetArg.strArg);
            // With no collaborators the loop is skipped, and rcdMax is still closed.
            if (rcdMax.RecordCount > 0)
            {
                rcdMax.MoveFirst();
                bExitLoop = false;
                while (!bExitLoop)
                {
                    if (!Conversions.ToBoolean(rcdMax.EOF))
                    {
                        ++ iCpt;
                        // The total is reset for each collaborator, then the twelve monthly sums
                        // are added to it, each passed through lfNullZero. Example: sums of 600 in
                        // month 1, 90 in month 2 and null elsewhere give 690.
                        lfSomTotal = 0.0; 
                        lfSomTotal = lfSomTotal + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois01DureeMinutesTotalPlanNb"));
                        lfSomTotal = lfSomTotal + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois02DureeMinutesTotalPlanNb"));
                        lfSomTotal = lfSomTotal 
                               + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois03DureeMinutesTotalPlanNb"));
                        lfSomTotal = lfSomTotal + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois04DureeMinutesTotalPlanNb"));
                        lfSomTotal = lfSomTotal 
                               + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois05DureeMinutesTotalPlanNb"));
                        lfSomTotal = lfSomTotal + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois06DureeMinutesTotalPlanNb"));
                        lfSomTotal = lfSomTotal + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois07DureeMinutesTotalPlanNb"));
                        lfSomTotal = lfSomTotal + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois08DureeMinutesTotalPlanNb"));
                        lfSomTotal = lfSomTotal 
                               + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois09DureeMinutesTotalPlanNb"));
                        lfSomTotal = lfSomTotal + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois10DureeMinutesTotalPlanNb"));
                        lfSomTotal = lfSomTotal 
                               + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois11DureeMinutesTotalPlanNb"));
                        lfSomTotal = lfSomTotal + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois12DureeMinutesTotalPlanNb"));
                        //
                        sSql = "UPDATE TempBudgAct03 SET ";
                        // Each monthly sum goes through lfNullZero and lNombreDoubleToInt before
                        // szCalcTotMinuteInStringHeureMin formats it. The result is then quoted by
                        // szRenvChaineSQL. No comma literal is written between the SET items. The
                        // twelve monthly calls pass true as the last argument, and the total's
                        // call on the last SET item passes false.
                        sSql += "tbtMois01DureeTotCollaboChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois01DureeMinutesTotalPlanNb"))), false, null), true);
                        sSql += "tbtMois02DureeTotCollaboChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois02DureeMinutesTotalPlanNb"))), false, null), true);
                        sSql += "tbtMois03DureeTotCollaboChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois03DureeMinutesTotalPlanNb"))), false, null), true);
                        sSql += "tbtMois04DureeTotCollaboChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois04DureeMinutesTotalPlanNb"))), false, null), true);
                        sSql += "tbtMois05DureeTotCollaboChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois05DureeMinutesTotalPlanNb"))), false, null), true);
                        sSql += "tbtMois06DureeTotCollaboChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois06DureeMinutesTotalPlanNb"))), false, null), true);
                        sSql += "tbtMois07DureeTotCollaboChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois07DureeMinutesTotalPlanNb"))), false, null), true);
                        sSql += "tbtMois08DureeTotCollaboChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois08DureeMinutesTotalPlanNb"))), false, null), true);
                        sSql += "tbtMois09DureeTotCollaboChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois09DureeMinutesTotalPlanNb"))), false, null), true);
                        sSql += "tbtMois10DureeTotCollaboChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois10DureeMinutesTotalPlanNb"))), false, null), true);
                        sSql += "tbtMois11DureeTotCollaboChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois11DureeMinutesTotalPlanNb"))), false, null), true);
                        sSql += "tbtMois12DureeTotCollaboChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMax, "SomMois12DureeMinutesTotalPlanNb"))), false, null), true);
                        // The total column is written from lfSomTotal, so it always equals the sum
                        // of the twelve monthly values before each is converted to an integer.
                        sSql += "tbtTotalDureeTotCollaboChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(lfSomTotal), false, null), false);
                        // This filter takes its application code from vszCodeApplicationForTbt,
                        // while the sums used GetCodeApplicationTbtFrm. It has no calendar
                        // condition, so every matching row of the collaborator gets the same
                        // strings.
                        sSql += this.szRenvWhereTbtNoPosteCodeApplication(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, true, true);
                        sSql += Strings.Space(1) + "And" + Strings.Space(1);
                        // The collaborator code is quoted as an SQL string taken from the current
                        // grouped row.
                        sSql += "tbtCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdMax, "tbtCodeCollabo"), false);
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sSql,
                                                            strEtatBudgetArg.strArg.strTbaSql,
                                                            EnumAffDialogException.No,
                                                            EnumEndPrgException.No,
                                                            ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        // Progress is shown only when more than 55 collaborators have passed since
                        // the last display. For example, it is shown at 1, then 57, then 113.
                        if (iCpt > iLastCpt + 55)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Mise à jour données " + Convert.ToString(iCpt));
                            iLastCpt = iCpt;
                        }
                        // Moving to the next collaborator comes after the UPDATE, which has
                        // already read every value it needs from the current row.
                        rcdMax.MoveNext();
                    }
                    else
                    {
                        bExitLoop = true;
                    }
                }
            }
            // The local recordset is closed whether or not any collaborator was found.
            rcdMax.Close();
        }
    }
}
