/*
 * Fills temporary tables for one poste with dossier rows picked by SQL checks, then completes the
 * labels of those rows. Each public Lancer method builds a StruRemplirTmi from the caller's
 * StruArg, shows a status counter, and opens the connection on strRemplirTmiArg.strArg. It then
 * runs one private filler, passing that member by ref, and closes the connection on its strTbaSql.
 * The groups check copies rows from viewDosGrp03 into TempEntGrpDos and then fills their names
 * with join updates. The SIRET, duplicate-account and missing-account checks share one filler that
 * writes a query's rows into strRcdDestTdo; callers must set szQryDossier and bWithDccCompte
 * before it runs.
 */
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.CompilerServices;
using ADODB;
using CalneLia.BillingCore.Database;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.TgiEtats
{
    /// <summary>
    /// Keeps only the helper objects built in the constructor. Each public check opens and closes
    /// its own connection, so no call order between checks is needed.
    /// </summary>
    public class Tgi30
    {
        #region Constructeur
        public Tgi30(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }
        #endregion

        #region Accesseurs
        /// <summary>
        /// Both helpers come from the constructor and are used by every method: ArgumentsDAO for
        /// the status counter, ClassesDAO for SQL building and recordset handling.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        #endregion

        #region Mise en forme d'états
        /// <summary>
        /// Completes the labels of the TempEntGrpDos rows written by
        /// RechercherDossPresentsDansPlusieursGrpesFact, using six UPDATE statements run in order
        /// on strArgArg.strTbaSql with the No options for dialog and end-of-program handling.
        /// </summary>
        private void RensLibelleTempEntGrpDos(ref BillingDAO.ConstantsTypes.StruArg strArgArg)
        {
            string szReqArg = "";
            // on reprend le libelle de l'entite concernee parce on ne peut pas mettre a jour 
            // chaque libelle de l'enreg de destination quand on les cree, ils ne sont pas encore crees 
            // donc la mise a jour se fait la fin, c'est bcp plus rapide que pour chaque ajout d'enregistrement

            // Mise à jour des libellés
            int nNbregroupe = 0;            
            // nNbregroupe only numbers the six steps for the status line, which shows 1 to 6 in
            // turn. It restarts at zero on each call.
            nNbregroupe = nNbregroupe + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(nNbregroupe));
            // Entity labels come from Dossiers: tedCodeEntite is matched against dosCodeDossier,
            // so an entity code is looked up as a dossier code. Rows with no match keep their
            // current label.
            szReqArg = "UPDATE TempEntGrpDos ";
            szReqArg = szReqArg + "Set TempEntGrpDos.tedLibelleEntite = Dossiers.dosNomDossier ";
            szReqArg = szReqArg + " From TempEntGrpDos, Dossiers ";
            szReqArg = szReqArg + "Where" + Strings.Space(1);
            szReqArg = szReqArg + "TempEntGrpDos.tedCodeEntite = Dossiers.dosCodeDossier And ";
            // Every statement ends with this tedNoPoste filter, so rows written under another
            // tedNoPoste value are never changed.
            szReqArg = szReqArg + "TempEntGrpDos.tedNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqArg, strArgArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            nNbregroupe = nNbregroupe + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(nNbregroupe));
            // This fallback must run after the join update. Rows with no matching dossier, or
            // whose dosNomDossier is null, still have a null label and get their code instead.
            // Example: a row with tedCodeEntite X and no Dossiers row coded X ends with
            // tedLibelleEntite X.
            szReqArg = "UPDATE TempEntGrpDos ";
            szReqArg = szReqArg + "Set TempEntGrpDos.tedLibelleEntite = TempEntGrpDos.tedCodeEntite ";
            szReqArg = szReqArg + "Where" + Strings.Space(1);
            szReqArg = szReqArg + "TempEntGrpDos.tedLibelleEntite Is Null And ";
            szReqArg = szReqArg + "TempEntGrpDos.tedNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqArg, strArgArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            nNbregroupe = nNbregroupe + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(nNbregroupe));
            // The dossier label and archive flag are looked up by tedCodeDossier, which holds the
            // misCodeDossier value copied at insert time.
            szReqArg = "UPDATE TempEntGrpDos ";
            szReqArg = szReqArg + "Set TempEntGrpDos.tedLibelleDossier = Dossiers.dosNomDossier ";
            szReqArg = szReqArg + " From TempEntGrpDos, Dossiers ";
            szReqArg = szReqArg + "Where" + Strings.Space(1);
            szReqArg = szReqArg + "(TempEntGrpDos.tedCodeDossier = Dossiers.dosCodeDossier) And ";
            szReqArg = szReqArg + "TempEntGrpDos.tedNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqArg, strArgArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            nNbregroupe = nNbregroupe + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(nNbregroupe));
            // tedDosArchive has no fallback step, so rows with no matching dossier keep the value
            // they had after insert.
            szReqArg = "UPDATE TempEntGrpDos ";
            szReqArg = szReqArg + "Set TempEntGrpDos.tedDosArchive = Dossiers.dosArchive ";
            szReqArg = szReqArg + " From TempEntGrpDos, Dossiers ";
            szReqArg = szReqArg + "Where" + Strings.Space(1);
            szReqArg = szReqArg + "(TempEntGrpDos.tedCodeDossier = Dossiers.dosCodeDossier) And ";
            szReqArg = szReqArg + "TempEntGrpDos.tedNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqArg, strArgArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            nNbregroupe = nNbregroupe + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(nNbregroupe));
            // Same ordering rule as for the entity label: it runs after the join, so unmatched or
            // unnamed dossiers show their code.
            szReqArg = "UPDATE TempEntGrpDos ";
            szReqArg = szReqArg + "Set TempEntGrpDos.tedLibelleDossier = TempEntGrpDos.tedCodeDossier ";
            szReqArg = szReqArg + "Where" + Strings.Space(1);
            szReqArg = szReqArg + "TempEntGrpDos.tedLibelleDossier Is Null And ";
            szReqArg = szReqArg + "TempEntGrpDos.tedNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqArg, strArgArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            nNbregroupe = nNbregroupe + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(nNbregroupe));
            // Groups get no lookup at all: any row whose tedLibelleGroupe is null takes
            // tedCodeGroupe as its label.
            szReqArg = "UPDATE TempEntGrpDos  ";
            szReqArg = szReqArg + "Set TempEntGrpDos.tedLibelleGroupe = TempEntGrpDos.tedCodeGroupe ";
            szReqArg = szReqArg + "Where" + Strings.Space(1);
            szReqArg = szReqArg + "TempEntGrpDos.tedLibelleGroupe Is Null And ";
            szReqArg = szReqArg + "TempEntGrpDos.tedNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqArg, strArgArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }
        #endregion

        #region Recherche de dossiers présents dans plusieurs groupes de facturation
        /// <summary>
        /// Rebuilds the current poste's rows in TempEntGrpDos from viewDosGrp03, then fills their
        /// labels. SupprTempEntGrpDos is called first. The source and destination recordsets are
        /// then opened, rows are copied one by one and both recordsets are closed. Only then do the
        /// label updates run, so they cover every inserted row.
        /// </summary>
        private void RechercherDossPresentsDansPlusieursGrpesFact(ref BillingDAO.ConstantsTypes.StruArg strArgArg)
        {
            string szQryDossPresentDansPlusGrpesFact = "";
            bool bEofRcdArg;
            int nNoEnregModule;
            ADODB.Recordset rcdDossPresentDansPlusGrpesFact = new ADODB.RecordsetClass();
            BillingDAO.LibrariesBdd.StruRcdDest strRcdDestTempEntGrpDos = new BillingDAO.LibrariesBdd.StruRcdDest(ArgumentsDAO, ClassesDAO);
            // Initialize receives the same ted prefix that every field written below carries.
            strRcdDestTempEntGrpDos.Initialize("ted");
            
            // on cherche les dossiers qui sont facturé dans plusieurs groupes

            ClassesDAO.SupprTablesTemp01.SupprTempEntGrpDos(strArgArg);

            // Only grpCodeEntite, grpCodeGroupe and misCodeDossier are copied below. Names and the
            // archive flag are left to RensLibelleTempEntGrpDos.
            szQryDossPresentDansPlusGrpesFact = "SELECT grpCodeEntite, grpCodeGroupe, misCodeDossier, misNoEnregDos";
            szQryDossPresentDansPlusGrpesFact = szQryDossPresentDansPlusGrpesFact + " From viewDosGrp03";            
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdDossPresentDansPlusGrpesFact, szQryDossPresentDansPlusGrpesFact, strArgArg);
            // The destination recordset has to be open before AddNewRecordSetRcdDest is called in
            // the loop.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strRcdDestTempEntGrpDos, strArgArg);

            // When the source is empty the loop is skipped, but both recordsets are still closed
            // and the label updates still run. They then find no new rows to change.
            if (rcdDossPresentDansPlusGrpesFact.RecordCount > 0)
            {
                rcdDossPresentDansPlusGrpesFact.MoveFirst();
                bEofRcdArg = false;
                nNoEnregModule = 0;
                // Starting far below zero makes the first record pass the display test. Record 1
                // gives 1 > -99945, so it shows 1 and sets the mark to 1. The next display is at
                // record 57, the first number above 1 + 55.
                int nNbenregistrementAfficher = -100000;

                while (!bEofRcdArg)
                {
                    if (!rcdDossPresentDansPlusGrpesFact.EOF)
                    {
                        // tedNoEnreg is incremented before the write, so the first row gets 1 and
                        // the counter always equals the rows written so far.
                        nNoEnregModule = nNoEnregModule + 1;

                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strRcdDestTempEntGrpDos, strArgArg);
                        // Each row is stamped with the same poste value that the label updates
                        // later filter on.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRcdDestTempEntGrpDos.rcdDest, "tedNoPoste", strArgArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRcdDestTempEntGrpDos.rcdDest, "tedNoEnreg", nNoEnregModule);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDestTempEntGrpDos.rcdDest, "tedCodeEntite", rcdDossPresentDansPlusGrpesFact, "grpCodeEntite");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDestTempEntGrpDos.rcdDest, "tedCodeGroupe", rcdDossPresentDansPlusGrpesFact, "grpCodeGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDestTempEntGrpDos.rcdDest, "tedCodeDossier", rcdDossPresentDansPlusGrpesFact, "misCodeDossier");
                        // Each new row is committed before the source moves to its next record.
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strRcdDestTempEntGrpDos, strArgArg);

                        if (nNoEnregModule > nNbenregistrementAfficher + 55)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données dossier " + Convert.ToString(nNoEnregModule));
                            nNbenregistrementAfficher = nNoEnregModule;
                        }
                        // MoveNext happens only after a record was copied. The EOF test at the top
                        // of the next pass ends the loop.
                        rcdDossPresentDansPlusGrpesFact.MoveNext();
                    }
                    else{
                        bEofRcdArg = true;
                    }
                }
            }
            rcdDossPresentDansPlusGrpesFact.Close();
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strRcdDestTempEntGrpDos, strArgArg);

            // Runs after the copy loop and after both recordsets are closed, so the updates see
            // every row inserted above.
            RensLibelleTempEntGrpDos(ref strArgArg);
        }

        /// <summary>
        /// Entry point for the groups check. The connection is opened on strRemplirTmiArg.strArg,
        /// not on the parameter. That member is passed by ref to the worker, so the worker uses the
        /// strTbaSql that is closed afterwards.
        /// </summary>
        public void LancerRechercherDossPresentsDansPlusieursGrpesFact(BillingDAO.ConstantsTypes.StruArg strArgArg)
        {
            BillingDAO.ConstantsTypes.StruRemplirTmi strRemplirTmiArg = new BillingDAO.ConstantsTypes.StruRemplirTmi(ArgumentsDAO, ClassesDAO);
            // Initialize runs before RensStruFiltrePrcp01, so the filter is set on a freshly
            // initialized structure.
            strRemplirTmiArg.Initialize();
            strRemplirTmiArg.RensStruFiltrePrcp01(strArgArg);

            // Mise à jour du status de la form bar principale
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            // The status line is prepared and shows its message before the connection is opened.
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRemplirTmiArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            RechercherDossPresentsDansPlusieursGrpesFact(ref strRemplirTmiArg.strArg);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRemplirTmiArg.strArg.strTbaSql);

        }
        #endregion

        #region Recherche de dossiers ayant le même siret et le même compte client
        /// <summary>
        /// Copies every row of strRemplirTmiArg.szQryDossier into the destination held in
        /// strRcdDestTdo, tagging each row with the poste value and the main filter's application
        /// code. The SIRET, duplicate-account and missing-account checks all use it. The caller
        /// must set szQryDossier and bWithDccCompte first. The query must return every dos column
        /// read below, plus dccCompte or dosCompteClient to match that flag.
        /// </summary>
        private void RemplirTempDossiersSiretCpteCliEnDoubleOrInexistants(ref BillingDAO.ConstantsTypes.StruRemplirTmi strRemplirTmiArg)
        {
            bool bEofRcdArg;
            int nNoEnregDeb;

            // Called with the same application code that is written to tdoCodeApplication below,
            // before the source is read.
            ClassesDAO.SupprTablesTemp01.SupprTempDossiers(strRemplirTmiArg.strArg, strRemplirTmiArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm);

            // The source is the structure's rcdCptDouble member, opened here with the caller's
            // query and closed at the end of this method.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRemplirTmiArg.rcdCptDouble, strRemplirTmiArg.szQryDossier, strRemplirTmiArg.strArg);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strRemplirTmiArg.strRcdDestTdo, strRemplirTmiArg.strArg);
            if (strRemplirTmiArg.rcdCptDouble.RecordCount > 0)
            {
                strRemplirTmiArg.rcdCptDouble.MoveFirst();
                bEofRcdArg = false;
                // tdoNoEnreg starts at 1 and is assigned before the increment, so rows are
                // numbered 1, 2, 3 in the query's row order.
                nNoEnregDeb = 1;
                // After the first record nNoEnregDeb is 2, which passes 2 > -99970. The counter
                // shows 2 and the mark becomes 2, so the next display is at 33. The number shown
                // is the next tdoNoEnreg to assign.
                int nNbenregistrementAfficher = -100000;

                while (!bEofRcdArg)
                {
                    if (!strRemplirTmiArg.rcdCptDouble.EOF)
                    {
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strRemplirTmiArg.strRcdDestTdo, strRemplirTmiArg.strArg);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRemplirTmiArg.strRcdDestTdo.rcdDest, "tdoNoPoste", strRemplirTmiArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRemplirTmiArg.strRcdDestTdo.rcdDest, "tdoCodeApplication", strRemplirTmiArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm);
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRemplirTmiArg.strRcdDestTdo.rcdDest, "tdoNoEnreg", nNoEnregDeb);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRemplirTmiArg.strRcdDestTdo.rcdDest, "tdoNoEnregDos", strRemplirTmiArg.rcdCptDouble, "dosNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRemplirTmiArg.strRcdDestTdo.rcdDest, "tdoCodeDossier", strRemplirTmiArg.rcdCptDouble, "dosCodeDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRemplirTmiArg.strRcdDestTdo.rcdDest, "tdoGroupeDossier", strRemplirTmiArg.rcdCptDouble, "dosGroupeDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRemplirTmiArg.strRcdDestTdo.rcdDest, "tdoLibelleDossier", strRemplirTmiArg.rcdCptDouble, "dosNomDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRemplirTmiArg.strRcdDestTdo.rcdDest, "tdoRaisonSociale", strRemplirTmiArg.rcdCptDouble, "dosRaisonSociale");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRemplirTmiArg.strRcdDestTdo.rcdDest, "tdoSiret", strRemplirTmiArg.rcdCptDouble, "dosSiret");

                        // The account column depends on the caller. The two account checks select
                        // Dcc01.dccCompte and set the flag true. viewTempDossiers02 is read with
                        // the flag false and supplies dosCompteClient.
                        if (strRemplirTmiArg.bWithDccCompte == true)
                        {
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRemplirTmiArg.strRcdDestTdo.rcdDest, "tdoNoCompte", strRemplirTmiArg.rcdCptDouble, "dccCompte");
                        }
                        else
                        {
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRemplirTmiArg.strRcdDestTdo.rcdDest, "tdoNoCompte", strRemplirTmiArg.rcdCptDouble, "dosCompteClient");
                        }

                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRemplirTmiArg.strRcdDestTdo.rcdDest, "tdoResponsableDossier", strRemplirTmiArg.rcdCptDouble, "dosResponsableDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRemplirTmiArg.strRcdDestTdo.rcdDest, "tdoDosArchive", strRemplirTmiArg.rcdCptDouble, "dosArchive");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRemplirTmiArg.strRcdDestTdo.rcdDest, "tdoTypeDossier", strRemplirTmiArg.rcdCptDouble, "dosType");
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strRemplirTmiArg.strRcdDestTdo, strRemplirTmiArg.strArg);

                        nNoEnregDeb = nNoEnregDeb + 1;
                        // The display interval here is 30 records, against 55 in the groups copy.
                        if (nNoEnregDeb > nNbenregistrementAfficher + 30)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer dossiers " + Convert.ToString(nNoEnregDeb));
                            nNbenregistrementAfficher = nNoEnregDeb;
                        }
                        strRemplirTmiArg.rcdCptDouble.MoveNext();
                    }
                    else
                    {
                        bEofRcdArg = true;
                    }
                }
            }
            // The source and destination are closed whether or not any row was copied.
            strRemplirTmiArg.rcdCptDouble.Close();
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strRemplirTmiArg.strRcdDestTdo, strRemplirTmiArg.strArg);
        }

        /// <summary>
        /// Entry point for the SIRET check. viewTempDossiers02 is read whole, and its
        /// dosCompteClient column fills tdoNoCompte because bWithDccCompte is false.
        /// </summary>
        public void LancerRemplirTempDossiersSiretEnDouble(BillingDAO.ConstantsTypes.StruArg strArgArg)
        {
            BillingDAO.ConstantsTypes.StruRemplirTmi strRemplirTmiArg = new BillingDAO.ConstantsTypes.StruRemplirTmi(ArgumentsDAO, ClassesDAO);
            strRemplirTmiArg.Initialize();
            strRemplirTmiArg.RensStruFiltrePrcp01(strArgArg);

            // Mise à jour du status de la form bar principale
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRemplirTmiArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            strRemplirTmiArg.bWithDccCompte = false;
            strRemplirTmiArg.szQryDossier = "Select * From viewTempDossiers02";
            RemplirTempDossiersSiretCpteCliEnDoubleOrInexistants(ref strRemplirTmiArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRemplirTmiArg.strArg.strTbaSql);
        }
        #endregion

        #region Recherche de dossiers ayant le même compte client
        /// <summary>
        /// Builds the duplicate-account query for one entity. The entity code is looked up as a
        /// dossier code through bRechEnregTableDossiersWithCode. Its vlDosNoEnreg is then put into
        /// the SQL as an integer literal in both places where it is needed.
        /// </summary>
        private string szRenvQryForCompteClientEnDouble(ref BillingDAO.ConstantsTypes.StruArg strArgArg, string szCodeEntiteArg)
        {
            string szQryDossierArg;
            BillingDAO.Tables.TableDossiers strDossierArg = new BillingDAO.Tables.TableDossiers();
            strDossierArg.vszDosCodeDossier = szCodeEntiteArg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strArgArg, strDossierArg);
            szQryDossierArg = "Select Dos01.dosCodeDossier, Dos01.dosNomDossier, Dcc01.dccCompte, Dos01.dosArchive, ";
            szQryDossierArg = szQryDossierArg + "Dos01.dosNoEnreg, Dos01.dosGroupeDossier, Dos01.dosResponsableDossier, ";
            szQryDossierArg = szQryDossierArg + "Dos01.dosRaisonSociale, Dos01.dosArchive, Dos01.dosSiret, Dos01.dosType ";
            szQryDossierArg = szQryDossierArg + " From DossierCompteClient As Dcc01 ";
            // Each DossierCompteClient row is joined to its own dossier through
            // dccNoEnregDosDossier, while dccNoEnregDosEntite ties it to the entity.
            szQryDossierArg = szQryDossierArg + " Inner Join Dossiers As Dos01 ON (Dos01.dosNoEnreg = Dcc01.dccNoEnregDosDossier)";
            szQryDossierArg = szQryDossierArg + " Where Dcc01.dccNoEnregDosEntite = ";
            szQryDossierArg = szQryDossierArg + ClassesDAO.Library.szRenvNbreSQLInteger(strDossierArg.vlDosNoEnreg, false);
            // Keeps only accounts listed by viewComptesDossiers01. The sort by account and then
            // dossier name puts dossiers sharing an account next to each other, and that order
            // becomes the tdoNoEnreg order.
            szQryDossierArg = szQryDossierArg + " And Dcc01.dccCompte In (Select dccCompte From viewComptesDossiers01 ";
            szQryDossierArg = szQryDossierArg + " Where Dcc01.dccNoEnregDosEntite = ";
            szQryDossierArg = szQryDossierArg + ClassesDAO.Library.szRenvNbreSQLInteger(strDossierArg.vlDosNoEnreg, false) + ") Order By Dcc01.dccCompte, Dos01.dosNomDossier";
            return szQryDossierArg;
        }

        /// <summary>
        /// Entry point for the duplicate-account check of one entity. bWithDccCompte is true
        /// because the built query selects dccCompte and not dosCompteClient.
        /// </summary>
        public void LancerRemplirTempDossiersCompteClientEnDouble(BillingDAO.ConstantsTypes.StruArg strArgArg, string szCodeEntiteArg)
        {
            BillingDAO.ConstantsTypes.StruRemplirTmi strRemplirTmiArg = new BillingDAO.ConstantsTypes.StruRemplirTmi(ArgumentsDAO, ClassesDAO);
            strRemplirTmiArg.Initialize();
            strRemplirTmiArg.RensStruFiltrePrcp01(strArgArg);

            // Mise à jour du status de la form bar principale
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRemplirTmiArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            strRemplirTmiArg.bWithDccCompte = true;
            strRemplirTmiArg.szQryDossier = szRenvQryForCompteClientEnDouble(ref strRemplirTmiArg.strArg, szCodeEntiteArg);
            RemplirTempDossiersSiretCpteCliEnDoubleOrInexistants(ref strRemplirTmiArg);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRemplirTmiArg.strArg.strTbaSql);
        }
        #endregion

        #region Recherche de dossiers ayant un compte client qui n'existe pas d'enregistrement
        /// <summary>
        /// Builds the query for accounts linked to the entity's dossiers that have no Comptes row
        /// for that entity. It selects the same columns as the duplicate-account query, so the same
        /// filler can read it.
        /// </summary>
        private string szRenvQryForCompteClientInexistants(ref BillingDAO.ConstantsTypes.StruArg strArgArg, string szCodeEntiteArg)
        {
            string szQryDossierArg;
            BillingDAO.Tables.TableDossiers strDossierArg = new BillingDAO.Tables.TableDossiers();

            strDossierArg.vszDosCodeDossier = szCodeEntiteArg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strArgArg, strDossierArg);
            szQryDossierArg = "Select Dos01.dosCodeDossier, Dos01.dosNomDossier, Dcc01.dccCompte, Dos01.dosArchive, ";
            szQryDossierArg = szQryDossierArg + "Dos01.dosNoEnreg, Dos01.dosGroupeDossier, Dos01.dosResponsableDossier, ";
            szQryDossierArg = szQryDossierArg + "Dos01.dosRaisonSociale, Dos01.dosArchive, Dos01.dosSiret, Dos01.dosType ";
            szQryDossierArg = szQryDossierArg + " From DossierCompteClient As Dcc01 ";
            szQryDossierArg = szQryDossierArg + " Inner Join Dossiers As Dos01 ON (Dos01.dosNoEnreg = Dcc01.dccNoEnregDosDossier)";
            // The second join on Dossiers, as Dos02, ties the link row to the entity record, and
            // the Where clause then fixes that record by its dosNoEnreg.
            szQryDossierArg = szQryDossierArg + " Inner Join Dossiers As Dos02 ON (Dos02.dosNoEnreg = Dcc01.dccNoEnregDosEntite)";
            szQryDossierArg = szQryDossierArg + " Where Dos02.dosNoEnreg = ";
            szQryDossierArg = szQryDossierArg + ClassesDAO.Library.szRenvNbreSQLInteger(strDossierArg.vlDosNoEnreg, false);
            // An account is kept when its code is absent from Comptes rows whose cptNoEnregDos is
            // the entity's record number. An account that exists only under another entity still
            // counts as missing.
            szQryDossierArg = szQryDossierArg + " And Dcc01.dccCompte Not In (Select cptCompte From Comptes Where ";
            szQryDossierArg = szQryDossierArg + " cptNoEnregDos = ";
            szQryDossierArg = szQryDossierArg + ClassesDAO.Library.szRenvNbreSQLInteger(strDossierArg.vlDosNoEnreg, false) + ")";
            return szQryDossierArg;
        }

        /// <summary>
        /// Entry point for the missing-account check. It follows the same sequence as the
        /// duplicate-account check; only the query differs.
        /// </summary>
        public void LancerRemplirTempDossiersCompteClientInexistants(BillingDAO.ConstantsTypes.StruArg strArgArg, string szCodeEntiteArg)
        {
            BillingDAO.ConstantsTypes.StruRemplirTmi strRemplirTmiArg = new BillingDAO.ConstantsTypes.StruRemplirTmi(ArgumentsDAO, ClassesDAO);
            strRemplirTmiArg.Initialize();
            strRemplirTmiArg.RensStruFiltrePrcp01(strArgArg);

            // Mise à jour du status de la form bar principale
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRemplirTmiArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            
            strRemplirTmiArg.bWithDccCompte = true;
            strRemplirTmiArg.szQryDossier = szRenvQryForCompteClientInexistants(ref strRemplirTmiArg.strArg, szCodeEntiteArg);
            RemplirTempDossiersSiretCpteCliEnDoubleOrInexistants(ref strRemplirTmiArg);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRemplirTmiArg.strArg.strTbaSql);
        }
        #endregion

    }
}
