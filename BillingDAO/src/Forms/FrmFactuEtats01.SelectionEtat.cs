namespace BillingDAO.Forms
{
    public partial class FrmFactuEtats01 : System.Windows.Forms.Form
    {
        #region "Fonctions de modification des controles dans le dico de valeur"
        /// <summary>
        /// These defaults are set before the stored dictionary values are applied. Any control that
        /// LancerAppliquerDicoValOnControlsOnForm sets afterwards overrides what is assigned here.
        /// </summary>
        private void ModifCtrlBeforeLoadDicoValFrm(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg, ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg)
        {
            this.optChoixCodeGroupeFacturationTous.Checked = true;
            this.optStatutArchGrpFactTous.Checked = true;
            this.optChoixCodeMissionTous.Checked = true;
            this.optChoixCodeMllesimeTous.Checked = true;
            this.optChoixCodeDossierTous.Checked = true;
            this.optStatutArchDossTous.Checked = true;
            this.optDossierProprietaireNon.Checked = true;
            this.optDossierCabinetDatasAvec.Checked = true;
            this.optChoixCodeCollaboTous.Checked = true;
            this.optStatutArchCollTous.Checked = true;
            this.optStatutVerrMissionNonVerrToutes.Checked = true;
            this.optMissionsTransfertToutes.Checked = true;
            this.optDateDebMissToutes.Checked = true;
            this.optDateFinMissToutes.Checked = true;

            this.optPxVteLigProdToutes.Checked = true;
            this.optLinesProdFactNonFactToutes.Checked = true;
            this.optLinesProdFactureesNonFacturees.Checked = true;
            this.optEcartProdFactureTousMontants.Checked = true;
            this.chkCalcPrixRevientNoIfLigneNonFacturable.CheckState = this.ClassesDAO.Library.bChkNullFalse(false);
            this.chkPrendreEnCompteMontantTVAPourFM.CheckState = this.ClassesDAO.Library.bChkNullFalse(false);
            SetValueToCheckBoxesCatProductionFrm(true, false);
            SetValueToCheckBoxesStatutLigProdEnCoursFrm(true, false);

            this.optFactPrlvtHorsFactAvec.Checked = true;
            this.optFactFacturesProjetAvec.Checked = true;
            SetValueToCheckBoxesCatLignesFactFrm(true, false);

            this.optChoixCodeProduitTous.Checked = true;

            this.optStatutArchCollEvtActConcTous.Checked = true;
            this.optEvtActBudgPlannToutes.Checked = true;
            this.chkEvtActActivites.CheckState = this.ClassesDAO.Library.bChkNullFalse(true);
            this.chkEvtActBudgetsPlannings.CheckState = this.ClassesDAO.Library.bChkNullFalse(true);
            this.chkEvtActEvenements.CheckState = this.ClassesDAO.Library.bChkNullFalse(true);
            this.chkEvtActTempsPasses.CheckState = this.ClassesDAO.Library.bChkNullFalse(true);

            this.chkOlgComptables.CheckState = this.ClassesDAO.Library.bChkNullFalse(true);
            this.chkOlgFiscales.CheckState = this.ClassesDAO.Library.bChkNullFalse(true);
            this.chkOlgJuridiques.CheckState = this.ClassesDAO.Library.bChkNullFalse(true);
            this.chkOlgMemoPersonnel.CheckState = this.ClassesDAO.Library.bChkNullFalse(true);
            this.chkOlgSociales.CheckState = this.ClassesDAO.Library.bChkNullFalse(true);
            this.chkOlgSocialesTNS.CheckState = this.ClassesDAO.Library.bChkNullFalse(true);

            this.optStatutArchCollOlgPrevuTous.Checked = true;
            this.optOlgStatutToutes.Checked = true;
            this.optOlgTenueToutes.Checked = true;

            this.chkContAnnuaireInterne.CheckState = this.ClassesDAO.Library.bChkNullFalse(true);
            this.chkContContacts.CheckState = this.ClassesDAO.Library.bChkNullFalse(true);
            this.chkContPersonnels.CheckState = this.ClassesDAO.Library.bChkNullFalse(true);
            this.chkContPublics.CheckState = this.ClassesDAO.Library.bChkNullFalse(true);
            this.optStatutArchCollContConcTous.Checked = true;
            optValorPriberelDepuisBudgetsTemps.Checked = true;
            switch (strGestionEtatFactuArg.szCodeCategorie)
            {
                case "Gestion interne":
                    this.optFactPrlvtHorsFactAvec.Checked = true;
                    this.optFactFacturesProjetAvec.Checked = true;
                    break;
                case "Suivi des temps":
                    this.optFactPrlvtHorsFactAvec.Checked = true;
                    this.optFactFacturesProjetAvec.Checked = true;
                    break;
                case "Liste des bulletins et lignes":
                    this.optFactPrlvtHorsFactAvec.Checked = true;
                    this.optFactFacturesProjetAvec.Checked = true;
                    break;
                case "Performances - facturation":
                    this.optFactPrlvtHorsFactSans.Checked = true;
                    this.optFactFacturesProjetAvec.Checked = true;
                    break;
                case "Suivi du coût de facturation":
                    this.optFactPrlvtHorsFactAvec.Checked = true;
                    this.optFactFacturesProjetAvec.Checked = true;
                    break;
                case "Balance de contrôle":
                    this.optFactPrlvtHorsFactAvec.Checked = true;
                    this.optFactFacturesProjetAvec.Checked = true;
                    break;
                case "Grand livre":
                    this.optFactPrlvtHorsFactAvec.Checked = true;
                    this.optFactFacturesProjetAvec.Checked = true;
                    break;
                case "Comparatif Honoraires / temps budgétés":
                    this.optFactPrlvtHorsFactAvec.Checked = true;
                    this.optFactFacturesProjetAvec.Checked = true;
                    break;
                case "Comparatif gestion cabinet / budget":
                    this.optFactPrlvtHorsFactAvec.Checked = true;
                    this.optFactFacturesProjetAvec.Checked = true;
                    break;
                case "Etat du portefeuille client":
                    this.optFactPrlvtHorsFactAvec.Checked = true;
                    this.optFactFacturesProjetAvec.Checked = true;
                    break;
                case "Etat comparatif du chiffre d'affaires entre entité":
                    this.optFactPrlvtHorsFactAvec.Checked = true;
                    this.optFactFacturesProjetAvec.Checked = true;
                    break;
                case "Etats cabinet":
                    this.optFactPrlvtHorsFactAvec.Checked = true;
                    this.optFactFacturesProjetAvec.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// This runs after the stored values are applied. For "Etat du portefeuille client", only
        /// non-locked missions are therefore selected, whatever was saved. Moving this into the
        /// before step would let the saved choice win.
        /// </summary>
        private void ModifCtrlAfterLoadDicoValFrm(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg, ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg)
        {
            switch (strGestionEtatFactuArg.szCodeCategorie)
            {
                case "Etat du portefeuille client":
                    this.optStatutVerrMissionNonVerr.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// This button offers deselection as soon as at least one statut is selected. The category
        /// buttons below offer it only when every category is selected. With three entries and one
        /// ticked, this caption reads "Tout désélectionner" while a category caption reads "Tout
        /// sélectionner".
        /// </summary>
        private void SetTextOnCmdSelectAllStatutLigneProdEnCours(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg, ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg)
        {
            string szTexteBtnChoixStatutLigProd;

            // The flag is kept paired with the caption: true goes with "Tout sélectionner", false
            // with "Tout désélectionner".
            if (ClassesDAO.ElementsFacturation01.bAllSelStatutLineProdUnselectedWithStruSelStatutLigProdEnCours(ref strEtatsFactuArg.strEtatsFactuValues.strSelStatutLigProdEnCours) == false)
            {
                szTexteBtnChoixStatutLigProd = "Tout désélectionner";
                this.gbSelectionnerStatutLigProdEnCoursFrm = false;
            }
            else
            {
                szTexteBtnChoixStatutLigProd = "Tout sélectionner";
                this.gbSelectionnerStatutLigProdEnCoursFrm = true;
            }
            this.cmdSelectStatutLigProdEnCours.Text = szTexteBtnChoixStatutLigProd;
        }
        /// <summary>
        /// This uses the same helper as the invoice categories but reads the production categories
        /// in strSelProdCatProd.
        /// </summary>
        private void SetTextOnCmdSelectAllCatProd(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg, ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg)
        {
            string szTexteBtnChoixFactCatProd;

            if (ClassesDAO.ElementsFacturation01.bAllSelFactCatSelectedWithStruSelProdCat(ref strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd) == true)
            {
                szTexteBtnChoixFactCatProd = "Tout désélectionner";
                this.gbSelectionnerCatProdFrm = false;
            }
            else
            {
                szTexteBtnChoixFactCatProd = "Tout sélectionner";
                this.gbSelectionnerCatProdFrm = true;
            }
            this.cmdSelectAllCatProd.Text = szTexteBtnChoixFactCatProd;
        }
        private void SetTextOnCmdSelectAllCatFactures(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg, ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg)
        {
            string szTexteBtnChoixFactCatFacture;

            if (ClassesDAO.ElementsFacturation01.bAllSelFactCatSelectedWithStruSelProdCat(ref strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact) == true)
            {
                szTexteBtnChoixFactCatFacture = "Tout désélectionner";
                this.gbSelectionnerCatFacturesFrm = false;
            }
            else
            {
                szTexteBtnChoixFactCatFacture = "Tout sélectionner";
                this.gbSelectionnerCatFacturesFrm = true;
            }
            this.cmdSelectAllCatFactures.Text = szTexteBtnChoixFactCatFacture;
        }
        #endregion
        #region "Charger les données d'un état PRIBEREL"
        /// <summary>
        /// Order matters here: combos are filled, then defaults are set, then the values stored for
        /// this état are applied, and finally the category overrides that must win over stored
        /// values. The gbLoadControlsFrm flag stays raised from here until the last line of this
        /// method.
        /// </summary>
        private void LoadDatasForOneEtatPriberelFrm(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg, ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg)
        {
            this.gbLoadControlsFrm = true;

            LoadDbComboAllFrm(ref strEtatsFactuArg, ref strGestionEtatFactuArg, false);

            ModifCtrlBeforeLoadDicoValFrm(ref strEtatsFactuArg, ref strGestionEtatFactuArg);

            // Values stored for this form and état code are applied here and overwrite the
            // defaults just set.
            LibEnregCtrlInFrm01.LancerAppliquerDicoValOnControlsOnForm(strEtatsFactuArg.strArg, this, this.Name, strGestionEtatFactuArg.szCodeEtat);

            ModifCtrlAfterLoadDicoValFrm(ref strEtatsFactuArg, ref strGestionEtatFactuArg);

            if (strGestionEtatFactuArg.bOngletEvtActVisible == true)
            {
                ClassesDAO.EtatFactu01.BeforeLoadDbComboActEvtRspEquCollConcerneFrm(ref strEtatsFactuArg);
                if (strEtatsFactuArg.strDroitsCollPriberel.bDroitManager == false)
                {
                    if (strEtatsFactuArg.bDroitRspEquipe == true)
                    {
                        this.dbcEvtActResponsableEquipe.SelectedValue = strEtatsFactuArg.strArg.GetUserIdCoalaFrm();
                    }
                    if (strEtatsFactuArg.bDbcEvtActResponsableEquipeVisible == false)
                    {
                        this.dbcEvtActResponsableEquipe.SelectedValue = null;
                    }
                    if (strEtatsFactuArg.bDbcCodeCollaboConcerneEvtActEnable == false)
                    {
                        this.dbcCodeCollaboConcerneEvtAct.SelectedValue = strEtatsFactuArg.strArg.GetUserIdCoalaFrm();
                    }
                }
            }
            if (strGestionEtatFactuArg.bOngletOlgVisible == true)
            {
                // The same rules as for the events tab apply, reading the same visibility and
                // enable flags, but they set the obligations combos.
                ClassesDAO.EtatFactu01.BeforeLoadDbComboActEvtRspEquCollConcerneFrm(ref strEtatsFactuArg);
                if (strEtatsFactuArg.strDroitsCollPriberel.bDroitManager == false)
                {
                    if (strEtatsFactuArg.bDroitRspEquipe == true)
                    {
                        this.dbcOlgRspEquipe.SelectedValue = strEtatsFactuArg.strArg.GetUserIdCoalaFrm();
                    }
                    if (strEtatsFactuArg.bDbcEvtActResponsableEquipeVisible == false)
                    {
                        this.dbcOlgRspEquipe.SelectedValue = null;
                    }
                    if (strEtatsFactuArg.bDbcCodeCollaboConcerneEvtActEnable == false)
                    {
                        this.dbcCodeCollaboPrevuOlg.SelectedValue = strEtatsFactuArg.strArg.GetUserIdCoalaFrm();
                    }
                }
            }
            // The contacts collaborator combo is forced to the current user whenever it is not
            // enabled.
            if (strGestionEtatFactuArg.bOngletContactsVisible == true && this.bDbcCodeCollaboConcerneContEnableFrm(ref strEtatsFactuArg) == false)
            {
                this.dbcCodeCollaboConcerneCont.SelectedValue = strEtatsFactuArg.strArg.GetUserIdCoalaFrm();
            }
            if (strGestionEtatFactuArg.bOngletProductionIVisible == true && strGestionEtatFactuArg.bGrpChoixDataProdEtatSortieVisible == true)
            {
                if (strGestionEtatFactuArg.bOptChoixDataProdPrixRevientEnable == false && this.optChoixDataProdPrixRevient.Checked == true)
                {
                    this.optChoixDataProdNombreUnites.Checked = true;
                }
            }
            // Control values are copied into the structure after the overrides above, so
            // PreImpressionFrm works on what the controls now show.
            TransfererDatasToStruEtatsFactuFrm(ref strEtatsFactuArg, ref strGestionEtatFactuArg, false);

            PreImpressionFrm(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
            strGestionEtatFactuArg.cmdAideEtat.Visible = strGestionEtatFactuArg.bButtonHelpVisible;
            // Any other value leaves the date label as it was.
            switch (strGestionEtatFactuArg.strDatesForEtat.enumDatesForEtatListeFrm)
            {
                case ConstantsTypes.EnumDatesForEtatListe.DatesLibres:
                case ConstantsTypes.EnumDatesForEtatListe.DatesImposees:
                    strGestionEtatFactuArg.lblTexteExplicatifForDates.Visible = true;
                    strGestionEtatFactuArg.lblTexteExplicatifForDates.Text = ClassesDAO.EtatFactu01.szRenvLibForLblExplicatifDateOnEtats(ref strGestionEtatFactuArg.strDatesForEtat);
                    break;
                case ConstantsTypes.EnumDatesForEtatListe.AucuneDate:
                    strGestionEtatFactuArg.lblTexteExplicatifForDates.Visible = false;
                    break;
                default: break;
            }
            // The values are copied again after PreImpressionFrm and the date label, so the three
            // captions below are computed from the structure as it now stands.
            TransfererDatasToStruEtatsFactuFrm(ref strEtatsFactuArg, ref strGestionEtatFactuArg, false);

            this.SetTextOnCmdSelectAllCatFactures(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
            this.SetTextOnCmdSelectAllCatProd(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
            this.SetTextOnCmdSelectAllStatutLigneProdEnCours(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
            this.gbLoadControlsFrm = false;
        }
        #endregion
        #region "Fonctions renvoyant les structures de gestion propre à chaque état PRIBEREL contenues dans les TreeNodes du TreeView des états"
        /// <summary>
        /// Fonction renvoyant la structure de gestion d'un état PRIBEREL que contient le noeud sélectionné du TreeView des états
        /// </summary>
        /// <returns>Renvoie une stucture BillingDAO.ConstantsTypes.StruGestionEtatFactu contenant les datas et gestion de l'état PRIBEREL sélectionné</returns>
        private ConstantsTypes.StruGestionEtatFactu strRenvStruGestionEtatFactuNodeSelected()
        {
            // A default structure is returned when no node is selected. The cast requires the
            // node's Tag to hold a StruGestionEtatFactu: any other object throws
            // InvalidCastException, and a null Tag throws NullReferenceException when unboxed.
            ConstantsTypes.StruGestionEtatFactu strGestionEtatFactu01 = new ConstantsTypes.StruGestionEtatFactu();
            System.Windows.Forms.TreeNode tnSelFrm;

            tnSelFrm = this.trvEtatsPriberel.SelectedNode;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(tnSelFrm) == false)
            {
                strGestionEtatFactu01 = (ConstantsTypes.StruGestionEtatFactu)tnSelFrm.Tag;
            }
            return strGestionEtatFactu01;
        }
        /// <summary>
        /// Controls are saved under gszCodeEtatPriberelSelectionne, so this must be called while
        /// that field still holds the code of the état whose controls are shown.
        /// </summary>
        private void SauverEtatOnDicoValFrm()
        {
            LibEnregCtrlInFrm01.LancerEnregistrerControlsFromForm(this.ArgumentsDAO.strArg, this.Controls, this.Name, this.gszCodeEtatPriberelSelectionne);
        }

        #endregion
        #region "Traiter les changements de sélection des noeuds du TreeView"
        private void trvEtatsPriberel_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            switch (e.Button)
            {
                case System.Windows.Forms.MouseButtons.Right:
                    // The tree's own Tag holds the right-clicked TreeNode, while each node's Tag
                    // holds its management structure. Any other mouse button clears the tree's
                    // Tag.
                    this.trvEtatsPriberel.Tag = e.Node;
                    break;
                default:
                    this.trvEtatsPriberel.Tag = null;
                    break;
            }
        }
        private void SetVisibleControlsZonesLibresAfterSelectFrm(ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg)
        {
            // The tab page is shown only when its flag is set, but SetChildControlsInvisible is
            // called with the flag either way. A page hidden for this état therefore still has its
            // children set.
            if (strGestionEtatFactuArg.bOngletZonesLibresIVisible == true)
            {
                AfficherTabPageAttributsFrm(ref this.clsTabZonesLibresI);
            }
            LibEnregCtrlInFrm01.SetChildControlsInvisible(this.tabPageZonesLibresI.Controls, strGestionEtatFactuArg.bOngletZonesLibresIVisible);
            if (strGestionEtatFactuArg.bOngletZonesLibresIIVisible == true)
            {
                AfficherTabPageAttributsFrm(ref this.clsTabZonesLibresII);
            }
            LibEnregCtrlInFrm01.SetChildControlsInvisible(this.tabPageZonesLibresII.Controls, strGestionEtatFactuArg.bOngletZonesLibresIIVisible);
        }
        private void SetVisibleControlsAfterSelectFrm(ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg)
        {
            this.panelAttributs.Visible = true;
            // All tabs are hidden first so that tabs of the previously selected état do not
            // remain. Categories not listed in the switch end with no tab shown.
            HideAllOngletsAttributsFrm();
            switch (strGestionEtatFactuArg.szCodeCategorie)
            {
                case "Gestion interne":
                case "Suivi des temps":
                case "Liste des bulletins et lignes":
                case "Performances - facturation":
                case "Suivi du coût de facturation":
                case "Balance de contrôle":
                case "Grand livre":
                case "Comparatif Honoraires / temps budgétés":
                case "Comparatif gestion cabinet / budget":
                case "Etat du portefeuille client":
                case "Etat comparatif du chiffre d'affaires entre entité":
                case "Etats cabinet":
                case "Dossiers":
                    if (strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible == true)
                    {
                        AfficherTabPageAttributsFrm(ref this.clsTabCriteresPrincipaux);
                    }
                    LibEnregCtrlInFrm01.SetChildControlsInvisible(this.tabPageCriteresPrincipaux.Controls, strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible);

                    if (strGestionEtatFactuArg.bOngletDossiersVisible == true)
                    {
                        AfficherTabPageAttributsFrm(ref this.clsTabDossiers);
                    }
                    LibEnregCtrlInFrm01.SetChildControlsInvisible(this.tabPageDossiers.Controls, strGestionEtatFactuArg.bOngletDossiersVisible);

                    if (strGestionEtatFactuArg.bOngletCollaborateursVisible == true)
                    {
                        AfficherTabPageAttributsFrm(ref this.clsTabCollaborateurs);
                    }
                    LibEnregCtrlInFrm01.SetChildControlsInvisible(this.tabPageCollaborateurs.Controls, strGestionEtatFactuArg.bOngletCollaborateursVisible);

                    if (strGestionEtatFactuArg.bOngletMissionsVisible == true)
                    {
                        AfficherTabPageAttributsFrm(ref this.clsTabMissions);
                    }
                    LibEnregCtrlInFrm01.SetChildControlsInvisible(this.tabPageMissions.Controls, strGestionEtatFactuArg.bOngletMissionsVisible);

                    if (strGestionEtatFactuArg.bOngletProductionIVisible == true)
                    {
                        AfficherTabPageAttributsFrm(ref this.clsTabLignesProductionI);
                    }
                    LibEnregCtrlInFrm01.SetChildControlsInvisible(this.tabPageLignesProductionI.Controls, strGestionEtatFactuArg.bOngletProductionIVisible);

                    if (strGestionEtatFactuArg.bOngletProductionIIVisible == true)
                    {
                        AfficherTabPageAttributsFrm(ref this.clsTabLignesProductionII);
                    }
                    LibEnregCtrlInFrm01.SetChildControlsInvisible(this.tabPageLignesProductionII.Controls, strGestionEtatFactuArg.bOngletProductionIIVisible);

                    if (strGestionEtatFactuArg.bOngletFacturesIVisible == true)
                    {
                        AfficherTabPageAttributsFrm(ref this.clsTabFacturesI);
                    }
                    LibEnregCtrlInFrm01.SetChildControlsInvisible(this.tabPageFacturesI.Controls, strGestionEtatFactuArg.bOngletFacturesIVisible);

                    if (strGestionEtatFactuArg.bOngletFacturesIIVisible == true)
                    {
                        AfficherTabPageAttributsFrm(ref this.clsTabFacturesII);
                    }
                    LibEnregCtrlInFrm01.SetChildControlsInvisible(this.tabPageFacturesII.Controls, strGestionEtatFactuArg.bOngletFacturesIIVisible);

                    SetVisibleControlsZonesLibresAfterSelectFrm(ref strGestionEtatFactuArg);

                    if (strGestionEtatFactuArg.bOngletProduitsVisible == true)
                    {
                        AfficherTabPageAttributsFrm(ref this.clsTabProduits);
                    }
                    LibEnregCtrlInFrm01.SetChildControlsInvisible(this.tabPageProduits.Controls, strGestionEtatFactuArg.bOngletProduitsVisible);

                    if (strGestionEtatFactuArg.bOngletValorPriberelVisible == true)
                    {
                        AfficherTabPageAttributsFrm(ref this.clsTabValorPriberel);
                    }
                    if (strGestionEtatFactuArg.bOngletAutreVisible == true)
                    {
                        AfficherTabPageAttributsFrm(ref this.clsTabAutre);
                    }
                    LibEnregCtrlInFrm01.SetChildControlsInvisible(this.tabPageValoriserBudgets.Controls, strGestionEtatFactuArg.bOngletValorPriberelVisible);
                    LibEnregCtrlInFrm01.SetChildControlsInvisible(this.tabPageAutre.Controls, strGestionEtatFactuArg.bOngletAutreVisible);
                    break;
                case "Evènements et activités":
                    if (strGestionEtatFactuArg.bOngletEvtActVisible == true)
                    {
                        AfficherTabPageAttributsFrm(ref this.clsTabEvtAct);
                    }
                    LibEnregCtrlInFrm01.SetChildControlsInvisible(this.tabPageEvtAct.Controls, strGestionEtatFactuArg.bOngletEvtActVisible);

                    if (strGestionEtatFactuArg.bOngletDossiersVisible == true)
                    {
                        AfficherTabPageAttributsFrm(ref this.clsTabDossiers);
                    }
                    LibEnregCtrlInFrm01.SetChildControlsInvisible(this.tabPageDossiers.Controls, strGestionEtatFactuArg.bOngletDossiersVisible);

                    SetVisibleControlsZonesLibresAfterSelectFrm(ref strGestionEtatFactuArg);
                    break;
                case "Obligations légales":
                    if (strGestionEtatFactuArg.bOngletOlgVisible == true)
                    {
                        AfficherTabPageAttributsFrm(ref this.clsTabOlg);
                    }
                    LibEnregCtrlInFrm01.SetChildControlsInvisible(this.tabPageOlg.Controls, strGestionEtatFactuArg.bOngletOlgVisible);

                    if (strGestionEtatFactuArg.bOngletDossiersVisible == true)
                    {
                        AfficherTabPageAttributsFrm(ref this.clsTabDossiers);
                    }
                    LibEnregCtrlInFrm01.SetChildControlsInvisible(this.tabPageDossiers.Controls, strGestionEtatFactuArg.bOngletDossiersVisible);

                    SetVisibleControlsZonesLibresAfterSelectFrm(ref strGestionEtatFactuArg);
                    break;
                case "Gestion des contacts":
                    if (strGestionEtatFactuArg.bOngletContactsVisible == true)
                    {
                        AfficherTabPageAttributsFrm(ref this.clsTabContacts);
                    }
                    LibEnregCtrlInFrm01.SetChildControlsInvisible(this.tabPageContacts.Controls, strGestionEtatFactuArg.bOngletContactsVisible);

                    if (strGestionEtatFactuArg.bOngletDossiersVisible == true)
                    {
                        AfficherTabPageAttributsFrm(ref this.clsTabDossiers);
                    }
                    LibEnregCtrlInFrm01.SetChildControlsInvisible(this.tabPageDossiers.Controls, strGestionEtatFactuArg.bOngletDossiersVisible);

                    SetVisibleControlsZonesLibresAfterSelectFrm(ref strGestionEtatFactuArg);
                    break;
                default: break;
            }

            // Group visibility is applied for every category, whatever tabs the switch showed.
            this.grpCategoriesLignesFactures.Visible = strGestionEtatFactuArg.bGrpCategoriesLignesFacturesVisible;
            this.grpCategoriesProduction.Visible = strGestionEtatFactuArg.bGrpCategoriesProductionVisible;
            this.grpStatutLigneProdEnCours.Visible = strGestionEtatFactuArg.bGrpStatutLigneProdEnCoursVisible;
            this.grpLignesProductionRepriseAN.Visible = strGestionEtatFactuArg.bGrpLignesProductionRepriseANVisible;
            this.grpDossierProprietaire.Visible = strGestionEtatFactuArg.bGrpDossierProprietaireVisible;
            this.grpDossierCabinet.Visible = strGestionEtatFactuArg.bGrpDossierCabinetVisible;
            this.grpMontantVenteLigProd.Visible = strGestionEtatFactuArg.bGrpMontantVenteLigProdVisible;
            this.grpEcartProdFacture.Visible = strGestionEtatFactuArg.bGrpEcartProdFactureVisible;
            this.grpChoixDataProdEtatSortie.Visible = strGestionEtatFactuArg.bGrpChoixDataProdEtatSortieVisible;
            this.grpCalcPrixRevientPerf.Visible = strGestionEtatFactuArg.bGrpCalcPrixRevientPerfVisible;
            this.chkPrendreEnCompteMontantTVAPourFM.Visible = strGestionEtatFactuArg.bChkPrendreEnCompteMontantTVAPourFMVisible;

            this.chkEvtActTempsPasses.Visible = strGestionEtatFactuArg.bChkEvtActTempsPassesVisible;
            this.chkEvtActBudgetsPlannings.Visible = strGestionEtatFactuArg.bChkEvtActBudgetsPlanningsVisible;

            this.grpDateDebFin01Princip.Visible = strGestionEtatFactuArg.bGrpDateDebFin01PrincipVisible;
            this.grpDateDebFin02Princip.Visible = strGestionEtatFactuArg.bGrpDateDebFin02PrincipVisible;
            this.grpEtatCompFactuCompta.Visible = strGestionEtatFactuArg.bGrpEtatCompFactuComptaVisible;
            this.grpEtatCPTAGrandLivreClient.Visible = strGestionEtatFactuArg.bGrpEtatCPTAGrandLivreClientVisible;
            this.grpEtatPerformancesCollaborateurs.Visible = strGestionEtatFactuArg.bGrpEtatPerformancesCollaborateursVisible;
            this.grpOtherDatasDossiers.Visible = strGestionEtatFactuArg.bGrpOtherDatasDossiersVisible;
            this.grpEntiteCollaborateur.Visible = strGestionEtatFactuArg.bGrpEntiteCollaborateurVisible;

            this.optChoixDataProdPrixRevient.Enabled = strGestionEtatFactuArg.bOptChoixDataProdPrixRevientEnable;

            this.grpDateDebFin01Princip.Text = strGestionEtatFactuArg.szNameGrpDateDebFin01Princip;
            // An empty name leaves the caption unchanged, so it keeps the designer text or the
            // text set for a previously selected état.
            if (ClassesDAO.CopyLibrary.szNullVide(strGestionEtatFactuArg.szNameOptChoixDataProdNombreUnitesHeures) != "")
            {
                this.optChoixDataProdNombreUnites.Text = strGestionEtatFactuArg.szNameOptChoixDataProdNombreUnitesHeures;
            }
            this.dbcCodeEntitePrincip02.Visible = strGestionEtatFactuArg.bDbcCodeEntitePrincip02Visible;
            this.lblDbcCodeEntitePrincip02.Visible = strGestionEtatFactuArg.bDbcCodeEntitePrincip02Visible;
            // When the second entity combo is shown, the first label becomes "Entité 1" to tell
            // the two apart.
            if (strGestionEtatFactuArg.bDbcCodeEntitePrincip02Visible == true)
            {
                this.lblDbcCodeEntitePrincip01.Text = "Entité 1";
            }
            else
            {
                this.lblDbcCodeEntitePrincip01.Text = "Entité";
            }
        }
        private void trvEtatsPriberel_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // A new StruEtatsFactu is built on each selection. Nothing carries over from the
            // previous état except what the controls themselves still hold.
            ConstantsTypes.StruEtatsFactu strEtatsFactu01 = new ConstantsTypes.StruEtatsFactu(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruGestionEtatFactu strGestionEtatFactu = this.strRenvStruGestionEtatFactuNodeSelected();

            if (ClassesDAO.CopyLibrary.szNullVide(gszCodeEtatPriberelSelectionne) != "" &&
                ClassesDAO.CopyLibrary.szNullVide(strGestionEtatFactu.szCodeEtat) != ClassesDAO.CopyLibrary.szNullVide(gszCodeEtatPriberelSelectionne))
            {
                //enregistrer l'état PRIBEREL à sa sortie:
                SauverEtatOnDicoValFrm();
            }
            gszCodeEtatPriberelSelectionne = strGestionEtatFactu.szCodeEtat;
            TransfererDatasToStruEtatsFactuFrm(ref strEtatsFactu01, ref strGestionEtatFactu, true);
            this.panelAttributs.Visible = false;
            if (strGestionEtatFactu.bNoeudConteneur == false)
            {
                SetVisibleControlsAfterSelectFrm(ref strGestionEtatFactu);
                this.LoadDatasForOneEtatPriberelFrm(ref strEtatsFactu01, ref strGestionEtatFactu);
                this.panelAttributs.Visible = true;
            }
        }
        #endregion
    }
}
