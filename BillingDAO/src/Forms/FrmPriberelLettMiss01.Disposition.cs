/*
 * Lays out the mission letter window in code by giving the menus, labels, check boxes, options,
 * tabs and buttons their captions, then placing and docking the controls. The file bar is placed
 * by hand from left to right, and every text box and combo box in the attribute tabs is widened.
 * Each tab's controls are then passed in reading order to DispositionFrm01.Empiler, with inner
 * group boxes and panels filled before the page that holds them, and the grid button columns go
 * through DispositionFrm01.Colonne. Docking then puts the tree, attribute tabs and grid tabs into
 * two split containers, whose sizes and splitter distances are set last.
 */
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelLettMiss01 : Form
    {
        /// <summary>
        /// The designer puts each control in its container, but its layout (positions, sizes,
        /// captions, title) stands in the .resx, which is not in the first commit: this lays the
        /// window out plainly (DispositionFrm01) as its sibling FrmPriberelDossier01 is: the file
        /// bar on top, the missions tree left, the attribute tabs above the grid tabs, each grid
        /// with its buttons in a column at its left. Captions are those of the window's own code
        /// and of the siblings' same fields (FrmPriberelDossier01, FrmAjoutMission01,
        /// FrmValidationDevisLM01, FrmModeleBudget01, FrmImprLettMissOld01, FrmPrelvtSEPA01).
        /// </summary>
        private void DisposerFrm()
        {
            // Menus
            FichierToolStripMenuItem.Text = "Fichier";
            mnuFermerToolStripMenuItem.Text = "Fermer";
            TraitementsToolStripMenuItem.Text = "Traitements";
            mnuPeriodicitePriberelToolStripMenuItem.Text = "Périodicités / saisonnalités budgets des temps";
            mnuAffecterReporterCloturerLesActivitesToolStripMenuItem.Text = "Affecter / reporter / clôturer les activités";
            mnuModelesMissionToolStripMenuItem1.Text = "Modèles de mission";
            mnuPlanDeChargeCollaborateurToolStripMenuItem.Text = "Plan de charge collaborateur";
            mnuImprimerListeFacturesToolStripMenuItem.Text = "Imprimer la liste des factures du dossier";
            mnuEtatsLettreMissionToolStripMenuItem.Text = "Etats lettre de mission";
            mnuEtatsAccessFacturationToolStripMenuItem.Text = "Etats accès facturation";
            mnuOuvrirBudgetsDesTempsToolStripMenuItem.Text = "Ouvrir les budgets des temps du dossier";
            ParamètresToolStripMenuItem.Text = "Paramètres";
            mnuChoixDesCouleursToolStripMenuItem.Text = "Choix des couleurs";
            mnuAfficherLstFactBeforeLstMissToolStripMenuItem.Text = "Afficher la liste des factures avant toutes les missions";

            // The file bar: the file, its help, the planning buttons, the month and its arrows
            Label19.Text = "Dossier";
            // Set before the loop below, which leaves combo boxes at their own width and uses each
            // control's Right to place the next, so this 218 decides where the help button starts.
            dbcDossier.Width = 218;
            cmdAideDbcDossier.Text = "?";
            cmdPlanifierTachesCollabo.Image = EnumResources.agenda;
            cmdOuvrirAbsences.Image = EnumResources.Absences;
            cmdPlanChargeCollabo.Image = EnumResources.Collabo;
            cmdPeriodicitePriberel.Image = EnumResources.horizontal;
            lblDbcMois.Text = "Mois";
            cmdYearPcdt.Text = "<<";
            cmdMoisPcdt.Text = "<";
            cmdMoisSvt.Text = ">";
            cmdYearSvt.Text = ">>";
            chkAfficherToutesLesMissions.Text = "Afficher toutes les missions";
            // x is the left edge of the next control in the file bar; it starts 8 pixels in, and
            // each control is followed by a gap of 6.
            int x = 8;
            foreach (Control control in new Control[] { Label19, dbcDossier, cmdAideDbcDossier, cmdPlanifierTachesCollabo, cmdOuvrirAbsences, cmdPlanChargeCollabo, cmdPeriodicitePriberel,
                lblDbcMois, cmdYearPcdt, cmdMoisPcdt, dbcMoisPlanning, cmdMoisSvt, cmdYearSvt, chkAfficherToutesLesMissions })
            {
                // Buttons, including the image-only planning buttons with no text, get a fixed 30
                // x 23; combo boxes keep the width they already have (218 for the file list);
                // labels and the check box are sized to their caption, plus 24 on the check box
                // for its box. The captions are set above, so the text measured is the final one.
                if (control is Button) control.Size = new Size(30, 23);
                else if (!(control is ComboBox)) control.Width = TextRenderer.MeasureText(control.Text, control.Font).Width + (control is CheckBox ? 24 : 6);
                control.Location = new Point(x, 9);
                // Example: if "Dossier" measures 45 pixels, Label19 sits at 8 and is 51 wide, so
                // dbcDossier starts at 65 and ends at 283, and the help button starts at 289.
                x = control.Right + 6;
            }
            // 40 pixels leave room for the 23-pixel buttons placed at y 9; the panel is then
            // docked to the top of the window.
            panelChoixDossier.Height = 40;
            panelChoixDossier.Dock = DockStyle.Top;

            // The attribute tabs: the text fields and lists wide enough for a name and its code
            void Elargir(Control conteneur)
            {
                // Walks the control tree depth first: every text box and combo box at any depth of
                // the attribute tabs becomes 300 wide, and every other control (tab page, group
                // box, panel, label) is searched for children; a control with no children ends the
                // walk there.
                foreach (Control control in conteneur.Controls)
                {
                    if (control is TextBox || control is ComboBox) control.Width = 300;
                    else Elargir(control);
                }
            }
            // Runs once, before the Empiler calls below; a field given its own width after this
            // line would keep that width instead of 300.
            Elargir(TabControlAttribEntDossMiss);

            // Entité
            TabPageAttribEntite.Text = "Entité";
            Label16.Text = "Nom de l'entité";
            Label17.Text = "Raison sociale de l'entité";
            // Each page's controls go to Empiler in reading order, a label before its field; the
            // number passed is 8 for every tab page, 18 for every group box and 4 for every panel
            // throughout this method.
            DispositionFrm01.Empiler(TabPageAttribEntite, 8, Label16, txtEntiteNomDossier, Label17, txtEntiteRaisonSociale);

            // Attributs de la mission: its fields left, its states right
            TabPageAttribDetailLettMiss.Text = "Attributs";
            Label5.Text = "Entité de facturation";
            Label3.Text = "Groupe de facturation";
            Label4.Text = "Dossier client";
            Label7.Text = "Mission";
            Label8.Text = "Millésime";
            Label11.Text = "Date début mission";
            Label12.Text = "Date fin mission";
            lblDateDebutBudget.Text = "Date début budget";
            lblDateFinBudget.Text = "Date fin budget";
            // The nine mission fields form the left column, each label before its text box.
            DispositionFrm01.Empiler(TabPageAttribDetailLettMiss, 8, Label5, txtEntiteFacturation, Label3, txtGroupeFacturation, Label4, txtNomDossierMission, Label7, txtLibelleCodeMission,
                Label8, txtCodeMillesime, Label11, txtDateDebutMission, Label12, txtDateFinMission, lblDateDebutBudget, txtDateDebutBudget, lblDateFinBudget, txtDateFinBudget);
            chkMisTransferee.Text = "Mission transférée";
            chkMisVerrouilleeFacturation.Text = "Mission verrouillée : facturation";
            chkMisClotureeFacturation.Text = "Mission clôturée : facturation";
            chkMisVerrouillePriberel.Text = "Mission verrouillée : budget des temps";
            chkMisClotureePriberel.Text = "Mission clôturée : budget des temps";
            chkMisProductionFacturation.Text = "Mission transférée en facturation / production";
            chkMiaLettreDeMission.Text = "Lettre de mission";
            chkMiaVerrouLettreDeMission.Text = "Verrouiller la lettre de mission";
            chkAnnexeActivitesTravauxMission.Text = "Annexe activités et travaux de la mission";
            chkAnnexeObligationsLegales.Text = "Annexe Obligations légales";
            Control[] etatsMission = { chkMisTransferee, chkMisVerrouilleeFacturation, chkMisClotureeFacturation, chkMisVerrouillePriberel, chkMisClotureePriberel, chkMisProductionFacturation,
                chkMiaLettreDeMission, chkMiaVerrouLettreDeMission, chkAnnexeActivitesTravauxMission, chkAnnexeObligationsLegales };
            // The ten state check boxes get their own Empiler call on the same page, apart from
            // the field column.
            DispositionFrm01.Empiler(TabPageAttribDetailLettMiss, 8, etatsMission);
            // Left is set after Empiler so that 620 stands whatever Empiler did, putting the
            // states in a second column to the right of the 300-wide fields.
            foreach (Control control in etatsMission) control.Left = 620;

            // Signature de la lettre de mission
            TabPageAttribSignLettMiss.Text = "Signature";
            chkLettreMissionSigneeParClient.Text = "Lettre de mission signée par le client";
            Label2.Text = "Date de signature";
            Label6.Text = "Date de proposition";
            // Label57 is hidden and passed to no Empiler call, so its position is left as it was.
            Label57.Visible = false;
            DispositionFrm01.Empiler(TabPageAttribSignLettMiss, 8, chkLettreMissionSigneeParClient, Label2, txtDateSignatureLettMiss, Label6, txtDatePropositionLettMiss);

            // Plan de facturation et budget des temps
            TabPageAttribPrepaFactBudget.Text = "Préparation du plan de facturation des missions";
            lblDbcPlanFactPeriodicite.Text = "Périodicité règles";
            Label10.Text = "Nombre règles";
            Label13.Text = "Type de règle";
            Label14.Text = "Montant des honoraires";
            chkAffichageMargePrevueParActivite.Text = "Marge";
            chkAffichagePrixRevientEltFact.Text = "Prix de revient";
            grpBudgetTemps.Text = "Budgets des temps";
            Label15.Text = "Type de gestion du budget";
            lblTxtHeuresTotalesBudget.Text = "Nombre d'heures total du budget";
            chkPriseEnComptePeriodeConges.Text = "Prise en compte des périodes de congés";
            chkBudgetRecondDecalerOneYear.Text = "Reconduction du budget en décalant d’une année les activités/heures budgétées";
            // The group box is filled first and then passed as the last item of its page's stack;
            // the same inner-before-outer order holds for the address group, the Règlement panels
            // and the Référentiel group. Help buttons follow the field they belong to.
            DispositionFrm01.Empiler(grpBudgetTemps, 18, Label15, dbcTypeBudgetMission, lblTxtHeuresTotalesBudget, txtHeuresTotalesBudget, cmdAideTxtHeuresTotalesBudget,
                chkPriseEnComptePeriodeConges, cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth, chkBudgetRecondDecalerOneYear, cmdAideChkBudgetRecondDecalerOneYear);
            DispositionFrm01.Empiler(TabPageAttribPrepaFactBudget, 8, lblDbcPlanFactPeriodicite, dbcPlanFactPeriodicite, Label10, txtPlanFactNbreMoisTrimestres, cmdAideTxtPlanFactNbreMoisTrimestres,
                Label13, dbcPlanFactTypeRegle, Label14, txtPlanFactMontantHonoraires, chkAffichageMargePrevueParActivite, chkAffichagePrixRevientEltFact, grpBudgetTemps);

            // Obligations légales
            TabPageAttribObligLegales.Text = "Obligations légales";
            chkOlgJuridiques.Text = "Juridiques";
            chkOlgFiscales.Text = "Fiscales";
            chkOlgSociales.Text = "Sociales";
            chkOlgSocialesTNS.Text = "Sociales TNS";
            chkOlgComptables.Text = "Comptables";
            chkOlgMemoPersonnel.Text = "Mémo personnel";
            DispositionFrm01.Empiler(TabPageAttribObligLegales, 8, chkOlgJuridiques, chkOlgFiscales, chkOlgSociales, chkOlgSocialesTNS, chkOlgComptables, chkOlgMemoPersonnel);

            // Dossier
            TabPageAttribDossier.Text = "Dossier";
            Label32.Text = "Dossier";
            Label31.Text = "Raison sociale";
            grpAdresseDossier.Text = "Adresse";
            Label25.Text = "Adresse 1";
            Label28.Text = "Adresse 2";
            Label29.Text = "Adresse 3";
            Label26.Text = "Code postal";
            Label27.Text = "Ville";
            // The address group is filled here so that it can sit between the name fields and the
            // telephone field in the page's stack below.
            DispositionFrm01.Empiler(grpAdresseDossier, 18, Label25, txtAdresse1Dossier, Label28, txtAdresse2Dossier, Label29, txtAdresse3Dossier, Label26, txtCodePostalDossier, Label27, txtVilleDossier);
            Label30.Text = "Téléphone";
            Label20.Text = "Fax";
            Label21.Text = "Email";
            Label22.Text = "Groupe de dossier";
            Label23.Text = "Expert comptable signataire";
            Label24.Text = "Responsable dossier";
            chkDossierArchiveDossier.Text = "Dossier archivé";
            chkDossierProspectDossier.Text = "Prospect";
            DispositionFrm01.Empiler(TabPageAttribDossier, 8, Label32, txtNomDossierDossier, Label31, txtRaisonSocialeDossier, grpAdresseDossier, Label30, txtTelephoneDossier, Label20, txtFaxDossier,
                Label21, txtEmailDossier, Label22, txtGroupeDossierDossier, Label23, txtExpComptSignDossier, Label24, txtRespDossierDossier, chkDossierArchiveDossier, chkDossierProspectDossier);

            // Règlement
            TabPageAttribReglement.Text = "Règlement";
            Label40.Text = "Informations bancaires de la mission";
            Label35.Text = "Mode de règlement";
            Label33.Text = "Délai de règlement";
            Label34.Text = "Jour de facturation";
            // Règlement nests three levels: the mode/delay panel and the date group are filled
            // first, then the group goes into PanelDateReglement with the day field, and only then
            // are both panels stacked on the page.
            DispositionFrm01.Empiler(panelJourFactModeDelaiReglt, 4, Label35, dbcModeReglement, Label33, dbcDelaiReglement, Label34, txtJourFacturation);
            grpImpressionFactures.Text = "Date de règlement";
            optDateRgltIndefini.Text = "Indéfini";
            optDateRgltFinDeMois.Text = "Fin de mois";
            optDateRgltDateDeFacture.Text = "A xx jours date de facture (*)";
            optDateRgltDeCeMois.Text = "Le xx de ce mois (*)";
            optDateRgltMoisSuivant.Text = "Le xx du mois suivant (*)";
            optDateRgltMoisSuivant10.Text = "Le 10 du mois suivant";
            optDateRgltMoisSuivant20.Text = "Le 20 du mois suivant";
            DispositionFrm01.Empiler(grpImpressionFactures, 18, optDateRgltIndefini, optDateRgltFinDeMois, optDateRgltDateDeFacture, optDateRgltDeCeMois, optDateRgltMoisSuivant, optDateRgltMoisSuivant10, optDateRgltMoisSuivant20);
            Label36.Text = "Jour (*)";
            DispositionFrm01.Empiler(PanelDateReglement, 4, grpImpressionFactures, Label36, txtJourDateReglement);
            DispositionFrm01.Empiler(TabPageAttribReglement, 8, Label40, dbcInformationsBancairesMission, panelJourFactModeDelaiReglt, PanelDateReglement);

            // Echéancier
            TabPageAttribEcheancier.Text = "Echéancier";
            Label37.Text = "Nombre d'échéances";
            Label38.Text = "Semaines / jours d'intervalle  (**)";
            Label39.Text = "Type d'échéance (**)";
            DispositionFrm01.Empiler(PanelEcheancier, 4, Label37, txtNombreEcheances, Label38, txtSemainesJoursIntervalle, Label39, dbcTypeEcheance);
            // The Echéancier page holds only its panel, which was filled just above.
            DispositionFrm01.Empiler(TabPageAttribEcheancier, 8, PanelEcheancier);

            // Libellés
            tabPageAttribLibelles.Text = "Libellés";
            Label43.Text = "Commentaire facture";
            Label42.Text = "Titre de la facture";
            Label41.Text = "Libellé facture";
            Label1.Text = "Pied facture";
            // The eight choice buttons, four of them on the client information tabs, all get the
            // "..." caption here, before any of them is stacked.
            foreach (Button button in new[] { cmdChoixCommentaireFactureMission, cmdChoixTitreFactureMission, cmdChoixLibelleFactureMission, cmdChoixPiedFactureMission,
                cmdChoixCompteClient, cmdChoixDossierProprietaire, cmdChoixCompteAuxiliaireFD, cmdChoixCompteVenteParDefaut })
            {
                button.Text = "...";
            }
            DispositionFrm01.Empiler(tabPageAttribLibelles, 8, Label43, txtCommentaireFactureMission, cmdChoixCommentaireFactureMission, Label42, txtTitreFactureMission, cmdChoixTitreFactureMission,
                Label41, txtLibelleFactureMission, cmdChoixLibelleFactureMission, Label1, txtPiedFactureMission, cmdChoixPiedFactureMission);

            // Informations client
            tabPageAttribInfoClientI.Text = "Informations client I";
            Label49.Text = "Adresse 1";
            Label48.Text = "Adresse 2";
            Label47.Text = "Adresse 3";
            Label46.Text = "Code postal";
            Label45.Text = "Ville";
            Label44.Text = "Taux de TVA";
            lblCompteClient.Text = "Compte client";
            chkDossierArchiveOnMission.Text = "Dossier archivé";
            // Each cmdAide help button comes right after its field, and cmdChoixCompteClient sits
            // between the account field and its help button, so this list is the reading order
            // Empiler receives.
            DispositionFrm01.Empiler(tabPageAttribInfoClientI, 8, Label49, txtAdresse1Mission, cmdAideAdrAdresse1, Label48, txtAdresse2Mission, cmdAideAdrAdresse2, Label47, txtAdresse3Mission, cmdAideAdrAdresse3,
                Label46, txtCodePostalMission, cmdAideAdrCodePostal, Label45, txtVilleMission, cmdAideAdrVille, Label44, txtTauxTVAMission, lblCompteClient, txtCompteClientMission, cmdChoixCompteClient, cmdAideCompteClient,
                chkDossierArchiveOnMission, cmdAideDossierArchive);
            tabPageAttribInfoClientII.Text = "Informations client II";
            Label51.Text = "Responsable mission";
            Label50.Text = "Collaborateur mission";
            Label52.Text = "Email : envoi de la facture par mail";
            Label53.Text = "Responsable dossier";
            Label54.Text = "Dossier propriétaire";
            Label56.Text = "Compte de vente par défaut";
            Label55.Text = "Compte auxiliaire frais et débours";
            DispositionFrm01.Empiler(tabPageAttribInfoClientII, 8, Label51, dbcResponsableMission, Label50, dbcCollaborateurMission, Label52, txtAdresseEmailEnvoiFactureMission, cmdAideAdresseEmailEnvoiFacture,
                Label53, txtResponsableDossierMission, Label54, txtDossierProprietaireMission, cmdChoixDossierProprietaire, Label56, txtCompteVenteParDefautMission, cmdChoixCompteVenteParDefaut, cmdAideCompteVenteParDefaut,
                Label55, txtCompteAuxiliaireFDMission, cmdChoixCompteAuxiliaireFD, cmdAideCompteAuxiliaireFD);

            // Options de préparation
            tabPageAttribOptionsPreparation.Text = "Options de préparation";
            chkSeuilFacturation.Text = "Avec seuil de facturation";
            chkGenererAvoirAvecRegleRA.Text = "Règles RA : pouvoir générer des avoirs";
            chkGenererAvoirAvecRegleRABU.Text = "Règles RABU : pouvoir générer des avoirs";
            chkGenererAvoirAvecRegleRALI.Text = "Règles RALI : pouvoir générer des avoirs";
            chkMisLimiterFraisComplAuxFO_AC.Text = "Limiter les frais complémentaires aux forfaits et acomptes";
            chkActAdrMis.Text = "Inclure l'activité dans l'adresse";
            chkMisImprSansNbreEtTauxLigneFactureTP.Text = "Sans heure et taux pour les règles TP";
            chkAvecTvaIntraMis.Text = "Inclure le N° de TVA Intracommunautaire du client";
            chkImprimerAnnexeFactureRARAFO.Text = "Imprimer une annexe à la facture";
            chkMisImprFactureSansDetailLignesFOAC.Text = "Sans le détail des lignes FOAC (impression des factures)";
            chkRenseignerPrixRevientLIMis.Text = "Renseigner le prix de revient pour les lignes de saisie comptable";
            chkRenseignerPrixRevientBUMis.Text = "Renseigner le prix de revient pour les bulletins de paie";
            chkMisVisibleIndefini.Text = "Mission visible indéfiniment";
            chkAjoutMissAvecBU.Text = "Intégration des bulletins de paie dans les éléments de facturation";
            chkAjoutMissAvecLI.Text = "Intégration des lignes comptables dans les éléments de facturation";
            chkAjoutMissMissionJuridiqueInterne.Text = "Juridique interne";
            grpReferentielFactActPrev.Text = "Référentiel : activités prévues - facturation";
            chkRefActPrevMission.Text = "Activités prévues - facturation de la mission";
            chkRefActPrevLettreMission.Text = "Activités prévues - lettre de mission";
            chkRefActPrevBudget.Text = "Activités du budget détaillé";
            Label58.Text = "Date activation";
            DispositionFrm01.Empiler(grpReferentielFactActPrev, 18, chkRefActPrevMission, chkRefActPrevLettreMission, chkRefActPrevBudget, Label58, txtRefFacActDateActivation, cmdAideTxtRefFacActDateActivation);
            // Each option check box is followed by its help button; the last three check boxes
            // have none, and the Référentiel group filled above closes the stack.
            DispositionFrm01.Empiler(tabPageAttribOptionsPreparation, 8, chkSeuilFacturation, cmdAideSeuilFacturation, chkGenererAvoirAvecRegleRA, cmdAideGenererAvoirAvecRegleRA,
                chkGenererAvoirAvecRegleRABU, cmdAideGenererAvoirAvecRegleRABU, chkGenererAvoirAvecRegleRALI, cmdAideGenererAvoirAvecRegleRALI, chkMisLimiterFraisComplAuxFO_AC, cmdAideMisLimiterFraisComplAuxFO_AC,
                chkActAdrMis, cmdAideActAdrMis, chkMisImprSansNbreEtTauxLigneFactureTP, cmdAideMisImprSansNbreEtTauxLigneFactureTP, chkAvecTvaIntraMis, cmdAideAvecTvaIntraMis,
                chkImprimerAnnexeFactureRARAFO, cmdAideImprimerAnnexeFactureRARAFO, chkMisImprFactureSansDetailLignesFOAC, cmdAideMisImprFactureSansDetailLignesFOAC,
                chkRenseignerPrixRevientLIMis, cmdAideRenseignerPrixRevientLIMis, chkRenseignerPrixRevientBUMis, cmdAideRenseignerPrixRevientBUMis, chkMisVisibleIndefini, cmdAideMisVisibleIndefini,
                chkAjoutMissAvecBU, chkAjoutMissAvecLI, chkAjoutMissMissionJuridiqueInterne, grpReferentielFactActPrev);

            // Valorisation: the mode above, the grid right of its buttons
            TabPageAttribValorisation.Text = "Valorisation";
            lblDbcModeValorisationLM.Text = "Mode de valorisation";
            // The mode panel is docked to the top of the Valorisation page, the 30-wide button
            // column to the left, and the grid panel fills what remains.
            DispositionFrm01.Empiler(panelDbcModeValorisation, 4, lblDbcModeValorisationLM, dbcModeValorisation);
            panelDbcModeValorisation.Dock = DockStyle.Top;
            // Colonne takes the buttons in this order with 6 as its number, the same number used
            // for every button column in this method.
            DispositionFrm01.Colonne(panelButtonsValorisation, 6, cmdAjoutOneLineValorisation, cmdDelOneLineValorisation, cmdRazAllLinesValorisation, cmdReafficherGridValor);
            panelButtonsValorisation.Width = 30;
            panelButtonsValorisation.Dock = DockStyle.Left;
            panelGridValorisation.Dock = DockStyle.Fill;
            panelButtonsAndGridValorisation.Dock = DockStyle.Fill;

            // Runs after every page is stacked; each attribute page scrolls, so content larger
            // than the tab can still be reached.
            foreach (TabPage tabPage in TabControlAttribEntDossMiss.TabPages)
            {
                tabPage.AutoScroll = true;
            }
            TabControlAttribEntDossMiss.Dock = DockStyle.Fill;

            // The grids, each right of its buttons
            TabPageGridActDet.Text = "Liste des activités de la mission";
            // The two grid help buttons get "?" here and their 24 x 22 size only after all the
            // Colonne calls, so that size holds whatever Colonne set.
            cmdAideGridActDet.Text = "?";
            DispositionFrm01.Colonne(panelButtonDatasActDet, 6, cmdAjoutOneLineActDet, cmdDelOneLineActDet, cmdRazActDet, cmdCalcValorActDet, cmdReafficherListeActDet, cmdExportExcelActDetLettMiss, cmdAideGridActDet);
            TabPageGridPriberelGlob.Text = "Budget de la mission";
            DispositionFrm01.Colonne(panelButtonDatasPriberelGlobal, 6, cmdAjoutOneLinePriberelGlobalPriberel, cmdDelOneLinePriberelGlobalPriberel, cmdRazPriberelGlobalPriberel, cmdCalcValorPriberelGlobalPriberel, cmdReafficherListePriberelGlobalPriberel);
            TabPageGridFactActPrev.Text = "Activités prévues - facturation";
            DispositionFrm01.Colonne(panelButtonDatasFactActPrev, 6, cmdAjoutOneLineFactActPrev, cmdDelOneLineFactActPrev, cmdRazAllLinesFactActPrev, cmdReafficherListeFactActPrev);
            TabPageGridObligLegales.Text = "Obligations légales";
            lblTitreListeObligationsLegales.AutoSize = true;
            lblTitreListeObligationsLegales.Location = new Point(4, 4);
            PanelForLabelTitreLstObligationsLegales.Height = 24;
            PanelForLabelTitreLstObligationsLegales.Dock = DockStyle.Top;
            TabPageGridRegles.Text = "Plan de facturation";
            cmdAideGridPlanFacturation.Text = "?";
            DispositionFrm01.Colonne(panelButtonDatasRegles, 6, cmdAjoutOneLineRegle, cmdDelOneLineRegle, cmdRazPlanFacturation, cmdReafficherPlanFacturation, cmdExportExcelPlanFact, cmdImprimerPlanFact, cmdAideGridPlanFacturation);
            TabPageGridEltFac.Text = "Eléments de facturation";
            DispositionFrm01.Colonne(panelButtonDatasEltFac, 6, cmdAjoutOneLineEltFac, cmdDelOneLineEltFac, cmdCalcValorEltFac, cmdReafficherEltFac, cmdExportExcelEltFac, cmdImprimerEltFac);
            TabPageGridLstFact.Text = "Liste des factures";
            DispositionFrm01.Colonne(panelButtonDatasLstFact, 6, cmdAjoutOneLineLstFact, cmdDelOneLineLstFact, cmdVerrouOneLineLstFact, cmdDeverrouOneLineLstFact, cmdReafficherLstFact, cmdExportExcelLstFact, cmdImprimerLstFact);
            chkAfficherAllFacturesInGridLstFact.Text = "Afficher toutes les factures";
            chkAfficherAllFacturesInGridLstFact.AutoSize = true;
            chkAfficherAllFacturesInGridLstFact.Location = new Point(4, 4);
            panelForChkGridLstFact.Height = 28;
            panelForChkGridLstFact.Dock = DockStyle.Top;
            // x is reused and restarted at 4 for the totals row: four labels 160 wide, one every
            // 170 pixels, at 4, 174, 344 and 514, the last ending at 674.
            x = 4;
            foreach (Label label in new[] { lblLstFactLibelleMontantTotal, lblLstFactMontantTotalHT, lblLstFactMontantTotalTVA, lblLstFactMontantTotalTTC })
            {
                label.SetBounds(x, 6, 160, 20);
                x += 170;
            }
            panelTotauxLstFact.Height = 30;
            panelTotauxLstFact.Dock = DockStyle.Bottom;
            // One statement docks both the title/grid panel and the grid/totals panel to fill.
            panelDataGridAndTitreLstFact.Dock = panelDataGridAndTotauxLstFact.Dock = DockStyle.Fill;
            TabPageGridListeMission.Text = "Liste des missions";
            cmdAideGridActDet.Size = cmdAideGridPlanFacturation.Size = new Size(24, 22);
            // Six grids have a button column 30 wide on their left; the obligations and missions
            // grids have none, and their panels just fill the tab.
            foreach (Panel panel in new[] { panelButtonDatasActDet, panelButtonDatasPriberelGlobal, panelButtonDatasFactActPrev, panelButtonDatasRegles, panelButtonDatasEltFac, panelButtonDatasLstFact })
            {
                panel.Width = 30;
                panel.Dock = DockStyle.Left;
            }
            foreach (Panel panel in new[] { panelDataGridActDet, panelDataGridPriberelGlobal, panelDataGridFactActPrev, panelDataGridObligationsLegales, panelDataGridRegles, panelDataGridEltFac, panelDataGridLstFact, panelDataGridLstMission })
            {
                panel.Dock = DockStyle.Fill;
            }
            TabControlGrids.Dock = DockStyle.Fill;

            // The tree left; the attribute tabs above the grids
            trvMissions.Dock = DockStyle.Fill;
            // Keeps the selected mission highlighted while focus is in the tabs or grids.
            trvMissions.HideSelection = false;
            // Horizontal orientation puts the first panel above the second, giving attribute tabs
            // over grid tabs.
            SplitContainerAttribGrid.Orientation = Orientation.Horizontal;
            SplitContainerAttribGrid.Dock = SplitContainerTreeView.Dock = PanelTreeViewAndDbComboDoss.Dock = DockStyle.Fill;
            // Sizes are given before splitter distances, since a SplitterDistance must lie within
            // the container's current size.
            ClientSize = new Size(1100, 760);
            SplitContainerTreeView.Size = new Size(1100, 696);
            // The tree pane is 220 wide; with the default 4-pixel splitter the right pane is 1100
            // - 220 - 4 = 876, the width given to SplitContainerAttribGrid.
            SplitContainerTreeView.SplitterDistance = 220;
            SplitContainerAttribGrid.Size = new Size(876, 696);
            // The attribute tabs get 330 of the 696 pixels, and the grid tabs get 696 - 330 - 4 =
            // 362 at this size, until docking resizes the containers.
            SplitContainerAttribGrid.SplitterDistance = 330;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Contoso - Lettre de mission du dossier";
        }
    }
}
