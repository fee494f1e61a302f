/*
 * Writes individual settings into the GI parameter store, with one public method per setting. Each
 * method fixes its own parameter key and opens a SQL Server connection on BaseGI through
 * ClassesDAO.LibraryBdd using the caller's StruArg. It then hands the key and value to the
 * ReecritAjoutEnreg01 writer and closes through strArgArg.strTbaSql. The steps run in that order
 * because the writer and the close both work through the same StruArg that the open call was
 * given. Every method except the last writes a boolean; the last writes a nullable integer.
 */
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.Database;
using BillingDAO.Libraries;

namespace BillingDAO.LibrariesBdd
{
    public class ParametreGI01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Writer created once in the constructor and reused by every update method.
        /// </summary>
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        public ParametreGI01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // The writer receives the same ArgumentsDAO and ClassesDAO as this class, so both work
            // from one shared configuration.
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }
        /// <summary>
        /// Works on the StruArg the caller passes, not on ArgumentsDAO.strArg. The upper-case,
        /// underscored key does not echo the method name, so search by key when tracing where this
        /// setting is read.
        /// </summary>
        public void UpdateNoFilesLocalBaseTemporaireWithJalterio(StruArg strArgArg, bool bValueArg)
        {
            string szParamKeyArg = "NO_SUPPR_FILES_LOCALBASES_TEMPORAIRE";
            // The connection is opened per call and closed before the method returns, so a run of
            // several updates opens and closes once per setting. The value 3 and the two No
            // options are the same in every method here.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(strArgArg, szParamKeyArg, bValueArg);
            // Closes through the strTbaSql member of the same argument the open call received.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
        /// <summary>
        /// Key under the Facturation2 group; like most keys here, it is the method name without the
        /// Update prefix and the WithJalterio ending, with a dot after the group.
        /// </summary>
        public void UpdateFacturation2RegrpMissionsDossierWithJalterio(StruArg strArgArg, bool bValueArg)
        {
            string szParamKeyArg = "Facturation2.RegrpMissionsDossier";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(strArgArg, szParamKeyArg, bValueArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
        /// <summary>
        /// Same open, write and close sequence; only the key differs, so a new boolean setting
        /// follows this pattern with its own key.
        /// </summary>
        public void UpdateLettMissOldImprimerWithRTFWithJalterio(StruArg strArgArg, bool bValueArg)
        {
            string szParamKeyArg = "LettMissOld.ImprimerWithRTF";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(strArgArg, szParamKeyArg, bValueArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
        /// <summary>
        /// This key has no dotted group prefix; it repeats the method name without the Update
        /// prefix and the WithJalterio ending.
        /// </summary>
        public void UpdateExpDossCoaAddInErreursLogUrlStackTraceReadRolesContactsWithJalterio(StruArg strArgArg, bool bValueArg)
        {
            string szParamKeyArg = "ExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(strArgArg, szParamKeyArg, bValueArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
        /// <summary>
        /// Like the previous key, this one has no dotted prefix and matches the method name.
        /// </summary>
        public void UpdateColumnMontantNonModifiableInGridEcheancePrlvtSepaWithJalterio(StruArg strArgArg, bool bValueArg)
        {
            string szParamKeyArg = "ColumnMontantNonModifiableInGridEcheancePrlvtSepa";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(strArgArg, szParamKeyArg, bValueArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
        /// <summary>
        /// The stored key, FactActPrev.Activation, does not echo the method name, so search by key
        /// rather than by method name when tracing this setting.
        /// </summary>
        public void UpdateRefacturationActivitesNonPrevuesWithJalterio(StruArg strArgArg, bool bValueArg)
        {
            string szParamKeyArg = "FactActPrev.Activation";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(strArgArg, szParamKeyArg, bValueArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
        /// <summary>
        /// The key ends in .Activation, a suffix shared with three other keys in this class.
        /// </summary>
        public void UpdateStockageJustificatifFMInBddSqlWithJalterio(StruArg strArgArg, bool bValueArg)
        {
            string szParamKeyArg = "StockageJustificatifFMInBddSql.Activation";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(strArgArg, szParamKeyArg, bValueArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
        /// <summary>
        /// Another .Activation key; here the part before the suffix matches the method name.
        /// </summary>
        public void UpdateHorodatageFichierPdfFactureWithJalterio(StruArg strArgArg, bool bValueArg)
        {
            string szParamKeyArg = "HorodatageFichierPdfFacture.Activation";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(strArgArg, szParamKeyArg, bValueArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
        /// <summary>
        /// First of the seven keys in the Facture group, each written by its own method.
        /// </summary>
        public void UpdateFactureAfficherMontantsChiffreDeviseEtrangereWithJalterio(StruArg strArgArg, bool bValueArg)
        {
            string szParamKeyArg = "Facture.AfficherMontantsChiffreDeviseEtrangere";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(strArgArg, szParamKeyArg, bValueArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
        /// <summary>
        /// Facture group key; bValueArg goes to the writer as received.
        /// </summary>
        public void UpdateFactureAfficherMontantTTCLettrePiedFactureWithJalterio(StruArg strArgArg, bool bValueArg)
        {
            string szParamKeyArg = "Facture.AfficherMontantTTCLettrePiedFacture";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(strArgArg, szParamKeyArg, bValueArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
        /// <summary>
        /// Facture group key; setting several Facture keys in a row costs one open and one close
        /// per key.
        /// </summary>
        public void UpdateFactureSaisieCocherAvoirWithJalterio(StruArg strArgArg, bool bValueArg)
        {
            string szParamKeyArg = "Facture.SaisieCocherAvoir";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(strArgArg, szParamKeyArg, bValueArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
        /// <summary>
        /// The method name starts with UpdateSetParam, while the Facture prefix appears only in the
        /// key.
        /// </summary>
        public void UpdateSetParamPaysEntiteImprFactWithJalterio(StruArg strArgArg, bool bValueArg)
        {
            string szParamKeyArg = "Facture.SetParamPaysEntiteImprFact";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(strArgArg, szParamKeyArg, bValueArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
        /// <summary>
        /// Same naming as the previous method: Facture is in the key but not in the method name.
        /// </summary>
        public void UpdateSetParamNumerotationFacturesNC_PFWithJalterio(StruArg strArgArg, bool bValueArg)
        {
            string szParamKeyArg = "Facture.SetParamNumerotationFacturesNC_PF";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(strArgArg, szParamKeyArg, bValueArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
        /// <summary>
        /// Third SetParam method; its key also sits under the Facture group.
        /// </summary>
        public void UpdateSetParamEnvoiParMailVerifierAdresseMailWithJalterio(StruArg strArgArg, bool bValueArg)
        {
            string szParamKeyArg = "Facture.SetParamEnvoiParMailVerifierAdresseMail";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(strArgArg, szParamKeyArg, bValueArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
        /// <summary>
        /// Last Facture key; here the method name keeps the Facture prefix, matching its key.
        /// </summary>
        public void UpdateFactureSaisieDeviseEtrangereWithJalterio(StruArg strArgArg, bool bValueArg)
        {
            string szParamKeyArg = "Facture.SaisieDeviseEtrangere";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(strArgArg, szParamKeyArg, bValueArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
        /// <summary>
        /// The key ReglesACRABULI.Activation differs from the method name, so look up this setting
        /// by key when tracing it.
        /// </summary>
        public void UpdateGestionAcomptesOnDatasBULIWithJalterio(StruArg strArgArg, bool bValueArg)
        {
            string szParamKeyArg = "ReglesACRABULI.Activation";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(strArgArg, szParamKeyArg, bValueArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
        /// <summary>
        /// The only key in the Dossier group here.
        /// </summary>
        public void UpdateDossierCivilitePersPhysAvantNomCompletWithJalterio(StruArg strArgArg, bool bValueArg)
        {
            string szParamKeyArg = "Dossier.CivilitePersPhysAvantNomComplet";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(strArgArg, szParamKeyArg, bValueArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
        /// <summary>
        /// Second Facturation2 key, alongside the RegrpMissionsDossier key set earlier in the
        /// class.
        /// </summary>
        public void UpdateFacturation2TraitementsMenusCourtsWithJalterio(StruArg strArgArg, bool bValueArg)
        {
            string szParamKeyArg = "Facturation2.TraitementsMenusCourts";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(strArgArg, szParamKeyArg, bValueArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
        /// <summary>
        /// Uses the ModPlanFact prefix. The next method uses PlanFact, a different string, so each
        /// method writes under its own key.
        /// </summary>
        public void UpdateModPlanFactColumnRangVisibleWithJalterio(StruArg strArgArg, bool bValueArg)
        {
            string szParamKeyArg = "ModPlanFact.ColumnRangVisible";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(strArgArg, szParamKeyArg, bValueArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
        /// <summary>
        /// PlanFact key; compare it with the ModPlanFact key set by the method above.
        /// </summary>
        public void UpdatePlanFactColumnCodeSectAnaVisibleWithJalterio(StruArg strArgArg, bool bValueArg)
        {
            string szParamKeyArg = "PlanFact.ColumnCodeSectAnaVisible";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(strArgArg, szParamKeyArg, bValueArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
        /// <summary>
        /// The key SaisieTemps.ColonneActNonPrev abbreviates the method name and reverses its word
        /// order, so search by key when tracing this setting.
        /// </summary>
        public void UpdateColonneActiviteNonPrevueSaisieTempsWithJalterio(StruArg strArgArg, bool bValueArg)
        {
            string szParamKeyArg = "SaisieTemps.ColonneActNonPrev";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(strArgArg, szParamKeyArg, bValueArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
        /// <summary>
        /// Last boolean setting; the same BaseGI open and close surround the write.
        /// </summary>
        public void UpdateDevisPMAffichageOptionsInCoalaWithJalterio(StruArg strArgArg, bool bValueArg)
        {
            string szParamKeyArg = "DevisPM.AffichageOptionsInCoala";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(strArgArg, szParamKeyArg, bValueArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
        /// <summary>
        /// The only integer setting: it calls UpdateEnregParametreGIValueInteger instead of the
        /// boolean writer and accepts a nullable int, so a null value reaches the writer unchanged.
        /// </summary>
        public void UpdateImprFactLenghtMaxiLigneFactureWithJalterio(StruArg strArgArg, int? vlValueArg)
        {
            string szParamKeyArg = "ImprFact.lenghtMaxiLigneFacture";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            // The key text, including the lower-case l after the dot that differs from the method
            // name's casing, is passed exactly as written; any edit to it makes the call target a
            // different key.
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueInteger(strArgArg, szParamKeyArg, vlValueArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
    }
}
