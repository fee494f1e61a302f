/*
 * Parameter codes 0 to 23, one per member with no gaps, so each numeric value follows declaration
 * order; casting an int outside 0 to 23 gives an unnamed value rather than an error.
 */
namespace BillingDAO.ConstantsTypes.Enums
{
    public enum EnumJalterioCodeParametre
    {
        /// <summary>
        /// Value 0, so an unset EnumJalterioCodeParametre reads as this member.
        /// </summary>
        DevisPMAffichageOptionsInCoala = 0,
        LettMissOldImprimerWithRTF = 1,
        ExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts = 2,
        ColumnMontantNonModifiableInGridEcheancePrlvtSepa = 3,
        RefacturationActivitesNonPrevues = 4,
        StockageJustificatifFMInBddSqlActivation = 5,
        HorodatageFichierPdfFactureActivation = 6,
        FactureAfficherMontantsChiffreDeviseEtrangere = 7,
        FactureAfficherMontantTTCLettrePiedFacture = 8,
        FactureSetParamPaysEntiteImprFact = 9,
        FactureSetParamNumerotationFacturesNC_PF = 10,
        FactureSetParamEnvoiParMailVerifierAdresseMail = 11,
        FactureSaisieCocherAvoir = 12,
        FactureSaisieDeviseEtrangere = 13,
        GestionAcomptesOnDatasBULI = 14,
        DossierCivilitePersPhysAvantNomComplet = 15,
        Facturation2TraitementsMenusCourts = 16,
        ColonneActiviteNonPrevueSaisieTemps = 17,
        ModPlanFactColumnRangVisible = 18,
        PlanFactColumnCodeSectAnaVisible = 19,
        NO_SUPPR_FILES_LOCALBASES_TEMPORAIRE = 20,
        Facturation2RegrpMissionsDossier = 21,
        ImprFactlenghtMaxiLigneFacture = 22,
        /// <summary>
        /// The last code, 23; a member added after it leaves the others' values unchanged.
        /// </summary>
        OlgDateInstallNewDatasMdb = 23
    }
}
