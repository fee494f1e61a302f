/*
 * Builds the quote validation form: it creates its grids, loads its combos, wires its help
 * buttons, saves the quote header fields and reloads its tree. Load reads three boolean parameters
 * and the user's rights. Only when some right exists does it fill a StruDatasValidDevis from the
 * form, set default display filters, add the grids and handlers, and load the tree. The gvl/gvi/gb
 * ...SelectFrm fields are the form-side copy of the display filter. Two mirror methods copy them
 * to and from strAffDevisVpd. The header fields of the selected quote are written back on each
 * Validating event, and every tree reload ends by removing the four data tab pages.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.ProduitsCategorie;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes.Enums;
using Enums = BillingDAO.ConstantsTypes.Enums;

namespace BillingDAO.Forms
{
    public partial class FrmValidationDevisLM01 : Form
    {
        #region Chargement de l'onglet "Indications dimensionnelles" devis

        // Ajout du datagridview des dimensions et travaux à la saisie des missions sur le form
        private void AddDataGridViewDimTravDevisOnForm()
        {
            //reinitialise le composant custom datagrid
            dtgDataDimTravDevisLM = new BillingDAO.Libraries.CustomDataGridView(this.ArgumentsDAO, this.ClassesDAO);

            //on affiche le datagrid
            dtgDataDimTravDevisLM.Enabled = true;

            //Ne peut être saisie si droits en lecture seule
            if (gbDroitsLectureSeuleFrm)
                dtgDataDimTravDevisLM.ReadOnly = true;

            //Ajoute le datagrid
            this.Controls.Add(dtgDataDimTravDevisLM);
            // The grid is added to the form first and then to the tab page. A WinForms control has
            // a single parent, so the second Add moves it and it ends up on TabPageDimTravDevis
            // only.
            this.TabPageDimTravDevis.Controls.Add(dtgDataDimTravDevisLM);

            // Location, Margin and Size are set before Dock is set to Fill below. While docked,
            // Fill sizes the grid to the tab page, so these values only apply if Dock is later
            // reset to None.
            dtgDataDimTravDevisLM.Location = new System.Drawing.Point(28, 25);
            dtgDataDimTravDevisLM.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            dtgDataDimTravDevisLM.Size = new System.Drawing.Size(663, 330);

            // Add an event handler for the KeyDown event
            dtgDataDimTravDevisLM.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dtgDataGridView_PreviewKeyDown);
            // The same four handler methods serve every grid built in this region. A change to one
            // of them therefore alters the behavior of the dimensions, qualitative and
            // global-discount grids alike, and any per-grid logic inside them has to rely on the
            // sender.
            dtgDataDimTravDevisLM.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgDataGridView_CellLeave);
            dtgDataDimTravDevisLM.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgDataGridView_CellFormatting);
            dtgDataDimTravDevisLM.CellParsing += new DataGridViewCellParsingEventHandler(this.dtgDataGridView_CellParsing);

            // Dock is applied last, after the grid has been parented to the tab page, so it fills
            // that page rather than the form.
            dtgDataDimTravDevisLM.Visible = true;
            dtgDataDimTravDevisLM.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Builds the qualitative-criteria grid with the same layout, read-only rule and handlers
        /// as the dimensions grid. Each call replaces the field with a new instance.
        /// TransfererDatasToStruDatasValidDevis hands this field to the struct as
        /// grdDataGridQualitatDevisLM.
        /// </summary>
        private void AddDataGridViewCritQualitatDevisDateLMOnForm()
        {
            //reinitialise le composant custom datagrid
            dtgDataCritQualitatDevisDateLM = new BillingDAO.Libraries.CustomDataGridView(this.ArgumentsDAO, this.ClassesDAO);

            //on affiche le datagrid
            dtgDataCritQualitatDevisDateLM.Enabled = true;

            //Ne peut être saisie si droits en lecture seule
            if (gbDroitsLectureSeuleFrm)
                dtgDataCritQualitatDevisDateLM.ReadOnly = true;

            //Ajoute le datagrid
            this.Controls.Add(dtgDataCritQualitatDevisDateLM);
            // As with the other grids, this second Add is the one that counts: the grid leaves the
            // form's Controls and sits only on tabPageCritQualitatDevis.
            this.tabPageCritQualitatDevis.Controls.Add(dtgDataCritQualitatDevisDateLM);

            // The position and size here are overridden by Dock = Fill for as long as the grid
            // stays docked.
            dtgDataCritQualitatDevisDateLM.Location = new System.Drawing.Point(28, 25);
            dtgDataCritQualitatDevisDateLM.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            dtgDataCritQualitatDevisDateLM.Size = new System.Drawing.Size(663, 330);

            // Add an event handler for the KeyDown event
            dtgDataCritQualitatDevisDateLM.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dtgDataGridView_PreviewKeyDown);
            // These are the handlers shared with the other grids of this region, so edits to them
            // affect this grid too.
            dtgDataCritQualitatDevisDateLM.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgDataGridView_CellLeave);
            dtgDataCritQualitatDevisDateLM.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgDataGridView_CellFormatting);
            dtgDataCritQualitatDevisDateLM.CellParsing += new DataGridViewCellParsingEventHandler(this.dtgDataGridView_CellParsing);

            // Visibility and docking come last, once the grid is on its tab page.
            dtgDataCritQualitatDevisDateLM.Visible = true;
            dtgDataCritQualitatDevisDateLM.Dock = DockStyle.Fill;
        }

        // Ajout du datagridview des remises globales à la saisie des missions sur le form
        private void AddDataGridViewRemisesGlobalesOnForm()
        {
            //reinitialise le composant custom datagrid
            dtgDataRemisesGlobalesDevisLM = new BillingDAO.Libraries.CustomDataGridView(this.ArgumentsDAO, this.ClassesDAO);

            //on affiche le datagrid
            dtgDataRemisesGlobalesDevisLM.Enabled = true;

            //Ne peut être saisie si droits en lecture seule
            if (gbDroitsLectureSeuleFrm)
                dtgDataRemisesGlobalesDevisLM.ReadOnly = true;
                
            //Ajoute le datagrid
            this.Controls.Add(dtgDataRemisesGlobalesDevisLM);
            // The grid moves from the form to TabPageRemisesGlobales, because a control keeps only
            // its last parent.
            this.TabPageRemisesGlobales.Controls.Add(dtgDataRemisesGlobalesDevisLM);

            // The fixed geometry is ignored while Dock = Fill is in force, just as for the other
            // two grids.
            dtgDataRemisesGlobalesDevisLM.Location = new System.Drawing.Point(28, 25);
            dtgDataRemisesGlobalesDevisLM.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            dtgDataRemisesGlobalesDevisLM.Size = new System.Drawing.Size(663, 330);

            // Add an event handler for the KeyDown event
            dtgDataRemisesGlobalesDevisLM.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dtgDataGridView_PreviewKeyDown);
            // These are the shared cell handlers. TransfererDatasToStruDatasValidDevis passes this
            // grid on as grdDataGridRemisesGlobalesDevisLM, so it is the same instance that the
            // tree loading code fills.
            dtgDataRemisesGlobalesDevisLM.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgDataGridView_CellLeave);
            dtgDataRemisesGlobalesDevisLM.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgDataGridView_CellFormatting);
            dtgDataRemisesGlobalesDevisLM.CellParsing += new DataGridViewCellParsingEventHandler(this.dtgDataGridView_CellParsing);

            // Docking is applied after parenting, so the grid fills the discount tab page.
            dtgDataRemisesGlobalesDevisLM.Visible = true;
            dtgDataRemisesGlobalesDevisLM.Dock = DockStyle.Fill;
            
        }

        #endregion

        #region Evenements menu "Divers / Couleurs"

        /// <summary>
        /// Opens the color chooser as a modal dialog. The tree is rebuilt only when the dialog
        /// reports validation, so new colors are applied by a full reload with bSupprTreeViewArg
        /// set to true.
        /// </summary>
        private void mnuChoixDesCouleursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmChoiceColorsGrid01 frm01 = new FrmChoiceColorsGrid01(this.ArgumentsDAO, this.ClassesDAO);
            // The chooser gets the current user's id, so the colors it edits belong to that user.
            frm01.gszCodeCollaboFrm = this.ArgumentsDAO.strArg.GetUserIdCoalaFrm();
            frm01.ShowDialog();
            // gbValiderFrm is read after ShowDialog returns. Any other way of closing the dialog
            // leaves the tree and the form state unchanged.
            if (frm01.gbValiderFrm)
            {
                // A fresh struct is filled from the current form state: grids, rights flags,
                // parameters and display filter. The reload takes everything it needs from this
                // struct.
                StruDatasValidDevis strDatasValidDevis = new StruDatasValidDevis(this.ArgumentsDAO, this.ClassesDAO);
                TransfererDatasToStruDatasValidDevis(ref strDatasValidDevis);

                // Lance le chargement du treeview des dossiers de missions en fonction de l'étape transmise
                LancerChargerTreeViewForValidationDevisFrm(ref strDatasValidDevis, true);
            }
        }

        #endregion

        #region Onglet entête devis

        /// <summary>
        /// Shows context help on the billing-plan header fields. The text is put together from the
        /// live Text of the checkbox and labels, so it always names the fields with the captions
        /// the user actually sees.
        /// </summary>
        private void cmdAidePlanFactEnteteDevis_Click(object sender, EventArgs e)
        {
            // Affichage de l'aide
            string s01 = "Génération des plans de facturation des missions en facturation\r\n\r\n";
            // Each quoted caption is one of the three fields wired to datasEnteteDevis_Validating.
            // If a field is renamed on the form, the help text follows on its own.
            s01 += "Si la case '" + chkFacturationAuForfait.Text + "' est cochée, et si " +
                   "au moins une mission reste à transférer en facturation, alors il " +
                   "est possible de modifier les zones :\r\n" +
                   "+" + " " + "'" + lblTxtNbreReglesFacturationDevis.Text + "'" + "\r\n" +
                   "+" + " " + "'" + lblDbcPeriodicitePlanFact.Text + "'" + "\r\n" +
                   "+" + " " + "'" + lblDbcCategReglePlanFact.Text + "'" + "\r\n" + "\r\n" +
                   "La modification de ces données changera le plan de facturation des missions " +
                   "non transférées en facturation.";
            // The finished text goes to the shared context help window, not to a MessageBox.
            ClassesDAO.Library.AppelFenetreAideContextuelle(s01);
        }

        /// <summary>
        /// Saves the three billing-plan header fields of the quote selected in the tree. It looks
        /// up the TableDevisDateLM record by the node's key, overwrites the period count,
        /// periodicity and category, writes the record, reads it back and stores a clone in the
        /// node's Tag. bRetour stays true on every path, including when no record is found.
        /// </summary>
        private bool bEnregistrerOneDevisEnteteFrm()
        {
            StruDatasValidDevis strDatasValidDevis = new StruDatasValidDevis(this.ArgumentsDAO, this.ClassesDAO);
            StruGestionDevis strGestionDevis;
            TableDevisDateLM strDDL = new TableDevisDateLM();
            bool bRetour = true;

            // The selected node supplies the record key, so trvDevis.SelectedNode must be set when
            // this runs; its Tag is replaced further down.
            strGestionDevis = strRenvStruGestionDevisNodeSelected();

            TransfererDatasToStruDatasValidDevis(ref strDatasValidDevis);
            // Opens the GI database through the struct's arguments. The matching close near the
            // end runs whether or not the record was found.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasValidDevis.strArg, 3, EnumBaseOpened.BaseGI);

            // Only the record number is copied. The lookup below fills the rest of strDDL from the
            // database, so fields that are not overwritten keep their stored values.
            strDDL.vlDdlNoEnreg = strGestionDevis.strDdl.vlDdlNoEnreg;
            if (ClassesDAO.RechEnregTables.bRechEnregTableDevisDateLMWithNoEnreg(strDatasValidDevis.strArg, strDDL))
            {
                // Datas du planning de facturation
                strDDL.vlDdlNbrePeriodicitePlanFacturation = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNbreReglesFacturationDevis.Text, true), true, false);
                // The combos' selected values are read as strings and converted to integers. The
                // text box above goes through vszRenvoieVariantChaine first, and the flag pair
                // passed to vlRenvoieIntegerWithString differs between the two cases.
                strDDL.vlDdlNoEnregMbu = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPeriodicitePlanFact), true, true);
                strDDL.vlDdlNoEnregCaf = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCategReglePlanFact), true, true);
                // The update is written with the record just changed. Its return value is not
                // checked.
                ReecritAjoutEnreg01.bUpdateEnregInTableDevisDateLM(ref strDatasValidDevis.strArg, ref strDDL);

                // The record is read again after the update, so strDDL holds what the database now
                // stores before it is copied into the node.
                ClassesDAO.RechEnregTables.bRechEnregTableDevisDateLMWithNoEnreg(strDatasValidDevis.strArg, strDDL);

                // Synchroniser dans strGestionDevis ET Tag TreeView node
                strGestionDevis.strDdl = strDDL.Clone();
                // The changed StruGestionDevis is assigned back to the Tag, so later reads of the
                // node see the saved header. If StruGestionDevis is a value type, the change made
                // above would be lost without this line.
                trvDevis.SelectedNode.Tag = strGestionDevis;
            }

            // Fermeture des bases
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasValidDevis.strArg.strTbaSql);
            return bRetour;
        }

        /// <summary>
        /// Shared Validating handler for the three header fields. Each time focus leaves one of
        /// them, the header of the selected quote is saved.
        /// </summary>
        private void datasEnteteDevis_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling keeps focus on the field. This branch runs only if the save returns
            // false.
            if (!bEnregistrerOneDevisEnteteFrm())
            {
                e.Cancel = true;
                return;
            }

            // Focus is explicitly allowed to move on once the save has gone through.
            e.Cancel = false;
        }

        /// <summary>
        /// Every loss of focus on these three fields writes to the database, so adding a field here
        /// adds a save on each of its edits.
        /// </summary>
        private void AddHandlerToControlsEnteteDevisFm()
        {
            // txt & Dbc
            txtNbreReglesFacturationDevis.Validating += datasEnteteDevis_Validating;
            dbcPeriodicitePlanFact.Validating += datasEnteteDevis_Validating;
            dbcCategReglePlanFact.Validating += datasEnteteDevis_Validating;
        }

        #endregion 

        #region Méthodes communes

        /// <summary>
        /// Copies the form's display filter fields into strAffDevisVpd.
        /// TransfAffVpdForDevisToFormFrm is the exact reverse, and the two must list the same seven
        /// fields.
        /// </summary>
        private void TransfAffVpdForDevisToStruDatasValidDevisFrm(ref StruDatasValidDevis strDatasValidDevisArg)
        {
            // Transférer les AFFICHAGES VPD (inverse dans TransAffVpdForDevisToGestionDatasDevis)
            strDatasValidDevisArg.strAffDevisVpd.vlNoEnregDosEntite = gvlNoEnregDosEntiteSelectFrm;
            strDatasValidDevisArg.strAffDevisVpd.vlNoEnregDosDossier = gvlNoEnregDosDossierSelectFrm;
            strDatasValidDevisArg.strAffDevisVpd.vlNoEnregMim = gvlNoEnregMimSelectFrm;
            strDatasValidDevisArg.strAffDevisVpd.viStatutDevisPM = gviStatutDevisPMSelectFrm;
            strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM = gbAfficherAllDatasDevisPMSelectFrm;
            strDatasValidDevisArg.strAffDevisVpd.viGrpDevisInvalidesPM = gviGrpDevisInvalidesPMSelectFrm;
            strDatasValidDevisArg.strAffDevisVpd.viGrpDevisExpiresPM = gviGrpDevisExpiresPMSelectFrm;
        }

        /// <summary>
        /// Copies the seven display filter values from the struct back into the form fields. The
        /// next TransfererDatasToStruDatasValidDevis then sends them to the tree loader.
        /// </summary>
        private void TransfAffVpdForDevisToFormFrm(ref StruDatasValidDevis strDatasValidDevisArg)
        {
            // Transférer les AFFICHAGES VPD (inverse dans TransAffVpdForDevisToGestionDatasDevis)
            gvlNoEnregDosEntiteSelectFrm = strDatasValidDevisArg.strAffDevisVpd.vlNoEnregDosEntite;
            gvlNoEnregDosDossierSelectFrm = strDatasValidDevisArg.strAffDevisVpd.vlNoEnregDosDossier;
            gvlNoEnregMimSelectFrm = strDatasValidDevisArg.strAffDevisVpd.vlNoEnregMim;
            gviStatutDevisPMSelectFrm = strDatasValidDevisArg.strAffDevisVpd.viStatutDevisPM;
            gbAfficherAllDatasDevisPMSelectFrm = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            gviGrpDevisInvalidesPMSelectFrm = strDatasValidDevisArg.strAffDevisVpd.viGrpDevisInvalidesPM;
            gviGrpDevisExpiresPMSelectFrm = strDatasValidDevisArg.strAffDevisVpd.viGrpDevisExpiresPM;
        }

        /// <summary>
        /// Builds the struct that the tree loader uses from the form's controls, rights, parameters
        /// and display filter. Initialize runs before any assignment, so it cannot undo the values
        /// set here.
        /// </summary>
        private void TransfererDatasToStruDatasValidDevis(ref StruDatasValidDevis strDatasValidDevisArg)
        {
            
            strDatasValidDevisArg.Initialize();
            // The main filter is filled from ArgumentsDAO.strArg. Load later reads its code for
            // the first entity and its rights flags.
            strDatasValidDevisArg.RensStruFiltrePrcp01(this.ArgumentsDAO.strArg);
            // The tree and the grids are controls, so the struct holds references to the form's
            // own instances. Code that fills them through the struct changes what is on screen.
            strDatasValidDevisArg.trvTreeView = trvDevis;
            strDatasValidDevisArg.bDroitsLectureSeule = gbDroitsLectureSeuleFrm;
            strDatasValidDevisArg.grdDataGridQualitatDevisLM = dtgDataCritQualitatDevisDateLM;
            strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM = dtgDataRemisesGlobalesDevisLM;
            strDatasValidDevisArg.grdDataGridPrestationDevisMission = dtgDataPrestationsDevisLMMission;
            strDatasValidDevisArg.grdDataGridDimTravDevisLM = dtgDataDimTravDevisLM;

            strDatasValidDevisArg.grdDataGridDevisLMRegles = dtgDataPlanFacturationDevisLMMission;
            strDatasValidDevisArg.grdDataGridActPRIBERELMission = dtgDataBudgetTempsMissionFacturation;
            strDatasValidDevisArg.grdDataGridReglesMission = dtgDataPlanFacturationMissionFacturation;
            // The three booleans read from parameters in Load are passed on here, so they must be
            // read before the first call of this method.
            strDatasValidDevisArg.clsDatasExeCpt01 = gClsDatasExeCpt01;
            strDatasValidDevisArg.bFactActPrevActivation = gbFactActPrevActivationFrm;
            strDatasValidDevisArg.bReglesACRABULIActivation = gbReglesACRABULIActivationFrm;
            strDatasValidDevisArg.bColumnCodeSectAnaVisible = gbColumnCodeSectAnaVisibleFrm;

            // The display filter is copied last, from the form fields as they are at this moment.
            TransfAffVpdForDevisToStruDatasValidDevisFrm(ref strDatasValidDevisArg);
        }

        // Lance le chargement du treeview des dossiers de missions en fonction de l'étape transmise
        private void LancerChargerTreeViewForValidationDevisFrm(ref StruDatasValidDevis strDatasValidDevisArg, bool bSupprTreeViewArg)
        {
            // Ne pas réaliser la sélection sur le TreeView
            gbTrvAfterSelectFrm = false;

            // gbTrvAfterSelectFrm is false for the whole load, so selection changes raised while
            // the tree is rebuilt can be recognized and skipped. If this call throws, the flag
            // stays false.
            ClassesDAO.GestionDatasDevis01.LancerChargerTreeViewForValidationDevis(ref strDatasValidDevisArg, bSupprTreeViewArg);
         
            // Réaliser la sélection de manière normale
            gbTrvAfterSelectFrm = true;

            // Important pour la suppression des onglets
            this.clsTabEntite.tabPage = this.tabPageEntite;
            // Each wrapper is bound again to its tab page before HideAllOnglets removes pages
            // through these references.
            this.clsTabDossierDevis.tabPage = this.tabPageDevisDossierEntete;
            this.clsTabMissionDevis.tabPage = this.tabPageDatasMissionDevis;
            this.clsTabMissionFacturation.tabPage = this.tabPageMissionFacturation;

            // Cache tous les onglets
            HideAllOnglets();
        }

        private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which resets the two state flags.
            this.Close();
        }

        /// <summary>
        /// Loads the user's rights for the Facturation domain and sets the two rights flags and the
        /// window title. It must run before the grids are created, because they read
        /// gbDroitsLectureSeuleFrm.
        /// </summary>
        private void LoadCollaboAndDroitUtilisateurFrm()
        {
            StruGestCollOnLoadForm strGestCollOnLoadForm = new StruGestCollOnLoadForm();

            strGestCollOnLoadForm.Initialize();

            // Both trailing true flags are passed to the shared loader, which fills
            // strGestCollOnLoadForm by reference.
            ClassesDAO.CoalaIni02.LoadCollaboAndDroitUtilisateurForForm(this.ArgumentsDAO.strArg, ref strGestCollOnLoadForm, EnumDroitsUser.Facturation, true, true);

            // With no rights at all, Load hides SplitContainer1111 and skips the grids and the
            // tree.
            gbDroitsAucunFrm = strGestCollOnLoadForm.bDroitsAucunAdmFact;
            gbDroitsLectureSeuleFrm = strGestCollOnLoadForm.bDroitsLectureSeuleAdmFact;

            string s0 = "Lettre de mission : création des missions en facturation";
            // The title suffix comes from the loaded user data and is added to the fixed caption.
            s0 = s0 + strGestCollOnLoadForm.szFinTitreFenForFact;

            this.Text = s0;
        }

        private void AddHandlerForButtonsAide()
        {
            // The help buttons are handled by methods on ClassesDAO.Missions06, not on this form.
            // Each button is wired once here, during Load.
            cmdAideCompteAuxiliaireFD.Click += new System.EventHandler(this.ClassesDAO.Missions06.cmdAideCompteAuxiliaireFD_Click);
            cmdAideCompteClient.Click += new System.EventHandler(this.ClassesDAO.Missions06.cmdAideCompteClient_Click);
            cmdAideCompteVenteParDefaut.Click += new System.EventHandler(this.ClassesDAO.Missions06.cmdAideCompteVenteParDefaut_Click);
            cmdAideDossierArchive.Click += new System.EventHandler(this.ClassesDAO.Missions06.cmdAideDossierArchive_Click);
            cmdAideAdresseEmailEnvoiFacture.Click += new System.EventHandler(this.ClassesDAO.Missions06.cmdAideAdresseEmailEnvoiFacture_Click);
            cmdAideActAdrMis.Click += new System.EventHandler(this.ClassesDAO.Missions06.cmdAideActAdrMis_Click);
            cmdAideMisImprSansNbreEtTauxLigneFactureTP.Click += new System.EventHandler(this.ClassesDAO.Missions06.cmdAideMisImprSansNbreEtTauxLigneFactureTP_Click);
            cmdAideAvecTvaIntraMis.Click += new System.EventHandler(this.ClassesDAO.Missions06.cmdAideAvecTvaIntraMis_Click);
            cmdAideMisLimiterFraisComplAuxFO_AC.Click += new System.EventHandler(this.ClassesDAO.Missions06.cmdAideMisLimiterFraisComplAuxFO_AC_Click);
            cmdAideGenererAvoirAvecRegleRA.Click += new System.EventHandler(this.ClassesDAO.Missions06.cmdAideGenererAvoirAvecRegleRA_Click);
            cmdAideGenererAvoirAvecRegleRABU.Click += new System.EventHandler(this.ClassesDAO.Missions06.cmdAideGenererAvoirAvecRegleRABU_Click);
            cmdAideGenererAvoirAvecRegleRALI.Click += new System.EventHandler(this.ClassesDAO.Missions06.cmdAideGenererAvoirAvecRegleRALI_Click);
            cmdAideSeuilFacturation.Click += new System.EventHandler(this.ClassesDAO.Missions06.cmdAideSeuilFacturation_Click);
            cmdAideRenseignerPrixRevientBUMis.Click += new System.EventHandler(this.ClassesDAO.Missions06.cmdAideRenseignerPrixRevientBUMis_Click);
            cmdAideRenseignerPrixRevientLIMis.Click += new System.EventHandler(this.ClassesDAO.Missions06.cmdAideRenseignerPrixRevientLIMis_Click);
            cmdAideMisImprFactureSansDetailLignesFOAC.Click += new System.EventHandler(this.ClassesDAO.Missions06.cmdAideMisImprFactureSansDetailLignesFOAC_Click);
            cmdAideImprimerAnnexeFactureRARAFO.Click += new System.EventHandler(this.ClassesDAO.Missions06.cmdAideImprimerAnnexeFactureRARAFO_Click);
            cmdAideMisVisibleIndefini.Click += new System.EventHandler(this.ClassesDAO.Missions06.cmdAideMisVisibleIndefini_Click);
            cmdAideAdrAdresse1.Click += new System.EventHandler(this.ClassesDAO.Missions06.cmdAideAdrAdresse1_Click);
            cmdAideAdrAdresse2.Click += new System.EventHandler(this.ClassesDAO.Missions06.cmdAideAdrAdresse2_Click);
            cmdAideAdrAdresse3.Click += new System.EventHandler(this.ClassesDAO.Missions06.cmdAideAdrAdresse3_Click);
            cmdAideAdrCodePostal.Click += new System.EventHandler(this.ClassesDAO.Missions06.cmdAideAdrCodePostal_Click);
            cmdAideAdrVille.Click += new System.EventHandler(this.ClassesDAO.Missions06.cmdAideAdrVille_Click);
            // The method-group form here subscribes the same way as the explicit EventHandler
            // wrapping above.
            cmdAideDbcGroupeFacturationMission.Click += ClassesDAO.Missions06.cmdAideDbcGroupeFacturationMission_Click;
            cmdAideDbcGroupeFacturationDevis.Click += ClassesDAO.Missions06.cmdAideDbcGroupeFacturationDevis_Click;
            cmdAideTxtRefFacActDateActivation.Click += ClassesDAO.Missions06.cmdAideTxtRefFacActDateActivation_Click;

        }

        #endregion

        #region FrmValidationDevisLM01_FormClosed

        /// <summary>
        /// Resets the validation flag and sets gNoLoadUnLoadFrm back to true, the same value Load
        /// leaves it at when it finishes.
        /// </summary>
        private void FrmValidationDevisLM01_FormClosed(object sender, FormClosedEventArgs e)
        {
            gbTestZonesRgltFrm = false;
            gNoLoadUnLoadFrm = true;
        }

        #endregion

        #region Evenement Load

        #region Méthodes utilisées seulement dans FrmValidationDevisLM01

        /// <summary>
        /// Fills the periodicity combo from a query built by
        /// szQryCtrlPeriodicitePriberelOrFacturation. It opens its own SqlConnection and closes it
        /// once the data is bound.
        /// </summary>
        private void LoadDbcComboForPeriodiciteRegleFactEnteteDevisFrm()
        {
            SqlConnection conn = null;

            // The connection is passed by ref, so the helper creates it. The same argument 3 is
            // passed to the ADO opens in this file.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref conn, 3);
            // The data is loaded under the name "Periodicite" and then bound to the combo by the
            // two column names below. Those names must match the columns of the query.
            clsForDataComboPeriodicitePlanFact.LoadDatas(conn,
                                                         RenvQrySelectCtrl01.szQryCtrlPeriodicitePriberelOrFacturation(2, 3, false),
                                                         "Periodicite");
            // mbuNoEnreg is the column whose value bEnregistrerOneDevisEnteteFrm reads back as the
            // selected value and stores in vlDdlNoEnregMbu.
            clsForDataComboPeriodicitePlanFact.ConnectDbComboToDatas(dbcPeriodicitePlanFact,
                                                                     "mbuNomCodePeriodicite001",
                                                                     "mbuNoEnreg");
            // fermer la connexion
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(conn);
        }

        /// <summary>
        /// Fills the category combo with the categories that clsChoixCategorie03 selects under the
        /// forfait/acompte choice. The query text is taken from that class after its fields are
        /// set.
        /// </summary>
        private void LoadDbcComboForCatRegleEnteteDevisFrm()
        {
            // Instancier une classe
            clsChoixCategorie03 clsCateg = new clsChoixCategorie03(this.ArgumentsDAO, this.ClassesDAO);

            // Intanciation des valeurs globales locales pour l'appel de la classe
            clsCateg.RazElementsForResultat();
            // The three enum fields are set after RazElementsForResultat, so the reset cannot
            // clear them before szQryCtrlCategorie builds the query.
            clsCateg.gEnumOrderByChoixCategorieFamilleVpdFrm = EnumOrderByChoixCategorieFamille.WithCode;
            clsCateg.gEnumCodeCategorieFamilleSaisieVpdFrm = EnumCodeCategorieFamilleSaisie.CodeLibelle;
            clsCateg.gEnumChoixCategorieFamilleVpdFrm = EnumChoixCategorieFamille.ForfaitAcompte;

            SqlConnection conn = null;
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref conn, 3);
            // The query is built at this call, from the settings made above.
            clsForDataComboCatRegleEnteteDevis.LoadDatas(conn,
                                                       clsCateg.szQryCtrlCategorie(),
                                                       "CategorieFamille");
            // cafNoEnreg is the value column; the header save reads it back into vlDdlNoEnregCaf.
            clsForDataComboCatRegleEnteteDevis.ConnectDbComboToDatas(dbcCategReglePlanFact,
                                                                   "cafNomCodeCategorie001",
                                                                   "cafNoEnreg");
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(conn);
        }

        // Récupérer le noEnreg du client sélectionné si liens paramétré idem paramètre V1
        private void RensDatasGlobalesOnLoadFormFrm(ref StruDatasValidDevis strDatasValidDevisArg)
        {
            // Sets only the form's display fields; the struct's strAffDevisVpd is left untouched.
            // This is why Load calls TransfAffVpdForDevisToStruDatasValidDevisFrm again right
            // after this method.
            TableDossiers tblDos = new TableDossiers();

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasValidDevisArg.strArg, 3, EnumBaseOpened.BaseGI);

            // The dossier is looked up by the first entity code from the main filter. Its record
            // number becomes the selected client.
            tblDos.vszDosCodeDossier = strDatasValidDevisArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strDatasValidDevisArg.strArg, tblDos);

            // Les champs sélectionnés dans le paramétrage du logiciel COALA            
            // Client lié
            // -----------------------------------------------------------------------
            gvlNoEnregDosEntiteSelectFrm = tblDos.vlDosNoEnreg;

            // Devis
            // -----------------------------------------------------------------------
            // Champs standards VPD-Devis (idem V1)
            // Voir procédure TransfAffVpdForDevisToGestionDatasDevis01FrmA08 pour la version V1 
            gviStatutDevisPMSelectFrm = 4;
            // These defaults match the values set by the "devis ayant mission" filter menu, apart
            // from this flag and the dossier and mission fields below.
            gbAfficherAllDatasDevisPMSelectFrm = false;
            gviGrpDevisInvalidesPMSelectFrm = 2;
            gviGrpDevisExpiresPMSelectFrm = 2;

            // Client, Dossier et Mission conservés de l'affichage des devis dans le treeview
            gvlNoEnregDosDossierSelectFrm = null;
            // Clearing dossier and mission means the first tree load does not start on a dossier
            // or mission kept from an earlier display.
            gvlNoEnregMimSelectFrm = null;

            // Closes the ADO connection opened at the top of this method.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasValidDevisArg.strArg.strTbaSql);
        }

        #endregion

        // M-04/08/2017.
        // Par défaut, le compte de vente est affiché.
        // Or il faut afficher une ligne avec "Ligne à saisir" quand le compte de vente est à blanc dans le paramétrage.
        private void FrmValidationDevisLM01_Load(object sender, EventArgs e)
        {
            //dans ce cas les composants du form ne seront pas reinitialisés
            StruDatasValidDevis strDatasValidDevis = new StruDatasValidDevis(this.ArgumentsDAO, this.ClassesDAO);

            // Script sans changement DG01
            gNoLoadUnLoadFrm = false;

            // var static compte de vente si demandé M-04/08/2017
            gszCompteVenteParDefautCompte = null;
            // All six default account fields are cleared on each load. Whatever fills them later
            // starts from null.
            gszCompteVenteParDefautSectAna = null;
            gszCompteTiersParDefautCompte = null;
            gszCompteTiersParDefautSectAna = null;
            gszCompteAuxFDParDefautCompte = null;
            gszCompteAuxFDParDefautSectAna = null;

            strDatasValidDevis.Initialize();

            // Activation des paramètres généraux de gestion des activités prévues (RefacturationActivitesNonPrevues)
            gbFactActPrevActivationFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(Enums.EnumJalterioCodeParametre.RefacturationActivitesNonPrevues,
                                                                                        EnumCloseDatabase.Yes);

            // Activation des paramètres généraux de gestion des Rtistes sous forme d'acompte dans les ACRA/BUDET
            gbReglesACRABULIActivationFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(Enums.EnumJalterioCodeParametre.GestionAcomptesOnDatasBULI,
                                                                                        EnumCloseDatabase.Yes);

            // The three parameters are read before TransfererDatasToStruDatasValidDevis, which
            // copies them into the struct.
            gbColumnCodeSectAnaVisibleFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(Enums.EnumJalterioCodeParametre.PlanFactColumnCodeSectAnaVisible,
                                                                                        EnumCloseDatabase.Yes);

            // Droit collaborateur ok avec bddGestionEncaissements<>""
            LoadCollaboAndDroitUtilisateurFrm();

            // Afficher le treeView seulement si au moins un droit (les 2) est actif
            if (!gbDroitsAucunFrm)
            {
                // Transférer les datas de form UN vers strDatasValidDevis
                TransfererDatasToStruDatasValidDevis(ref strDatasValidDevis);

                // Récupérer le zones du filtre d'entête (entité, Etape, filtre texte et Critères)
                RensDatasGlobalesOnLoadFormFrm(ref strDatasValidDevis);

                // VPD : Devis           
                TransfAffVpdForDevisToStruDatasValidDevisFrm(ref strDatasValidDevis);

                // Les datagrids se mettent en place à leur place initiale
                AddDataGridViewBudgetTempsMissionFacturationOnForm();
                // The grids are created after the rights are loaded, so the read-only flag is
                // known when each grid is built.
                AddDataGridViewCritQualitatDevisDateLMOnForm();
                AddDataGridViewRemisesGlobalesOnForm();
                AddDataGridViewPlanFacturationDevisLMMissionOnForm();
                AddDataGridViewPlanFacturationMissionFacturationOnForm();
                AddDataGridViewPrestationsDevisLMMissionOnForm();
                AddDataGridViewDimTravDevisOnForm();

                // Aide onglet "Paramétrage de l'entête de la mission en facturation (M-02/08/2017)
                AddHandlerForButtonsAide();

                // The combos are filled before the Validating handlers are attached, so loading
                // them cannot trigger a header save.
                LoadDbcComboForCatRegleEnteteDevisFrm();
                LoadDbcComboForPeriodiciteRegleFactEnteteDevisFrm();

                // Liste des zones du filtre à valider lors de la perte de focus
                AddHandlerToControlsEnteteDevisFm();

                // Charger le treeview fiche Devis
                LancerChargerTreeViewForValidationDevisFrm(ref strDatasValidDevis, true);
            }
            else
                SplitContainer1111.Visible = false;

            // Script sans changement DG01
            gNoLoadUnLoadFrm = true;

            // The captions are set on every load, whether or not the user has rights.
            chkRefActPrevMission.Text = "Activités prévues - facturation de la mission";
            chkRefActPrevLettreMission.Text = "Activités prévues - lettre de mission";
            chkRefActPrevBudget.Text = "Activités du budget détaillé";
            grpReferentielFactActPrev.Text = "Référentiel : activités prévues - facturation";

            // The referential group stays visible only when both the expert-generation right from
            // the filter and the RefacturationActivitesNonPrevues parameter are true.
            if (!(strDatasValidDevis.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsGenerationExpertFrm &&
                gbFactActPrevActivationFrm))
                grpReferentielFactActPrev.Visible = false;
        }

        /// <summary>
        /// Hides the tab control and removes each of the four data pages at most once. bSupprime
        /// records whether a page is already out, so repeated reloads do not try to remove a page
        /// twice.
        /// </summary>
        private void HideAllOnglets()
        {
            // Cacher tous les tabs
            this.onglet01.Visible = false;

            // On vérifie d'abord que les onglets ne sont pas supprimés ==> dans ce cas on les cache (sinon plantage)
            if (!clsTabEntite.bSupprime)
            {
                // The flag is set before Remove. The pages are removed, not just hidden, and other
                // code must add them back and clear the flag before showing them.
                clsTabEntite.bSupprime = true;
                this.onglet01.TabPages.Remove(clsTabEntite.tabPage);
            }

            if (!clsTabDossierDevis.bSupprime)
            {
                clsTabDossierDevis.bSupprime = true;
                this.onglet01.TabPages.Remove(clsTabDossierDevis.tabPage);
            }

            if (!clsTabMissionDevis.bSupprime)
            {
                clsTabMissionDevis.bSupprime = true;
                this.onglet01.TabPages.Remove(clsTabMissionDevis.tabPage);
            }

            if (!clsTabMissionFacturation.bSupprime)
            {
                clsTabMissionFacturation.bSupprime = true;
                this.onglet01.TabPages.Remove(clsTabMissionFacturation.tabPage);
            }
        }

        #endregion

        #region Menu "Filtre / Devis expirés et invalides"

        /// <summary>
        /// Shows quotes that have a mission in billing. It sets the status and the invalid and
        /// expired groups to the load defaults, copies them to the form fields and reloads the
        /// tree. The dossier, mission and show-all fields keep their current values.
        /// </summary>
        private void mnuAfficherDevisAyantMissionCreerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruDatasValidDevis strDatasValidDevis = new StruDatasValidDevis(this.ArgumentsDAO, this.ClassesDAO);

            TransfererDatasToStruDatasValidDevis(ref strDatasValidDevis);

            // Affichage de tous les devis ayant une mission en facturation
            strDatasValidDevis.strAffDevisVpd.viStatutDevisPM = 4;
            // These values match the ones RensDatasGlobalesOnLoadFormFrm sets on load.
            strDatasValidDevis.strAffDevisVpd.viGrpDevisInvalidesPM = 2;
            strDatasValidDevis.strAffDevisVpd.viGrpDevisExpiresPM = 2;

            // The form fields are updated before the reload. Later reloads, such as the one after
            // a color change, therefore keep this filter.
            TransfAffVpdForDevisToFormFrm(ref strDatasValidDevis);

            // Lance le chargement du treeview des dossiers de missions en fonction de l'étape transmise
            LancerChargerTreeViewForValidationDevisFrm(ref strDatasValidDevis, true);
        }

        #endregion
    }
}
