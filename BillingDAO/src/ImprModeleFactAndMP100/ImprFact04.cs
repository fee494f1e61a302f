using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using ArgumentsDAO = BillingDAO.Libraries.ArgumentsDAO;
using ClassesDAO = BillingDAO.Libraries.ClassesDAO;

namespace BillingDAO.ImprModeleFactAndMP100
{
    /// <summary>
    /// Print-and-number entry points that ClassesDAO holds. Written from the callers: where a
    /// sibling already does the job (ImprFact05, ImprFact10, ModelisationFacture03) the method
    /// hands on to it. Methods whose work cannot be told from the callers and siblings are marked
    /// as such in their comment.
    /// </summary>
    public class ImprFact04
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public ImprFact04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        // IMPR_FACTURES : imprimer les factures (the sibling entry point that prints the invoices of the argument file)
        public void LancerImpressionAndNumerotationFactures(StruArg strArgArg)
        {
            ClassesDAO.ImprFact01.LancerImprimerFactures(ref strArgArg);
        }

        // MAINTENANCE_FACTUREPDF
        public void LancerMaintenanceFacturePdf(StruArg strArgArg)
        {
            ClassesDAO.ImprFact10.LancerMaintenanceFacturesPdfSqlWithReadXml(strArgArg);
        }

        // CALCULER_DATAS_FACTURES et recalcul d'une facture : alimente les données calculées des factures
        // (one invoice when vlNoEnregFacArg is given) through the invoice loop of ImprFact01.
        public void LancerCalculDonneesCalculeesFacture(StruArg strArgArg, bool bOpenDataBaseArg, bool bCloseDataBaseArg, bool bAffCpteurArg,
            EnumLoadFileXml enumLoadFileXmlArg, bool bWithNoEnregFacInArgsArg, int? vlNoEnregFacArg = null)
        {
            LancerTraitementFactures(strArgArg, bOpenDataBaseArg, bCloseDataBaseArg, bAffCpteurArg, enumLoadFileXmlArg, bWithNoEnregFacInArgsArg, vlNoEnregFacArg,
                EnumTypeTraitementImprFactures.AlimenterDonneesCalculeesFactures, EnumAppelNumeroterFactures.AlimenterDonneesCalculees);
        }

        // Fichiers JSON d'impression d'une facture (designer de modèles)
        public void LancerGenererFichiersJsonImpressionOneFacture(ref StruArg strArgArg, int? vlNoEnregFacArg)
        {
            LancerTraitementFactures(strArgArg, true, true, false, EnumLoadFileXml.Yes, true, vlNoEnregFacArg,
                EnumTypeTraitementImprFactures.GenererFichiersJSONFactures, EnumAppelNumeroterFactures.GenererFichiersJson);
        }

        // Same pattern as ImprFact01.LancerNumeroterPdfOneFacture: load the billing settings, set the job kind, run the invoice loop
        private bool LancerTraitementFactures(StruArg strArgArg, bool bOpenDataBaseArg, bool bCloseDataBaseArg, bool bAffCpteurArg,
            EnumLoadFileXml enumLoadFileXmlArg, bool bWithNoEnregFacInArgsArg, int? vlNoEnregFacArg, int iTypeTraitementArg, EnumAppelNumeroterFactures enumAppelNumeroterFacturesArg)
        {
            var strImprFacturesNew = new StruImprFactures(ArgumentsDAO, ClassesDAO);
            strImprFacturesNew.Initialize();
            strImprFacturesNew.strArg = strArgArg;
            ClassesDAO.ImprFact01.LoadElementFacturationXmlForStruImprFactures(ref strImprFacturesNew, bOpenDataBaseArg, bCloseDataBaseArg, enumLoadFileXmlArg);
            strImprFacturesNew.RechActivationHorodatageFactures(bOpenDataBaseArg, bCloseDataBaseArg);
            strImprFacturesNew.iTypeTraitement = iTypeTraitementArg;
            strImprFacturesNew.vlNoEnregFacImprFrm = vlNoEnregFacArg;
            EnumImprFactElectro enumImprFactElectro = EnumImprFactElectro.None;

            return ClassesDAO.ImprFact01.ImprimerCalculerFactures(ref strImprFacturesNew, bOpenDataBaseArg, bCloseDataBaseArg, bAffCpteurArg, bWithNoEnregFacInArgsArg, vlNoEnregFacArg,
                enumAppelNumeroterFacturesArg, ref enumImprFactElectro, EnumEndPrgException.No);
        }

        // Met dans TempImportMP100 (poste, application de l'impression) les factures à traiter ; true si au moins une.
        // The PDF regeneration and electronic-invoice loops select by the filter and do not read
        // TempImportMP100 (ImprFact01.OpenRecordSetFacImprAndCompta), so they go on. For the others
        // only the single-invoice case is written: the batch selection rule of the print job
        // (szRenvQryWhereImprFactures) is private to ImprFact01 and cannot be told from the callers,
        // so with no invoice number nothing is staged and the callers take their "no invoice" path.
        public bool bLancerConstituerListeFacturesInTempImportMP100(ref StruArg strArgArg, EnumAppelNumeroterFactures enumAppelNumeroterFacturesArg,
            bool bOpenDataBaseArg, bool bCloseDataBaseArg, int? vlNoEnregFacArg)
        {
            bool bOut = false;
            string szQry;

            if (bOpenDataBaseArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI);
            }
            ClassesDAO.SupprTablesTemp01.SupprTempImportMP100(strArgArg, strArgArg.strArgConst.vszCodeAppliCptaImprFact);
            if (ClassesDAO.CopyLibrary.lNullZero(vlNoEnregFacArg) != 0)
            {
                szQry = "Insert Into TempImportMP100 (timNoPoste, timCodeApplication, timNoEnregFac) Select ";
                szQry += ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false) + ", ";
                szQry += ClassesDAO.Library.szRenvChaineSQL(strArgArg.strArgConst.vszCodeAppliCptaImprFact, false) + ", ";
                szQry += "facNoEnreg From Factures Where facNoEnreg = ";
                szQry += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregFacArg, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strArgArg.strTbaSql);
                bOut = true;
            }
            else if (enumAppelNumeroterFacturesArg == EnumAppelNumeroterFactures.RegenererPDF || enumAppelNumeroterFacturesArg == EnumAppelNumeroterFactures.GenererFactureElectro)
            {
                bOut = true;
            }
            if (bCloseDataBaseArg)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
            return bOut;
        }

        // Traite les factures mises dans TempImportMP100 (PDF, régénération des PDF, factures électroniques)
        public void LancerNumerotationFactures(ref StruArg strArgArg, ref StruImprFactElectro strImprFactElectroArg, EnumAppelNumeroterFactures enumAppelNumeroterFacturesArg)
        {
            var strImprFacturesNew = new StruImprFactures(ArgumentsDAO, ClassesDAO);
            strImprFacturesNew.Initialize();
            strImprFacturesNew.strArg = strArgArg;
            ClassesDAO.ImprFact01.LoadElementFacturationXmlForStruImprFactures(ref strImprFacturesNew, true, false, EnumLoadFileXml.Yes);
            strImprFacturesNew.RechActivationHorodatageFactures(false, false);
            ClassesDAO.ImprFact01.RensNoEnregFacImprForStruImprFactures(ref strImprFacturesNew);
            strImprFacturesNew.strImprFactElectro = strImprFactElectroArg;
            EnumImprFactElectro enumImprFactElectro = EnumImprFactElectro.NotElectro;
            switch (enumAppelNumeroterFacturesArg)
            {
                case EnumAppelNumeroterFactures.RegenererPDF:
                    strImprFacturesNew.iTypeTraitement = EnumTypeTraitementImprFactures.GenererPDFRegenererFactures;
                    break;
                case EnumAppelNumeroterFactures.GenererFactureElectro:
                    strImprFacturesNew.iTypeTraitement = EnumTypeTraitementImprFactures.GenererPDFFacturesElectro;
                    enumImprFactElectro = EnumImprFactElectro.Electro;
                    break;
                default:
                    strImprFacturesNew.iTypeTraitement = EnumTypeTraitementImprFactures.GenererPDFFactures;
                    break;
            }
            ClassesDAO.ImprFact01.ImprimerCalculerFactures(ref strImprFacturesNew, false, true, true, false, default(int?), enumAppelNumeroterFacturesArg,
                ref enumImprFactElectro, EnumEndPrgException.No);
            strImprFactElectroArg = strImprFacturesNew.strImprFactElectro;
        }

        // Renseigne les chemins du PDF (et du PDF électronique) puis génère le PDF par la modélisation
        public bool bRensStruAndGenererPDFFactureWithModelisation(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg,
            string szPathArg, string szFileNamePdfArg, string szFileNamePdfElectroArg, int? vlNoEnregFacArg, EnumAppelNumeroterFactures enumAppelNumeroterFacturesArg)
        {
            strImprFacturesArg.vlNoEnregFacImprFrm = vlNoEnregFacArg;
            strImprFacturesArg.strFacGenerPDF.szOnePdfFileNamePath = System.IO.Path.Combine(szPathArg ?? "", szFileNamePdfArg ?? "");
            if (!string.IsNullOrEmpty(szFileNamePdfElectroArg))
            {
                strImprFacturesArg.strFacGenerPDF.szOnePdfElectroFileNamePath = System.IO.Path.Combine(szPathArg ?? "", szFileNamePdfElectroArg);
            }
            ModelisationFacture03 clsModelisationFacture03 = new ModelisationFacture03(ArgumentsDAO, ClassesDAO);
            return clsModelisationFacture03.bGenererPDFFactureWithModelisation(ref strImprFacturesArg, enumEndPrgExceptionArg, enumAppelNumeroterFacturesArg);
        }

        // Chemin du PDF de la facture électronique
        public void RensPathFileNamePdfFactureElectro(ref StruImprFactures strImprFacturesArg, string szPathArg, string szFileNamePdfArg, bool bOnTempDirectoryArg)
        {
            strImprFacturesArg.strImprFactElectro.szPathPdfElectro = szPathArg;
            strImprFacturesArg.strImprFactElectro.szNamePdfElectro = szFileNamePdfArg;
            strImprFacturesArg.strImprFactElectro.szPathFileNamePdfElectro = System.IO.Path.Combine(szPathArg ?? "", szFileNamePdfArg ?? "");
            strImprFacturesArg.strImprFactElectro.bFileNamePdfElectroIsOnTempDirectory = bOnTempDirectoryArg;
        }

        // Same rule as the batch selection of electronic invoices (ImprFact01.RensQryWhereFactureElectro):
        // state I or C, calculated data filled in.
        public bool IsFactureCompatibleFactureElectro(ref TableFactures strFacArg)
        {
            string szEtat = ClassesDAO.CopyLibrary.szNullVide(strFacArg.vszFacEtat);
            return (szEtat == "I" || szEtat == "C") && ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strFacArg.viFacDatasCalculeesRenseignees);
        }

        // Electronic invoices are the French format: the workstation's billing country must be FR
        public bool IsPaysPosteCompatibleFactureElectro(ref StruImprFactures strImprFacturesArg)
        {
            return Microsoft.VisualBasic.Strings.UCase(ClassesDAO.CoalaIni.szRenvCoalaIniCodePaysFacturation()) == "FR";
        }

        // The making of the electronic invoice file itself cannot be told from its callers or siblings:
        // not written. The invoice is reported in error, so the run lists it and goes on.
        public void GenererOneFactureElectronique(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            strImprFacturesArg.strImprFactElectro.bExisteErreursOneFacture = true;
            strImprFacturesArg.strImprFactElectro.szDescrErreurOneFacture = "Génération de la facture électronique non disponible.";
            strImprFacturesArg.strImprFactElectro.bExisteErreursOthers = true;
        }

        // UPDATE_HASVERSION : enregistre la version du logiciel (as MajStruBase01 does after a structure update)
        public void UpdateHashVersion(StruArg strArgArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                ArgumentsDAO.billingService.AddNewVersion();
            }
            catch (System.Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "UpdateHashVersion", "", EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        // BILLING_CHECKER : vérifie qu'une version du logiciel est enregistrée dans la base (GetLastNoEnregScx) ;
        // the result goes to the result file like the other checks (read from the sibling UPDATE_HASVERSION job).
        public void LanceBillingChecker(StruArg strArgArg)
        {
            bool bResult = false;
            try
            {
                bResult = ArgumentsDAO.billingService.GetLastNoEnregScx() != 0;
            }
            catch (System.Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LanceBillingChecker", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
            ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(strArgArg, bResult);
        }
    }
}
