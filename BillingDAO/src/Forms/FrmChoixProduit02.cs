/*
 * Shows a product picker: two linked combo boxes list products by code and by label, and filters
 * above them narrow the list by product family, lock status, mission-letter type and internal or
 * external activity. The caller sets the public fields marked Vpd before showing the form, then
 * reads gbValiderResFrm and gvlNoEnregProduitSelectionneResFrm after it closes. Load fills both
 * combos and the family list from the caller's filters, then sets the radio buttons, and only
 * after that arms gTestZonesRgltFrm so those assignments trigger no reload. From then on, each
 * radio or family change reloads the data from the on-screen choices, and a pair of flags lets
 * each combo copy its selection to the other without looping.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.Database;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public class FrmChoixProduit02 : Form
    {

        // Public variable form
        public int? gviChoixVerrouProduitVpdFrm;  // Choix du 'types' choix produit : verrouillé, non verrouillé, ou tous
        /// <summary>
        /// Passed unchanged to both the product query and the family query; the form never changes
        /// it.
        /// </summary>
        public string gszCodeCategorieVpdFrm;  // Catégorie produit IF,HM,HN, HR
        /// <summary>
        /// Read only in Load, where it yields gszFieldNameActForDbCombo and, by ref,
        /// gEnumCodeProduitSaisie.
        /// </summary>
        public ConstantsTypes.EnumSaisieCodeActivite gEnumSaisieColumnCodeActiviteVpdFrm;
        /// <summary>
        /// In Load, 1 checks the 'non' radio, 2 checks the 'oui' radio, and anything else checks
        /// 'Tous'.
        /// </summary>
        public int? gviChoixLettMissTravMissVpdFrm;  // Choix du 'types' choix produit : lettre de mission, travaux de mission, ou tous
        /// <summary>
        /// In Load, 1 checks Interne, 2 checks Externe, and anything else checks the combined
        /// option.
        /// </summary>
        public int? gviChoixInterneExterneVpdFrm;  // Choix du 'types' choix produit : interne, externe, ou tous
        /// <summary>
        /// When false, Load forces 'Non verrouillé' and disables the lock-status group, overriding
        /// gviChoixVerrouProduitVpdFrm.
        /// </summary>
        public bool gbAvecProduitsVerrouillesVpdFrm;  // Autre filtre : avec les produits vérrouillés
        /// <summary>
        /// When true, Load forces the 'oui' radio and disables its group, overriding
        /// gviChoixLettMissTravMissVpdFrm.
        /// </summary>
        public bool gbWithOnlyActivitesLettreMissionVpdFrm;  // En mode Mission : filtre les activités selon le type de M (M->Recueil) ou (T->Travaux)
        /// <summary>
        /// Sent to the product query only; the family query does not receive it.
        /// </summary>
        public bool gbAvecProduitIndefiniVpdFrm; // Si avec ou sans produit indéfini pour les produit HN
        /// <summary>
        /// When true, validating with no product selected shows a message and keeps the form open.
        /// </summary>
        public bool gbChoixProduitObligatoireVpdFrm;  // Sélection d'un produit est obligatoirepour valider la fenêtre

        // Public variable résultat
        public bool gbValiderResFrm;
        /// <summary>
        /// Filled in OnValidateFrm from the label combo's selected value, which is the prdNoEnreg
        /// column bound as the value member.
        /// </summary>
        public int? gvlNoEnregProduitSelectionneResFrm;

        // private variables win
        private bool gTestZonesRgltFrm;
        /// <summary>
        /// True only while Load runs; both combo sync methods do nothing while it is set.
        /// </summary>
        private bool gbLoadFormFrm;
        /// <summary>
        /// When false, AfterChangedValueOnDbComboLibelleFrm returns without acting; cleared during
        /// reloads and while the code combo pushes its value across.
        /// </summary>
        private bool gbOnValidatedDbComboLibelle;
        /// <summary>
        /// Counterpart flag for AfterChangedValueOnDbComboCodeFrm.
        /// </summary>
        private bool gbOnValidatedDbComboCode;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Builds the SQL text for the product and family lists and gives the display field name
        /// for each combo mode.
        /// </summary>
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }


        /// <summary>
        /// Each combo has its own data holder, so reloading one list leaves the other's rows in
        /// place.
        /// </summary>
        private ClsForDataCombo clsForDataComboActiviteLibelle;
        private ClsForDataCombo clsForDataComboActiviteCode;

        /// <summary>
        /// Set in Load from szRenvFieldNameForSelectActiviteNomCode.
        /// </summary>
        private string gszFieldNameActForDbCombo;
        /// <summary>
        /// Filled by ref in Load; when it is Libelle, AfficherDbComboCodeActiviteFrm hides the code
        /// combo and compacts the form.
        /// </summary>
        public EnumCodeProduitSaisie gEnumCodeProduitSaisie;

        private IContainer components;


        // Constructeur
        public FrmChoixProduit02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            // Built from the same arguments as the form so it shares the caller's context.
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.clsForDataComboActiviteLibelle = new ClsForDataCombo(this.ArgumentsDAO, this.ClassesDAO);
            this.clsForDataComboActiviteCode = new ClsForDataCombo(this.ArgumentsDAO, this.ClassesDAO);

            // Must run before the handler wiring below, because the controls are created here.
            this.InitializeComponent();

            this.Icon = EnumResources.copieTableSqlSvr;

            this.Load += FrmChoixProduit01_Load;
            this.FormClosed += FrmChoixProduit01_FormClosed;
            this.optStatutVerrProdNonVerrouille.CheckedChanged += optStatutVerrProdNonVerrouille_CheckedChanged;
            this.optStatutVerrProdVerrouille.CheckedChanged += optStatutVerrProdVerrouille_CheckedChanged;
            this.optStatutVerrProdTous.CheckedChanged += optStatutVerrProdTous_CheckedChanged;
            this.optTypeActiviteInterne.CheckedChanged += optTypeActiviteInterne_CheckedChanged;
            this.optTypeActiviteExterne.CheckedChanged += optTypeActiviteExterne_CheckedChanged;
            this.optTypeActiviteInterneExterne.CheckedChanged += optTypeActiviteInterneExterne_CheckedChanged;
            this.optLettMissTravMissNon.CheckedChanged += optLettMissTravMissNon_CheckedChanged;
            this.optLettMissTravMissOui.CheckedChanged += optLettMissTravMissOui_CheckedChanged;
            this.optLettMissTravMissTous.CheckedChanged += optLettMissTravMissTous_CheckedChanged;
            this.listBoxFamillesProduit.SelectedValueChanged += listBoxFamillesProduit_SelectedValueChanged;
            this.cmdAnnuler.Click += cmdAnnuler_Click;
            this.cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            this.cmdValider.Click += cmdValider_Click;
            // SelectedValueChanged and Validated both route to the same sync method, so a value
            // typed and left by Tab is mirrored as well.
            this.dbcActiviteSelectLibelle.SelectedValueChanged += dbcActiviteSelectLibelle_SelectedValueChanged;
            this.dbcActiviteSelectLibelle.Validated += dbcActiviteSelectLibelle_Validated;
            this.dbcActiviteSelectCode.SelectedValueChanged += dbcActiviteSelectCode_SelectedValueChanged;
            this.dbcActiviteSelectCode.Validated += dbcActiviteSelectCode_Validated;
        }


        /// <summary>
        /// Sets both mirror flags together; callers pass false around any data reload so that
        /// binding-triggered selection events do not copy values between combos.
        /// </summary>
        private void SetValueToOnValidatedDbCombo(bool bValueArg)
        {
            this.gbOnValidatedDbComboCode = bValueArg;
            this.gbOnValidatedDbComboLibelle = bValueArg;
        }


        /// <summary>
        /// Opens a connection, loads the product query result into the given holder under the name
        /// "Produits", binds the combo with the display field for the chosen mode and the value
        /// member prdNoEnreg, then closes the connection.
        /// </summary>
        private void loadDbComboActiviteCodeOrLibelleFrm(bool bWithFamilleArg, bool iWithChoixOnCtrlArg,
            ref ClsForDataCombo clsForDataComboProdSelActArg, ref ComboBox dbcProduitSelActAffecterArg, EnumCodeProduitSaisie enumCodeProduitSaisieArg)
        {

            string szProduitCatFamCodeFamille = ""; // Produits avec les familles
            // Without the family option, the family filter stays an empty string.
            if (bWithFamilleArg)
            {
                szProduitCatFamCodeFamille = ClassesDAO.Library.szRenvContenuListBoxWithText(this.listBoxFamillesProduit);
                // The first list entry stands for every family and is sent as an empty string, the
                // same as no family filter.
                if (szProduitCatFamCodeFamille == "Toutes les familles...") { szProduitCatFamCodeFamille = ""; }
            }

            int? iChoixVerrouProduitLocal;
            int? iChoixLettMissTravMissLocal;
            int? iChoixInterneExterneLocal;
            // False uses the caller's nullable values as given; true reads the radios, which
            // always yield 1, 2 or 3.
            if (!iWithChoixOnCtrlArg)
            {
                // Depuis fiche produit
                iChoixVerrouProduitLocal = this.gviChoixVerrouProduitVpdFrm;
                iChoixLettMissTravMissLocal = this.gviChoixLettMissTravMissVpdFrm;
                iChoixInterneExterneLocal = this.gviChoixInterneExterneVpdFrm;
            }
            else
            {
                // depuis FrmChoixCompte
                iChoixVerrouProduitLocal = iRenvChoixStatutVerrouProduitFrm();
                iChoixLettMissTravMissLocal = iRenvChoixLettMissTravMissFrm();
                iChoixInterneExterneLocal = iRenvChoixExterneInterneFrm();
            }


            SqlConnection oConnectLocal = null;
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref oConnectLocal, 3);
            // Every filter is passed to the same query builder; only the display mode and family
            // differ between the two combos.
            clsForDataComboProdSelActArg.LoadDatas(oConnectLocal,
                this.RenvQrySelectCtrl01.szQryCtrlProduitsForFrmChoixProduit02(this.gszCodeCategorieVpdFrm, szProduitCatFamCodeFamille,
                    iChoixVerrouProduitLocal, iChoixLettMissTravMissLocal, iChoixInterneExterneLocal,
                    3, this.gbAvecProduitIndefiniVpdFrm,
                    enumCodeProduitSaisieArg, false, null),
                "Produits");
            clsForDataComboProdSelActArg.ConnectDbComboToDatas(dbcProduitSelActAffecterArg, this.RenvQrySelectCtrl01.szRenvFieldNameForSelectActivite(enumCodeProduitSaisieArg), "prdNoEnreg", null);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(oConnectLocal);
        }


        /// <summary>
        /// 1 reloads the code combo in CodeLibelle mode, and 2 reloads the label combo in Libelle
        /// mode; any other number reloads nothing.
        /// </summary>
        private void loadDbComboLibelleActiviteFrm(bool bWithFamilleArg, bool iWithChoixOnCtrlArg, int lNoDbComboArg)
        {
            EnumCodeProduitSaisie enumCodeProduitSaisieLocal = default(EnumCodeProduitSaisie);
            switch (lNoDbComboArg)
            {
                case 1:
                    enumCodeProduitSaisieLocal = EnumCodeProduitSaisie.CodeLibelle;
                    loadDbComboActiviteCodeOrLibelleFrm(bWithFamilleArg, iWithChoixOnCtrlArg, ref clsForDataComboActiviteCode,
                        ref this.dbcActiviteSelectCode, enumCodeProduitSaisieLocal);
                    break;

                case 2:
                    enumCodeProduitSaisieLocal = EnumCodeProduitSaisie.Libelle;
                    loadDbComboActiviteCodeOrLibelleFrm(bWithFamilleArg, iWithChoixOnCtrlArg, ref clsForDataComboActiviteLibelle,
                        ref this.dbcActiviteSelectLibelle, enumCodeProduitSaisieLocal);
                    break;
            }
        }


        /// <summary>
        /// Clears the list and puts "Toutes les familles..." first, then adds one famCodeFamille
        /// entry per row of the family query. Any exception is shown in a detailed dialog, and the
        /// list keeps whatever entries were added before the failure.
        /// </summary>
        private void LoadListBoxFamillesProduitsFrm(int? iChoixVerrouProduitArg, int? iChoixLettMissTravMissArg, int iChoixInterneExterneArg)
        {

            ADODB.Recordset rsFamillesLocal = new ADODB.Recordset();

            try
            {
                this.listBoxFamillesProduit.Items.Clear();
                this.listBoxFamillesProduit.Items.Add("Toutes les familles...");

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI);

                var szQrySelectLocal = this.RenvQrySelectCtrl01.szQryCtrlFamilleProduitForFrmChoixProduit02(gszCodeCategorieVpdFrm, iChoixVerrouProduitArg,
                    iChoixLettMissTravMissArg, iChoixInterneExterneArg, 3);

                // Liste des familles de produit
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsFamillesLocal, szQrySelectLocal, ArgumentsDAO.strArg);
                // With zero rows, MoveFirst is skipped and only the first entry remains.
                if (rsFamillesLocal.RecordCount > 0)
                {
                    rsFamillesLocal.MoveFirst();
                    while (!rsFamillesLocal.EOF)
                    {
                        listBoxFamillesProduit.Items.Add(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rsFamillesLocal, "famCodeFamille"));
                        rsFamillesLocal.MoveNext();
                    }
                }
                rsFamillesLocal.Close();

                // The ADO base is closed only on the success path, after the recordset.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
            }
            catch (Exception ex)
            {
                // Toutes les erreurs sont renvoyées dans la boîte de dialogue, en détail
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LoadlistBoxFamillesProduitFrm", "");
            }
        }


        /// <summary>
        /// The order matters here: the data loads first, then the radios are set while
        /// gTestZonesRgltFrm is still false, and reloads and mirroring are enabled last.
        /// </summary>
        private void FrmChoixProduit01_Load(object sender, EventArgs e)
        {
            // Reset first, so closing the window by any route other than a successful validation
            // reads as a cancel.
            this.gbValiderResFrm = false;
            this.gbLoadFormFrm = true;
            // Keeps the initial bindings from copying values between the two combos.
            SetValueToOnValidatedDbCombo(false);

            this.gszFieldNameActForDbCombo = this.RenvQrySelectCtrl01.szRenvFieldNameForSelectActiviteNomCode(ArgumentsDAO.strArg,
                this.gEnumSaisieColumnCodeActiviteVpdFrm, ref this.gEnumCodeProduitSaisie);
            
            // Chargement du dbCombo de Produits, sur le code et sur le libellé
            loadDbComboLibelleActiviteFrm(false, false, 1);
            // Both combos start with the caller's filters and no family filter.
            loadDbComboLibelleActiviteFrm(false, false, 2);
            // Runs after loading, so the layout change applies to a filled form.
            AfficherDbComboCodeActiviteFrm();

            // Liste des familles de produits
            LoadListBoxFamillesProduitsFrm(this.gviChoixVerrouProduitVpdFrm,
                this.gviChoixLettMissTravMissVpdFrm, ClassesDAO.CopyLibrary.lNullZero(this.gviChoixInterneExterneVpdFrm));

            // Choix statut produit : NonVerrouillé, Verrouillé, ou Tous
            switch (ClassesDAO.CopyLibrary.lNullZero(this.gviChoixVerrouProduitVpdFrm))
            {
                case 1:
                    this.optStatutVerrProdNonVerrouille.Checked = true;
                    break;
                case 2:
                    this.optStatutVerrProdVerrouille.Checked = true;
                    break;
                default:
                    this.optStatutVerrProdTous.Checked = true;
                    break;
            }

            // Filtre selon MISSION ou TRAVAUX_DE_MISSION uniquement
            switch (ClassesDAO.CopyLibrary.lNullZero(this.gviChoixLettMissTravMissVpdFrm))
            {
                case 1:
                    this.optLettMissTravMissNon.Checked = true;
                    break;
                case 2:
                    this.optLettMissTravMissOui.Checked = true;
                    break;
                default:
                    this.optLettMissTravMissTous.Checked = true;
                    break;
            }

            // Choix activités INTERNE ou EXTERNE
            switch (ClassesDAO.CopyLibrary.lNullZero(this.gviChoixInterneExterneVpdFrm))
            {
                case 1:
                    optTypeActiviteInterne.Checked = true;
                    break;
                case 2:
                    optTypeActiviteExterne.Checked = true;
                    break;
                default:
                    optTypeActiviteInterneExterne.Checked = true;
                    break;
            }

            // Applied after the switches, so it wins over the caller's lock-status choice; that
            // Checked change triggers no reload yet.
            if (!this.gbAvecProduitsVerrouillesVpdFrm)
            {
                this.optStatutVerrProdNonVerrouille.Checked = true;
                this.grpStatutVerrouilleProduit.Enabled = false;
            }

            if (this.gbWithOnlyActivitesLettreMissionVpdFrm)
            {
                this.optLettMissTravMissOui.Checked = true;
                this.grpLettMissTravMiss.Enabled = false;
            }

            // Only from here on do radio and family changes reload the data.
            this.gTestZonesRgltFrm = true;
            this.gbLoadFormFrm = false;
            SetValueToOnValidatedDbCombo(true);

            // Enter validates and Escape cancels from either combo or the Valider button; these
            // are hooked only after loading.
            this.dbcActiviteSelectCode.KeyDown += dbcActiviteSelectCode_KeyDown;
            this.dbcActiviteSelectLibelle.KeyDown += dbcActiviteSelectCode_KeyDown;
            this.cmdValider.KeyDown += dbcActiviteSelectCode_KeyDown;
        }


        /// <summary>
        /// Clears the reload switch so that setting radios in a later Load does not trigger
        /// reloads.
        /// </summary>
        private void FrmChoixProduit01_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.gTestZonesRgltFrm = false;
        }


        /// <summary>
        /// Only in Libelle mode: the label row takes the code row's place and everything below
        /// moves up by the gap between the two rows. With the design values, 59 - 32 = 27 pixels:
        /// the filter group moves from Y 101 to 74, the control panel shrinks from 370 to 343, the
        /// button panel moves from Y 388 to 361, and the form loses 27 pixels of height.
        /// </summary>
        private void AfficherDbComboCodeActiviteFrm()
        {

            // Affiche que le dbCombo libellé lorsque c'est un saisie 'tout en libellé'
            if (this.gEnumCodeProduitSaisie == EnumCodeProduitSaisie.Libelle)
            {
                System.Drawing.Size otSizeLocal;
                System.Drawing.Point otPointLocal;

                int lDifferencePixelForDesign = this.lblActiviteSelectLibelle.Location.Y - this.lblActiviteSelectCode.Location.Y;

                // Utiliser la position du label code activité pour le libellé
                otPointLocal = this.lblActiviteSelectCode.Location;
                this.lblActiviteSelectLibelle.Location = otPointLocal;
                this.lblActiviteSelectLibelle.Text = "Activité";
                // Masquer label code activité
                this.lblActiviteSelectCode.Visible = false;

                // Utiliser la position de l'ex-code activité pour le libellé
                otPointLocal = this.dbcActiviteSelectCode.Location;
                this.dbcActiviteSelectLibelle.Location = otPointLocal;
                // Masquer le dbCombo code activité
                this.dbcActiviteSelectCode.Visible = false;

                // Decaler les ctrls en dessous
                otPointLocal = this.grpFiltrerProduits.Location;
                otPointLocal.Y = otPointLocal.Y - lDifferencePixelForDesign;
                this.grpFiltrerProduits.Location = otPointLocal;

                // Raccourcir le panel de la différence de pixel
                otSizeLocal = this.panelForCtrls.Size;
                otSizeLocal.Height = otSizeLocal.Height - lDifferencePixelForDesign;
                this.panelForCtrls.Size = otSizeLocal;

                // Deplacer le panel des boutons
                otPointLocal = this.panelForButtons.Location;
                otPointLocal.Y = otPointLocal.Y - lDifferencePixelForDesign;
                this.panelForButtons.Location = otPointLocal;

                // Raccourcir la form de la différence de pixel
                otSizeLocal = this.Size;
                otSizeLocal.Height = otSizeLocal.Height - lDifferencePixelForDesign;
                this.Size = otSizeLocal;
            }
        }


        /// <summary>
        /// Returns 1 for non-locked, 2 for locked and 3 otherwise; where the caller uses null or
        /// another value for 'all', the radios use 3.
        /// </summary>
        private int iRenvChoixStatutVerrouProduitFrm()
        {
            int iChoix = 3;
            if (this.optStatutVerrProdNonVerrouille.Checked) { iChoix = 1; }
            if (this.optStatutVerrProdVerrouille.Checked) { iChoix = 2; }
            return iChoix;
        }


        /// <summary>
        /// Same 1/2/3 scheme: 1 internal, 2 external, 3 both.
        /// </summary>
        private int iRenvChoixExterneInterneFrm()
        {
            int iChoix = 3;
            if (this.optTypeActiviteInterne.Checked) { iChoix = 1; }
            if (this.optTypeActiviteExterne.Checked) { iChoix = 2; }
            return iChoix;
        }


        /// <summary>
        /// Same 1/2/3 scheme: 1 'non', 2 'oui', 3 all.
        /// </summary>
        private int iRenvChoixLettMissTravMissFrm()
        {
            int iChoix = 3;
            if (this.optLettMissTravMissNon.Checked) { iChoix = 1; }
            if (this.optLettMissTravMissOui.Checked) { iChoix = 2; }
            return iChoix;
        }


        /// <summary>
        /// CheckedChanged fires on both the button being cleared and the button being checked, so
        /// testing radioButtonArg.Checked gives one reload per switch. Both combos reload without
        /// the family filter, because the family list is rebuilt right after from the same radio
        /// choices.
        /// </summary>
        private void ReloadDbComboAndListBoxFrm(ref RadioButton radioButtonArg)
        {

            if (this.gTestZonesRgltFrm && radioButtonArg.Checked) // Evite que soit exécuté par le .Checked des autres contrôles au moment du changement de Catégorie 
            {
                SetValueToOnValidatedDbCombo(false);

                loadDbComboLibelleActiviteFrm(false, true, 1);
                loadDbComboLibelleActiviteFrm(false, true, 2);

                LoadListBoxFamillesProduitsFrm(this.iRenvChoixStatutVerrouProduitFrm(), this.iRenvChoixLettMissTravMissFrm(),
                    this.iRenvChoixExterneInterneFrm());

                SetValueToOnValidatedDbCombo(true);
            }
        }


        /// <summary>
        /// Each of these nine handlers passes its own button to the shared reload.
        /// </summary>
        private void optStatutVerrProdNonVerrouille_CheckedChanged(object sender, EventArgs e)
        {
            ReloadDbComboAndListBoxFrm(ref this.optStatutVerrProdNonVerrouille);
        }


        private void optStatutVerrProdVerrouille_CheckedChanged(object sender, EventArgs e)
        {
            ReloadDbComboAndListBoxFrm(ref this.optStatutVerrProdVerrouille);
        }


        private void optStatutVerrProdTous_CheckedChanged(object sender, EventArgs e)
        {
            ReloadDbComboAndListBoxFrm(ref this.optStatutVerrProdTous);
        }


        private void optTypeActiviteInterne_CheckedChanged(object sender, EventArgs e)
        {
            ReloadDbComboAndListBoxFrm(ref this.optTypeActiviteInterne);
        }


        private void optTypeActiviteExterne_CheckedChanged(object sender, EventArgs e)
        {
            ReloadDbComboAndListBoxFrm(ref this.optTypeActiviteExterne);
        }


        private void optTypeActiviteInterneExterne_CheckedChanged(object sender, EventArgs e)
        {
            ReloadDbComboAndListBoxFrm(ref this.optTypeActiviteInterneExterne);
        }


        private void optLettMissTravMissNon_CheckedChanged(object sender, EventArgs e)
        {
            ReloadDbComboAndListBoxFrm(ref this.optLettMissTravMissNon);
        }


        private void optLettMissTravMissOui_CheckedChanged(object sender, EventArgs e)
        {
            ReloadDbComboAndListBoxFrm(ref this.optLettMissTravMissOui);
        }


        private void optLettMissTravMissTous_CheckedChanged(object sender, EventArgs e)
        {
            ReloadDbComboAndListBoxFrm(ref this.optLettMissTravMissTous);
        }


        /// <summary>
        /// Reloads both combos with the selected family on top of the radio filters; mirroring is
        /// off during the reload.
        /// </summary>
        private void listBoxFamillesProduit_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.gTestZonesRgltFrm)
            {
                SetValueToOnValidatedDbCombo(false);

                // Pour filtrer les activités selon la famille des produits
                loadDbComboLibelleActiviteFrm(true, true, 1);
                loadDbComboLibelleActiviteFrm(true, true, 2);

                SetValueToOnValidatedDbCombo(true);
            }
        }


        /// <summary>
        /// Marks the result as cancelled before closing, whether triggered by the button, Escape,
        /// or the Annuler key handler.
        /// </summary>
        private void AbortAndCloseForm()
        {
            this.gbValiderResFrm = false;
            this.Close();
        }


        /// <summary>
        /// Reads the product from the label combo only, which the mirroring keeps aligned with the
        /// code combo. If the selection converts to a value that lNullZero turns into 0 and a
        /// product is required, the form shows a message and stays open; otherwise it closes with
        /// gbValiderResFrm true, even with no product when none is required.
        /// </summary>
        private void OnValidateFrm()
        {
            this.gbValiderResFrm = true;
            this.gvlNoEnregProduitSelectionneResFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcActiviteSelectLibelle), true, true);
            if (ClassesDAO.CopyLibrary.lNullZero(this.gvlNoEnregProduitSelectionneResFrm) == 0 && this.gbChoixProduitObligatoireVpdFrm)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un produit", "Sage Gestion Cabinet Experts");
                this.gbValiderResFrm = false;
            }
            if (this.gbValiderResFrm) { Close(); }
        }


        /// <summary>
        /// Shared by both combos and the Valider button; any other key is ignored.
        /// </summary>
        private void dbcActiviteSelectCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) { OnValidateFrm(); }
            if (e.KeyCode == Keys.Escape) { AbortAndCloseForm(); }
        }


        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }


        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            // On the Annuler button, any key accepted by bKeyDownEscapeOrEnter cancels.
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e)) { AbortAndCloseForm(); }
        }


        /// <summary>
        /// Clears the code combo's flag before writing to it, so the code combo's own change event
        /// returns early instead of writing back; the flag is restored at the end. An empty label
        /// reloads the code list with the family and radio filters, restoring products that a stale
        /// code selection hid.
        /// </summary>
        private void AfterChangedValueOnDbComboLibelleFrm()
        {

            string szLibActiviteLocalFrm;

            if (!this.gbLoadFormFrm && gbOnValidatedDbComboLibelle)
            {
                gbOnValidatedDbComboCode = false;

                szLibActiviteLocalFrm = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcActiviteSelectLibelle);

                if (ClassesDAO.CopyLibrary.szNullVide(szLibActiviteLocalFrm) == "")
                {
                    // Si le libellé ne retourne pas de valeur alors recharger tous les libellés des
                    // produits pour ne pas perdre les produits masqués par le code actif
                    loadDbComboLibelleActiviteFrm(true, true, 1);
                }
                else
                {
                    // Renvoyer le code de sélection pour le positionner sur la liste des codes produit
                    this.dbcActiviteSelectCode.SelectedValue = this.dbcActiviteSelectLibelle.SelectedValue;
                }

                // Evite la validation réciproque
                gbOnValidatedDbComboCode = true;
            }
        }


        /// <summary>
        /// Mirror of the label-side method: clears the label flag, then either reloads the label
        /// list (mode 2) when the code is empty, or copies the selected prdNoEnreg across.
        /// </summary>
        private void AfterChangedValueOnDbComboCodeFrm()
        {

            string szCodeActiviteLocalFrm;

            if (!this.gbLoadFormFrm && gbOnValidatedDbComboCode)
            {
                gbOnValidatedDbComboLibelle = false;

                szCodeActiviteLocalFrm = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcActiviteSelectCode);

                if (ClassesDAO.CopyLibrary.szNullVide(szCodeActiviteLocalFrm) == "")
                {
                    // Si le code ne retourne pas de valeur alors recharger tous les codes des produits
                    // pour ne pas perdre les produits masqués par le code actif
                    loadDbComboLibelleActiviteFrm(true, true, 2);
                }
                else
                {
                    // Renvoyer le code de sélection pour le positionner sur la liste des libellé produit
                    this.dbcActiviteSelectLibelle.SelectedValue = this.dbcActiviteSelectCode.SelectedValue;
                }

                // Evite la validation réciproque
                gbOnValidatedDbComboLibelle = true;
            }
        }


        private void dbcActiviteSelectLibelle_SelectedValueChanged(object sender, EventArgs e)
        {
            AfterChangedValueOnDbComboLibelleFrm();
        }


        private void dbcActiviteSelectCode_SelectedValueChanged(object sender, EventArgs e)
        {
            AfterChangedValueOnDbComboCodeFrm();
        }


        private void dbcActiviteSelectLibelle_Validated(object sender, EventArgs e)
        {
            AfterChangedValueOnDbComboLibelleFrm();
        }


        private void dbcActiviteSelectCode_Validated(object sender, EventArgs e)
        {
            AfterChangedValueOnDbComboCodeFrm();
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then defers to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer controls; the code above reads their checked states and moves them at run time.
        /// </summary>
        internal Panel panelForButtons;
        internal Button cmdValider;
        internal Button cmdAnnuler;
        internal Label lblActiviteSelectLibelle;
        internal ComboBox dbcActiviteSelectLibelle;
        internal RadioButton optStatutVerrProdTous;
        internal RadioButton optStatutVerrProdVerrouille;
        internal RadioButton optStatutVerrProdNonVerrouille;
        internal GroupBox grpTypeActiviteIntExt;
        internal RadioButton optTypeActiviteInterneExterne;
        internal RadioButton optTypeActiviteExterne;
        internal RadioButton optTypeActiviteInterne;
        internal RadioButton optLettMissTravMissTous;
        internal RadioButton optLettMissTravMissOui;
        internal RadioButton optLettMissTravMissNon;
        internal ListBox listBoxFamillesProduit;
        internal Label Label1;
        internal GroupBox grpLettMissTravMiss;
        internal GroupBox grpStatutVerrouilleProduit;
        internal Label lblActiviteSelectCode;
        internal ComboBox dbcActiviteSelectCode;
        internal GroupBox grpFiltrerProduits;
        internal Panel panelForCtrls;
        internal Label lblSelectionCompte;

        /// <summary>
        /// Design-time layout; the Y positions of the two product labels set the gap that
        /// AfficherDbComboCodeActiviteFrm removes in Libelle mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelForButtons = new System.Windows.Forms.Panel();
            this.cmdValider = new System.Windows.Forms.Button();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.lblActiviteSelectLibelle = new System.Windows.Forms.Label();
            this.dbcActiviteSelectLibelle = new System.Windows.Forms.ComboBox();
            this.optStatutVerrProdTous = new System.Windows.Forms.RadioButton();
            this.optStatutVerrProdVerrouille = new System.Windows.Forms.RadioButton();
            this.optStatutVerrProdNonVerrouille = new System.Windows.Forms.RadioButton();
            this.grpTypeActiviteIntExt = new System.Windows.Forms.GroupBox();
            this.optTypeActiviteInterneExterne = new System.Windows.Forms.RadioButton();
            this.optTypeActiviteExterne = new System.Windows.Forms.RadioButton();
            this.optTypeActiviteInterne = new System.Windows.Forms.RadioButton();
            this.optLettMissTravMissTous = new System.Windows.Forms.RadioButton();
            this.optLettMissTravMissOui = new System.Windows.Forms.RadioButton();
            this.optLettMissTravMissNon = new System.Windows.Forms.RadioButton();
            this.listBoxFamillesProduit = new System.Windows.Forms.ListBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.grpLettMissTravMiss = new System.Windows.Forms.GroupBox();
            this.grpStatutVerrouilleProduit = new System.Windows.Forms.GroupBox();
            this.lblActiviteSelectCode = new System.Windows.Forms.Label();
            this.dbcActiviteSelectCode = new System.Windows.Forms.ComboBox();
            this.grpFiltrerProduits = new System.Windows.Forms.GroupBox();
            this.panelForCtrls = new System.Windows.Forms.Panel();
            this.lblSelectionCompte = new System.Windows.Forms.Label();
            this.panelForButtons.SuspendLayout();
            this.grpTypeActiviteIntExt.SuspendLayout();
            this.grpLettMissTravMiss.SuspendLayout();
            this.grpStatutVerrouilleProduit.SuspendLayout();
            this.grpFiltrerProduits.SuspendLayout();
            this.panelForCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelForButtons
            // 
            this.panelForButtons.Controls.Add(this.cmdValider);
            this.panelForButtons.Controls.Add(this.cmdAnnuler);
            this.panelForButtons.Location = new System.Drawing.Point(11, 388);
            this.panelForButtons.Name = "panelForButtons";
            this.panelForButtons.Size = new System.Drawing.Size(573, 36);
            this.panelForButtons.TabIndex = 3;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(143, 3);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 0;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(311, 3);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 1;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // lblActiviteSelectLibelle
            // 
            this.lblActiviteSelectLibelle.AutoSize = true;
            this.lblActiviteSelectLibelle.Location = new System.Drawing.Point(12, 59);
            this.lblActiviteSelectLibelle.Name = "lblActiviteSelectLibelle";
            this.lblActiviteSelectLibelle.Size = new System.Drawing.Size(129, 13);
            this.lblActiviteSelectLibelle.TabIndex = 3;
            this.lblActiviteSelectLibelle.Text = "Libellé produit sélectionné";
            // 
            // dbcActiviteSelectLibelle
            // 
            this.dbcActiviteSelectLibelle.FormattingEnabled = true;
            this.dbcActiviteSelectLibelle.Location = new System.Drawing.Point(165, 56);
            this.dbcActiviteSelectLibelle.Name = "dbcActiviteSelectLibelle";
            this.dbcActiviteSelectLibelle.Size = new System.Drawing.Size(388, 21);
            this.dbcActiviteSelectLibelle.TabIndex = 4;
            // 
            // optStatutVerrProdTous
            // 
            this.optStatutVerrProdTous.AutoSize = true;
            this.optStatutVerrProdTous.Location = new System.Drawing.Point(11, 65);
            this.optStatutVerrProdTous.Name = "optStatutVerrProdTous";
            this.optStatutVerrProdTous.Size = new System.Drawing.Size(105, 17);
            this.optStatutVerrProdTous.TabIndex = 2;
            this.optStatutVerrProdTous.TabStop = true;
            this.optStatutVerrProdTous.Text = "Tous les produits";
            this.optStatutVerrProdTous.UseVisualStyleBackColor = true;
            // 
            // optStatutVerrProdVerrouille
            // 
            this.optStatutVerrProdVerrouille.AutoSize = true;
            this.optStatutVerrProdVerrouille.Location = new System.Drawing.Point(11, 42);
            this.optStatutVerrProdVerrouille.Name = "optStatutVerrProdVerrouille";
            this.optStatutVerrProdVerrouille.Size = new System.Drawing.Size(68, 17);
            this.optStatutVerrProdVerrouille.TabIndex = 1;
            this.optStatutVerrProdVerrouille.TabStop = true;
            this.optStatutVerrProdVerrouille.Text = "Verrouillé";
            this.optStatutVerrProdVerrouille.UseVisualStyleBackColor = true;
            // 
            // optStatutVerrProdNonVerrouille
            // 
            this.optStatutVerrProdNonVerrouille.AutoSize = true;
            this.optStatutVerrProdNonVerrouille.Location = new System.Drawing.Point(11, 19);
            this.optStatutVerrProdNonVerrouille.Name = "optStatutVerrProdNonVerrouille";
            this.optStatutVerrProdNonVerrouille.Size = new System.Drawing.Size(90, 17);
            this.optStatutVerrProdNonVerrouille.TabIndex = 0;
            this.optStatutVerrProdNonVerrouille.TabStop = true;
            this.optStatutVerrProdNonVerrouille.Text = "Non verrouillé";
            this.optStatutVerrProdNonVerrouille.UseVisualStyleBackColor = true;
            // 
            // grpTypeActiviteIntExt
            // 
            this.grpTypeActiviteIntExt.Controls.Add(this.optTypeActiviteInterneExterne);
            this.grpTypeActiviteIntExt.Controls.Add(this.optTypeActiviteExterne);
            this.grpTypeActiviteIntExt.Controls.Add(this.optTypeActiviteInterne);
            this.grpTypeActiviteIntExt.Location = new System.Drawing.Point(391, 148);
            this.grpTypeActiviteIntExt.Name = "grpTypeActiviteIntExt";
            this.grpTypeActiviteIntExt.Size = new System.Drawing.Size(132, 89);
            this.grpTypeActiviteIntExt.TabIndex = 4;
            this.grpTypeActiviteIntExt.TabStop = false;
            this.grpTypeActiviteIntExt.Text = "Type activité";
            // 
            // optTypeActiviteInterneExterne
            // 
            this.optTypeActiviteInterneExterne.AutoSize = true;
            this.optTypeActiviteInterneExterne.Location = new System.Drawing.Point(11, 65);
            this.optTypeActiviteInterneExterne.Name = "optTypeActiviteInterneExterne";
            this.optTypeActiviteInterneExterne.Size = new System.Drawing.Size(108, 17);
            this.optTypeActiviteInterneExterne.TabIndex = 2;
            this.optTypeActiviteInterneExterne.TabStop = true;
            this.optTypeActiviteInterneExterne.Text = "Interne et externe";
            this.optTypeActiviteInterneExterne.UseVisualStyleBackColor = true;
            // 
            // optTypeActiviteExterne
            // 
            this.optTypeActiviteExterne.AutoSize = true;
            this.optTypeActiviteExterne.Location = new System.Drawing.Point(11, 42);
            this.optTypeActiviteExterne.Name = "optTypeActiviteExterne";
            this.optTypeActiviteExterne.Size = new System.Drawing.Size(61, 17);
            this.optTypeActiviteExterne.TabIndex = 1;
            this.optTypeActiviteExterne.TabStop = true;
            this.optTypeActiviteExterne.Text = "Externe";
            this.optTypeActiviteExterne.UseVisualStyleBackColor = true;
            // 
            // optTypeActiviteInterne
            // 
            this.optTypeActiviteInterne.AutoSize = true;
            this.optTypeActiviteInterne.Location = new System.Drawing.Point(11, 19);
            this.optTypeActiviteInterne.Name = "optTypeActiviteInterne";
            this.optTypeActiviteInterne.Size = new System.Drawing.Size(58, 17);
            this.optTypeActiviteInterne.TabIndex = 0;
            this.optTypeActiviteInterne.TabStop = true;
            this.optTypeActiviteInterne.Text = "Interne";
            this.optTypeActiviteInterne.UseVisualStyleBackColor = true;
            // 
            // optLettMissTravMissTous
            // 
            this.optLettMissTravMissTous.AutoSize = true;
            this.optLettMissTravMissTous.Location = new System.Drawing.Point(11, 65);
            this.optLettMissTravMissTous.Name = "optLettMissTravMissTous";
            this.optLettMissTravMissTous.Size = new System.Drawing.Size(105, 17);
            this.optLettMissTravMissTous.TabIndex = 2;
            this.optLettMissTravMissTous.TabStop = true;
            this.optLettMissTravMissTous.Text = "Tous les produits";
            this.optLettMissTravMissTous.UseVisualStyleBackColor = true;
            // 
            // optLettMissTravMissOui
            // 
            this.optLettMissTravMissOui.AutoSize = true;
            this.optLettMissTravMissOui.Location = new System.Drawing.Point(11, 42);
            this.optLettMissTravMissOui.Name = "optLettMissTravMissOui";
            this.optLettMissTravMissOui.Size = new System.Drawing.Size(193, 17);
            this.optLettMissTravMissOui.TabIndex = 1;
            this.optLettMissTravMissOui.TabStop = true;
            this.optLettMissTravMissOui.Text = "Lettre mission/Travaux mission : oui";
            this.optLettMissTravMissOui.UseVisualStyleBackColor = true;
            // 
            // optLettMissTravMissNon
            // 
            this.optLettMissTravMissNon.AutoSize = true;
            this.optLettMissTravMissNon.Location = new System.Drawing.Point(11, 19);
            this.optLettMissTravMissNon.Name = "optLettMissTravMissNon";
            this.optLettMissTravMissNon.Size = new System.Drawing.Size(197, 17);
            this.optLettMissTravMissNon.TabIndex = 0;
            this.optLettMissTravMissNon.TabStop = true;
            this.optLettMissTravMissNon.Text = "Lettre mission/Travaux mission : non";
            this.optLettMissTravMissNon.UseVisualStyleBackColor = true;
            // 
            // listBoxFamillesProduit
            // 
            this.listBoxFamillesProduit.FormattingEnabled = true;
            this.listBoxFamillesProduit.Location = new System.Drawing.Point(122, 19);
            this.listBoxFamillesProduit.Name = "listBoxFamillesProduit";
            this.listBoxFamillesProduit.Size = new System.Drawing.Size(310, 108);
            this.listBoxFamillesProduit.TabIndex = 1;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(29, 64);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(44, 13);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Familles";
            // 
            // grpLettMissTravMiss
            // 
            this.grpLettMissTravMiss.Controls.Add(this.optLettMissTravMissTous);
            this.grpLettMissTravMiss.Controls.Add(this.optLettMissTravMissOui);
            this.grpLettMissTravMiss.Controls.Add(this.optLettMissTravMissNon);
            this.grpLettMissTravMiss.Location = new System.Drawing.Point(150, 145);
            this.grpLettMissTravMiss.Name = "grpLettMissTravMiss";
            this.grpLettMissTravMiss.Size = new System.Drawing.Size(226, 92);
            this.grpLettMissTravMiss.TabIndex = 3;
            this.grpLettMissTravMiss.TabStop = false;
            this.grpLettMissTravMiss.Text = "Lettre mission / Travaux mission";
            // 
            // grpStatutVerrouilleProduit
            // 
            this.grpStatutVerrouilleProduit.Controls.Add(this.optStatutVerrProdTous);
            this.grpStatutVerrouilleProduit.Controls.Add(this.optStatutVerrProdVerrouille);
            this.grpStatutVerrouilleProduit.Controls.Add(this.optStatutVerrProdNonVerrouille);
            this.grpStatutVerrouilleProduit.Location = new System.Drawing.Point(9, 145);
            this.grpStatutVerrouilleProduit.Name = "grpStatutVerrouilleProduit";
            this.grpStatutVerrouilleProduit.Size = new System.Drawing.Size(135, 92);
            this.grpStatutVerrouilleProduit.TabIndex = 2;
            this.grpStatutVerrouilleProduit.TabStop = false;
            this.grpStatutVerrouilleProduit.Text = "Statut du produit";
            // 
            // lblActiviteSelectCode
            // 
            this.lblActiviteSelectCode.AutoSize = true;
            this.lblActiviteSelectCode.Location = new System.Drawing.Point(12, 32);
            this.lblActiviteSelectCode.Name = "lblActiviteSelectCode";
            this.lblActiviteSelectCode.Size = new System.Drawing.Size(124, 13);
            this.lblActiviteSelectCode.TabIndex = 1;
            this.lblActiviteSelectCode.Text = "Code produit sélectionné";
            // 
            // dbcActiviteSelectCode
            // 
            this.dbcActiviteSelectCode.FormattingEnabled = true;
            this.dbcActiviteSelectCode.Location = new System.Drawing.Point(165, 29);
            this.dbcActiviteSelectCode.Name = "dbcActiviteSelectCode";
            this.dbcActiviteSelectCode.Size = new System.Drawing.Size(388, 21);
            this.dbcActiviteSelectCode.TabIndex = 2;
            // 
            // grpFiltrerProduits
            // 
            this.grpFiltrerProduits.Controls.Add(this.grpTypeActiviteIntExt);
            this.grpFiltrerProduits.Controls.Add(this.listBoxFamillesProduit);
            this.grpFiltrerProduits.Controls.Add(this.Label1);
            this.grpFiltrerProduits.Controls.Add(this.grpLettMissTravMiss);
            this.grpFiltrerProduits.Controls.Add(this.grpStatutVerrouilleProduit);
            this.grpFiltrerProduits.Location = new System.Drawing.Point(15, 101);
            this.grpFiltrerProduits.Name = "grpFiltrerProduits";
            this.grpFiltrerProduits.Size = new System.Drawing.Size(541, 251);
            this.grpFiltrerProduits.TabIndex = 5;
            this.grpFiltrerProduits.TabStop = false;
            this.grpFiltrerProduits.Text = "Filtrer la liste des produits";
            // 
            // panelForCtrls
            // 
            this.panelForCtrls.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelForCtrls.Controls.Add(this.lblActiviteSelectCode);
            this.panelForCtrls.Controls.Add(this.dbcActiviteSelectCode);
            this.panelForCtrls.Controls.Add(this.grpFiltrerProduits);
            this.panelForCtrls.Controls.Add(this.lblActiviteSelectLibelle);
            this.panelForCtrls.Controls.Add(this.dbcActiviteSelectLibelle);
            this.panelForCtrls.Controls.Add(this.lblSelectionCompte);
            this.panelForCtrls.Location = new System.Drawing.Point(11, 10);
            this.panelForCtrls.Name = "panelForCtrls";
            this.panelForCtrls.Size = new System.Drawing.Size(573, 370);
            this.panelForCtrls.TabIndex = 2;
            // 
            // lblSelectionCompte
            // 
            this.lblSelectionCompte.AutoSize = true;
            this.lblSelectionCompte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectionCompte.Location = new System.Drawing.Point(3, 9);
            this.lblSelectionCompte.Name = "lblSelectionCompte";
            this.lblSelectionCompte.Size = new System.Drawing.Size(121, 13);
            this.lblSelectionCompte.TabIndex = 0;
            this.lblSelectionCompte.Text = "Sélection du produit";
            // 
            // FrmChoixProduit02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 435);
            this.Controls.Add(this.panelForButtons);
            this.Controls.Add(this.panelForCtrls);
            this.Name = "FrmChoixProduit02";
            this.Text = "Choix du produit";
            this.panelForButtons.ResumeLayout(false);
            this.grpTypeActiviteIntExt.ResumeLayout(false);
            this.grpTypeActiviteIntExt.PerformLayout();
            this.grpLettMissTravMiss.ResumeLayout(false);
            this.grpLettMissTravMiss.PerformLayout();
            this.grpStatutVerrouilleProduit.ResumeLayout(false);
            this.grpStatutVerrouilleProduit.PerformLayout();
            this.grpFiltrerProduits.ResumeLayout(false);
            this.grpFiltrerProduits.PerformLayout();
            this.panelForCtrls.ResumeLayout(false);
            this.panelForCtrls.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
