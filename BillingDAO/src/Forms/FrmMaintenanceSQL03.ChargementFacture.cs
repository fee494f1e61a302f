/*
 * Loads one invoice and its related rows into the maintenance form's controls, and clears those
 * controls when no invoice matches. LoadDatasFactureFrm is the entry point. It reads the invoice
 * number from txtFacNoEnreg and queries viewFactures501 to fill the header fields. It then opens
 * four child recordsets (FactureAnnexe, FactureEcheancier, viewLignesFactures501 and
 * LigneFactureImpr) into form-level recordset fields, each with its own 1-based position counter.
 * Payment-term controls are driven through a StruRecondMission structure that holds references to
 * the form's own controls, so the Missions06 routines read and write those controls directly. The
 * print button resets two invoice columns, calls CloseRecordsetsAndDatabaseFrm, runs the print
 * routine, then reopens and reloads the invoice.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using Microsoft.VisualBasic;

/// <summary>
/// Dossier : Clone de la GFC FrmMaintenanceSQL avec ajout des onglets de visualisation des tables
/// Objet : Gestion Factures
/// </summary>
namespace BillingDAO.Forms
{
  public partial class FrmMaintenanceSQL03 : System.Windows.Forms.Form
  {
    /// <summary>
    /// Copies one row of rcdFacArg into the header controls; the caller has already positioned the
    /// recordset on that row and closes it afterwards. Integer columns go through vszFixWithInteger
    /// then szNullVide, text columns through szNullVide only, and amounts through vszFixWithDouble
    /// with a decimal count, so each control receives text rather than raw field values.
    /// </summary>
    private void LoadDatasEnteteFactureFrm(ref ADODB.Recordset rcdFacArg)
    {
      string sValDbc;
      // A fresh structure for each call; it is initialized and wired to the form's controls before
      // any payment-term column is copied into it further down.
      StruRecondMission strRecondMissionLocal = new StruRecondMission(ArgumentsDAO, ClassesDAO);

      strRecondMissionLocal.Initialize();
      //
      AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionLocal);
      //
      TableDeviseMonnaie tblDeviseMonnaieLocal;

      tblDeviseMonnaieLocal = new TableDeviseMonnaie();
      // The foreign-currency table is looked up from txtFacNoEnregDmo, which is set from this row
      // first.
      txtFacNoEnregDmo.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facNoEnregDmo")));
      // Must run before the foreign deposit amount is formatted, because that amount's decimal
      // count comes from this table rather than from the home-currency setting.
      tblDeviseMonnaieLocal = Devise01.GetTableDeviseMonnaieFromFactures(ArgumentsDAO.strArg, GetNoEnregFacDmoFrm(), false);

      //18/03/2008
      txtFacAvecNoTVAIntra.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facAvecNoTVAIntra")));

      txtFacCodeDossier.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdFacArg, "codeDossier"));
      txtFacCodeEntite.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdFacArg, "codeEntite"));
      txtFacCodeGroupe.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdFacArg, "grpCodeGroupe"));
      //15/12/2008
      txtFacCodeSectionAnalytique.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdFacArg, "facCodeSectionAnalytique"));
      txtFacCompteClient.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdFacArg, "facCompteClient"));
      //26/03/2003
      txtFacDatasCalculeesRenseignees.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facDatasCalculeesRenseignees")));
      //22/11/2004
      txtFacDatasCalculeesFactureTVA.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facDatasCalculeesFactureTVA")));
      //15/01/2009
      txtFacPdfFactureElectronique.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facPdfFactureElectronique")));
      // Date columns pass through a Library date formatter instead of the integer and text
      // helpers.
      txtFacDateFacture.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdFacArg, "facDate"));
      txtFacDateEcheance.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdFacArg, "facDateEcheance"));
      txtFacDateReglement.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdFacArg, "facDateReglement"));
      txtFacEtat.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdFacArg, "facEtat"));
      txtFacGrpNoEnregDos.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "grpNoEnregDos")));
      txtFacGuid.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdFacArg, "facGuid"));
      txtFacImprAnnexeRARAFO.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facImprAnnexeRARAFO")));
      txtFacLibelleGroupe.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdFacArg, "grpLibelle"));
      txtFacLigneFactureTPSansNomCollabo.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facLigneFactureTPSansNomCollabo")));
      txtFacLimiterFraisComplAuxFO_AC.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facLimiterFraisComplAuxFO_AC")));
      txtFacManuelle.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facManuelle")));
      TxtFacAcompte.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facAcompte")));

      txtFactureEstAvoir.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facAvoir")));
      txtFacLibelleAcompte.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdFacArg, "facLibelleAcompte"));
      // Home-currency amounts use the decimal count from lRenvNbreDecimalesForMonnaie; the
      // conversion rate and the credit-note imputation below use that same count, not the foreign
      // one.
      txtFacMontantAcompte.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdFacArg, "facMontantAcompte"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
      // Only this amount takes its decimal count from tblDeviseMonnaieLocal, through Devise01
      // together with the decimalisation settings in ArgumentsDAO.
      TxtFacMontantAcompteEnDeviseEtrangere.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdFacArg, "facMontantAcompteEnDeviseEtrangere"), Devise01.lRenvNbreDecimalesDeviseEtrangereFromDmo(ArgumentsDAO.StruDecimalisation, tblDeviseMonnaieLocal), true));
      txtFacLibelleDeviseEtrangere.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdFacArg, "facLibelleDeviseEtrangere"));
      txtFacTauxConversionDeviseEtrangere.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdFacArg, "facTauxConversionDeviseEtrangere"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
      txtFacMoyPai100.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facMoyPai100")));
      txtFacImputationAvoirPrlvt.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdFacArg, "facImputationAvoirPrlvt"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
      //20/12/2006
      chkFacFactureNonPrelevee.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facFactureNonPrelevee")));

      //
      sValDbc = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdFacArg, "facInformationsBancaires"));

      // facInformationsBancaires holds a code. When it is non-empty, Missions06 translates it into
      // its label; otherwise the combo shows a fixed default label instead of being left blank.
      if (Strings.Len(sValDbc) > 0)
      {
        //8.30
        // Voir commentaire dans la procedure : LoadControlesDelaiDateReglement
        dbcInformationsBancairesMission.Text = ClassesDAO.Missions06.szRenvLibelleInformationsBancairesWithCode(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdFacArg, "facInformationsBancaires")));
      }
      else
      {
        dbcInformationsBancairesMission.Text = "Banque Virement paye";
      }

      #region Definition du type de date de règlement
      //
      strRecondMissionLocal.strDateDelaiRglt.vszCodeModeReglement = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdFacArg, "facModeReglement"));
      // The payment-term columns fill strDateDelaiRglt so the two Missions06 calls below can set
      // the delay combo, the option buttons and the day, interval and instalment boxes from them.
      strRecondMissionLocal.strDateDelaiRglt.vlNbreDelaiReglementNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facRegltDelaiReglement");
      // The same column feeds both the entered day and the stored day, so the two start out equal
      // for a loaded invoice.
      strRecondMissionLocal.strDateDelaiRglt.vlJourDateRgltSaisi = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facRegltDateReglement");
      strRecondMissionLocal.strDateDelaiRglt.vlJourDateRgltSql = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facRegltDateReglement");
      strRecondMissionLocal.strDateDelaiRglt.viMisDeCeMoisSql = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facRegltDeCeMois");
      strRecondMissionLocal.strDateDelaiRglt.viEchJourDateFactureSql = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facRegltEchJourDateFacture");
      strRecondMissionLocal.strDateDelaiRglt.vszCodeTypeEcheance = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdFacArg, "facTypeEcheance");
      strRecondMissionLocal.strDateDelaiRglt.vlNombreEcheance = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facNombreEcheance");
      strRecondMissionLocal.strDateDelaiRglt.vlNbreSemJrsEcheanceSql = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facNbreJoursMoisSemEcheance");

      //Pour afficher : dbcDelaiReglement / optDateRgltMoisSuivant20 / optDateRgltMoisSuivant10 etc....
      ClassesDAO.Missions06.RensLibelleDateReglementWithStruRecondMission(ref strRecondMissionLocal);

      //Pour afficher : txtJourDateReglement / txtSemainesJoursIntervalle / txtNombreEcheances
      ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMissionLocal, ref gbTestZonesRgltFrm);

      #endregion

      // Key and reference columns. txtFacNoEnregDmo receives the same value it was given before
      // the currency lookup.
      txtFacNoEnregDos.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facNoEnregDos")));
      txtFacNoEnregDmo.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facNoEnregDmo")));
      txtFacNoEnregGrp.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facNoEnregGrp")));
      TxtFacNoEnregFacVente.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facNoEnregFacVente")));
      txtFacRefGuidDos.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdFacArg, "facRefGuidDos"));
      txtFacRefGuidDmo.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdFacArg, "facRefGuidDmo"));
      txtFacRefGuidGrp.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdFacArg, "facRefGuidGrp"));
      TxtFacRefGuidFacVente.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdFacArg, "facRefGuidFacVente"));
      txtFacLibelleDossier.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdFacArg, "nomDossier"));
      txtFacLibelleEntite.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdFacArg, "nomEntite"));
      txtFacNumeroFacture.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facNumeroFacture")));
      txtFacNumeroPiece.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdFacArg, "facNumeroPiece"));
      txtFacRegroupement.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facRegroupement")));
      txtFacRepriseAN.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facRepriseAN")));
      txtFacVerrouillee.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg, "facVerrouillee")));
      txtFacCodeJournalComptabilisation.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdFacArg, "facCodeJournalComptabilisation"));
      //
      sValDbc = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdFacArg,"facNoEnregDos")));

      // The folder combo is matched by value, using facNoEnregDos as text; an empty value clears
      // the combo's text instead of setting SelectedValue.
      if (Strings.Len(sValDbc) > 0)
      {
        dbcFacDosChoixDossier.SelectedValue = sValDbc;
      }
      else
      {
        dbcFacDosChoixDossier.Text = null;
      }

    }

    /// <summary>
    /// Clears the payment-term and amount controls of the header. gbTestZonesRgltFrm is false
    /// throughout the clearing and set back to true at the end.
    /// </summary>
    private void RazAffDatasZonesForPhfOneFactureFrm()
    {
      gbTestZonesRgltFrm = false;
      #region 'Règlement
      //8.30
      dbcTypeEcheance.Text = null;
      txtSemainesJoursIntervalle.Text = null;
      txtNombreEcheances.Text = null;
      txtFacNumeroFacture.Text = null;
      txtFacNumeroPiece.Text = null;
      txtFacRepriseAN.Text = null;
      TxtFacMontantAcompteEnDeviseEtrangere.Text = null;
      txtFacMontantAcompte.Text = null;
      txtFacLibelleAcompte.Text = null;
      txtFacTauxConversionDeviseEtrangere.Text = null;
      txtFacLibelleDeviseEtrangere.Text = null;

      // Each option button is unchecked separately, so after clearing none of the seven
      // payment-date choices is checked.
      optDateRgltMoisSuivant20.Checked = false;
      optDateRgltMoisSuivant10.Checked = false;
      optDateRgltIndefini.Checked = false;
      optDateRgltDateDeFacture.Checked = false;
      optDateRgltDeCeMois.Checked = false;
      optDateRgltMoisSuivant.Checked = false;
      optDateRgltFinDeMois.Checked = false;

      dbcDelaiReglement.Text = null;
      txtJourDateReglement.Text = null;

      txtFacImputationAvoirPrlvt.Text = null;
      chkFacFactureNonPrelevee.Checked = false;
      #endregion
      gbTestZonesRgltFrm = true;
    }


    /// <summary>
    /// Clears every header control; LoadDatasFactureFrm calls it when the requested invoice is not
    /// found.
    /// </summary>
    private void RazAffDatasEnteteFactureFrm()
    {
      gbTestZonesRgltFrm = false;

      txtFacNoEnreg.Text = null;
      // This call ends by setting gbTestZonesRgltFrm to true, so the clears that follow run with
      // the flag already raised, and the final assignment below repeats that value.
      RazAffDatasZonesForPhfOneFactureFrm();

      txtFacAvecNoTVAIntra.Text = null;
      txtFacCodeDossier.Text = null;
      txtFacCodeEntite.Text = null;
      txtFacCodeGroupe.Text = null;
      txtFacCodeSectionAnalytique.Text = null;
      txtFacCompteClient.Text = null;
      txtFacDatasCalculeesRenseignees.Text = null;
      txtFacDatasCalculeesFactureTVA.Text = null;
      txtFacPdfFactureElectronique.Text = null;
      txtFacDateFacture.Text = null;
      txtFacDateEcheance.Text = null;
      txtFacDateReglement.Text = null;
      txtFacEtat.Text = null;
      txtFacGrpNoEnregDos.Text = null;
      txtFacGuid.Text = null;
      txtFacImprAnnexeRARAFO.Text = null;
      txtFacLibelleGroupe.Text = null;
      txtFacLigneFactureTPSansNomCollabo.Text = null;
      txtFacLimiterFraisComplAuxFO_AC.Text = null;
      txtFacManuelle.Text = null;
      txtFactureEstAvoir.Text = null;
      TxtFacAcompte.Text = null;
      txtFacMoyPai100.Text = null;
      dbcInformationsBancairesMission.Text = null;
      // dbcModeReglement is cleared here, not in the payment-term clearing routine called above.
      dbcModeReglement.Text = null;
      txtFacNoEnregDos.Text = null;
      txtFacNoEnregDmo.Text = null;
      txtFacNoEnregGrp.Text = null;
      TxtFacNoEnregFacVente.Text = null;
      txtFacRefGuidDos.Text = null;
      txtFacRefGuidDmo.Text = null;
      txtFacRefGuidGrp.Text = null;
      TxtFacRefGuidFacVente.Text = null;
      txtFacLibelleDossier.Text = null;
      txtFacLibelleEntite.Text = null;
      txtFacRegroupement.Text = null;
      txtFacVerrouillee.Text = null;
      txtFacCodeJournalComptabilisation.Text = null;
      dbcFacDosChoixDossier.Text = null;
      gbTestZonesRgltFrm = true;

    }
    /// <summary>
    /// Fills a StruRecondMission from the form: the shared arguments, the entity, folder and group
    /// codes, the invoice key, and references to the payment-term controls.
    /// LoadDatasEnteteFactureFrm and LoadDataComboForFacFrm call Initialize on the structure first;
    /// cmdImprimerFacture_Click does not.
    /// </summary>
    private void AffecterDatasToStruRecondMissionAfterInitializeFrm(ref StruRecondMission strRecondMissionArg)
    {
      strRecondMissionArg.strArg = ArgumentsDAO.strArg;
      strRecondMissionArg.szCodeEntiteFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFacCodeEntite.Text, true);
      strRecondMissionArg.szCodeDossierFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFacCodeDossier.Text, true);
      strRecondMissionArg.szCodeGroupeFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFacCodeGroupe.Text, true);
      // The invoice key is parsed from txtFacNoEnreg and is nullable.
      strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm = GetNoEnregFacFrm();
      // No mission model is set or chosen, and bDatasFromMission is false, so the payment data is
      // treated as not coming from a mission.
      strRecondMissionArg.strModifyMission.szCodeModeleFrm = null;
      strRecondMissionArg.strModifyMission.bAvecChoixModeleMissionFrm = false;
      strRecondMissionArg.strDateDelaiRglt.bDatasFromMission = false;
      //21/07/2006
      strRecondMissionArg.strDateDelaiRglt.vDatePeriodeFin = ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strRecondMissionArg.strArg.strArgConst);

      // These are control references, not copies of their values, so routines that receive the
      // structure change what the form displays.
      strRecondMissionArg.strDateDelaiRglt.dbcInformationsBancairesMission = dbcInformationsBancairesMission;
      strRecondMissionArg.strDateDelaiRglt.dbcDelaiReglement = dbcDelaiReglement;
      strRecondMissionArg.strDateDelaiRglt.dbcModeReglement = dbcModeReglement;
      strRecondMissionArg.strDateDelaiRglt.dbcTypeEcheance = dbcTypeEcheance;
      strRecondMissionArg.strDateDelaiRglt.txtJourDateReglement = txtJourDateReglement;
      strRecondMissionArg.strDateDelaiRglt.txtSemainesJoursIntervalle = txtSemainesJoursIntervalle;
      strRecondMissionArg.strDateDelaiRglt.txtNombreEcheances = txtNombreEcheances;
      // No control is supplied for the billing day.
      strRecondMissionArg.strDateDelaiRglt.txtJourFacturation = null;
      strRecondMissionArg.strDateDelaiRglt.txtFacDateFacture = txtFacDateFacture;
      strRecondMissionArg.strDateDelaiRglt.txtFacDateEcheance = txtFacDateEcheance;
      strRecondMissionArg.strDateDelaiRglt.txtFacDateReglement = txtFacDateReglement;
      strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant20 = optDateRgltMoisSuivant20;
      strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant10 = optDateRgltMoisSuivant10;
      strRecondMissionArg.strDateDelaiRglt.optDateRgltIndefini = optDateRgltIndefini;
      strRecondMissionArg.strDateDelaiRglt.optDateRgltDateDeFacture = optDateRgltDateDeFacture;
      strRecondMissionArg.strDateDelaiRglt.optDateRgltDeCeMois = optDateRgltDeCeMois;
      strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant = optDateRgltMoisSuivant;
      strRecondMissionArg.strDateDelaiRglt.optDateRgltFinDeMois = optDateRgltFinDeMois;
    }
    /// <summary>
    /// Fills the payment-term combos for the invoice header through Missions06, using a freshly
    /// initialized structure wired to the form's controls.
    /// </summary>
    private void LoadDataComboForFacFrm()
    {
      StruRecondMission strRecondMissionLocal = new StruRecondMission(ArgumentsDAO, ClassesDAO);

      strRecondMissionLocal.Initialize();
      AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionLocal);

      ClassesDAO.Missions06.LoadControlesDelaiDateReglement(ref strRecondMissionLocal);
    }

    /// <summary>
    /// Loads the FactureEcheancier rows of one invoice into gRcdFae, sorted by due date, and shows
    /// the first row. For a key rendered as n the query reads "Select * From FactureEcheancier
    /// Where  faeNoEnregFac = n Order By faeDateEcheance"; the doubled space, from Space(1) plus
    /// the leading blank, makes no difference to SQL.
    /// </summary>
    private void LoadDatasFaeFrm(int? vlNoEnregFacArg)
    {
      // The previous recordset is closed first because gRcdFae is reused for each invoice.
      CloseRecordsetFaeFrm();

      string szSQL = "Select * From FactureEcheancier";

      szSQL = szSQL + Strings.Space(1) + "Where" + Strings.Space(1);
      szSQL += " faeNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregFacArg,false);

      szSQL += " Order By faeDateEcheance";
      ClassesDAO.LibraryBdd.OpenRecordSetADODB(gRcdFae, szSQL, ArgumentsDAO.strArg);

      // When there are no rows, or the cursor is not on a row after MoveFirst, the Fae display is
      // cleared instead.
      if (gRcdFae.RecordCount > 0)
      {
        gRcdFae.MoveFirst();
        // glPosFae is 1-based and is reset to the first row on each load.
        glPosFae = 1;
        if (!gRcdFae.EOF && !gRcdFae.BOF)
        {
          AffEnregCourantFaeRecordSetFrm();
        }
        else
        {
          RazAffEnregCourantFaeRecordSetFrm();
        }
      }
      else
      {
        RazAffEnregCourantFaeRecordSetFrm();
      }
    }
    /// <summary>
    /// Follows the same pattern as the Fae loader, for FactureAnnexe rows. The left join keeps
    /// annex rows that have no matching CategorieFamille, and sorting by faaLibelle then faaNoEnreg
    /// gives rows with equal labels a fixed order.
    /// </summary>
    private void LoadDatasFaaFrm(int? vlNoEnregFacArg)
    {
      CloseRecordsetFaaFrm();

      string szSQL = "Select * From FactureAnnexe As Faa01";
      szSQL += " Left Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Faa01.faaNoEnregCaf)";

      szSQL = szSQL + Strings.Space(1) + "Where" + Strings.Space(1);
      szSQL += " Faa01.faaNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregFacArg,false);

      szSQL += " Order By faaLibelle, faaNoEnreg";

      ClassesDAO.LibraryBdd.OpenRecordSetADODB(gRcdFaa, szSQL, ArgumentsDAO.strArg);

      if (gRcdFaa.RecordCount > 0)
      {
        gRcdFaa.MoveFirst();
        glPosFaa = 1;
        if (!gRcdFaa.EOF && !gRcdFaa.BOF)
        {
          AffEnregCourantFaaRecordSetFrm();
        }
        else
        {
          RazAffEnregCourantFaaRecordSetFrm();
        }
      }
      else
      {
        RazAffEnregCourantFaaRecordSetFrm();
      }
    }
    /// <summary>
    /// Follows the same pattern for LigneFactureImpr joined with CommentaireFacture. Rows are
    /// sorted by lfiAnnexe, then by lfiRang, with lfiNoEnreg breaking ties.
    /// </summary>
    private void LoadDatasLfiFrm(int? vlNoEnregFacArg)
    {
      CloseRecordsetLfiFrm();

      string szSQL = "Select * From LigneFactureImpr As Lfi01";
      szSQL += " Left Join CommentaireFacture As Cof01 On (Cof01.cofNoEnreg = Lfi01.lfiNoEnregCof)";

      szSQL = szSQL + Strings.Space(1) + "Where" + Strings.Space(1);
      //20/07/2005
      szSQL += " Lfi01.lfiNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregFacArg,false);

      szSQL += " Order By lfiAnnexe, lfiRang, lfiNoEnreg";

      ClassesDAO.LibraryBdd.OpenRecordSetADODB(gRcdLfi, szSQL, ArgumentsDAO.strArg);

      if (gRcdLfi.RecordCount > 0)
      {
        gRcdLfi.MoveFirst();
        glPosLfi = 1;
        if (!gRcdLfi.EOF && !gRcdLfi.BOF)
        {
          AffEnregCourantLfiRecordSetFrm();
        }
        else
        {
          RazAffEnregCourantLfiRecordSetFrm();
        }
      }
      else
      {
        RazAffEnregCourantLfiRecordSetFrm();
      }
    }
    /// <summary>
    /// Follows the same pattern for the invoice lines of viewLignesFactures501 joined with
    /// CommentaireFacture.
    /// </summary>
    private void LoadDatasLfaFrm(int? vlNoEnregFacArg)
    {
      CloseRecordsetLfaFrm();

      string szSQL = "Select * From viewLignesFactures501 As Lfa01";
      szSQL += " Left Join CommentaireFacture As Cof01 On (Cof01.cofNoEnreg = Lfa01.lfaNoEnregCof)";

      szSQL = szSQL + Strings.Space(1) + "Where" + Strings.Space(1);
      szSQL += " Lfa01.lfaNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregFacArg,false);

      // The Order By clause comes from Factures02, given the Lfa01 alias, so the line order is
      // whatever that helper builds.
      szSQL += ClassesDAO.Factures02.szRenvOrderByTableLignesFactures("Lfa01", "Lfa01", true);

      ClassesDAO.LibraryBdd.OpenRecordSetADODB(gRcdLfa, szSQL, ArgumentsDAO.strArg);

      if (gRcdLfa.RecordCount > 0)
      {
        gRcdLfa.MoveFirst();
        glPosLfa = 1;
        if (!gRcdLfa.EOF && !gRcdLfa.BOF)
        {
          AffEnregCourantLfaRecordSetFrm();
        }
        else
        {
          RazAffEnregCourantLfaRecordSetFrm();
        }
      }
      else
      {
        RazAffEnregCourantLfaRecordSetFrm();
      }
    }
    /// <summary>
    /// Parses txtFacNoEnreg into a nullable integer. This is the key for every query in this file
    /// and the invoice key placed in the structure.
    /// </summary>
    private int? GetNoEnregFacFrm()
    {
      return ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(
        ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFacNoEnreg.Text, false), true, false);
    }
    /// <summary>
    /// Parses txtFacNoEnregDmo the same way; it is the key for the currency-table lookup.
    /// </summary>
    private int? GetNoEnregFacDmoFrm()
    {
      return ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(
        ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFacNoEnregDmo.Text, false), true, false);
    }

    /// <summary>
    /// Displays one invoice. It reads the key once, loads the header, then loads the child
    /// recordsets, the labels and the print data, all for that same key.
    /// </summary>
    private void LoadDatasFactureFrm()
    {
      var rcdFacLocal = new ADODB.Recordset();
      string szSql;
      int? vlNoEnregFacLocal = GetNoEnregFacFrm();

      szSql = "Select * From viewFactures501";
      szSql = szSql + Strings.Space(1) + "Where" + Strings.Space(1);
      szSql += " facNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregFacLocal,false);

      ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdFacLocal, szSql, ArgumentsDAO.strArg);

      // The child recordsets load only when the header row exists; otherwise the header and each
      // child display are reset through their clearing methods.
      if (rcdFacLocal.RecordCount > 0)
      {
        rcdFacLocal.MoveFirst();
        if (!rcdFacLocal.EOF)
        {
          LoadDatasEnteteFactureFrm(ref rcdFacLocal);
        }

        // The header recordset is local and is closed here; the child recordsets are form fields
        // and remain open after the calls below.
        rcdFacLocal.Close();
        LoadDatasFaaFrm(vlNoEnregFacLocal);
        LoadDatasFaeFrm(vlNoEnregFacLocal);
        LoadDatasLfaFrm(vlNoEnregFacLocal);
        LoadDatasLfiFrm(vlNoEnregFacLocal);
        //22/03/2007 : Ajout lignes Libellés facture
        LoadDatasLibellesFactureFrm();
        //31/08/2007
        LoadDatasFactureImprFrm();
      }
      else
      {
        RazAffDatasEnteteFactureFrm();
        //22/03/2007 : Ajout lignes Libellés facture
        RazAffDatasLibellesFactureFrm();
        //31/08/2007
        RazAffDatasFactureImpr();
        RazAffEnregCourantLfaRecordSetFrm();
        RazAffEnregCourantLfiRecordSetFrm();
        RazAffEnregCourantFaaRecordSetFrm();
        RazAffEnregCourantFaeRecordSetFrm();
      }
    }

    /// <summary>
    /// Reloads the invoice whose number is currently in txtFacNoEnreg.
    /// </summary>
    private void cmdChargerDatasFacture_Click(object sender, System.EventArgs e)
    {
      LoadDatasFactureFrm();
    }
    /// <summary>
    /// Resets two invoice columns and runs printing for the invoice whose key is in txtFacNoEnreg.
    /// If no invoice row is found for that key, nothing else happens.
    /// </summary>
    private void cmdImprimerFacture_Click(object sender, System.EventArgs e)
    {
      StruRecondMission strRecondMissionLocal = new StruRecondMission(ArgumentsDAO, ClassesDAO);
      TableFactures tblFacLocal = new TableFactures();

      AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionLocal);

      tblFacLocal.vlFacNoEnreg = strRecondMissionLocal.strModifyFacture.vlNoEnregFacFrm;
      if (ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(ArgumentsDAO.strArg, tblFacLocal))
      {
        // Both columns are set to the integer for false and written back before the print routine
        // runs, so it starts from those reset values.
        tblFacLocal.viFacDatasCalculeesRenseignees = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
        tblFacLocal.viFacDatasCalculeesFactureTVA = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
        ReecritAjoutEnreg01.bUpdateEnregTableFactures(ArgumentsDAO.strArg, ref tblFacLocal);

        // The form's recordsets and database are closed before the print routine runs and reopened
        // after it, so the reload below works on freshly opened recordsets.
        CloseRecordsetsAndDatabaseFrm();

        // The structure is refilled from the form's controls before it is passed to the print
        // routine with true as its second argument.
        AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionLocal);
        //Génération automatique des dates et libellés facture
        ClassesDAO.Factures01.LancerImprimerLignesFactureWithStruRecondMission(ref strRecondMissionLocal, true);

        // Reopening must come before LoadDatasFactureFrm, whose header and child queries run only
        // after printing has finished.
        OpenDatabasesFrm();
        LoadDatasFactureFrm();

        // Pour relancer les calculs quand l'on relance la facture
        AfficherModifProduction(false);
      }
    }
  }
}
