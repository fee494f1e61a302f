/*
 * Fills the product-editing form from one loaded product record, choosing what to show by the
 * record's category code. LoadDatasForProduitTPAndFD reads the product (strPrd), category
 * (strCaf), service (strPte) and strPra parts of strGestionProduitArg. A switch on the category
 * code sets captions, enable states, visibility and values for that category's controls. Most
 * cases also fetch the assigned-data label through ClassesDAO.GestionCodeProduit01, passing along
 * the caller's load-form structure and its database open and close flags, then hand strPte to
 * LoadCtrlDestinationPrestationWithPteDevisFrm. After the switch, a shared tail fills the
 * quote-model flags, the product label and the displayed product code for every category, matched
 * or not.
 */
using ADODB;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmGestionCodeProduits01 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Both structures are passed by ref, so anything that the called helpers write into
        /// strGestProdLoadFormArg or into strGestionProduitArg.strPte reaches the caller.
        /// bCloseDatabaseArg and bOpenDatabaseArg are never read here. They are only forwarded to
        /// szRenvLibelleDonneesAffecteesFOAC. The method only fills controls and returns nothing,
        /// so the caller must have loaded the record and bound the combo boxes' lists first for the
        /// SelectedValue assignments to find their items.
        /// </summary>
        private void LoadDatasForProduitTPAndFD(ref BillingDAO.ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref BillingDAO.ConstantsTypes.StruGestionProduit strGestionProduitArg, bool bCloseDatabaseArg, bool bOpenDatabaseArg)
        {
            // The string switch compares exactly and is case-sensitive. A code such as "tp", a
            // null code or any code not listed matches no case, because there is no default. The
            // method then falls straight through to the shared tail after the switch, and the
            // category-specific controls keep whatever state an earlier load left in them.
            switch (strGestionProduitArg.strCaf.vszCafCodeCategorie)
            {
                // TP is the only case that shows the quote valuation and quote-model groups as
                // visible, computes the activity type caption from a flag, and formats the
                // standard count as hours and minutes.
                case "TP":
                    // Only the TP and FD cases set these two groups, TP showing them and FD hiding
                    // them. Every other category leaves them as the previous load set them.
                    grpValorPrestationsDevisPMTP.Visible = true;
                    grpActivitesDevisModeleDevisAndPriberel.Visible = true;
                    // The type caption depends on the engagement-letter flag. A non-zero
                    // viPrdLettreDeMission gives "Travaux de la mission", and zero gives
                    // "Activité". The other categories copy a label from the category or product
                    // record instead.
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdLettreDeMission))
                    {
                        this.txtTypeActivite.Text = "Travaux de la mission";
                    }
                    else
                    {
                        this.txtTypeActivite.Text = "Activité";
                    }
                    // chkPrdLettreDeMissionTP is shared with FD, PACKNAM, COEFFQUALITATNAM,
                    // QUALITATIFNAM, RC and RF. Each of those cases rewrites its caption, so the
                    // TP wording does not persist once another category is loaded.
                    this.chkPrdLettreDeMissionTP.Text = "Lettre de mission / Travaux de la mission";
                    this.txtLibelleActivite.Enabled = true;
                    // Both radio buttons are set explicitly rather than one alone, so exactly one
                    // of the two is checked whatever state the form held before.
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdTypeExterne))
                    {
                        this.optTypeActiviteExterne.Checked = true; this.optTypeActiviteInterne.Checked = false;
                    }
                    else
                    {
                        this.optTypeActiviteExterne.Checked = false; this.optTypeActiviteInterne.Checked = true;
                    }
                    // Each integer flag goes through bRenvBooleanWithInteger and then
                    // bChkNullFalse to produce the CheckState the checkbox needs. The same
                    // two-step conversion is used for every flag-backed checkbox in this method.
                    this.chkActiviteNonFacturableTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdNonFacturable));
                    this.chkPrdVerrouilleTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdVerrou));
                    this.chkPrdLettreDeMissionTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdLettreDeMission));
                    // For TP this box is set here and then set again from the same field in the
                    // tail after the switch. The tail applies to every category, so the value it
                    // writes is the one that stands.
                    this.chkPrdVerrouilleEspaceExpert.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdVerrouilleEspaceExpert));
                    // The assigned-data text comes from GestionCodeProduit01 and uses the
                    // load-form structure, not strGestionProduitArg. The database flags are passed
                    // on unchanged. COEFFQUALITATNAM and QUALITATIFNAM do not make this call and
                    // leave the textbox as it was.
                    this.txtDonneesAffecteesActiviteEntDos.Text = ClassesDAO.GestionCodeProduit01.szRenvLibelleDonneesAffecteesFOAC(ref strGestProdLoadFormArg, bCloseDatabaseArg, bOpenDatabaseArg);
                    // An automatically created product always has its absence checkbox disabled.
                    // For other products the box is only enabled when the form is not in read-only
                    // mode.
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPteProduitCreeAutomatiquement))
                    {
                        this.chkPrdMotifAbsence.Enabled = false;
                    }
                    else
                    {
                        // When gbDroitsLectureSeuleFrm is true, Enabled is not touched at all. The
                        // box keeps whatever enable state it already had, and is not forced to
                        // false.
                        if (!this.gbDroitsLectureSeuleFrm)
                        {
                            this.chkPrdMotifAbsence.Enabled = true;
                        }
                    }
                    // The absence sub-options are filled whatever the enabled state of
                    // chkPrdMotifAbsence, so their values are loaded even when the user cannot
                    // change them.
                    this.chkPrdMotifAbsRTT.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdMotifAbsenceRTT));
                    this.chkPrdMotifAbsUneJournee.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdMotifAbsenceJournee));
                    this.chkPrdMotifAbsDemiJournee.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdMotifAbsenceDemiJournee));
                    this.chkPrdMotifAbsJourFerie.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdMotifAbsenceJourFerie));
                    this.chkPrdMotifAbsCongePaye.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdMotifAbsenceCongePaye));
                    this.chkPrdAfficherListeAbsence.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdMotifAbsenceAfficherListe));
                    this.chkPrdMotifAbsence.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdMotifAbsence));
                    this.chkPrdActiviteEE.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdActiviteEspaceExpert));
                    this.chkPrdEvenementEE.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdEvenementEspaceExpert));
                    // Généralités
                    this.chkPteTypeAssembleeGeneraleTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPteTypeAssembleeGenerale));
                    // This block of general flags is identical in TP and FD. Both cases write to
                    // the same TP-named checkboxes, so a change to one list usually has to be
                    // mirrored in the other.
                    this.chkPtePrestationDevisNonFacturableTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationDevisNonFacturable));
                    this.chkPtePrestationEffectueeParClientDevisTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationEffectueeParClientDevis));
                    this.chkPtePrestationLieeLogicielComptabiliteTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationLieeLogicielComptabilite));
                    this.chkPteAffectationToAllMissionsDevisTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPteAffectationToAllMissionsDevis));
                    this.chkPtePrestationProduitRegroupementTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationProduitRegroupement));
                    this.chkPteTypeSaisieTVATP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPteTypeSaisieTVA));
                    this.chkPteTypeLiasseFiscaleTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPteTypeLiasseFiscale));
                    this.chkPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis));
                    // The stored product colour is shown as the background of the textbox rather
                    // than as text. colorConvertIntegerToColor turns the integer field into a
                    // Color.
                    this.txtPrdCouleurProduit.BackColor = ClassesDAO.Library.colorConvertIntegerToColor(strGestionProduitArg.strPrd.vlPrdCouleurProduit);
                    // Each family of categories has its own comment textbox: TP, FD, PackNam,
                    // BULI, Remise or Qualitat. The same strPte comment field is therefore written
                    // to a different control depending on the case.
                    this.txtCommentaireProduitTP.Text = strGestionProduitArg.strPte.vszPteCommentaire;
                    // For TP the standard count is read as hours. It is multiplied by 60 and
                    // converted to an integer number of minutes before being formatted as hours
                    // and minutes. For example, 1.5 becomes 90 minutes, and 2.25 becomes 135
                    // minutes. FD writes the same field into the same textbox as a plain decimal
                    // instead.
                    this.txtPteNombreStandardLettreMissionTP.Text = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strGestionProduitArg.strPte.vlfPteNombreStandardLettreMission) * 60), true);
                    // The fixed-amount quantity is formatted by vszFixWithDouble with arguments 3
                    // and 2, then passed through szNullVide before being shown. The same
                    // formatting arguments are used for the standard count in FD, PACKNAM, RC and
                    // RF.
                    this.txtPteQuantiteForfaitActiviteLettreMission.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strGestionProduitArg.strPte.vlfPteQuantiteForfaitActiviteLettreMission, 3, 2, true));
                    // The label is rewritten on each TP or FD load, because the shared textbox
                    // holds hours for TP and a quantity for FD.
                    this.lblTxtPteNombreStandardLettreMissionTP.Text = "Nombre heures standard";
                    // Mission
                    this.dbcPrdMissionTP.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregMic);
                    // The mission combo and its label are shared with FD, which sets its own
                    // caption, so each case must set the label itself.
                    this.lblDbcPrdMissionTP.Text = "Mission de l'activité";
                    // Critère qualitatif
                    this.dbcCritereQualitatifTP.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdQualitatifNam);
                    //  Valorisation des prestations par mission
                    //Produit de regroupement
                    this.dbcPteNoEnregPrdRegrptTP.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdRegrpt);
                    // Mode de valorisation
                    this.PriseEnCompteModeValorisationTPFrm(ref strGestProdLoadFormArg, ref strGestionProduitArg.strPte, true);
                    // These combos are assigned after PriseEnCompteModeValorisationTPFrm has run
                    // with strPte passed by ref. Moving that call below them would change the
                    // order in which it and these assignments affect the form.
                    this.dbcPteNoEnregPrdQualification.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdQualification);
                    this.dbcPteNoEnregPrdValorProdRegrptTP.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdValorProdRegrpt);
                    // The day-of-period number is converted to a string by szFixWithInteger and
                    // then passed to szCompleteJMASMH with 2 as its second argument before
                    // display. FD uses the same expression.
                    this.txtPteQuantieme.Text = ClassesDAO.CopyLibrary.szCompleteJMASMH(ClassesDAO.Library.szFixWithInteger(ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteQuantieme)), 2);
                    this.dbcPteNoEnregMbu.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregMbu);
                    this.dbcPteNoEnregCol.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregCol);
                    this.dbcPteNoEnregPrdModeValorisationLM.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdModeValorisationLM);
                    // Forfait d'activité
                    this.chkPteForfaitActiviteTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPteForfaitActivite));
                    // TP and FD both show the two tariff groups. Only COEFFQUALITATNAM and
                    // QUALITATIFNAM hide them.
                    this.grpTarifActiviteAllEntAllDos.Visible = true;
                    this.grpTarifActiviteEntDos.Visible = true;
                    // The coefficient label and textbox are hidden in every case except
                    // COEFFQUALITATNAM, which is the only case that makes them visible.
                    this.lblTxtPteValeurCoefficientCritereQualitat.Visible = false;
                    this.txtPteValeurCoefficientCritereQualitat.Visible = false;
                    // strPte is passed by ref, so this loader can update the caller's service
                    // structure. It runs last in every case that calls it, after all other
                    // controls of that case are filled.
                    this.LoadCtrlDestinationPrestationWithPteDevisFrm(ref strGestionProduitArg.strPte);
                    break;
                // FD reuses most TP controls, including the general flags, mission, qualitative
                // criterion and valuation combos. It hides the TP-only groups and adds its own
                // VAT, auxiliary account and analytic section fields.
                case "FD":
                    grpValorPrestationsDevisPMTP.Visible = false;
                    grpActivitesDevisModeleDevisAndPriberel.Visible = false;
                    // Outside TP, the type caption is the category's own label, except in BU and
                    // LI, which show the product label.
                    this.txtTypeActivite.Text = strGestionProduitArg.strCaf.vszCafLibelleCategorie;
                    this.txtLibelleActivite.Enabled = true;
                    // Only the caption changes here. The checked state is loaded three lines below
                    // from the same viPrdLettreDeMission field that TP uses.
                    this.chkPrdLettreDeMissionTP.Text = "Lettre de mission";
                    this.txtDonneesAffecteesActiviteEntDos.Text = ClassesDAO.GestionCodeProduit01.szRenvLibelleDonneesAffecteesFOAC(ref strGestProdLoadFormArg, bCloseDatabaseArg, bOpenDatabaseArg);
                    // FD writes the comment to its own textbox, txtCommentaireProduitFD, not to
                    // the TP one.
                    this.txtCommentaireProduitFD.Text = strGestionProduitArg.strPte.vszPteCommentaire;
                    this.chkPrdLettreDeMissionTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdLettreDeMission));
                    this.chkPrdVerrouilleTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdVerrou));
                    // These two checkboxes are set only in the FD case. Other categories leave
                    // them as they were.
                    this.chkProdFDAvecCompteAuxiliaire.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdFDAvecCompteAuxiliaire));
                    this.chkPrdFDFacturationFDSansTva.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdFacturationSansTVA));
                    // Généralités
                    this.chkPteTypeAssembleeGeneraleTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPteTypeAssembleeGenerale));
                    this.chkPtePrestationDevisNonFacturableTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationDevisNonFacturable));
                    this.chkPtePrestationEffectueeParClientDevisTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationEffectueeParClientDevis));
                    this.chkPtePrestationLieeLogicielComptabiliteTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationLieeLogicielComptabilite));
                    this.chkPteAffectationToAllMissionsDevisTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPteAffectationToAllMissionsDevis));
                    this.chkPtePrestationProduitRegroupementTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationProduitRegroupement));
                    this.chkPteTypeSaisieTVATP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPteTypeSaisieTVA));
                    this.chkPteTypeLiasseFiscaleTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPteTypeLiasseFiscale));
                    this.chkPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis));
                    // The VAT rate is formatted with a single precision argument of 2, unlike the
                    // quantity fields, which pass 3 and 2.
                    this.txtProdFDTauxTVA.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strGestionProduitArg.strPrd.vlfPrdTauxTva, 2, true));
                    // Unlike the numeric SelectedValue assignments elsewhere, these two combos are
                    // selected by a string key. The account and section codes pass through
                    // szNullVide before being used as the value.
                    this.dbcPrdFDCompteAux.SelectedValue = ClassesDAO.CopyLibrary.szNullVide(strGestionProduitArg.strPrd.vszPrdCompte);
                    this.dbcPrdFDSectAnaAux.SelectedValue = ClassesDAO.CopyLibrary.szNullVide(strGestionProduitArg.strPrd.vszPrdCodeSectionAnalytique);
                    // The field shown here is the same vlfPteNombreStandardLettreMission that TP
                    // shows as hours and minutes, but FD displays it as a plain formatted number.
                    this.txtPteNombreStandardLettreMissionTP.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strGestionProduitArg.strPte.vlfPteNombreStandardLettreMission, 3, 2, true));
                    // The label is renamed to match the quantity display, undoing the TP caption
                    // if a TP product was shown before.
                    this.lblTxtPteNombreStandardLettreMissionTP.Text = "Quantité standard";
                    // Mission
                    this.dbcPrdMissionTP.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregMic);
                    // The caption is changed here because the mission combo is shared with TP.
                    this.lblDbcPrdMissionTP.Text = "Mission du frais et débours";
                    // Critère qualitatif
                    this.dbcCritereQualitatifTP.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdQualitatifNam);
                    //  Valorisation des prestations par mission
                    //Produit de regroupement
                    this.dbcPteNoEnregPrdRegrptTP.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdRegrpt);
                    this.dbcPteNoEnregPrdQualification.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdQualification);
                    this.dbcPteNoEnregPrdValorProdRegrptTP.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdValorProdRegrpt);
                    this.txtPteQuantieme.Text = ClassesDAO.CopyLibrary.szCompleteJMASMH(ClassesDAO.Library.szFixWithInteger(ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteQuantieme)), 2);
                    this.dbcPteNoEnregMbu.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregMbu);
                    this.dbcPteNoEnregCol.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregCol);
                    this.dbcPteNoEnregPrdModeValorisationLM.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdModeValorisationLM);
                    // Forfait d'activité
                    this.chkPteForfaitActiviteTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPteForfaitActivite));
                    // These visibility settings match the TP case, keeping the tariff groups shown
                    // and the coefficient field hidden.
                    this.grpTarifActiviteAllEntAllDos.Visible = true;
                    this.grpTarifActiviteEntDos.Visible = true;
                    this.lblTxtPteValeurCoefficientCritereQualitat.Visible = false;
                    this.txtPteValeurCoefficientCritereQualitat.Visible = false;
                    // The FD case ends like TP by handing strPte to the destination loader.
                    this.LoadCtrlDestinationPrestationWithPteDevisFrm(ref strGestionProduitArg.strPte);
                    break;
                // PACKNAM fills its own Pack-suffixed mission, assignment and standard-count
                // controls. It borrows the BULI valuation combo and does not set the absence, VAT
                // or general flag controls.
                case "PACKNAM":
                    // The category label is used as the type caption, as in most non-TP cases.
                    this.txtTypeActivite.Text = strGestionProduitArg.strCaf.vszCafLibelleCategorie;
                    this.txtLibelleActivite.Enabled = true;
                    this.chkPrdLettreDeMissionTP.Text = "Lettre de mission";
                    this.chkPrdLettreDeMissionTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdLettreDeMission));
                    this.chkPrdVerrouilleTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdVerrou));
                    // The assigned-data label is fetched here as in the other tariff-bearing
                    // categories.
                    this.txtDonneesAffecteesActiviteEntDos.Text = ClassesDAO.GestionCodeProduit01.szRenvLibelleDonneesAffecteesFOAC(ref strGestProdLoadFormArg, bCloseDatabaseArg, bOpenDatabaseArg);
                    this.txtCommentaireProduitPackNam.Text = strGestionProduitArg.strPte.vszPteCommentaire;
                    // The mission is selected in dbcPrdMissionPACK, which is separate from the TP
                    // combo.
                    this.dbcPrdMissionPACK.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregMic);
                    // dbcPteNoEnregPrdValorProdRegrptBULI is shared by PACKNAM, ECRITURENAM,
                    // FACTURENAM, RC, RF, BU and LI. Whichever of them loads last decides its
                    // selection.
                    this.dbcPteNoEnregPrdValorProdRegrptBULI.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdValorProdRegrpt);
                    this.chkPteAffectationToAllMissionsDevisPack.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPteAffectationToAllMissionsDevis));
                    this.txtPteNombreStandardLettreMissionPack.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strGestionProduitArg.strPte.vlfPteNombreStandardLettreMission, 3, 2, true));
                    // Both price boxes are cleared on load rather than filled from the record. Any
                    // value from a previously shown pack is therefore removed.
                    this.txtPrixRevientPackNam.Text = "";
                    this.txtPrixVentePackNam.Text = "";
                    this.grpTarifActiviteAllEntAllDos.Visible = true;
                    this.grpTarifActiviteEntDos.Visible = true;
                    this.lblTxtPteValeurCoefficientCritereQualitat.Visible = false;
                    this.txtPteValeurCoefficientCritereQualitat.Visible = false;
                    // The PACKNAM case ends by handing strPte to the destination loader, as TP and
                    // FD do.
                    this.LoadCtrlDestinationPrestationWithPteDevisFrm(ref strGestionProduitArg.strPte);
                    break;
                // ECRITURENAM and FACTURENAM share the BULI controls with BU and LI. They differ
                // in which type group is shown and in what is locked for automatically created
                // products.
                case "ECRITURENAM":
                    this.txtTypeActivite.Text = strGestionProduitArg.strCaf.vszCafLibelleCategorie;
                    // The seconds field is labelled per operation type: entries for ECRITURENAM,
                    // FACTURENAM and LI, and bulletins for BU.
                    this.lblTxtPteNombreSecondesParOperationDevisBULI.Text = "Nombre secondes par écriture";
                    // Here the performed-by-client checkbox is always enabled. FACTURENAM instead
                    // disables it for automatically created products.
                    this.chkPtePrestationEffectueeParClientDevisBULI.Enabled = true;
                    // An automatically created entry-type product cannot have its entry-type group
                    // or its activity label edited. Both are re-enabled for manually created
                    // products so that an earlier locked load does not carry over.
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPteProduitCreeAutomatiquement))
                    {
                        this.grpPteNoEnregPrdTypeEcritureNam.Enabled = false;
                        this.txtLibelleActivite.Enabled = false;
                    }
                    else
                    {
                        this.grpPteNoEnregPrdTypeEcritureNam.Enabled = true;
                        this.txtLibelleActivite.Enabled = true;
                    }
                    // The entry-type combo is selected even when its group is disabled, so the
                    // stored type is still visible.
                    this.dbcPteNoEnregPrdTypeEcritureNam.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdTypeEcritureNam);
                    this.txtDonneesAffecteesActiviteEntDos.Text = ClassesDAO.GestionCodeProduit01.szRenvLibelleDonneesAffecteesFOAC(ref strGestProdLoadFormArg, bCloseDatabaseArg, bOpenDatabaseArg);
                    this.txtCommentaireProduitBULI.Text = strGestionProduitArg.strPte.vszPteCommentaire;
                    this.dbcPrdMissionBULI.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregMic);
                    this.chkPtePrestationDevisNonFacturableBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationDevisNonFacturable));
                    this.chkPtePrestationEffectueeParClientDevisBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationEffectueeParClientDevis));
                    this.chkPtePrestationLieeLogicielComptabiliteBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationLieeLogicielComptabilite));
                    // The per-operation time is stored as a whole number of seconds and passed as
                    // is to szCalcTotSecondeInStringHeureMinSec for display. For example, 3725
                    // seconds is 1 hour, 2 minutes and 5 seconds.
                    this.txtPteNombreSecondesParOperationDevisBULI.Text = ClassesDAO.Library.szCalcTotSecondeInStringHeureMinSec(ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNombreSecondesParOperationDevis), true);
                    // Critère qualitatif
                    this.dbcCritereQualitatifBULI.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdQualitatifNam);
                    //Produit de regroupement
                    this.dbcPteNoEnregPrdRegrptBULI.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdRegrpt);
                    // Mode de valorisation
                    this.dbcPteNoEnregPrdValorProdRegrptBULI.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdValorProdRegrpt);
                    // Généralités
                    this.chkPrdLettreDeMissionBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdLettreDeMission));
                    this.chkPtePrestationProduitRegroupementBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationProduitRegroupement));
                    this.chkPteAffectationToAllMissionsDevisBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPteAffectationToAllMissionsDevis));
                    // The lock flag is written to chkPrdVerrouilleBULI here, not to
                    // chkPrdVerrouilleTP as in the TP-style cases.
                    this.chkPrdVerrouilleBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdVerrou));
                    // Onglets
                    this.grpTarifActiviteAllEntAllDos.Visible = true;
                    this.grpTarifActiviteEntDos.Visible = true;
                    // ECRITURENAM shows the entry-type group and hides the invoice-type group.
                    // FACTURENAM does the reverse, and BU, LI and COEFFQUALITATNAM hide both.
                    this.grpPteNoEnregPrdTypeFactureNam.Visible = false;
                    this.grpPteNoEnregPrdTypeEcritureNam.Visible = true;
                    // The help button follows the entry-type group. It is shown only in
                    // ECRITURENAM.
                    this.cmdAideGrpPteNoEnregPrdTypeEcritureNam.Visible = true;
                    this.lblTxtPteValeurCoefficientCritereQualitat.Visible = false;
                    this.txtPteValeurCoefficientCritereQualitat.Visible = false;
                    // The ECRITURENAM case ends by handing strPte to the destination loader.
                    this.LoadCtrlDestinationPrestationWithPteDevisFrm(ref strGestionProduitArg.strPte);
                    break;
                // FACTURENAM mirrors ECRITURENAM but works with the invoice-type group and combo
                // instead of the entry-type ones.
                case "FACTURENAM":
                    this.txtTypeActivite.Text = strGestionProduitArg.strCaf.vszCafLibelleCategorie;
                    this.lblTxtPteNombreSecondesParOperationDevisBULI.Text = "Nombre secondes par écriture";
                    // An automatically created invoice-type product locks three controls: the
                    // performed-by-client checkbox, the invoice-type group and the activity label.
                    // All three are re-enabled otherwise.
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPteProduitCreeAutomatiquement))
                    {
                        // Disabling here does not stop the checkbox from being loaded. Its
                        // CheckState is still set from the record further down.
                        this.chkPtePrestationEffectueeParClientDevisBULI.Enabled = false;
                        this.grpPteNoEnregPrdTypeFactureNam.Enabled = false;
                        this.txtLibelleActivite.Enabled = false;
                    }
                    else
                    {
                        this.chkPtePrestationEffectueeParClientDevisBULI.Enabled = true;
                        this.grpPteNoEnregPrdTypeFactureNam.Enabled = true;
                        this.txtLibelleActivite.Enabled = true;
                    }
                    // The invoice-type combo is selected from vlPteNoEnregPrdTypeFactureNam, the
                    // counterpart of the entry-type field used by ECRITURENAM.
                    this.dbcPteNoEnregPrdTypeFactureNam.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdTypeFactureNam);
                    this.txtDonneesAffecteesActiviteEntDos.Text = ClassesDAO.GestionCodeProduit01.szRenvLibelleDonneesAffecteesFOAC(ref strGestProdLoadFormArg, bCloseDatabaseArg, bOpenDatabaseArg);
                    this.txtCommentaireProduitBULI.Text = strGestionProduitArg.strPte.vszPteCommentaire;
                    this.dbcPrdMissionBULI.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregMic);
                    this.chkPtePrestationDevisNonFacturableBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationDevisNonFacturable));
                    this.chkPtePrestationEffectueeParClientDevisBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationEffectueeParClientDevis));
                    this.chkPtePrestationLieeLogicielComptabiliteBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationLieeLogicielComptabilite));
                    // The seconds value is formatted the same way as in ECRITURENAM, BU and LI.
                    this.txtPteNombreSecondesParOperationDevisBULI.Text = ClassesDAO.Library.szCalcTotSecondeInStringHeureMinSec(ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNombreSecondesParOperationDevis), true);
                    // Critère qualitatif
                    this.dbcCritereQualitatifBULI.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdQualitatifNam);
                    //Produit de regroupement
                    this.dbcPteNoEnregPrdRegrptBULI.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdRegrpt);
                    // Mode de valorisation
                    this.dbcPteNoEnregPrdValorProdRegrptBULI.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdValorProdRegrpt);
                    // Généralités
                    this.chkPrdLettreDeMissionBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdLettreDeMission));
                    this.chkPtePrestationProduitRegroupementBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationProduitRegroupement));
                    this.chkPteAffectationToAllMissionsDevisBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPteAffectationToAllMissionsDevis));
                    this.chkPrdVerrouilleBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdVerrou));
                    // Onglets
                    this.grpTarifActiviteAllEntAllDos.Visible = true;
                    this.grpTarifActiviteEntDos.Visible = true;
                    // This is the only case that makes the invoice-type group visible.
                    this.grpPteNoEnregPrdTypeFactureNam.Visible = true;
                    this.grpPteNoEnregPrdTypeEcritureNam.Visible = false;
                    // The help button belongs to the entry-type group, so it is hidden together
                    // with it here.
                    this.cmdAideGrpPteNoEnregPrdTypeEcritureNam.Visible = false;
                    this.lblTxtPteValeurCoefficientCritereQualitat.Visible = false;
                    this.txtPteValeurCoefficientCritereQualitat.Visible = false;
                    // The FACTURENAM case ends by handing strPte to the destination loader.
                    this.LoadCtrlDestinationPrestationWithPteDevisFrm(ref strGestionProduitArg.strPte);
                    break;
                // COEFFQUALITATNAM is the only case that shows the coefficient value. It hides
                // both tariff groups and both type groups. It neither fetches the assigned-data
                // label nor calls the destination loader.
                case "COEFFQUALITATNAM":
                    this.txtTypeActivite.Text = strGestionProduitArg.strCaf.vszCafLibelleCategorie;
                    this.chkPrdLettreDeMissionTP.Text = "Lettre de mission";
                    this.txtLibelleActivite.Enabled = true;
                    this.chkPrdLettreDeMissionTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdLettreDeMission));
                    this.chkPrdVerrouilleTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdVerrou));
                    // This case writes its comment to the Remise comment textbox, which RC and RF
                    // also use.
                    this.txtCommentaireProduitRemise.Text = strGestionProduitArg.strPte.vszPteCommentaire;
                    // The coefficient is formatted by vszFixWithDouble with arguments 2 and 2, a
                    // different pair from the 3 and 2 used for standard counts.
                    this.txtPteValeurCoefficientCritereQualitat.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strGestionProduitArg.strPte.vlfPteValeurCoefficientCritereQualitat, 2, 2, true));
                    // Hiding both tariff groups is shared only with QUALITATIFNAM.
                    this.grpTarifActiviteAllEntAllDos.Visible = false;
                    this.grpTarifActiviteEntDos.Visible = false;
                    this.grpPteNoEnregPrdTypeFactureNam.Visible = false;
                    this.grpPteNoEnregPrdTypeEcritureNam.Visible = false;
                    this.cmdAideGrpPteNoEnregPrdTypeEcritureNam.Visible = false;
                    // These two lines are the only place where the coefficient label and textbox
                    // become visible.
                    this.lblTxtPteValeurCoefficientCritereQualitat.Visible = true;
                    this.txtPteValeurCoefficientCritereQualitat.Visible = true;
                    // Affectation des tailles formulaire
                    this.lblTxtPteValeurCoefficientCritereQualitat.Location = this.lblTypeActivite.Location;
                    // The coefficient label and textbox are moved onto the positions of the type
                    // label and type textbox. No other case moves any control back, so the new
                    // locations persist for the rest of the form's life.
                    this.txtPteValeurCoefficientCritereQualitat.Location = this.txtTypeActivite.Location;
                    // No destination loader call is made for this category, so destination
                    // controls keep their previous content.
                    break;
                // QUALITATIFNAM only sets the basic fields, the flags and its own comment box, and
                // hides the tariff and coefficient controls. It makes no database label call and
                // no destination load.
                case "QUALITATIFNAM":
                    this.txtTypeActivite.Text = strGestionProduitArg.strCaf.vszCafLibelleCategorie;
                    this.txtLibelleActivite.Enabled = true;
                    this.chkPrdLettreDeMissionTP.Text = "Lettre de mission";
                    this.chkPrdLettreDeMissionTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdLettreDeMission));
                    this.chkPrdVerrouilleTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdVerrou));
                    // The comment goes to txtCommentaireProduitQualitat, which no other case
                    // writes.
                    this.txtCommentaireProduitQualitat.Text = strGestionProduitArg.strPte.vszPteCommentaire;
                    // Tariff groups are hidden here as in COEFFQUALITATNAM.
                    this.grpTarifActiviteAllEntAllDos.Visible = false;
                    this.grpTarifActiviteEntDos.Visible = false;
                    this.lblTxtPteValeurCoefficientCritereQualitat.Visible = false;
                    this.txtPteValeurCoefficientCritereQualitat.Visible = false;
                    // The QUALITATIFNAM case ends without calling the destination loader, like
                    // COEFFQUALITATNAM.
                    break;
                // RC and RF share the Remise controls for comment, mission, assignment and
                // standard count, and borrow the BULI valuation combo.
                case "RC":
                    this.txtTypeActivite.Text = strGestionProduitArg.strCaf.vszCafLibelleCategorie;
                    this.txtLibelleActivite.Enabled = true;
                    this.chkPrdLettreDeMissionTP.Text = "Lettre de mission";
                    this.chkPrdLettreDeMissionTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdLettreDeMission));
                    this.chkPrdVerrouilleTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdVerrou));
                    this.txtDonneesAffecteesActiviteEntDos.Text = ClassesDAO.GestionCodeProduit01.szRenvLibelleDonneesAffecteesFOAC(ref strGestProdLoadFormArg, bCloseDatabaseArg, bOpenDatabaseArg);
                    // RC and RF both write their comment to the Remise comment textbox, as
                    // COEFFQUALITATNAM does.
                    this.txtCommentaireProduitRemise.Text = strGestionProduitArg.strPte.vszPteCommentaire;
                    // dbcPrdMissionRemise is set only by RC and RF.
                    this.dbcPrdMissionRemise.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregMic);
                    // RC selects the shared BULI valuation combo, the same one used by the BU, LI
                    // and NAM categories.
                    this.dbcPteNoEnregPrdValorProdRegrptBULI.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdValorProdRegrpt);
                    this.chkPteAffectationToAllMissionsDevisRemise.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPteAffectationToAllMissionsDevis));
                    this.grpTarifActiviteAllEntAllDos.Visible = true;
                    this.grpTarifActiviteEntDos.Visible = true;
                    this.lblTxtPteValeurCoefficientCritereQualitat.Visible = false;
                    this.txtPteValeurCoefficientCritereQualitat.Visible = false;
                    // The standard count is formatted with arguments 3 and 2, as in FD and
                    // PACKNAM, into the Remise textbox.
                    this.txtPteNombreStandardLettreMissionRemise.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strGestionProduitArg.strPte.vlfPteNombreStandardLettreMission, 3, 2, true));
                    // The RC case ends by handing strPte to the destination loader.
                    this.LoadCtrlDestinationPrestationWithPteDevisFrm(ref strGestionProduitArg.strPte);
                    break;
                // RF fills the same controls from the same fields as RC, so a change to one case
                // usually needs to be made in both.
                case "RF":
                    this.txtTypeActivite.Text = strGestionProduitArg.strCaf.vszCafLibelleCategorie;
                    this.txtLibelleActivite.Enabled = true;
                    this.chkPrdLettreDeMissionTP.Text = "Lettre de mission";
                    this.chkPrdLettreDeMissionTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdLettreDeMission));
                    this.chkPrdVerrouilleTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdVerrou));
                    this.txtDonneesAffecteesActiviteEntDos.Text = ClassesDAO.GestionCodeProduit01.szRenvLibelleDonneesAffecteesFOAC(ref strGestProdLoadFormArg, bCloseDatabaseArg, bOpenDatabaseArg);
                    // RF writes its comment to the same Remise textbox as RC.
                    this.txtCommentaireProduitRemise.Text = strGestionProduitArg.strPte.vszPteCommentaire;
                    // Mission
                    this.dbcPrdMissionRemise.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregMic);
                    // Produit de valorisation de regroupement
                    this.dbcPteNoEnregPrdValorProdRegrptBULI.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdValorProdRegrpt);
                    // Généralités
                    this.chkPteAffectationToAllMissionsDevisRemise.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPteAffectationToAllMissionsDevis));
                    // Tariff groups are shown for RF as for RC.
                    this.grpTarifActiviteAllEntAllDos.Visible = true;
                    this.grpTarifActiviteEntDos.Visible = true;
                    this.lblTxtPteValeurCoefficientCritereQualitat.Visible = false;
                    this.txtPteValeurCoefficientCritereQualitat.Visible = false;
                    // The RF standard count is formatted like RC's.
                    this.txtPteNombreStandardLettreMissionRemise.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strGestionProduitArg.strPte.vlfPteNombreStandardLettreMission, 3, 2, true));
                    this.LoadCtrlDestinationPrestationWithPteDevisFrm(ref strGestionProduitArg.strPte);
                    break;
                // BU and LI take the type caption from the product label and lock the activity
                // label. Otherwise they load the same BULI controls as ECRITURENAM and FACTURENAM.
                case "BU":
                    // The product label is used rather than the category label for BU and LI.
                    this.txtTypeActivite.Text = strGestionProduitArg.strPrd.vszPrdLibelleProduit;
                    this.lblTxtPteNombreSecondesParOperationDevisBULI.Text = "Nombre secondes par bulletin";
                    // The activity label is always disabled for BU and LI, whatever the
                    // automatic-creation flag holds.
                    this.txtLibelleActivite.Enabled = false;
                    // The performed-by-client checkbox is always enabled for BU and LI.
                    this.chkPtePrestationEffectueeParClientDevisBULI.Enabled = true;
                    this.txtDonneesAffecteesActiviteEntDos.Text = ClassesDAO.GestionCodeProduit01.szRenvLibelleDonneesAffecteesFOAC(ref strGestProdLoadFormArg, bCloseDatabaseArg, bOpenDatabaseArg);
                    this.txtCommentaireProduitBULI.Text = strGestionProduitArg.strPte.vszPteCommentaire;
                    this.dbcPrdMissionBULI.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregMic);
                    this.chkPtePrestationDevisNonFacturableBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationDevisNonFacturable));
                    this.chkPtePrestationEffectueeParClientDevisBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationEffectueeParClientDevis));
                    this.chkPtePrestationLieeLogicielComptabiliteBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationLieeLogicielComptabilite));
                    // For BU the stored seconds are per bulletin, matching the label set above.
                    this.txtPteNombreSecondesParOperationDevisBULI.Text = ClassesDAO.Library.szCalcTotSecondeInStringHeureMinSec(ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNombreSecondesParOperationDevis), true);
                    // Critère qualitatif
                    this.dbcCritereQualitatifBULI.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdQualitatifNam);
                    //Produit de regroupement
                    this.dbcPteNoEnregPrdRegrptBULI.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdRegrpt);
                    // Mode de valorisation
                    this.dbcPteNoEnregPrdValorProdRegrptBULI.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdValorProdRegrpt);
                    // Généralités
                    this.chkPrdLettreDeMissionBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdLettreDeMission));
                    this.chkPtePrestationProduitRegroupementBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationProduitRegroupement));
                    this.chkPteAffectationToAllMissionsDevisBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPteAffectationToAllMissionsDevis));
                    this.chkPrdVerrouilleBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdVerrou));
                    // Onglets
                    this.grpTarifActiviteAllEntAllDos.Visible = true;
                    this.grpTarifActiviteEntDos.Visible = true;
                    this.grpPteNoEnregPrdTypeFactureNam.Visible = false;
                    // BU hides both type groups and the help button, as LI does.
                    this.grpPteNoEnregPrdTypeEcritureNam.Visible = false;
                    this.cmdAideGrpPteNoEnregPrdTypeEcritureNam.Visible = false;
                    this.lblTxtPteValeurCoefficientCritereQualitat.Visible = false;
                    this.txtPteValeurCoefficientCritereQualitat.Visible = false;
                    this.LoadCtrlDestinationPrestationWithPteDevisFrm(ref strGestionProduitArg.strPte);
                    break;
                // LI is the same as BU apart from the seconds label, which refers to entries. It
                // also sets some checkboxes in a different order, which has no effect on the
                // result.
                case "LI":
                    // As in BU, the product label becomes the type caption.
                    this.txtTypeActivite.Text = strGestionProduitArg.strPrd.vszPrdLibelleProduit;
                    // LI labels the seconds per entry, not per bulletin.
                    this.lblTxtPteNombreSecondesParOperationDevisBULI.Text = "Nombre secondes par écriture";
                    this.txtLibelleActivite.Enabled = false;
                    this.chkPtePrestationEffectueeParClientDevisBULI.Enabled = true;
                    this.txtDonneesAffecteesActiviteEntDos.Text = ClassesDAO.GestionCodeProduit01.szRenvLibelleDonneesAffecteesFOAC(ref strGestProdLoadFormArg, bCloseDatabaseArg, bOpenDatabaseArg);
                    this.txtCommentaireProduitBULI.Text = strGestionProduitArg.strPte.vszPteCommentaire;
                    this.dbcPrdMissionBULI.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregMic);
                    // These flag assignments are independent of one another, so their order
                    // relative to BU does not matter.
                    this.chkPtePrestationDevisNonFacturableBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationDevisNonFacturable));
                    this.chkPtePrestationLieeLogicielComptabiliteBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationLieeLogicielComptabilite));
                    this.chkPtePrestationEffectueeParClientDevisBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationEffectueeParClientDevis));
                    this.txtPteNombreSecondesParOperationDevisBULI.Text = ClassesDAO.Library.szCalcTotSecondeInStringHeureMinSec(ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNombreSecondesParOperationDevis), true);
                    // Critère qualitatif
                    this.dbcCritereQualitatifBULI.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdQualitatifNam);
                    //Produit de regroupement
                    this.dbcPteNoEnregPrdRegrptBULI.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdRegrpt);
                    // Mode de valorisation
                    this.dbcPteNoEnregPrdValorProdRegrptBULI.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPte.vlPteNoEnregPrdValorProdRegrpt);
                    // Généralités
                    this.chkPtePrestationProduitRegroupementBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationProduitRegroupement));
                    this.chkPteAffectationToAllMissionsDevisBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPteAffectationToAllMissionsDevis));
                    // The engagement-letter flag is written to the BULI checkbox, as in the other
                    // BULI-style cases.
                    this.chkPrdLettreDeMissionBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdLettreDeMission));
                    this.chkPrdVerrouilleBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdVerrou));
                    // Onglets
                    this.grpTarifActiviteAllEntAllDos.Visible = true;
                    this.grpTarifActiviteEntDos.Visible = true;
                    this.grpPteNoEnregPrdTypeFactureNam.Visible = false;
                    this.grpPteNoEnregPrdTypeEcritureNam.Visible = false;
                    this.cmdAideGrpPteNoEnregPrdTypeEcritureNam.Visible = false;
                    this.lblTxtPteValeurCoefficientCritereQualitat.Visible = false;
                    this.txtPteValeurCoefficientCritereQualitat.Visible = false;
                    // The LI case ends by handing strPte to the destination loader.
                    this.LoadCtrlDestinationPrestationWithPteDevisFrm(ref strGestionProduitArg.strPte);
                    break;
            }
            // Généralités au niveau devis BDTI
            this.chkPteAffectationToAllModelesDevis.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPteAffectationToAllModelesDevis));
            // This tail runs for every category code, including codes no case matched. Its
            // quote-model flags are therefore always refreshed from strPte.
            this.chkPteAjoutAutomPrestationOnModeleDevis.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPteAjoutAutomPrestationOnModeleDevis));
            this.chkPtePrestationAjoutableDansPrestationsMissionDevis.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationAjoutableDansPrestationsMissionDevis));
            this.chkPtePrestationVisibleInDimTravailDevis.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPte.viPtePrestationVisibleInDimTravailDevis));
            // This assignment runs for every category, so it sets the final state of the
            // expert-space lock checkbox even though TP already set it inside its case.
            this.chkPrdVerrouilleEspaceExpert.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPrd.viPrdVerrouilleEspaceExpert));
            // The activity label text is filled for every category, while its enabled state was
            // decided per case above.
            this.txtLibelleActivite.Text = strGestionProduitArg.strPrd.vszPrdLibelleProduit;
            // The displayed code starts from the stored product code, read into a local variable
            // so that the record number can be appended to it.
            string lszPrdCodeProduit = strGestionProduitArg.strPrd.vszPrdCodeProduit;
            // When GetCoalaEnDevFrm() on the load-form arguments returns true, the record number
            // is appended to the code for display.
            if (strGestProdLoadFormArg.strArg.GetCoalaEnDevFrm())
            {
                // Strings.Space(1) adds one space on each side of the slash. For example, code
                // "ABC" with record number 42 is displayed as "ABC / 42". The record number goes
                // through lNullZero before Convert.ToString.
                lszPrdCodeProduit = lszPrdCodeProduit + Strings.Space(1) + "/" + Strings.Space(1) + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPrd.vlPrdNoEnreg));
            }
            // This field is written only after the optional suffix, so the textbox shows either
            // the bare code or the code with its record number.
            this.txtCodeActivite.Text = lszPrdCodeProduit;
            // The label-concatenation checkbox is the only control here loaded from strPra, and it
            // is set for every category.
            this.ConcatActiviteLibelle.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strPra.praConcatActiviteLibelle));
        }

    }
}
