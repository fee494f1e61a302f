/*
 * Gathers the inputs of the mission-creation form into a StruRecondMission record, saves it on
 * confirm, and recomputes the payment-term fields whenever one of them changes. cmdValider_Click
 * builds a fresh record from the form and opens a connection. It fills the record in a fixed order
 * that ends with RensStruMissionForAddFrm, then calls bTesterDatasAndAddOneMissionCreer. That
 * call's boolean result decides whether the address, obligation categories, temporary grid row and
 * result file are written, and whether the form closes. Each payment-term handler rebuilds its own
 * record from the form and runs the same fill, recompute and write-back calls, but only while
 * gbTestZonesRgltFrm is true. SetTxtJourDateReglementFrm lowers that flag while it writes the day
 * box, and the write-back call receives the flag by ref, so it can change it too.
 */
using ADODB;
using CalneLia.BillingCore;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using System;
using System.Windows.Forms;
using System.ComponentModel;


namespace BillingDAO.Forms
{
    public partial class FrmAjoutMission01 : Form
    {
        /// <summary>
        /// Copies the form's controls into the table sub-structures of the record passed by ref.
        /// Text boxes go through vszRenvoieVariantChaine, date boxes are then passed to
        /// vRenvoieDateWithJJMMAAAA, and checkboxes are stored as integers through
        /// iRenvIntegerWithBoolean. In cmdValider_Click it runs after the dossier and payment-term
        /// fills and before the save call, so the save sees every value set here.
        /// </summary>
        private void RensStruMissionForAddFrm(ref StruRecondMission strRecondMissionArg)
        {
            //Table vwMissionsCollaborateurs
            strRecondMissionArg.strTablesMission.strMic.vszMicLibelleMission = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLibelleMissionMission.Text, true);
            strRecondMissionArg.strTablesMission.strMic.vszMicCodeMission = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeMissionMission.Text, true);
            //Table vueFichesMissionsActives
            strRecondMissionArg.strTablesMission.strMim.vszMimCodeMillesime = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeMillesimeMission.Text, true);
            // Each date is read as text first and only then converted, so an empty box reaches the
            // date helper in the form the string helper returns for it.
            strRecondMissionArg.strTablesMission.strMis.vMisDateDebut = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutMission.Text, true));
            strRecondMissionArg.strTablesMission.strMis.vMisDateFin = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinMission.Text, true));
            //recondition if strFlagsDroitsAppli.bDroitsBudgets2Frm is false
            if (!gStrFiltrePrcp01.strFlagsDroitsAppli.bDroitsBudgets2Frm)
            {
                // Without the bDroitsBudgets2Frm right, the budget period copies the mission
                // period and the budget text boxes are ignored. This needs the mission dates set
                // above, so these two lines must stay below them.
                strRecondMissionArg.strTablesMission.strMia.vMiaDateDebutBudget = strRecondMissionArg.strTablesMission.strMis.vMisDateDebut;
                strRecondMissionArg.strTablesMission.strMia.vMiaDateFinBudget = strRecondMissionArg.strTablesMission.strMis.vMisDateFin;
            }
            else
            {
                // With the right, the budget period comes from its own text boxes and may differ
                // from the mission period.
                strRecondMissionArg.strTablesMission.strMia.vMiaDateDebutBudget = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutBudget.Text, true));
                strRecondMissionArg.strTablesMission.strMia.vMiaDateFinBudget = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinBudget.Text, true));
            }
            // A new mission is saved with no site name.
            strRecondMissionArg.strTablesMission.strMis.vszMisNomSite = null;
            // A new mission always starts unlocked and not closed, whatever the form shows.
            strRecondMissionArg.strTablesMission.strMis.viMisVerrouillee = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
            strRecondMissionArg.strTablesMission.strMis.viMisCloture = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
            // The production-billing flag comes from the form field gbMisProductionFacturation,
            // not from a checkbox, so whatever sets that field decides this value.
            strRecondMissionArg.strTablesMission.strMis.viMisProductionFacturation = ClassesDAO.Library.iRenvIntegerWithBoolean(gbMisProductionFacturation);
            // Called with strArg and strMia by ref. Every strMia field assigned on the lines below
            // overwrites whatever this call put there, so moving those lines above this call would
            // change the saved values.
            ClassesDAO.Missions05.RensStruTableMissionAutreWithModeValorisationCollaborateur(ref strRecondMissionArg.strArg, ref strRecondMissionArg.strTablesMission.strMia);
            //Table TableMissionAutre
            strRecondMissionArg.strTablesMission.strMia.viMiaBudgetRecondDecalerOneYear = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
            // Both links tied to the Dmm fields are cleared, so the new mission starts without
            // them.
            strRecondMissionArg.strTablesMission.strMia.vlMiaNoEnregDmm = null;
            strRecondMissionArg.strTablesMission.strMia.vszMiaRefGuidDmm = null;
            strRecondMissionArg.strTablesMission.strMia.viMiaLettreDeMission = ClassesDAO.Library.iRenvIntegerWithBoolean(gbMisLettreDeMission);
            strRecondMissionArg.strTablesMission.strMis.viMisAvecBU = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAjoutMissAvecBU, false));
            strRecondMissionArg.strTablesMission.strMis.viMisAvecLI = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAjoutMissAvecLI, false));
            strRecondMissionArg.strTablesMission.strMia.viMiaMissionJuridique = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAjoutMissMissionJuridiqueInterne, false));
            strRecondMissionArg.strTablesMission.strMia.viMiaAvecTVAIntra = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecTvaIntraMis, false));
            strRecondMissionArg.strTablesMission.strMia.viMiaImprSansNbreEtTauxLigneFactureTP = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMisImprSansNbreEtTauxLigneFactureTP, false));
            strRecondMissionArg.strTablesMission.strMia.viMiaInclureActiviteDansAdresse = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkActAdrMis, false));
            strRecondMissionArg.strTablesMission.strMia.viMiaLimiterFraisComplAuxFO_AC = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMisLimiterFraisComplAuxFO_AC, false));
            strRecondMissionArg.strTablesMission.strMia.viMiaGenererAvoirAvecRegleRA = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkGenererAvoirAvecRegleRA, false));
            strRecondMissionArg.strTablesMission.strMia.viMiaGenererAvoirAvecRegleRABU = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkGenererAvoirAvecRegleRABU, false));
            strRecondMissionArg.strTablesMission.strMia.viMiaGenererAvoirAvecRegleRALI = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkGenererAvoirAvecRegleRALI, false));
            strRecondMissionArg.strTablesMission.strMia.viMiaRenseignerPrixRevientBU = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkRenseignerPrixRevientBUMis, false));
            strRecondMissionArg.strTablesMission.strMia.viMiaRenseignerPrixRevientLI = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkRenseignerPrixRevientLIMis, false));
            strRecondMissionArg.strTablesMission.strMia.viMiaImprFactureSansDetailLignesFOAC = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMisImprFactureSansDetailLignesFOAC, false));
            strRecondMissionArg.strTablesMission.strMia.miaImprSansConcatActiviteLibelle = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSansConcatActiviteLibelle, false));
            strRecondMissionArg.strTablesMission.strMia.viMiaImprAnnexeRARAFOFacture = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkImprimerAnnexeFactureRARAFO, false));
            strRecondMissionArg.strTablesMission.strMis.viMisVisibleIndefini = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMisVisibleIndefini, false));
            strRecondMissionArg.strTablesMission.strMia.viMiaRefFacActPrevMission = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkRefActPrevMission, false));
            strRecondMissionArg.strTablesMission.strMia.viMiaRefFacActPrevLettreMission = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkRefActPrevLettreMission, false));
            strRecondMissionArg.strTablesMission.strMia.viMiaRefFacActPrevBudget = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkRefActPrevBudget, false));
            // The activation date is read like the mission dates: string helper first, then the
            // date conversion.
            strRecondMissionArg.strTablesMission.strMia.vMiaRefFacActDateActivation = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtRefFacActDateActivation.Text, true));
            strRecondMissionArg.strTablesMission.strMia.viMiaAnnexeActivitesTravaux = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAnnexeActiviteTravauxMiss, false));
            strRecondMissionArg.strTablesMission.strMia.viMiaAnnexeObligationsLegales = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAnnexeObligationsLegales, false));
            // The VAT rate text is read with false as the flag, unlike the other text boxes, which
            // pass true. The text then goes through vszFormateNombreWithSeparateurDecimal before
            // vlfRenvoieDoubleWithString parses it into a double.
            strRecondMissionArg.strTablesMission.strMia.vlfMiaTauxTVA = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtTauxTVAMission.Text, false)), true, false);
            // Collaborator and manager take the combo's selected value. The budget type and bank
            // details below take the combo's text instead, and that text is mapped back to a code
            // through a Missions06 lookup.
            strRecondMissionArg.strTablesMission.strMis.vszMisCollaborateurMission = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCollaborateurMission);
            strRecondMissionArg.strTablesMission.strMis.vszMisResponsableMission = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcResponsableMission);
            strRecondMissionArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission = ClassesDAO.Missions06.szRenvCodeModeGestionBudgetWithLibelle(ClassesDAO.Library.szRenvContenuDbComboWithTextBis(dbcTypeBudgetMission));
            strRecondMissionArg.strTablesMission.strMia.vszMiaInformationsBancaires = ClassesDAO.Missions06.szRenvCodeInformationsBancairesWithLibelle(ClassesDAO.Library.szRenvContenuDbComboWithTextBis(dbcInformationsBancairesMission));
            // The default sales account and analytic section come from form-level fields, not from
            // controls on this form.
            strRecondMissionArg.strTablesMission.strMia.vszMiaCompteVenteDefaut = gszCompteVenteParDefautCompte;
            strRecondMissionArg.strTablesMission.strMia.vszMiaCodeSectionAnalytique = gszCompteVenteParDefautSectAna;
            // Receives the whole record as it stands at this point, so any strMia field meant to
            // reach this copy must be assigned above this line.
            ClassesDAO.Missions06.CopyStruRecondMissionToTableMissionAutre(ref strRecondMissionArg);

            //Table MissionsLiens
            strRecondMissionArg.strTablesMission.strMil.vszMilCommentaireFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtCommentaireFactureMission.Text, true, 500);
            // Invoice texts are passed with a length limit of 500, and the address lines below
            // with a limit of 64.
            strRecondMissionArg.strTablesMission.strMil.vszMilLibelleFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtLibelleFactureMission.Text, true, 500);
            strRecondMissionArg.strTablesMission.strMil.vszMilPiedFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtPiedFactureMission.Text, true, 500);
            strRecondMissionArg.strTablesMission.strMil.vszMilTitreFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtTitreFactureMission.Text, true, 500);

            // These options go into strModifyMission as plain booleans through bNullBoolean, not
            // as integer table fields. Their names refer to the model mission whose budget,
            // activities and billing plan the new mission may take over.
            strRecondMissionArg.strModifyMission.bAjoutMissAvecActivitesBudgetModele = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAjoutMissAvecActivitesBudgetModele, false));
            strRecondMissionArg.strModifyMission.bAjoutMissAvecActivitesPrevuesLettMissModele = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAjoutMissAvecActivitesPrevuesLettMissModele, false));
            strRecondMissionArg.strModifyMission.bAjoutMissAvecAttributsBudgetModele = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAjoutMissAvecAttributsBudgetModele, false));
            strRecondMissionArg.strModifyMission.bAjoutMissAvecAttributsFacturationModele = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAjoutMissAvecAttributsFacturationModele, false));
            strRecondMissionArg.strModifyMission.bAjoutMissAvecPlanFacturationModele = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAjoutMissAvecPlanFacturationModele, false));
            strRecondMissionArg.strModifyMission.bAjoutMissAvecActivitesPrevuesFacturation = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAjoutMissAvecListeActivitesPrevuesFacturation, false));
            strRecondMissionArg.strModifyMission.bAjoutMissAvecReferentielActPrevFact = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAjoutMissAvecReferentielActivitesPrevuesFacturation, false));

            //Gérer les adresses
            strRecondMissionArg.strTablesMission.strAdr.vszAdrNomVoie = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtAdresse1Mission.Text, true, 64);
            // Every address line, including postal code and city, shares the same 64 limit.
            strRecondMissionArg.strTablesMission.strAdr.vszAdrAdresse2 = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtAdresse2Mission.Text, true, 64);
            strRecondMissionArg.strTablesMission.strAdr.vszAdrAdresse3 = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtAdresse3Mission.Text, true, 64);
            strRecondMissionArg.strTablesMission.strAdr.vszAdrCodePostal = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtCodePostalMission.Text, true, 64);
            strRecondMissionArg.strTablesMission.strAdr.vszAdrVille = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtVilleMission.Text, true, 64);
        }

        /// <summary>
        /// Saves the new mission. The form closes only when every step succeeds; if the save call
        /// returns false, the form stays open and nothing else is written.
        /// </summary>
        private void cmdValider_Click(object sender, EventArgs e)
        {
            // A new record is built on every click. Initialize must run before
            // AffecterDatasToStruRecondMissionAfterInitializeFrm, and both must run before any of
            // the fills below.
            StruRecondMission strRecondMission01 = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            strRecondMission01.Initialize();
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission01);

            bool bResultat = true;


            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMission01.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);

            if (bResultat)
            {
                // The fill order matters: dossier, entity and group data first, then payment terms
                // from Missions06, then the form fields. The last step overwrites anything the
                // earlier ones set on the same fields.
                RensStruRecondMissionDosEntGrp(ref strRecondMission01);

                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission01);

                RensStruMissionForAddFrm(ref strRecondMission01);

            }


            if (bResultat)
            {
                // Tests the data and creates the mission. A false result skips the address, the
                // obligations, the grid step and the closing of the form.
                bResultat = ClassesDAO.Missions05.bTesterDatasAndAddOneMissionCreer(ref strRecondMission01);
            }

            if (bResultat)
            {
                // The address record is added only after the mission exists.
                ClassesDAO.Missions05.AddEnregInAdressesWithStruRecondMission(ref strRecondMission01);
            }

            if (bResultat)
            {
                // Writes one obligation category per fixed key, six in all: Fiscale, Juridique,
                // SocialeSalaries, SocialeTNS, Comptable and Memo. Each is paired with the state
                // of its own checkbox.
                ClassesDAO.Missions05.UpdateMissionCategorieObligation(ref strRecondMission01, "Fiscale", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkOlgFiscales, false)));
                ClassesDAO.Missions05.UpdateMissionCategorieObligation(ref strRecondMission01, "Juridique", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkOlgJuridiques, false)));
                ClassesDAO.Missions05.UpdateMissionCategorieObligation(ref strRecondMission01, "SocialeSalaries", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkOlgSociales, false)));
                ClassesDAO.Missions05.UpdateMissionCategorieObligation(ref strRecondMission01, "SocialeTNS", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkOlgSocialesTNS, false)));
                ClassesDAO.Missions05.UpdateMissionCategorieObligation(ref strRecondMission01, "Comptable", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkOlgComptables, false)));
                ClassesDAO.Missions05.UpdateMissionCategorieObligation(ref strRecondMission01, "Memo", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkOlgMemo, false)));
            }

            // Closes the first connection on both the success and the failure path, before the
            // grid step opens its own connection.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMission01.strArg.strTbaSql);

            if (bResultat)
            {
                //Utiliser das grill générale

                StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
                // A separate grid structure, initialised and then given the record's strArg, so it
                // works with the same arguments as the save.
                strGridGenerForm01.Initialize();
                strGridGenerForm01.strArg = strRecondMission01.strArg;

                strGridGenerForm01.szTypeTraitement = "MODIF_ACT_ANNUELLE_PRIBEREL01";

                // Sets the country code and the currency's number of decimals on the grid
                // structure before its connection is opened.
                strGridGenerForm01.SetCodePaysAndDecimalesForMonnaie();

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerForm01.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);

                ClassesDAO.SupprTablesTemp01.SupprTempMissions(strGridGenerForm01.strArg, strGridGenerForm01.strArg.strArgConst.vszCodeApplicationTmiFrm);
                ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strGridGenerForm01.strAddMissionGrid01.strRcdDestTmi, strGridGenerForm01.strArg);

                //Table TableDossier
                strGridGenerForm01.strAddMissionGrid01.strTablesMission.strDosEntite = strRecondMission01.strTablesMission.strDosEntite.Clone();
                strGridGenerForm01.strAddMissionGrid01.strTablesMission.strDosDossier = strRecondMission01.strTablesMission.strDosDossier.Clone();
                strGridGenerForm01.strAddMissionGrid01.strTablesMission.strGrp = strRecondMission01.strTablesMission.strGrp.Clone();
                strGridGenerForm01.strAddMissionGrid01.strTablesMission.strMis = strRecondMission01.strTablesMission.strMis.Clone();
                strGridGenerForm01.strAddMissionGrid01.strTablesMission.strMia = strRecondMission01.strTablesMission.strMia.Clone();
                strGridGenerForm01.strAddMissionGrid01.strTablesMission.strMic = strRecondMission01.strTablesMission.strMic.Clone();
                strGridGenerForm01.strAddMissionGrid01.strTablesMission.strMim = strRecondMission01.strTablesMission.strMim.Clone();

                // Adds one temporary row for the mission just created, built from the cloned
                // sub-structures above.
                ClassesDAO.GestionMissions03.AddOneEnregInTmiOneMissionInCreation(ref strGridGenerForm01);

                // The recordset and the connection are both closed before the check and the modal
                // dialog below.
                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strGridGenerForm01.strAddMissionGrid01.strRcdDestTmi, strGridGenerForm01.strArg);

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerForm01.strArg.strTbaSql);

                // The follow-up grid dialog opens only when this check returns true; false is
                // passed as the second argument.
                if (ClassesDAO.GestionBudgets01.bRechIfModifActAnnuellePriberel01AfterCreerMissions(ref strGridGenerForm01, false))
                {                    
                    FrmGridGener03 frmGridGener = new FrmGridGener03(ArgumentsDAO, ClassesDAO) { gszTypeTraitement= "MODIF_ACT_ANNUELLE_PRIBEREL01" };                   
                    // No production record is selected when the grid dialog opens.
                    frmGridGener.gvlNoEnregPrd = null;
                    // ShowDialog is modal, so the steps below, including closing this form, run
                    // only after the grid dialog is dismissed.
                    frmGridGener.ShowDialog();
                }
            }

            if (bResultat)
            {
                // Writes the new mission number to the result file. lNullZero turns a null number
                // into 0 before the string conversion, so a null vlMisNoEnreg is written as "0".
                ClassesDAO.ContenuRepertoire01.LancerEcrireResultStringInFileNameResultTest(strRecondMission01.strArg, Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strRecondMission01.strTablesMission.strMis.vlMisNoEnreg)));
                // These two fields hold the outcome once the form has closed: the flag is true and
                // the number is the created mission's vlMisNoEnreg.
                gbMissionCreeResFrm = true;
                gvlNoEnregMisCreeeResFrm = strRecondMission01.strTablesMission.strMis.vlMisNoEnreg;
                Close();
            }

        }


        private void SetTxtJourDateReglementFrm(int lNbreJours)
        {
            gbTestZonesRgltFrm = false;
            txtJourDateReglement.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(lNbreJours));
            gbTestZonesRgltFrm = true;
        }

        /// <summary>
        /// Recomputes the payment terms after the payment-delay combo changes.
        /// </summary>
        private void dbcDelaiReglement_SelectedValueChanged(object sender, EventArgs e)
        {


            // The record is built even when the flag is down, in which case it is simply not used.
            StruRecondMission strRecondMission01 = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            strRecondMission01.Initialize();
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission01);

            if (gbTestZonesRgltFrm)
            {
                // The order is fixed: fill the delay data from the form, run the step tied to this
                // change, then write the results back to the zones. The flag is passed by ref, so
                // that last call may change it.
                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission01);
                ClassesDAO.Missions06.ApresModifDelaiReglement(ref strRecondMission01);
                ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission01, ref gbTestZonesRgltFrm);
            }


        }

        /// <summary>
        /// CheckedChanged fires both when an option is selected and when it is cleared. The Checked
        /// test limits the recompute to the option that became selected.
        /// </summary>
        private void optDateRgltDateDeFacture_CheckedChanged(object sender, EventArgs e)
        {

            // As in every handler here, a fresh record is built from the form and then filled.
            StruRecondMission strRecondMission01 = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            strRecondMission01.Initialize();
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission01);

            if (optDateRgltDateDeFacture.Checked && gbTestZonesRgltFrm)
            {
                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission01);
                // All the date-rule options and the day box run ApresModifDateReglement. Only the
                // delay combo and the billing day use their own step.
                ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission01);
                ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission01, ref gbTestZonesRgltFrm);
            }

        }

        /// <summary>
        /// Same sequence as the other date-rule options, for this option.
        /// </summary>
        private void optDateRgltDeCeMois_CheckedChanged(object sender, EventArgs e)
        {


            StruRecondMission strRecondMission01 = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            strRecondMission01.Initialize();
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission01);

            if (optDateRgltDeCeMois.Checked && gbTestZonesRgltFrm)
            {
                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission01);
                ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission01);
                ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission01, ref gbTestZonesRgltFrm);
            }

        }

        /// <summary>
        /// Empties the day box before the Checked test. It therefore also runs when this option is
        /// being cleared, or while the flag is down.
        /// </summary>
        private void optDateRgltFinDeMois_CheckedChanged(object sender, EventArgs e)
        {


            StruRecondMission strRecondMission01 = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            strRecondMission01.Initialize();
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission01);

            // Set directly, not through SetTxtJourDateReglementFrm, so the flag is not lowered
            // during this write.
            txtJourDateReglement.Text = "";

            if (optDateRgltFinDeMois.Checked && gbTestZonesRgltFrm)
            {
                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission01);
                ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission01);
                ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission01, ref gbTestZonesRgltFrm);
            }

        }

        private void optDateRgltIndefini_CheckedChanged(object sender, EventArgs e)
        {
            StruRecondMission strRecondMission01 = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            strRecondMission01.Initialize();
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission01);

            txtJourDateReglement.Text = "";

            if (optDateRgltIndefini.Checked && gbTestZonesRgltFrm)
            {
                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission01);
                ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission01);
                ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission01, ref gbTestZonesRgltFrm);
            }

        }

        /// <summary>
        /// No day is written for this option; the day box keeps its current text.
        /// </summary>
        private void optDateRgltMoisSuivant_CheckedChanged(object sender, EventArgs e)
        {


            StruRecondMission strRecondMission01 = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            strRecondMission01.Initialize();
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission01);

            if (optDateRgltMoisSuivant.Checked && gbTestZonesRgltFrm)
            {
                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission01);
                ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission01);
                ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission01, ref gbTestZonesRgltFrm);
            }

        }

        /// <summary>
        /// Writes day 10 into the day box before recomputing. The write goes through
        /// SetTxtJourDateReglementFrm, so the flag is down while the text changes.
        /// </summary>
        private void optDateRgltMoisSuivant10_CheckedChanged(object sender, EventArgs e)
        {


            StruRecondMission strRecondMission01 = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            strRecondMission01.Initialize();
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission01);

            if (optDateRgltMoisSuivant10.Checked && gbTestZonesRgltFrm)
            {
                // Because this runs inside a branch where the flag is true,
                // SetTxtJourDateReglementFrm setting it back to true leaves it as it was.
                SetTxtJourDateReglementFrm(10);
                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission01);
                ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission01);
                ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission01, ref gbTestZonesRgltFrm);
            }

        }

        private void optDateRgltMoisSuivant20_CheckedChanged(object sender, EventArgs e)
        {

            StruRecondMission strRecondMission01 = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            strRecondMission01.Initialize();
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission01);

            if (optDateRgltMoisSuivant20.Checked && gbTestZonesRgltFrm)
            {
                SetTxtJourDateReglementFrm(20);
                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission01);
                ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission01);
                ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission01, ref gbTestZonesRgltFrm);
            }

        }

        /// <summary>
        /// Runs when focus leaves the day box. e.Cancel is never set, so focus always leaves, even
        /// if the recompute rejects the day.
        /// </summary>
        private void txtJourDateReglement_Validating(object sender, CancelEventArgs e)
        {

            // The record is built from the day box as it stands when focus leaves it.
            StruRecondMission strRecondMission01 = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            strRecondMission01.Initialize();
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission01);

            if (gbTestZonesRgltFrm)
            {
                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission01);
                ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission01);
                ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission01, ref gbTestZonesRgltFrm);
            }
        }

        /// <summary>
        /// Runs when focus leaves the billing-day box and uses ApresModifJourFacturation in place
        /// of the date-rule step.
        /// </summary>
        private void txtJourFacturation_Validating(object sender, CancelEventArgs e)
        {
            StruRecondMission strRecondMission01 = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            strRecondMission01.Initialize();
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission01);

            if (gbTestZonesRgltFrm)
            {
                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission01);
                ClassesDAO.Missions06.ApresModifJourFacturation(ref strRecondMission01);
                ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission01, ref gbTestZonesRgltFrm);
            }
        }

        /// <summary>
        /// Only fills the record and writes the zones back, with no step in between.
        /// </summary>
        private void dbcTypeEcheance_SelectedValueChanged(object sender, EventArgs e)
        {
            StruRecondMission strRecondMission01 = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            strRecondMission01.Initialize();
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission01);

            if (gbTestZonesRgltFrm)
            {
                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission01);
                ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission01, ref gbTestZonesRgltFrm);
            }

        }

        /// <summary>
        /// Shows a balloon tooltip on the button that explains its action.
        /// </summary>
        private void cmdModifDatesDebFin_MouseHover(object sender, EventArgs e)
        {
            ToolTip tipControle = new ToolTip();
            tipControle.IsBalloon = true;
            tipControle.ToolTipTitle = "Modification des dates début et fin";
            // AutomaticDelay is in milliseconds, so the tooltip uses a 150 ms delay.
            tipControle.AutomaticDelay = 150;
            tipControle.SetToolTip(((Control)sender), "Mettre les dates début et fin, de mission et budget, en année civile du millésime saisi.");        
        }
    }
}
