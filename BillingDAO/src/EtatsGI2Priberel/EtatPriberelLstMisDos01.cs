/*
 * Produces a budget's mission list for one dossier as a report, a PDF or an Excel file. After the
 * output dialog is validated, it opens the database and has CreerBudgetRafale01 fill TempMissions.
 * It then writes each dossier's summed minutes as hour-minute text onto that dossier's
 * TempMissions rows. Finally it either opens the report viewer on those rows or hands off to
 * CreerBudgetRafale01's Excel export with a processing type. Every query is restricted by the
 * WHERE clause built from strArg and the application code.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using System;

namespace BillingDAO.EtatsGI2Priberel
{
    public class EtatPriberelLstMisDos01
    {
        #region vgObjets

        #region BillingDAOObjets

        // Type libraries

        ArgumentsDAO ArgumentsDAO
        {
            get;
            set;
        }
        
        ClassesDAO ClassesDAO
        {
            get;
            set;
        }

        // Type Bdd

        RenvQrySelectCtrl01 RenvQrySelectCtrl01
        {
            get;
            set;
        }

        #endregion // BillingDAOObjets

        #endregion // vgObjets

        #region ClassLocalIni

        public
        EtatPriberelLstMisDos01
        (
            ArgumentsDAO
                myArgumentsDAO,
            ClassesDAO
                myClassesDAO
        )
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // Type Bdd

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        #endregion // ClassLocalIni

        /// <summary>
        /// Groups this run's TempMissions rows by dossier code and writes each group's summed
        /// tmiBagNombreMinutes as hour-minute text onto every row of that dossier. For example,
        /// rows of 90 and 30 minutes under one dossier code both get the text for 120 minutes.
        /// Unlike the activity report, no numeric total is stored.
        /// </summary>
        void RensFieldTmiBagNombreMinutesHourMinChaineTotDossier
        (
            ref
            StruRecondPriberel
                strRecondPriberelArg
        )
        {
            ADODB.Recordset rstRecs = new ADODB.Recordset();

            string szCmdSql = "Select tmiMisCodeDossier, Sum(tmiBagNombreMinutes) as SomMin ";
            szCmdSql += "From TempMissions";
            szCmdSql
                +=
                    ClassesDAO.CreerBudgetRafale01.szRenvClauseWhereForTmi
                    (
                        ref
                        strRecondPriberelArg.strArg,
                        strRecondPriberelArg.szCodeApplicationTmiForCreePriberel
                    );
            szCmdSql += " Group By tmiMisCodeDossier";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecs, szCmdSql, strRecondPriberelArg.strArg);

            // The count check guards MoveFirst on an empty result; the flag ends the loop at EOF.
            if (rstRecs.RecordCount > 0)
            {
                rstRecs.MoveFirst();

                bool
                    blnSortirForCalcTotTmiBagNbreMinutesChaine = false;

                while (!blnSortirForCalcTotTmiBagNbreMinutesChaine)
                {
                    if (!rstRecs.EOF)
                    {
                        szCmdSql = "UPDATE TempMissions SET ";
                        // The second argument false is passed because this is the only SET
                        // assignment.
                        szCmdSql
                            +=
                                "tmiBagNombreMinutesHourMinChaineTotDossier = "
                                + ClassesDAO.Library.szRenvChaineSQL
                                    (ClassesDAO.Library.szCalcTotMinuteInStringHeureMin
                                        (ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstRecs, "SomMin"))), false, null), false);

                        szCmdSql
                            +=
                                ClassesDAO.CreerBudgetRafale01.szRenvClauseWhereForTmi
                                (
                                    ref
                                    strRecondPriberelArg.strArg,
                                    strRecondPriberelArg.szCodeApplicationTmiForCreePriberel
                                );

                        // Here the dossier key is a string code, so it is quoted as a string
                        // literal rather than written as an integer. The WHERE clause already
                        // present limits the update to this run.
                        szCmdSql
                            +=
                                " And tmiMisCodeDossier = "
                                + ClassesDAO.Library.szRenvChaineSQL
                                    (ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstRecs, "tmiMisCodeDossier"), false);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO
                            (   szCmdSql,
                                strRecondPriberelArg.strArg.strTbaSql,
                                EnumAffDialogException.No,
                                EnumEndPrgException.No,
                                EnumQUOTED_IDENTIFIER.No
                            );

                        // Moves to the next dossier; without it the loop would never reach EOF.
                        rstRecs.MoveNext();
                    }
                    else
                    {
                        blnSortirForCalcTotTmiBagNbreMinutesChaine = true;
                    }
                }
            }

            rstRecs.Close();
        }

        // Imprimer les missions d'un budget à partir d'une structure de données "StruRecondPriberel"

        public void LancerImprimerListeMissionsPriberelOneDossierWithStruRecondPriberel(ref StruRecondPriberel strRecondPriberelArg, string szTypeTraitementArg)
        {
            // Nothing is opened or computed unless the user validates an output choice.
            FrmChoixEtatSortie01
                frmChoixEtatSortie
                =
                    new FrmChoixEtatSortie01(ArgumentsDAO, ClassesDAO);

            bool
                blnAfficher = false;

            frmChoixEtatSortie.ShowDialog();
            
            if (frmChoixEtatSortie.gbValiderResFrm)
            {
                // Ouvrir base
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                // Créer table de travail TempMissions
                ClassesDAO.CreerBudgetRafale01.RemplirTmiForBudgetsTempsMissionsDossier(ref strRecondPriberelArg);

                // Remplir Table temporaire "TempMissions" avec total pour recodage
                RensFieldTmiBagNombreMinutesHourMinChaineTotDossier(ref strRecondPriberelArg);

                // Imprimer les missions d'un budget avec vszCodeApplicationTmiForCreePriberel

                ClsReportViewer01 objReportViewer = new ClsReportViewer01(ArgumentsDAO, ClassesDAO);

                // The same output codes as the activity report are used. Any other code leaves
                // blnAfficher false, so only the database is closed.
                switch (Strings.UCase(frmChoixEtatSortie.gszChoixSortieResFrm))
                {
                    case "E": // Edition
                        blnAfficher = true;
                        break;

                    case "I": // Impression
                        blnAfficher = true;
                        break;

                    case "P": // Pdf
                        blnAfficher = true;
                        objReportViewer.gbOpenSaveFileDialogForFilePdf = true;
                        objReportViewer.gszFileNameDefaultForPdf = "PriberelListeMissionsDossier";
                        objReportViewer.gszPathDefaultForPdf
                            =
                                ClassesDAO.EtatsPdf01.szRenvPathDossierForPdfPRIBEREL(ref strRecondPriberelArg.strArg, ref strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier, false);
                        break;

                    case "XL": // Excel
                        blnAfficher = false;
                        // Excel goes through CreerBudgetRafale01 with szTypeTraitementArg instead
                        // of a local export, and it reads the TempMissions data prepared above.
                        ClassesDAO.CreerBudgetRafale01.ExporterVersExcelCreerPriberelRafaleFromModele(ref strRecondPriberelArg, szTypeTraitementArg);
                        break;
                }

                if (blnAfficher)
                {
                    objReportViewer.gszChoixSortieFrm = frmChoixEtatSortie.gszChoixSortieResFrm;
                    objReportViewer.gszTypeEtat = "PriberelLstMissOneDoss";
                    objReportViewer.gvszCodeApplicationForTmi = strRecondPriberelArg.szCodeApplicationTmiForCreePriberel;
                    objReportViewer.OpenReportViewer();
                }

                // Fermer base
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Fills the structure as in the activity report, then launches with the processing type
        /// "IMPR_LSTMISS_PRIBEREL_ONE_DOSS".
        /// </summary>
        public void LancerImprimerListeMissionsPriberelOneDossier(StruArg strArgArg)
        {
            // Builds the structure in the same order as the activity report, so the application
            // code exists before TempMissions is filled. The fixed processing type is passed on to
            // the Excel export.
            StruRecondPriberel
                strRecondFilterPriberel
                =
                    new StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            strRecondFilterPriberel.Initialize();
            strRecondFilterPriberel.strArg = strArgArg;
            strRecondFilterPriberel.RensStruFiltrePrcp01(strRecondFilterPriberel.strArg);
            strRecondFilterPriberel.RensDatasDossierMissionBudget();
            strRecondFilterPriberel.RensCodeApplicationTmiForCreePriberel();

            LancerImprimerListeMissionsPriberelOneDossierWithStruRecondPriberel(ref strRecondFilterPriberel, "IMPR_LSTMISS_PRIBEREL_ONE_DOSS");
        }
    }
}
