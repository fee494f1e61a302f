/*
 * Resets the mission-transfer history after the user confirms a Yes/No dialog whose default is No;
 * refusing leaves everything untouched. The reset runs in order: it calls
 * bRecupFilesArChgtMissFromCool when the Cool link test passes and removes the local ChgtMission
 * folder if present. It then deletes the files in the folder from szPathLocalBasesTempsColl and
 * empties the ChgtMission and AcRecChgtMiss tables on SQL Server. Last, it runs
 * LancerControleGiTempsMdb and shows a report grid modally.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using BillingDAO.Forms;

namespace BillingDAO.Temps
{
	public class ControleGiTempsMdb02
	{
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public ControleGiTempsMdb02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			this.ArgumentsDAO = myArgumentsDAO;
			this.ClassesDAO = myClassesDAO;
		}

		/// <summary>
		/// Runs LancerControleGiTempsMdb with 5 and no entity code, hides the main window, then
		/// shows the report grid modally with type RES_TCR_RAZ_CHGTMISSION. The grid is built
		/// before the control runs.
		/// </summary>
		private void RazChgtMissionInGiTempsMdb(ref StruArg strArgArg)
		{
			FrmGridGener02 frmReporting =
				new FrmGridGener02(ArgumentsDAO, ClassesDAO);
			ClassesDAO.ControleGiTempsMdb01.LancerControleGiTempsMdb(
				strArgArg, 5, null, EnumWithCodeEntite.SansCode);
			this.ArgumentsDAO.CacherFenFrmMain01();
			frmReporting.gszTypeTraitement = "RES_TCR_RAZ_CHGTMISSION";
			frmReporting.ShowDialog();
		}

        /// <summary>
        /// Empties both mission-transfer tables on one open connection. Errors are shown in a
        /// dialog and not rethrown, so the reset continues to the GiTemps step.
        /// </summary>
        private void SupprimerTablesChgtMissionOnSqlServer
            (ref StruArg strArgArg)
        {
            try
            {
                ClassesDAO.LibraryBdd
                    .OuvrirBaseSqlServerADO(strArgArg, 3,
                    EnumBaseOpened.BaseGI);
                string szSql = "Delete From ChgtMission";
                ClassesDAO.LibraryBdd
                    .ExecuteRequeteSqlSvrADO(szSql,
                    strArgArg.strTbaSql);
                szSql = "Delete From AcRecChgtMiss";
                ClassesDAO.LibraryBdd
                    .ExecuteRequeteSqlSvrADO(szSql,
                    strArgArg.strTbaSql);
                ClassesDAO.LibraryBdd
                    .CloseBaseSqlServerADO(strArgArg.strTbaSql);

            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                    "SupprimerTablesChgtMissionOnSqlServer", "");
            }
        }

        /// <summary>
        /// Calls bRecupFilesArChgtMissFromCool only when bTesterLiaisonWithCoolPossible succeeds
        /// after the filter is filled from strArgArg; otherwise nothing is fetched and the reset
        /// goes on. An exception here leaves LancerRazChgtMissionOnAllGiTempsMdb before any
        /// deletion.
        /// </summary>
        private void RecupFilesChgtMissionFromCool
            (ref StruArg strArgArg)
        {
            StruEnvoiVersCool strEnvoiVersCool
                = new StruEnvoiVersCool(this.ArgumentsDAO,
                this.ClassesDAO);
            strEnvoiVersCool.Initialize();
            strEnvoiVersCool.RensStruFiltrePrcp01(strArgArg);
            if (strEnvoiVersCool.bTesterLiaisonWithCoolPossible(strEnvoiVersCool))
            {
                ClassesDAO.FichierSaisieTP04.bRecupFilesArChgtMissFromCool
                    (strEnvoiVersCool);
            }
        }

        public void LancerRazChgtMissionOnAllGiTempsMdb
            (StruArg strArgArg)
        {
            string szMess;
            szMess = "Voulez vous supprimer l'historique des " +
                "transferts de mission ?";
            szMess += "\r\n";
            szMess += "Cela concernera les bases GiTemps.Mdb des " +
                "saisies décentralisées, ";
            szMess += "et la base Sql Server";
            szMess += ".";
            szMess += "\r\n";
            szMess += "Il est déconseillé de lancer cette option si la " +
                "saisie des temps en mode ";
            szMess += "déconnecté est activée.";
            szMess += "\r\n";
            szMess += "Durant le traitement, aucun collaborateur ne doit ";
            szMess += "être dans sa saisie des temps décentralisée.";
            // The reset runs only when bDialogMess returns true; No is the default button.
            if (this.ClassesDAO.Library
                .bDialogMess(true, szMess,
                "Logiciel de Facturation",
                EnumDefaultButtonMsgBoxYesNo.No))
            {
                this.ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
                szMess = "Suppression de l'historique des transferts " +
                    "de mission";
                this.ArgumentsDAO.AffCompteurInFrmMain01(szMess);
                this.RecupFilesChgtMissionFromCool(ref strArgArg);
                if (this.ClassesDAO.Library.bTesteExisteRepertoire
                    (ClassesDAO.CoalaIni.szPathLocalBasesChgtMission()))
                {
                    ClassesDAO.Library
                        .bDeleteDirectoryWithFSO(
                        this.ClassesDAO.CoalaIni.szPathLocalBasesChgtMission());
                }

                ClassesDAO.DeleteFolder01
                    .SupprimerFichiersRepertoireWithError(
                    ClassesDAO.CoalaIni
                    .szPathLocalBasesTempsColl());
                this.SupprimerTablesChgtMissionOnSqlServer
                    (ref strArgArg);
                this.RazChgtMissionInGiTempsMdb(ref strArgArg);
            }
        }
    }
}
