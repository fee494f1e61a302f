/*
 * Builds, for each group of BUA rows read from viewEtatsBudgets02, a running minute total from
 * matching rows of the TempBudgAct01 work table, and hands each finished group to
 * AddEnregNonRegroupeInTempBudgAct03. RemplirEtatsTempBudgAct03APlanifierWithBua opens the ordered
 * source into strEtatBudgetArg.rcdTbaTbtOrg and walks it forward. At each row it calls
 * CalcPeriodiciteBuaAPlanifier, which reads buaNoEnreg from that same recordset, so the shared
 * cursor position decides which BUA is counted. Group changes are decided by
 * bTestAjoutHeureDebFinFromTbt, and the total is kept in strEtatBudgetArg.strRuptTbt01.vlNbMinTot,
 * passed by ref through every call.
 */
using Microsoft.VisualBasic;
using ADODB;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using LanvaFen.Tools;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.EtatsGI2Priberel
{
    public partial class Tgi10
    {
        #region Properties


        #endregion

        #region Methods

        /// <summary>
        /// Refills TempBudgAct01 filtered on the mission, millesime, dossier, entity, billing group
        /// and collaborator held in strRuptTbt01. It then adds or subtracts the minutes of the rows
        /// whose BUA matches the current row of rcdTbaTbtOrg. The caller must have that recordset
        /// open and positioned on a row, and the only result is the change to
        /// strRuptTbt01.vlNbMinTot.
        /// </summary>
        private void CalcPeriodiciteBuaAPlanifier(ref StruEtatBudget strEtatBudgetArg)
        {
            // *******************************************************
            // But : Calculer la périodicité des BUA  à planifier
            // *******************************************************
            StruEtatBudget strEtatBudgetLoc = new StruEtatBudget(this.ArgumentsDAO, this.ClassesDAO);
            bool bEof;
            bool bSelectRcd;
            string szSql;
            var rcdTbaTbt01 = new Recordset();

            strEtatBudgetLoc.Initialize();
            // Apart from the filter fields set below, the two application codes are the only
            // values carried over from the caller.
            strEtatBudgetLoc.vszCodeApplicationForTbt = strEtatBudgetArg.vszCodeApplicationForTbt;
            strEtatBudgetLoc.vszCodeApplicationForTba = strEtatBudgetArg.vszCodeApplicationForTba;

            // Razer le filtre
            new AppliFiltrePrcp01(this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR)
            .RazStruFiltreFrmPrincip01(ref strEtatBudgetLoc.strFiltrePrcp01);

            // Alimenter le filtre
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bRechInBudgetsActivitesGlobauxFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bRechInBudgetsActivitesDetaillesFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bCalcValorisationFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bSupprTbaFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bSupprTcoFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetGlobalFrm = false;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetDetailleFrm = false;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetSansFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bRemplirTcoFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bRemplirMteFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.bRemplirTbaFrm = true;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.iTypeRuptureTbaFrm = 1;
            // Each viGrp field set to 2 is paired with the code from strRuptTbt01 assigned just
            // after it.
            strEtatBudgetLoc.strFiltrePrcp01.strFiltreMissions.viGrpCodeMission = 2;
            strEtatBudgetLoc.strFiltrePrcp01.strFiltreMissions.vszCodeMission = strEtatBudgetArg.strRuptTbt01.vszCodeMission;
            strEtatBudgetLoc.strFiltrePrcp01.strFiltreMissions.viGrpMillesime = 2;
            strEtatBudgetLoc.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm = strEtatBudgetArg.strRuptTbt01.vszCodeMillesime;
            strEtatBudgetLoc.strFiltrePrcp01.strFiltreDossiers.viGrpDossier = 2;
            strEtatBudgetLoc.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier = strEtatBudgetArg.strRuptTbt01.vszCodeDossier;
            strEtatBudgetLoc.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm = strEtatBudgetArg.strRuptTbt01.vszCodeEntite;
            strEtatBudgetLoc.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact = 2;
            strEtatBudgetLoc.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation = strEtatBudgetArg.strRuptTbt01.vszCodeGroupe;
            strEtatBudgetLoc.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi = 2;
            strEtatBudgetLoc.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur = strEtatBudgetArg.strRuptTbt01.vszCodeCollabo;

            // Periodicité
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.viGrpPeriodiciteBuaTac = 101;
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.viGrpQuantieme = 101;

            // Dates et Produits
            strEtatBudgetLoc.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut;
            strEtatBudgetLoc.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin;
            strEtatBudgetLoc.strFiltrePrcp01.strFiltreDatasEntete.viGrpProduit = default(int?);// Variant Don't care

            // Mode Valorisation
            strEtatBudgetLoc.strFiltrePrcp01.strRemplirTba.viGrpModeValorisation = 1;

            // Remplir tbt
            ClassesDAO.ElementsFacturation03.RemplirTempBudgAct01OnSqlServerWithFiltre01(ref strEtatBudgetArg.strArg, ref strEtatBudgetLoc.strFiltrePrcp01, strEtatBudgetArg.vszCodeApplicationForTba, false);

            // Only rows tagged with the current user id (tbaNoPoste) and the same TBA application
            // code passed to the fill call above are read back. Rows of other users or
            // applications in the work table are left out. Both values go through szRenvChaineSQL
            // before being concatenated.
            szSql = "Select * From " + "TempBudgAct01 ";
            szSql = szSql + Strings.Space(1) + "Where" + Strings.Space(1);
            szSql = szSql + "tbaNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strArg.GetUserIdCoalaFrm(), false);
            szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1);
            szSql = szSql + "tbaCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.vszCodeApplicationForTba, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTbaTbt01, szSql, strEtatBudgetArg.strArg);

            // The rows are walked only when RecordCount is positive. bEof is the only way out of
            // the loop, and it is set once the recordset reports EOF.
            if (rcdTbaTbt01.RecordCount > 0)
            {
                rcdTbaTbt01.MoveFirst();
                bEof = false;

                while (!bEof)
                {
                    if (!rcdTbaTbt01.EOF)
                    {
                        // A row starts selected, and any failing test below clears bSelectRcd. A
                        // null tbaNoEnregBua and a null buaNoEnreg are both compared as 0, so two
                        // nulls count as the same BUA.
                        bSelectRcd = true;

                        // Pour garder les BUA des enregistrements choisis
                        if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdTbaTbt01, "tbaNoEnregBua")) != ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "buaNoEnreg")))
                        {
                            bSelectRcd = false;
                        }

                        // Les BUA doivent etre inclues dans les dates de filtre -- DEBUT
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut) && ClassesDAO.CopyLibrary.iCompDate(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdTbaTbt01, "tbaDatePourCumul")) < 0)
                        {
                            // The row is dropped when iCompDate(start date, tbaDatePourCumul) is
                            // negative. When the filter start date is null, this test is skipped.
                            bSelectRcd = false;
                        }

                        // The arguments are in the reverse order of the start test: the row date
                        // comes first and the filter end date second. When the end date is null,
                        // this test is skipped.
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) && ClassesDAO.CopyLibrary.iCompDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdTbaTbt01, "tbaDatePourCumul"), strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) < 0)
                        {
                            bSelectRcd = false;
                        }

                        // The month of tbaDatePourCumul must equal strEtatBudgetArg.vlMois, and a
                        // null vlMois is compared as 0.
                        if (ClassesDAO.CopyLibrary.lMoisDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdTbaTbt01, "tbaDatePourCumul")) != ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.vlMois))
                        {
                            bSelectRcd = false;
                        }

                        // Les BUA doivent etre inclues dans les dates de filtre -- FIN
                        if (bSelectRcd)
                        {
                            // A null total counts as 0. For example, with vlNbMinTot 120 and a row
                            // of 45.0 minutes, the total becomes 165 when bAjouterTbtBua is true
                            // and 75 when it is false.
                            if (strEtatBudgetArg.strRuptTbt01.bAjouterTbtBua)
                            {
                                strEtatBudgetArg.strRuptTbt01.vlNbMinTot = ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTbt01.vlNbMinTot) + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdTbaTbt01, "tbaDureeMinutesTotal")));
                            }
                            else
                            {
                                strEtatBudgetArg.strRuptTbt01.vlNbMinTot = ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTbt01.vlNbMinTot) - ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdTbaTbt01, "tbaDureeMinutesTotal")));
                            }
                        }

                        // MoveNext runs whether or not the row was selected, so every row is
                        // visited exactly once.
                        rcdTbaTbt01.MoveNext();
                    }
                    else
                    {
                        bEof = true;
                    }
                }
            }

            // The recordset is local to this call and is closed whether or not any rows were
            // found.
            rcdTbaTbt01.Close();
        }

        /// <summary>
        /// Walks the BUA source rows in order and accumulates their minutes group by group through
        /// CalcPeriodiciteBuaAPlanifier. Each group is handed to AddEnregNonRegroupeInTempBudgAct03
        /// when the next row starts a new group, or when the rows run out.
        /// </summary>
        private void RemplirEtatsTempBudgAct03APlanifierWithBua(ref StruEtatBudget strEtatBudgetArg)
        {
            bool bEof;
            bool bFirst;
            string szSql;

            // Rechercher les infos
            string szWhere = ClassesDAO.Tgi06.szRenvClauseWhereTempBudgAct12(ref strEtatBudgetArg, false, false);

            ArgumentsDAO.AffCompteurInFrmMain01("Recherche des données");

            // Sql
            szSql = "Select * From viewEtatsBudgets02";

            // The WHERE keyword is added only when Tgi06 returns a non-empty clause; otherwise
            // every row of the view is read. The order by for BUA is appended in both cases.
            if (Strings.Len(szWhere) > 0)
            {
                szSql = szSql + Strings.Space(1) + "Where" + Strings.Space(1);
                szSql += szWhere;
            }

            // Ajouter l'order by par rapport aux dates de la buc
            szSql += this.szRenvOrderByForRuptTbt(ref strEtatBudgetArg, "BUA");

            // Ouvrir le recordset
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEtatBudgetArg.rcdTbaTbtOrg, szSql, strEtatBudgetArg.strArg);

            // The recordset is kept on strEtatBudgetArg so that CalcPeriodiciteBuaAPlanifier can
            // read its current row. When there are no rows, nothing is grouped and the recordset
            // is only closed.
            if (strEtatBudgetArg.rcdTbaTbtOrg.RecordCount > 0)
            {
                strEtatBudgetArg.rcdTbaTbtOrg.MoveFirst();
                bEof = false;
                bFirst = true;
                // RazElementsGroupByTbt runs once, before the first row, not at each group change.
                RazElementsGroupByTbt(ref strEtatBudgetArg);

                while (!bEof)
                {
                    // The counter also increases on the final pass that finds EOF, so three rows
                    // raise it by four.
                    strEtatBudgetArg.lCpteurAff = strEtatBudgetArg.lCpteurAff + 1;

                    if (!strEtatBudgetArg.rcdTbaTbtOrg.EOF)
                    {
                        if (bFirst)
                        {
                            // Calculer les informations
                            bFirst = false;
                            // The first row opens the first group: its counters are set up first,
                            // and then its minutes are counted.
                            InitCpteursFromTbtAPlanifier(ref strEtatBudgetArg, "BUA");
                            CalcPeriodiciteBuaAPlanifier(ref strEtatBudgetArg);
                        }

                        // Continuer
                        strEtatBudgetArg.rcdTbaTbtOrg.MoveNext();

                        // Tester le fin eof
                        if (!strEtatBudgetArg.rcdTbaTbtOrg.EOF)
                        {
                            // The test runs after MoveNext, so the new row is already current when
                            // the previous group is handed on. For rows A, A, B where the test is
                            // true at B, the sequence is: count A, count A, hand on A, set up B,
                            // count B. MoveNext then reaches EOF, and B is handed on in the else
                            // branch below.
                            if (this.bTestAjoutHeureDebFinFromTbt(ref strEtatBudgetArg, "BUA"))
                            {
                                // Alimenter la table TempBudgAct03 avec les enreg non regroupé dans Tbt
                                AddEnregNonRegroupeInTempBudgAct03(ref strEtatBudgetArg);

                                // Calculer les informations
                                InitCpteursFromTbtAPlanifier(ref strEtatBudgetArg, "BUA");
                                CalcPeriodiciteBuaAPlanifier(ref strEtatBudgetArg);
                            }
                            else
                            {
                                // Calculer les informations
                                CalcPeriodiciteBuaAPlanifier(ref strEtatBudgetArg);
                            }
                        }
                        else
                        {
                            // Alimenter la table TempBudgAct03 avec les enreg non regroupé
                            AddEnregNonRegroupeInTempBudgAct03(ref strEtatBudgetArg);
                        }
                    }
                    else
                    {
                        // This pass runs only after the last group has already been handed on
                        // following the final MoveNext.
                        bEof = true;
                    }
                }
            }

            // The shared recordset is closed here, so CalcPeriodiciteBuaAPlanifier must not be
            // called after this method returns.
            strEtatBudgetArg.rcdTbaTbtOrg.Close();
        }

        #endregion
    }
}
