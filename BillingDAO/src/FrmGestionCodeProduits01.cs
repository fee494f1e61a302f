/*
 * Fills the form's data-bound combo boxes from SQL Server, loads the family combo for one
 * category, keeps the form open while the current tree view data cannot be left, packs form state
 * into a StruGestProdLoadForm for loading the tree view, and enables or hooks validation on the
 * input controls. Each combo loader opens a local SqlConnection, builds one query per list through
 * RenvQrySelectCtrl01, loads and binds it through a helper object per combo, then closes the
 * connection. The flags gbDossierEstEntiteFrm, gbComptaAnalytiqueFrm and gbDroitsLectureSeuleFrm
 * drive both what gets loaded and what gets enabled. The DevisPM display option is read once and
 * cached.
 */
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using CalneLia.Billing;
using CalneLia.BillingCore;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Security.Policy;
using System.ServiceProcess;
using Microsoft.VisualBasic.ApplicationServices;

namespace BillingDAO
{
    namespace Forms
    {
        public partial class FrmGestionCodeProduits01
        {
            /// <summary>
            /// Loads every lookup combo of the product screen over one SqlConnection opened at the
            /// start and closed after the last combo is bound, so all queries share a single round
            /// of open and close. Each block builds a query string, has a helper object run it into
            /// a named table, then binds that table to a combo. The only conditional loads are the
            /// FD account and analytic section combos. When a query is reused, each helper still
            /// runs it for itself.
            /// </summary>
            private void LoadDbCombosCptSectAnaFDFrm()
            {
                string szRequete;
                // Starts as null because OpenConnectionSQLWithSqlConnection receives it by ref and
                // sets it. The same instance is then handed to every LoadDatas call and finally to
                // the close call.
                SqlConnection oSqlConnectionLoc = null;

                //============================================================
                // 11/02/2021 : Nouveau école base de données Sql Server by ADO.Net de Microsoft
                // Ouverture de la base de donnée SQL Server
                ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref oSqlConnectionLoc, (int)ConstantsTypes.EnumTypeConnectionSql.TrustedConnectionOrUserId);

                // ==========================================================================
                // 08/04/2009 : Récupération des comptes de sous Comptabilité
                // Il faut récupérer les comptes de sous comptabilité
                if (gbDossierEstEntiteFrm)
                {
                    // The sub-account list is only loaded when the dossier is an entity. Otherwise
                    // dbcPrdFDCompteAux and dbcPrdFDSectAnaAux stay unloaded, which matches
                    // AddHandlerToControlsProduitTPFD disabling both combos when
                    // gbDossierEstEntiteFrm is false.
                    szRequete = RenvQrySelectCtrl01.szQryCtrlCompteTiersAndOthers(szRenvCodeDossierEntiteFrm(), 6, null, false); // 6: the account type Comptes01 gives the FD category
                    // The third argument names the table the result is loaded into, here
                    // "Comptes". Each helper keeps its own loaded data for its combo.
                    clsForDataComboCptAuxFD.LoadDatas(oSqlConnectionLoc, szRequete, "Comptes");
                    // Binds dbcPrdFDCompteAux to the loaded accounts, passing the label column
                    // first and the account column second. The last argument is left null, as in
                    // every binding in this method.
                    clsForDataComboCptAuxFD.ConnectDbComboToDatas(dbcPrdFDCompteAux, "cptLibelleCompte001", "cptCompte", null);

                    // Il faut récupérer les sections analytiques saisissables 
                    if (gbComptaAnalytiqueFrm)
                    {
                        // Nested inside the entity test, so the sections are loaded only when the
                        // dossier is an entity and analytic accounting is on.
                        // AddHandlerToControlsProduitTPFD disables dbcPrdFDSectAnaAux in both of
                        // the other cases, so the combo is never enabled while left empty.
                        szRequete = RenvQrySelectCtrl01.szQryCtrlSectionsAnalytiques(szRenvCodeDossierEntiteFrm(), false, null, ConstantsTypes.EnumCodeSectionAnalytiqueSaisie.Libelle);
                        clsForDataComboSectAnaFD.LoadDatas(oSqlConnectionLoc, szRequete, "SectionsAnalytiques");
                        clsForDataComboSectAnaFD.ConnectDbComboToDatas(dbcPrdFDSectAnaAux, "cszNameFieldSeaLibelleCodeSection001", "seaCodeSection", null);
                    }
                }

                // Il faut récupérer les missions pour MissionCode, DataCombo
                szRequete = RenvQrySelectCtrl01.szQryCtrlMissionCode(3, true); // 3: every mission code, as lettre de mission or not
                // This one mission query feeds four combos: TP, PACK, BULI and Remise. Each has
                // its own helper object, so the query runs four times and every combo gets its own
                // loaded table rather than sharing one.
                clsForDataComboMissionCodePrdTP.LoadDatas(oSqlConnectionLoc, szRequete, "MissionCode");
                clsForDataComboMissionCodePrdTP.ConnectDbComboToDatas(dbcPrdMissionTP, "micNomCodeMission001", "micNoEnreg", null);

                // Same query and same columns as the TP mission combo, loaded again for the PACK
                // combo through a separate helper.
                clsForDataComboMissionCodePrdPACK.LoadDatas(oSqlConnectionLoc, szRequete, "MissionCode");
                clsForDataComboMissionCodePrdPACK.ConnectDbComboToDatas(dbcPrdMissionPACK, "micNomCodeMission001", "micNoEnreg", null);

                // Third load of the mission list, for the BULI mission combo.
                clsForDataComboMissionCodePrdBULI.LoadDatas(oSqlConnectionLoc, szRequete, "MissionCode");
                clsForDataComboMissionCodePrdBULI.ConnectDbComboToDatas(dbcPrdMissionBULI, "micNomCodeMission001", "micNoEnreg", null);

                // Fourth load of the mission list, for the Remise mission combo.
                clsForDataComboMissionCodePrdRemise.LoadDatas(oSqlConnectionLoc, szRequete, "MissionCode");
                clsForDataComboMissionCodePrdRemise.ConnectDbComboToDatas(dbcPrdMissionRemise, "micNomCodeMission001", "micNoEnreg", null);

                // Il faut récupérer les produits de type Qualitatif de nams pour PteNoEnregPrdQualitatif
                szRequete = RenvQrySelectCtrl01.szQryCtrlProduitsWithCodeCategorie("QUALITATIFNAM", false, ConstantsTypes.EnumCodeProduitSaisie.Libelle, false, null);
                // The QUALITATIFNAM product query is built once and loaded twice, once for the TP
                // qualitative criterion combo and once for the BULI one.
                clsForDataComboQualitatPrdTP.LoadDatas(oSqlConnectionLoc, szRequete, "Produits");
                clsForDataComboQualitatPrdTP.ConnectDbComboToDatas(dbcCritereQualitatifTP, "prdNomCodeProduit0001", "prdNoEnreg", null);

                // Second load of the same QUALITATIFNAM product list, this time for
                // dbcCritereQualitatifBULI.
                clsForDataComboQualitatPrdBULI.LoadDatas(oSqlConnectionLoc, szRequete, "Produits");
                clsForDataComboQualitatPrdBULI.ConnectDbComboToDatas(dbcCritereQualitatifBULI, "prdNomCodeProduit0001", "prdNoEnreg", null);

                //Il faut récupérer les Produits Regroupement pour Regroupement
                szRequete = RenvQrySelectCtrl01.szQryCtrlProduitsForProduitRegrptDevisPM(100, null, true, ConstantsTypes.EnumCodeProduitSaisie.Libelle, false, null, null);
                // The regrouping product list feeds both the TP and the BULI regrouping combos. It
                // is bound on prdNomCodeTypeProduit0001, whereas the other product combos use
                // prdNomCodeProduit0001 or prdLibelleProduit.
                clsForDataComboPteNoEnregPrdRegrpt.LoadDatas(oSqlConnectionLoc, szRequete, "Produits");
                clsForDataComboPteNoEnregPrdRegrpt.ConnectDbComboToDatas(dbcPteNoEnregPrdRegrptTP, "prdNomCodeTypeProduit0001", "prdNoEnreg", null);

                // Second load of the regrouping product query, for the BULI regrouping combo.
                clsForDataComboPteNoEnregPrdRegrptBULI.LoadDatas(oSqlConnectionLoc, szRequete, "Produits");
                clsForDataComboPteNoEnregPrdRegrptBULI.ConnectDbComboToDatas(dbcPteNoEnregPrdRegrptBULI, "prdNomCodeTypeProduit0001", "prdNoEnreg", null);

                // Il faut récupérer les produits de type Temps de pour PteNoEnregPrdQualification
                szRequete = RenvQrySelectCtrl01.szQryCtrlProduitsWithCodeCategorie("T", true, ConstantsTypes.EnumCodeProduitSaisie.Libelle, false, null);
                // Products of category "T" are queried with true as the second argument, while the
                // QUALITATIFNAM query above passes false. The result is bound to
                // dbcPteNoEnregPrdQualification.
                clsForDataComboPteNoEnregPrdQualification.LoadDatas(oSqlConnectionLoc, szRequete, "Produits");
                clsForDataComboPteNoEnregPrdQualification.ConnectDbComboToDatas(dbcPteNoEnregPrdQualification, "prdNomCodeProduit0001", "prdNoEnreg", null);

                // Il faut récupérer les frequences pour MissionBudget,Unité, DataCombo
                szRequete = RenvQrySelectCtrl01.szQryCtrlPeriodicitePriberelOrFacturation(1, 3, true); // as the other periodicity combos load it
                // Loads the periodicity list into the "Periodicite" table and binds it to
                // dbcPteNoEnregMbu on the mbuNoEnreg column.
                clsForDataComboPteNoEnregMbu.LoadDatas(oSqlConnectionLoc, szRequete, "Periodicite");
                clsForDataComboPteNoEnregMbu.ConnectDbComboToDatas(dbcPteNoEnregMbu, "mbuNomCodePeriodicite001", "mbuNoEnreg", null);

                // Il faut récupérer les collaborateurs liés au Planning
                szRequete = RenvQrySelectCtrl01.szQryCtrlCollaborateur(null, (int)EnumChoixCollaboActifInactif.ActifInactif, true, null, null);
                // Collaborators are queried with EnumChoixCollaboActifInactif.ActifInactif, so the
                // combo lists active and inactive ones alike and is keyed on colNoEnreg.
                clsForDataComboPteNoEnregCol.LoadDatas(oSqlConnectionLoc, szRequete, "Collaborateurs");
                clsForDataComboPteNoEnregCol.ConnectDbComboToDatas(dbcPteNoEnregCol, "colNomCodeCollabo0001", "colNoEnreg", null);

                // Il faut récupérer les produits de Mode de valorisation
                szRequete = RenvQrySelectCtrl01.szQryCtrlProduitsModeValorisation(true, ConstantsTypes.EnumCodeProduitSaisie.Libelle, false, null);
                // The valuation-mode products are bound on prdLibelleProduit, not on a combined
                // code-and-name column, to the LM combo dbcPteNoEnregPrdModeValorisationLM.
                clsForDataComboPteNoEnregPrdModeValorisation.LoadDatas(oSqlConnectionLoc, szRequete, "Produits");
                clsForDataComboPteNoEnregPrdModeValorisation.ConnectDbComboToDatas(dbcPteNoEnregPrdModeValorisationLM, "prdLibelleProduit", "prdNoEnreg", null);

                // Il faut récupérer les produits de Valorisation regroupement coala pour PrdValorisationRegrpt
                szRequete = RenvQrySelectCtrl01.szQryCtrlProduitsValorProdRegrpt(true, ConstantsTypes.EnumCodeProduitSaisie.Libelle, false, null);
                // One grouping-valuation query is loaded twice, for the TP combo and for the BULI
                // combo, each through its own helper.
                clsForDataComboPteNoEnregPrdValorProdRegrptTP.LoadDatas(oSqlConnectionLoc, szRequete, "Produits");
                clsForDataComboPteNoEnregPrdValorProdRegrptTP.ConnectDbComboToDatas(dbcPteNoEnregPrdValorProdRegrptTP, "prdLibelleProduit", "prdNoEnreg", null);

                // Second load of the grouping-valuation product list, for
                // dbcPteNoEnregPrdValorProdRegrptBULI.
                clsForDataComboPteNoEnregPrdValorProdRegrptBULI.LoadDatas(oSqlConnectionLoc, szRequete, "Produits");
                clsForDataComboPteNoEnregPrdValorProdRegrptBULI.ConnectDbComboToDatas(dbcPteNoEnregPrdValorProdRegrptBULI, "prdLibelleProduit", "prdNoEnreg", null);

                // Il faut récupérer les produits pour type facture Nams
                szRequete = RenvQrySelectCtrl01.szQryCtrlProduitsTypeFactureNam(true, ConstantsTypes.EnumCodeProduitSaisie.Libelle, false, null);
                // Last list loaded before the connection is closed. The invoice-type products are
                // bound to dbcPteNoEnregPrdTypeFactureNam.
                clsForDataComboPteNoEnregPrdTypeFactureNam.LoadDatas(oSqlConnectionLoc, szRequete, "Produits");
                clsForDataComboPteNoEnregPrdTypeFactureNam.ConnectDbComboToDatas(dbcPteNoEnregPrdTypeFactureNam, "prdLibelleProduit", "prdNoEnreg", null);

                //============================================================
                // 11/02/2021 : Nouveau école base de données Sql Server by ADO.Net de Microsoft
                // Fermeture de la base de donnée en SQL Server
                ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(oSqlConnectionLoc);
            }

            /// <summary>
            /// Reloads the family combo for one category on its own short-lived connection. When a
            /// family record number is given, it is selected once the list is bound. Example: a
            /// call with a category code and 12 lists that category's families and selects
            /// famNoEnreg 12. A call with null leaves the combo on whatever selection the binding
            /// gives.
            /// </summary>
            private void LoadDbCombosFamilleFDTP(string szCodeCategorieArg, int? vlNoEnregFamArg)
            {
                string szRequete;
                // Local connection, filled by the open call and released by the close call at the
                // end of this method, so it never outlives one reload.
                SqlConnection oSqlConnectionLoc = null;

                // ==========================================================================
                // 08/04/2009 : Récupération des famillases
                // ---------------------------------------------------------------------------
                // Il faut récupérer les famillases saisissables 
                //============================================================
                // 11/02/2021 : Nouveau école base de données Sql Server by ADO.Net de Microsoft
                // Ouverture de la base de donnée SQL Server
                ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref oSqlConnectionLoc, (int)ConstantsTypes.EnumTypeConnectionSql.TrustedConnectionOrUserId);

                // The query depends only on szCodeCategorieArg, so the combo shows just the
                // families of the category passed in.
                szRequete = RenvQrySelectCtrl01.szQryCtrlFamilleWithCategorie(szCodeCategorieArg);
                // Loads the families into the "Famille" table of clsForDataComboFamillePrd,
                // replacing what the helper held for the previous category.
                clsForDataComboFamillePrd.LoadDatas(oSqlConnectionLoc, szRequete, "Famille");
                // Binds dbcFamilleActivite so it shows famCodeFamille and carries famNoEnreg, the
                // column the preselection below is matched against.
                clsForDataComboFamillePrd.ConnectDbComboToDatas(dbcFamilleActivite, "famCodeFamille", "famNoEnreg", null);

                // bTesteIsNull decides whether a record number was supplied. Only a non-null value
                // leads to a preselection.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(vlNoEnregFamArg))
                {
                    // Runs after the binding on purpose: SelectedValue can only match an item once
                    // the combo's data source holds the loaded families.
                    dbcFamilleActivite.SelectedValue = vlNoEnregFamArg;
                }

                //============================================================
                // 11/02/2021 : Nouveau école base de données Sql Server by ADO.Net de Microsoft
                // Fermeture de la base de donnée en SQL Server
                ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(oSqlConnectionLoc);
            }

            /// <summary>
            /// Runs before the form closes. bCanLeaveCurrentDataOnTreeViewFrm is asked with the
            /// closeForm action and decides whether the current tree view data may be left.
            /// </summary>
            private void FrmGestionCodeProduits01_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
            {
                // Si il y a eu des modifications alors il faut faire un saisie période d'abord
                if (!bCanLeaveCurrentDataOnTreeViewFrm(ConstantsTypes.EnumUserActionOnForm.closeForm))
                {
                    // Setting Cancel keeps the form open, so FormClosed does not run and the
                    // database connection closed there stays open.
                    e.Cancel = true;
                    return;
                }
            }

            /// <summary>
            /// Runs only after closing was not cancelled. It resets the tree view load flag and
            /// closes the ADO database held in ArgumentsDAO.strArg.strTbaSql.
            /// </summary>
            private void FrmGestionCodeProduits01_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
            {
                // Cleared so the tree view is treated as not loaded once the form is gone.
                gbLoadTreeViewFrm = false;

                // Fermeture de la base de données Premium par ADO 
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
            }

            /// <summary>
            /// Reads the DevisPMAffichageOptionsInCoala parameter at most once per form instance,
            /// using gbReadAffichageOptionsDevisPM as a guard. The first call reads the value
            /// through bRechBooleanParameterWithJalterio and stores it in
            /// gbAffichageOptionsDevisPM. Later calls keep the cached value and do no read.
            /// </summary>
            private void ReadReadAffichageOptionsDevisPMForForm(ConstantsTypes.StruArg strArgArg)
            {
                // The guard flag stays false until a read has been done, so only the first call of
                // this method reaches the parameter store.
                if (!gbReadAffichageOptionsDevisPM)
                {
                    // On lit la valeur du paramétre
                    gbAffichageOptionsDevisPM = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.DevisPMAffichageOptionsInCoala, ConstantsTypes.EnumCloseDatabase.Yes);
                    // Set after the value is stored, so every later call skips the read and
                    // TransfererDatasToStruGestProdLoadFrm keeps using the cached value.
                    gbReadAffichageOptionsDevisPM = true;
                }

            }

            /// <summary>
            /// Copies what the tree view loader needs into the StruGestProdLoadForm passed by ref.
            /// Because it is a struct, the ref is what lets the caller see the filled fields. It
            /// carries the shared arguments, the trvActivites tree, the filter, the dossier and
            /// history flags, the expand choice, the valuation date, the dossier or entity code and
            /// the context menus. The DevisPM option flag is copied last.
            /// </summary>
            private void TransfererDatasToStruGestProdLoadFrm(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg)
            {
                // Copies the shared ArgumentsDAO.strArg, which then goes on to the tree view
                // loader together with the form's own fields.
                strGestProdLoadFormArg.strArg = ArgumentsDAO.strArg;
                strGestProdLoadFormArg.trvTreeView = trvActivites;
                strGestProdLoadFormArg.strFiltrePrcp01 = gStrFiltrePrcp01;
                strGestProdLoadFormArg.bDossierEstEntite = gbDossierEstEntiteFrm;
                strGestProdLoadFormArg.bAffficherDatasHistoHdd = gbAffficherDatasHistoHdd;
                // The expand checkbox state is turned into a plain bool by two library helpers, so
                // the struct always gets true or false.
                strGestProdLoadFormArg.bExpandTreeView = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkExpandTreeview, false));
                //1625
                strGestProdLoadFormArg.vDateValorisationPackNam = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDateValorisationPackNam.Text, true));
                // Uses szRenvCodeDossierEntiteFrm, the same code the FD account and section
                // queries are built with, so the tree view and the combos use the same dossier or
                // entity.
                strGestProdLoadFormArg.szCodeDossierDosOrEnt = szRenvCodeDossierEntiteFrm();
                // The context menus handed on here are the form's own instances, one per tree
                // level and product kind, for the loader to attach to the nodes it builds.
                strGestProdLoadFormArg.contextMenuTPNiv01 = contextMenuTPNiv01Frm;
                strGestProdLoadFormArg.contextMenuTPNivFam = contextMenuTPNivFamFrm;
                strGestProdLoadFormArg.contextMenuFDNiv01 = contextMenuFDNiv01Frm;
                strGestProdLoadFormArg.contextMenuFDNivFam = contextMenuFDNivFamFrm;
                strGestProdLoadFormArg.contextMenuPackNamNiv01 = contextMenuPackNamNiv01Frm;
                strGestProdLoadFormArg.contextMenuQualitatifNamNiv01 = contextMenuQualitatifNamNiv01Frm;
                strGestProdLoadFormArg.contextMenuCoeffQualitatNamNiv01 = contextMenuCoeffQualitatNamNiv01Frm;
                strGestProdLoadFormArg.contextMenuEcritureNamNiv01 = contextMenuEcritureNamNiv01Frm;
                strGestProdLoadFormArg.contextMenuFactureNamNiv01 = contextMenuFactureNamNiv01Frm;
                strGestProdLoadFormArg.contextMenuRemiseNiv01 = contextMenuRemiseNiv01Frm;
                //Affichage des options dans le devis PM
                ReadReadAffichageOptionsDevisPMForForm(strGestProdLoadFormArg.strArg);
                // Takes the cached flag that the call above has just made sure is read.
                strGestProdLoadFormArg.bAffichageOptionsDevisPM = gbAffichageOptionsDevisPM;
            }

            /// <summary>
            /// Tells whether the site distance controls may be edited: false when the form is
            /// read-only or the user lacks billing admin rights, true otherwise. Examples:
            /// read-only and admin gives false; not read-only but not admin gives false; not
            /// read-only and admin gives true.
            /// </summary>
            private bool bEnableControlsDistKMSiteDossFrm()
            {
                // Starts false; both branches below overwrite it, so this starting value is never
                // what gets returned.
                bool Isenable = false;

                // Test sur les droits d'accés ni lect seul, ni admin
                if ((gbDroitsLectureSeuleFrm) || (!gbDroitAdministrateurFacturation))
                {
                    // Either of the two conditions is enough to lock the controls, so admin rights
                    // do not lift the read-only state.
                    Isenable = false;

                }
                else
                {
                    Isenable = true;

                }
                // AddHandlerToControlsDistKMSiteDossFrm uses this result both for the Enabled
                // state and for whether it subscribes the Validated handler.
                return Isenable;
            }

            /// <summary>
            /// Applies the rights check to the site distance controls. The text box and the four
            /// grid buttons all take the same Enabled value. The Validated handler is subscribed
            /// only when the controls are enabled, so a user without the rights never triggers
            /// controlDistKmSiteDoss_Validated.
            /// </summary>
            private void AddHandlerToControlsDistKMSiteDossFrm()
            {
                bool bEnableControlsLoc = false;

                // The rights are evaluated once, so the Enabled states and the handler
                // subscription below all use the same value.
                bEnableControlsLoc = bEnableControlsDistKMSiteDossFrm();

                // ---------------------------------------------------------------------
                // Controls des distances KM de sites de dossiers
                // ---------------------------------------------------------------------
                txtDistanceKilomAllEntAllColl.Enabled = bEnableControlsLoc;

                // Redisplay, add, delete and reset of the distance grid follow the same rights as
                // the text box.
                cmdReafficherGridDistKmSiteDoss.Enabled = bEnableControlsLoc;
                cmdAjoutLineDistKmSiteDoss.Enabled = bEnableControlsLoc;
                cmdSupprLineDistKmSiteDoss.Enabled = bEnableControlsLoc;
                cmdRazGridDistKmSiteDoss.Enabled = bEnableControlsLoc;

                // No handler is subscribed when the controls are disabled; those controls cannot
                // be validated by the user anyway.
                if (bEnableControlsLoc)
                {
                    // Les zones de contenu
                    txtDistanceKilomAllEntAllColl.Validated += controlDistKmSiteDoss_Validated;
                }
            }

            /// <summary>
            /// Sets up the product, family and activity inputs in one of two ways. With read-only
            /// rights every listed control is disabled and no handler is subscribed. Otherwise the
            /// same inputs get controlProduitTPFD_Validating, and afterwards only the FD account,
            /// analytic section and all-entity period controls are disabled, depending on the
            /// entity and analytic accounting flags. The family name fields and the tariff, period,
            /// category, qualitative, pack and regrouping buttons are handled only in the read-only
            /// branch.
            /// </summary>
            private void AddHandlerToControlsProduitTPFD()
            {
                // The two branches are exclusive: a read-only form gets only disabled controls and
                // never the Validating handler, and an editable form keeps its controls' enabled
                // state except for the entity and analytic cases at the end.
                if (gbDroitsLectureSeuleFrm)
                {

                    // Disabling the inputs themselves, not only the save buttons, stops any edit
                    // from starting in read-only mode.
                    optTypeActiviteExterne.Enabled = false;
                    optTypeActiviteInterne.Enabled = false;
                    chkActiviteNonFacturableTP.Enabled = false;
                    chkPrdVerrouilleTP.Enabled = false;
                    chkPrdVerrouilleBULI.Enabled = false;
                    chkPrdVerrouilleEspaceExpert.Enabled = false;

                    // Lettre de mission 01/11/2009
                    chkPrdLettreDeMissionTP.Enabled = false;
                    chkPrdLettreDeMissionBULI.Enabled = false;
                    // Fin Lettre de mission 01/11/2009

                    // 01/08/2019 : début : #25
                    chkPrdActiviteEE.Enabled = false;
                    chkPrdEvenementEE.Enabled = false;
                    chkPteTypeAssembleeGeneraleTP.Enabled = false;
                    chkPtePrestationDevisNonFacturableTP.Enabled = false;
                    chkPtePrestationDevisNonFacturableBULI.Enabled = false;

                    // 20,09,2019 Gestion Prestation effectuée par le CLIENT
                    chkPtePrestationEffectueeParClientDevisBULI.Enabled = false;
                    chkPtePrestationLieeLogicielComptabiliteBULI.Enabled = false;
                    chkPtePrestationEffectueeParClientDevisTP.Enabled = false;
                    chkPtePrestationLieeLogicielComptabiliteTP.Enabled = false;

                    chkPtePrestationProduitRegroupementTP.Enabled = false;
                    chkPteAffectationToAllMissionsDevisTP.Enabled = false;
                    chkPtePrestationProduitRegroupementBULI.Enabled = false;
                    chkPteAffectationToAllMissionsDevisBULI.Enabled = false;
                    chkPteTypeSaisieTVATP.Enabled = false;
                    chkPteTypeLiasseFiscaleTP.Enabled = false;
                    chkPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis.Enabled = false;
                    chkPrdAfficherListeAbsence.Enabled = false;
                    chkPrdMotifAbsence.Enabled = false;
                    // 01/08/2019 : fin : #25
                    chkProdFDAvecCompteAuxiliaire.Enabled = false;
                    chkPrdFDFacturationFDSansTva.Enabled = false;
                    txtProdFDTauxTVA.Enabled = false;
                    txtLibelleActivite.Enabled = false;
                    txtCommentaireProduitTP.Enabled = false;
                    txtCommentaireProduitFD.Enabled = false;
                    txtCommentaireProduitPackNam.Enabled = false;
                    txtCommentaireProduitQualitat.Enabled = false;
                    txtCommentaireProduitRemise.Enabled = false;
                    txtCommentaireProduitBULI.Enabled = false;
                    txtPteNombreStandardLettreMissionTP.Enabled = false;
                    txtPteQuantiteForfaitActiviteLettreMission.Enabled = false;
                    txtPteValeurCoefficientCritereQualitat.Enabled = false;
                    txtPteNombreSecondesParOperationDevisBULI.Enabled = false;
                    // Famille
                    txtNomFamilleFD.Enabled = false;
                    // The family fields appear only in this branch. In the editable branch they
                    // keep their existing state and get no controlProduitTPFD_Validating handler.
                    chkFamFDAvecCompteAuxiliaire.Enabled = false;
                    txtNomFamilleTP.Enabled = false;
                    dbcFamilleActivite.Enabled = false;
                    // ===========================
                    // 21/07/2015 # 697 ABAISSER
                    // ---------------------------
                    dbcPrdFDCompteAux.Enabled = false;
                    dbcPrdFDSectAnaAux.Enabled = false;
                    // ===========================
                    // 24/07/2015 # 699 ABAISSER
                    // ---------------------------
                    dbcPrdMissionTP.Enabled = false;
                    // ================================
                    // 23/06/2016 # 862 PACK nams
                    // --------------------------------
                    dbcPrdMissionPACK.Enabled = false;
                    chkPteAffectationToAllMissionsDevisPack.Enabled = false;
                    txtPteNombreStandardLettreMissionPack.Enabled = false;
                    // =================
                    dbcPrdMissionBULI.Enabled = false;
                    // ================================
                    // 23/08/2016 # 883 REMISE nams
                    // --------------------------------
                    dbcPrdMissionRemise.Enabled = false;
                    chkPteAffectationToAllMissionsDevisRemise.Enabled = false;
                    txtPteNombreStandardLettreMissionRemise.Enabled = false;
                    // =================
                    dbcCritereQualitatifTP.Enabled = false;
                    dbcCritereQualitatifBULI.Enabled = false;
                    // ===========================
                    // 21/07/2015 # 478 BAISSER
                    // ---------------------------
                    dbcPteNoEnregPrdRegrptTP.Enabled = false;
                    dbcPteNoEnregPrdRegrptBULI.Enabled = false;
                    // ===========================
                    // 01/07/2015 # 694 BAISSER
                    // ---------------------------
                    dbcPteNoEnregPrdTypeFactureNam.Enabled = false;
                    dbcPteNoEnregPrdTypeEcritureNam.Enabled = false;

                    dbcPteNoEnregPrdQualification.Enabled = false;
                    txtPteQuantieme.Enabled = false;
                    dbcPteNoEnregMbu.Enabled = false;
                    dbcPteNoEnregCol.Enabled = false;
                    chkPteForfaitActiviteTP.Enabled = false;
                    chkPteAffectationToAllModelesDevis.Enabled = false;
                    chkPteAjoutAutomPrestationOnModeleDevis.Enabled = false;
                    chkPtePrestationAjoutableDansPrestationsMissionDevis.Enabled = false;
                    chkPtePrestationVisibleInDimTravailDevis.Enabled = false;
                    // ===========================
                    // 21/07/2015 # 947 LM BAISSER
                    // ---------------------------
                    dbcPteNoEnregPrdModeValorisationLM.Enabled = false;
                    //1625
                    dbcPteNoEnregPrdValorProdRegrptTP.Enabled = false;
                    dbcPteNoEnregPrdValorProdRegrptBULI.Enabled = false;
                    chkPtePrestationForEnteteDevisDimTravailNam.Enabled = false;
                    chkPtePrestationForMissionDevisPrestationNam.Enabled = false;

                    // The tariff, period, category, qualitative, pack and regrouping buttons are
                    // disabled only here. The editable branch does not change their state.
                    cmdAjouterTarifTarifDegr.Enabled = false;
                    cmdSauverTarifTarifDegr.Enabled = false;
                    cmdSupprimerTarifTarifDegr.Enabled = false;
                    cmdSauverTarifTarifVolu.Enabled = false;
                    cmdSupprimerTarifTarifVolu.Enabled = false;
                    cmdAjouterTarifTarifVolu.Enabled = false;
                    // Historique de sauvegarde des familles le 23/03/2010
                    cmdAjoutPeriodeTarifDegr.Enabled = false;
                    cmdSupprPeriodeTarifDegr.Enabled = false;
                    cmdSauverPeriodeTarifVolu.Enabled = false;
                    cmdAjoutPeriodeTarifVolu.Enabled = false;
                    cmdSupprPeriodeTarifVolu.Enabled = false;
                    cmdSauverPeriodeTarifDegr.Enabled = false;
                    // Fin Historique de sauvegarde des familles le 23/03/2010
                    // Période histo site des activités le 23/03/2010
                    cmdSauverPeriodeActiviteAllEntAllDos.Enabled = false;
                    // The all-entity period buttons are also disabled in the editable branch when
                    // the dossier is not an entity.
                    cmdAjoutPeriodeActiviteAllEntAllDos.Enabled = false;
                    cmdSupprPeriodeActiviteAllEntAllDos.Enabled = false;

                    cmdSauverPeriodeActiviteEntDos.Enabled = false;
                    cmdAjoutPeriodeActiviteEntDos.Enabled = false;
                    cmdSupprPeriodeActiviteEntDos.Enabled = false;
                    // Fin Période histo site des activités le 23/03/2010

                    cmdSauverProduitCategComptable.Enabled = false;
                    cmdCheckProduitCategComptable.Enabled = false;
                    cmdUncheckProduitCategComptable.Enabled = false;

                    // ============================================================
                    // 30/03/2018 : Gérer le module Qualitatif Facturable
                    cmdAjoutActiviteQualitat.Enabled = false;
                    cmdSupprActiviteQualitat.Enabled = false;
                    cmdSauverActiviteQualitat.Enabled = false;
                    // Fin : Gérer le module Qualitatif Facturable
                    //============================================================

                    //============================================================
                    // 30/01/2019 : Gérer le module Pack
                    cmdAjoutActivitePack.Enabled = false;
                    cmdSupprActivitePack.Enabled = false;
                    cmdSauverActivitePack.Enabled = false;
                    // Fin : Gérer le module Pack
                    //============================================================

                    //============================================================
                    // 05/08/2019 : Activités Qualifications par activités
                    cmdAjoutPrestationsProdRegrpt.Enabled = false;
                    cmdSupprPrestationsProdRegrpt.Enabled = false;
                    cmdSauverPrestationsProdRegrpt.Enabled = false;
                    // Fin : Activités Qualifications par activités
                    //============================================================
                    //============================================================
                    // 30/08/2019
                    cmdAjoutPeriodeHistoDos.Enabled = false;
                    cmdSupprPeriodeHistoDos.Enabled = false;
                    cmdSauverPeriodeHistoDos.Enabled = false;
                    //============================================================
                    //============================================================
                    // 12/09/2019
                    ConcatActiviteLibelle.Enabled = false;
                    //============================================================
                }
                else
                {
                    // ------------------------------------------------------------------------
                    // Test de saisie sur la période pour les controles de saisies
                    // Ceux qui nécessite une admin ou d'être sur la dernière période
                    //     pour accéder aux saisies période
                    // ------------------------------------------------------------------------
                    optTypeActiviteExterne.Validating += controlProduitTPFD_Validating;
                    // Every input gets the same handler. It receives the control as sender, so one
                    // method serves them all and is raised whenever one of these controls
                    // validates.
                    optTypeActiviteInterne.Validating += controlProduitTPFD_Validating;
                    chkActiviteNonFacturableTP.Validating += controlProduitTPFD_Validating;
                    chkPrdVerrouilleTP.Validating += controlProduitTPFD_Validating;
                    chkPrdVerrouilleBULI.Validating += controlProduitTPFD_Validating;
                    chkPrdVerrouilleEspaceExpert.Validating += controlProduitTPFD_Validating;
                    // Lettre de mission 01/11/2009
                    chkPrdLettreDeMissionTP.Validating += controlProduitTPFD_Validating;
                    chkPrdLettreDeMissionBULI.Validating += controlProduitTPFD_Validating;
                    // Fin Lettre de mission 01/11/2009
                    // 01/08/2019 : début : #25
                    chkPrdActiviteEE.Validating += controlProduitTPFD_Validating;
                    chkPrdEvenementEE.Validating += controlProduitTPFD_Validating;
                    chkPteTypeAssembleeGeneraleTP.Validating += controlProduitTPFD_Validating;

                    chkPtePrestationDevisNonFacturableTP.Validating += controlProduitTPFD_Validating;
                    chkPtePrestationDevisNonFacturableBULI.Validating += controlProduitTPFD_Validating;

                    // 20/09/2019 Gestion Prestation effectuée par le CLIENT
                    chkPtePrestationEffectueeParClientDevisBULI.Validating += controlProduitTPFD_Validating;
                    chkPtePrestationLieeLogicielComptabiliteBULI.Validating += controlProduitTPFD_Validating;
                    chkPtePrestationEffectueeParClientDevisTP.Validating += controlProduitTPFD_Validating;
                    chkPtePrestationLieeLogicielComptabiliteTP.Validating += controlProduitTPFD_Validating;

                    chkPtePrestationProduitRegroupementTP.Validating += controlProduitTPFD_Validating;
                    chkPteAffectationToAllMissionsDevisTP.Validating += controlProduitTPFD_Validating;
                    chkPtePrestationProduitRegroupementBULI.Validating += controlProduitTPFD_Validating;
                    chkPteAffectationToAllMissionsDevisBULI.Validating += controlProduitTPFD_Validating;
                    chkPteTypeSaisieTVATP.Validating += controlProduitTPFD_Validating;
                    chkPteTypeLiasseFiscaleTP.Validating += controlProduitTPFD_Validating;
                    chkPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis.Validating += controlProduitTPFD_Validating;
                    chkPrdAfficherListeAbsence.Validating += controlProduitTPFD_Validating;
                    chkPrdMotifAbsence.Validating += controlProduitTPFD_Validating;
                    // 01/08/2019 : fin : #25
                    chkProdFDAvecCompteAuxiliaire.Validating += controlProduitTPFD_Validating;
                    chkPrdFDFacturationFDSansTva.Validating += controlProduitTPFD_Validating;
                    txtProdFDTauxTVA.Validating += controlProduitTPFD_Validating;

                    // Subscribed with +=, so each call of this method adds one more subscription
                    // to each control.
                    txtLibelleActivite.Validating += controlProduitTPFD_Validating;

                    txtCommentaireProduitTP.Validating += controlProduitTPFD_Validating;
                    txtCommentaireProduitFD.Validating += controlProduitTPFD_Validating;
                    txtCommentaireProduitPackNam.Validating += controlProduitTPFD_Validating;
                    txtCommentaireProduitQualitat.Validating += controlProduitTPFD_Validating;
                    txtCommentaireProduitRemise.Validating += controlProduitTPFD_Validating;
                    txtCommentaireProduitBULI.Validating += controlProduitTPFD_Validating;

                    txtPteNombreStandardLettreMissionTP.Validating += controlProduitTPFD_Validating;
                    txtPteQuantiteForfaitActiviteLettreMission.Validating += controlProduitTPFD_Validating;
                    txtPteValeurCoefficientCritereQualitat.Validating += controlProduitTPFD_Validating;
                    txtPteNombreSecondesParOperationDevisBULI.Validating += controlProduitTPFD_Validating;

                    // The family combo is validated like the other inputs, while its list itself
                    // is reloaded separately through LoadDbCombosFamilleFDTP.
                    dbcFamilleActivite.Validating += controlProduitTPFD_Validating;
                    // ===========================
                    // 21/07/2015 # 697 ABAISSER
                    // ---------------------------
                    dbcPrdFDCompteAux.Validating += controlProduitTPFD_Validating;
                    dbcPrdFDSectAnaAux.Validating += controlProduitTPFD_Validating;
                    // ===========================
                    // 24/07/2015 # 699 ABAISSER
                    // ---------------------------
                    dbcPrdMissionTP.Validating += controlProduitTPFD_Validating;
                    // ================================
                    // 23/06/2016 # 862 PACK nams
                    // --------------------------------
                    dbcPrdMissionPACK.Validating += controlProduitTPFD_Validating;
                    chkPteAffectationToAllMissionsDevisPack.Validating += controlProduitTPFD_Validating;
                    txtPteNombreStandardLettreMissionPack.Validating += controlProduitTPFD_Validating;
                    // =================			
                    dbcPrdMissionBULI.Validating += controlProduitTPFD_Validating;
                    // ================================
                    // 23/08/2016 # 883 REMISE nams
                    // --------------------------------
                    dbcPrdMissionRemise.Validating += controlProduitTPFD_Validating;
                    chkPteAffectationToAllMissionsDevisRemise.Validating += controlProduitTPFD_Validating;
                    txtPteNombreStandardLettreMissionRemise.Validating += controlProduitTPFD_Validating;
                    // =================
                    dbcCritereQualitatifTP.Validating += controlProduitTPFD_Validating;
                    dbcCritereQualitatifBULI.Validating += controlProduitTPFD_Validating;
                    // ===========================
                    // 21/07/2015 # 478 BAISSER
                    // ---------------------------
                    dbcPteNoEnregPrdRegrptTP.Validating += controlProduitTPFD_Validating;
                    dbcPteNoEnregPrdRegrptBULI.Validating += controlProduitTPFD_Validating;
                    // ===========================
                    // 01/07/2015 # 694 BAISSER
                    // ---------------------------
                    dbcPteNoEnregPrdTypeFactureNam.Validating += controlProduitTPFD_Validating;
                    dbcPteNoEnregPrdTypeEcritureNam.Validating += controlProduitTPFD_Validating;

                    dbcPteNoEnregPrdQualification.Validating += controlProduitTPFD_Validating;
                    txtPteQuantieme.Validating += controlProduitTPFD_Validating;
                    dbcPteNoEnregMbu.Validating += controlProduitTPFD_Validating;
                    dbcPteNoEnregCol.Validating += controlProduitTPFD_Validating;
                    chkPteForfaitActiviteTP.Validating += controlProduitTPFD_Validating;
                    chkPteAffectationToAllModelesDevis.Validating += controlProduitTPFD_Validating;
                    chkPteAjoutAutomPrestationOnModeleDevis.Validating += controlProduitTPFD_Validating;
                    chkPtePrestationAjoutableDansPrestationsMissionDevis.Validating += controlProduitTPFD_Validating;
                    chkPtePrestationVisibleInDimTravailDevis.Validating += controlProduitTPFD_Validating;
                    // ===========================
                    // 21/07/2015 # 947 LM BAISSER
                    // ---------------------------
                    dbcPteNoEnregPrdModeValorisationLM.Validating += controlProduitTPFD_Validating;
                    //1625
                    dbcPteNoEnregPrdValorProdRegrptTP.Validating += controlProduitTPFD_Validating;
                    dbcPteNoEnregPrdValorProdRegrptBULI.Validating += controlProduitTPFD_Validating;
                    chkPtePrestationForEnteteDevisDimTravailNam.Validating += controlProduitTPFD_Validating;
                    chkPtePrestationForMissionDevisPrestationNam.Validating += controlProduitTPFD_Validating;
                    //11/09/2019 : Gestion activités nams "Toutes catégories"
                    ConcatActiviteLibelle.Validating += controlProduitTPFD_Validating;

                    // ===========================
                    // 21/07/2015 # 697 ABAISSER
                    // ---------------------------
                    // Etat du Controle suivant droit et période d'acces
                    if (!gbDossierEstEntiteFrm)
                    {
                        // Matches LoadDbCombosCptSectAnaFDFrm, which loads the FD account and
                        // section combos only for an entity; outside that case they are disabled
                        // together with the all-entity period buttons.
                        dbcPrdFDCompteAux.Enabled = false;
                        dbcPrdFDSectAnaAux.Enabled = false;
                        cmdSauverPeriodeActiviteAllEntAllDos.Enabled = false;
                        cmdAjoutPeriodeActiviteAllEntAllDos.Enabled = false;
                        cmdSupprPeriodeActiviteAllEntAllDos.Enabled = false;

                    }
                    else
                    {
                        // The entity case with no analytic accounting, where the section combo was
                        // not loaded, so only that combo is disabled and the account combo stays
                        // enabled.
                        if (!gbComptaAnalytiqueFrm)
                        {
                            // The handler subscribed above stays on the combo, but while it is
                            // disabled it takes no focus and so does not validate.
                            dbcPrdFDSectAnaAux.Enabled = false;

                        }

                    }
                }
            }
        }

    }
}
