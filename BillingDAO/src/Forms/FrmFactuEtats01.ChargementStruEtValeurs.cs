/*
 * Builds the report criteria for this billing report form from its attribute tabs. One method
 * empties the attribute tab control, and the others copy what the user picked into a
 * StruEtatsFactu passed by reference. Each LoadDatas method first checks a visibility flag in
 * StruGestionEtatFactu. When that tab is visible it reads combo codes, typed dates and option
 * buttons, and turns each option group into a code of 1, 2 or 3; when the tab is hidden it writes
 * fixed default codes and leaves the code and date fields as they were. The SetValuesOn methods
 * then overwrite the same eleven strSelEleFact flags with a fixed preset, so the preset called
 * last decides all eleven.
 */
using BillingDAO;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using Microsoft.Win32;
using LanvaFen.Tools;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmFactuEtats01
    {
        /// <summary>
        /// Hides TabControlAttributs and takes out each of the sixteen attribute tab pages that is
        /// still in it. Each holder's bSupprime flag is set to true before its page is removed, so
        /// a second call finds every flag already set and removes nothing more. Nothing here makes
        /// the control visible again or puts a page back.
        /// </summary>
        private void HideAllOngletsAttributsFrm()
        {
            // The whole control is hidden first, so it stays hidden even after every page has been
            // removed.
            TabControlAttributs.Visible = false;
            if (clsTabCriteresPrincipaux.bSupprime == false)
            {
                clsTabCriteresPrincipaux.bSupprime = true;
                // tabPage is cast to TabPage before removal; if the holder stores an object of any
                // other type, the cast throws InvalidCastException.
                TabControlAttributs.TabPages.Remove((TabPage)(clsTabCriteresPrincipaux.tabPage));
            };
            if (clsTabDossiers.bSupprime == false)
            {
                clsTabDossiers.bSupprime = true;
                TabControlAttributs.TabPages.Remove((TabPage)(clsTabDossiers.tabPage));
            };
            if (clsTabCollaborateurs.bSupprime == false)
            {
                clsTabCollaborateurs.bSupprime = true;
                TabControlAttributs.TabPages.Remove((TabPage)(clsTabCollaborateurs.tabPage));
            };
            if (clsTabMissions.bSupprime == false)
            {
                clsTabMissions.bSupprime = true;
                TabControlAttributs.TabPages.Remove((TabPage)(clsTabMissions.tabPage));
            };
            if (clsTabLignesProductionI.bSupprime == false)
            {
                clsTabLignesProductionI.bSupprime = true;
                TabControlAttributs.TabPages.Remove((TabPage)(clsTabLignesProductionI.tabPage));
            };
            if (clsTabLignesProductionII.bSupprime == false)
            {
                clsTabLignesProductionII.bSupprime = true;
                TabControlAttributs.TabPages.Remove((TabPage)(clsTabLignesProductionII.tabPage));
            };
            if (clsTabFacturesI.bSupprime == false)
            {
                clsTabFacturesI.bSupprime = true;
                TabControlAttributs.TabPages.Remove((TabPage)(clsTabFacturesI.tabPage));
            };
            if (clsTabFacturesII.bSupprime == false)
            {
                clsTabFacturesII.bSupprime = true;
                TabControlAttributs.TabPages.Remove((TabPage)(clsTabFacturesII.tabPage));
            };
            if (clsTabZonesLibresI.bSupprime == false)
            {
                clsTabZonesLibresI.bSupprime = true;
                TabControlAttributs.TabPages.Remove((TabPage)(clsTabZonesLibresI.tabPage));
            };
            if (clsTabZonesLibresII.bSupprime == false)
            {
                clsTabZonesLibresII.bSupprime = true;
                TabControlAttributs.TabPages.Remove((TabPage)(clsTabZonesLibresII.tabPage));
            };
            if (clsTabProduits.bSupprime == false)
            {
                clsTabProduits.bSupprime = true;
                TabControlAttributs.TabPages.Remove((TabPage)(clsTabProduits.tabPage));
            };
            if (clsTabEvtAct.bSupprime == false)
            {
                clsTabEvtAct.bSupprime = true;
                TabControlAttributs.TabPages.Remove((TabPage)(clsTabEvtAct.tabPage));
            };
            if (clsTabOlg.bSupprime == false)
            {
                clsTabOlg.bSupprime = true;
                TabControlAttributs.TabPages.Remove((TabPage)(clsTabOlg.tabPage));
            };
            if (clsTabContacts.bSupprime == false)
            {
                clsTabContacts.bSupprime = true;
                TabControlAttributs.TabPages.Remove((TabPage)(clsTabContacts.tabPage));
            };
            if (clsTabValorPriberel.bSupprime == false)
            {
                clsTabValorPriberel.bSupprime = true;
                TabControlAttributs.TabPages.Remove((TabPage)(clsTabValorPriberel.tabPage));
            };
            if (clsTabAutre.bSupprime == false)
            {
                clsTabAutre.bSupprime = true;
                TabControlAttributs.TabPages.Remove((TabPage)(clsTabAutre.tabPage));
            };
        }

        /// <summary>
        /// Copies the Dossiers tab into strEtatsFactuValues when bOngletDossiersVisible is set.
        /// Codes come from the combos through szRenvContenuDbComboWithSelectedValue, and option
        /// groups become integer codes. When the tab is hidden, the else branch writes only the
        /// four group codes (3, 2, 1, 1). Every dossier code field then keeps whatever the struct
        /// already held.
        /// </summary>
        private void LoadDatasDossierOnStruEtatsFactu(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg, ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg)
        {
            if (strGestionEtatFactuArg.bOngletDossiersVisible == true)
            {
                strEtatsFactuArg.strEtatsFactuValues.vszCodeDossierUn = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeDossierUn);
                strEtatsFactuArg.strEtatsFactuValues.vszCodeDossierDebut = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeDossierDebut);
                strEtatsFactuArg.strEtatsFactuValues.vszCodeDossierFin = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeDossierFin);
                // The ten extra dossier attributes are read only when their group is shown. If the
                // tab is visible but this group is hidden, those fields keep their earlier values
                // and are not cleared.
                if (strGestionEtatFactuArg.bGrpOtherDatasDossiersVisible == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.vszFormeJuridique = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDosFormeJuridique);
                    strEtatsFactuArg.strEtatsFactuValues.vszApe = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDosNafApe);
                    strEtatsFactuArg.strEtatsFactuValues.vszStatutFiscal = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDosStatutFiscal);
                    strEtatsFactuArg.strEtatsFactuValues.vszRegimeFiscal = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDosRegimeFiscal);
                    strEtatsFactuArg.strEtatsFactuValues.vszVille = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDosVille);
                    strEtatsFactuArg.strEtatsFactuValues.vszCodePostal = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDosCodePostal);
                    // The closing date is the only value in this block that is turned into a date:
                    // the combo's string is passed through vRenvoieDateWithString before it is
                    // stored.
                    strEtatsFactuArg.strEtatsFactuValues.vszDateCloture = ClassesDAO.CopyLibrary.vRenvoieDateWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDosDatesCloture));
                    strEtatsFactuArg.strEtatsFactuValues.vszGroupeDossier = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDosGroupeDossier);
                    strEtatsFactuArg.strEtatsFactuValues.vszResponsableEntrepriseDossier = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDosResponsableEntreprise);
                    strEtatsFactuArg.strEtatsFactuValues.vszInterlocuteurClientDossier = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDosInterlocuteurDossier);
                }
                // These two codes are read whenever the tab is visible, whether or not the
                // extra-attributes group is shown.
                strEtatsFactuArg.strEtatsFactuValues.vszCodeExpSignataire = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDosExpertComptable);
                strEtatsFactuArg.strEtatsFactuValues.vszCodeRspDossier = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDosResponsableDossierOld);

                // Archive status maps as 1 for not archived, 2 for archived and 3 for all. The ifs
                // are independent, so if no button is checked the field keeps its earlier value.
                if (optStatutArchDossNonArchive.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpDosArchiveResFrm = 1;
                };
                if (optStatutArchDossArchive.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpDosArchiveResFrm = 2;
                };
                if (optStatutArchDossTous.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpDosArchiveResFrm = 3;
                };

                // Owner filter is 1 for yes and 2 for no. When the group is hidden it is forced to
                // 2 whatever the buttons say; for example, with the group hidden and the yes
                // button checked, the result is still 2.
                if (strGestionEtatFactuArg.bGrpDossierProprietaireVisible == true)
                {
                    if (optDossierProprietaireOui.Checked == true)
                    {
                        strEtatsFactuArg.strEtatsFactuValues.viGrpDossierProprietaire = 1;
                    };
                    if (optDossierProprietaireNon.Checked == true)
                    {
                        strEtatsFactuArg.strEtatsFactuValues.viGrpDossierProprietaire = 2;
                    };
                }
                else
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpDossierProprietaire = 2;
                };

                // Practice-data filter is 1 for with and 2 for without. When the group is hidden
                // it is forced to 1, the opposite default from the owner group above.
                if (strGestionEtatFactuArg.bGrpDossierCabinetVisible == true)
                {
                    if (optDossierCabinetDatasAvec.Checked == true)
                    {
                        strEtatsFactuArg.strEtatsFactuValues.viGrpDossierCabinet = 1;
                    };
                    if (optDossierCabinetDatasSans.Checked == true)
                    {
                        strEtatsFactuArg.strEtatsFactuValues.viGrpDossierCabinet = 2;
                    };
                }
                else
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpDossierCabinet = 1;
                };

                // Code selection is 1 for all, 2 for a single code (vszCodeDossierUn) and 3 for a
                // start to end range (vszCodeDossierDebut to vszCodeDossierFin). All three code
                // fields are stored whichever mode is chosen.
                if (optChoixCodeDossierTous.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeDossier = 1;
                };
                if (optChoixCodeDossierUn.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeDossier = 2;
                };
                if (optChoixCodeDossierDebutFin.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeDossier = 3;
                };
            }
            else
            {
                // Hidden tab defaults: all archive states (3), owner no (2), with practice data
                // (1), all codes (1).
                strEtatsFactuArg.strEtatsFactuValues.viGrpDosArchiveResFrm = 3;
                strEtatsFactuArg.strEtatsFactuValues.viGrpDossierProprietaire = 2;
                strEtatsFactuArg.strEtatsFactuValues.viGrpDossierCabinet = 1;
                strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeDossier = 1;
            }
        }

        /// <summary>
        /// Copies the Collaborateurs tab into strEtatsFactuValues when bOngletCollaborateursVisible
        /// is set. The logic follows the dossier method: three combo codes, a 1/2/3 code-selection
        /// group and a 1/2/3 archive group.
        /// </summary>
        private void LoadDatasCollaboOnStruEtatsFactu(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg, ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg)
        {
            if (strGestionEtatFactuArg.bOngletCollaborateursVisible == true)
            {
                strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaboUn = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeCollaboUnColl);
                strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaboDebut = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeCollaboDebutColl);
                strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaboFin = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeCollaboFinColl);
                // 1 is all collaborators, 2 is the single code from dbcCodeCollaboUnColl, 3 is the
                // start to end range.
                if (optChoixCodeCollaboTous.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeCollabo = 1;
                };
                if (optChoixCodeCollaboUn.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeCollabo = 2;
                };
                if (optChoixCodeCollaboDebutFin.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeCollabo = 3;
                };
                // The archive buttons are tested in a different order from the dossier tab, but
                // the mapping is the same: archived 2, not archived 1, all 3.
                if (optStatutArchCollArchive.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpColArchiveResFrm = 2;
                };
                if (optStatutArchCollNonArchive.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpColArchiveResFrm = 1;
                };
                if (optStatutArchCollTous.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpColArchiveResFrm = 3;
                };

                // The entity code is read only when its group is visible; otherwise
                // vszCodeEntiteCollaborateur keeps its earlier value, even while the tab itself is
                // shown.
                if (strGestionEtatFactuArg.bGrpEntiteCollaborateurVisible == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.vszCodeEntiteCollaborateur = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntiteCollaborateur);
                };
            }
            else
            {
                // Hidden tab defaults are all collaborators (1) and all archive states (3). The
                // three collaborator codes and the entity code are left untouched.
                strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeCollabo = 1;
                strEtatsFactuArg.strEtatsFactuValues.viGrpColArchiveResFrm = 3;
            }
        }

        /// <summary>
        /// Copies the main criteria tab into strEtatsFactuValues when
        /// bOngletCriteresPrincipauxVisible is set. That means two date ranges, two entity codes,
        /// and billing group, mission and vintage codes, each with a 1/2/3 selection group. The
        /// billing group also has a 1/2/3 archive group.
        /// </summary>
        private void LoadDatasCriteresPrincipauxOnStruEtatsFactu(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg, ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg)
        {
            if (strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible == true)
            {
                // Each date comes from a text box: the text goes through vszRenvoieVariantChaine
                // with true, then through vRenvoieDateWithJJMMAAAA. These two library calls settle
                // what an empty or badly formed entry turns into.
                strEtatsFactuArg.strEtatsFactuValues.vDateDebut01Princip = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebut01Princip.Text, true));
                strEtatsFactuArg.strEtatsFactuValues.vDateFin01Princip = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFin01Princip.Text, true));
                strEtatsFactuArg.strEtatsFactuValues.vDateDebut02Princip = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebut02Princip.Text, true));
                strEtatsFactuArg.strEtatsFactuValues.vDateFin02Princip = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFin02Princip.Text, true));
                strEtatsFactuArg.strEtatsFactuValues.vszCodeEntitePrincip01 = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntitePrincip01);
                strEtatsFactuArg.strEtatsFactuValues.vszCodeEntitePrincip02 = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntitePrincip02);
                strEtatsFactuArg.strEtatsFactuValues.vszCodeGrpFactUn = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeGroupeFacturationUn);
                strEtatsFactuArg.strEtatsFactuValues.vszCodeGrpFactDebut = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeGroupeFacturationDebut);
                strEtatsFactuArg.strEtatsFactuValues.vszCodeGrpFactFin = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeGroupeFacturationFin);
                // Billing group selection: 1 all, 2 single code, 3 start to end range.
                if (optChoixCodeGroupeFacturationTous.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeGrpFact = 1;
                };
                if (optChoixCodeGroupeFacturationUn.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeGrpFact = 2;
                };
                if (optChoixCodeGroupeFacturationDebutFin.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeGrpFact = 3;
                };
                // Billing group archive status: archived 2, not archived 1, all 3, the same codes
                // as the dossier and collaborator tabs.
                if (optStatutArchGrpFactArchive.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpGrpFactArchiveResFrm = 2;
                };
                if (optStatutArchGrpFactNonArchive.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpGrpFactArchiveResFrm = 1;
                };
                if (optStatutArchGrpFactTous.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpGrpFactArchiveResFrm = 3;
                };

                strEtatsFactuArg.strEtatsFactuValues.vszCodeMissionUn = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeMissionUn);
                strEtatsFactuArg.strEtatsFactuValues.vszCodeMissionDebut = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeMissionDebut);
                strEtatsFactuArg.strEtatsFactuValues.vszCodeMissionFin = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeMissionFin);
                // Mission code selection uses the same 1/2/3 scheme, choosing among
                // vszCodeMissionUn and the Debut/Fin pair stored above.
                if (optChoixCodeMissionTous.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeMission = 1;
                };
                if (optChoixCodeMissionUn.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeMission = 2;
                };
                if (optChoixCodeMissionDebutFin.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeMission = 3;
                };
                strEtatsFactuArg.strEtatsFactuValues.vszCodeMillesimeUn = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeMillesimeUn);
                strEtatsFactuArg.strEtatsFactuValues.vszCodeMillesimeDebut = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeMillesimeDebut);
                strEtatsFactuArg.strEtatsFactuValues.vszCodeMillesimeFin = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeMillesimeFin);
                // The all button for vintages is the control spelled optChoixCodeMllesimeTous; it
                // maps to 1, single to 2 and range to 3.
                if (optChoixCodeMllesimeTous.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeMillesime = 1;
                };
                if (optChoixCodeMillesimeUn.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeMillesime = 2;
                };
                if (optChoixCodeMillesimeDebutFin.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeMillesime = 3;
                };
            }
            else
            {
                // Hidden tab defaults are all billing groups, all archive states, all missions and
                // all vintages. The four dates and every combo code keep their earlier values.
                strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeGrpFact = 1;
                strEtatsFactuArg.strEtatsFactuValues.viGrpGrpFactArchiveResFrm = 3;
                strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeMission = 1;
                strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeMillesime = 1;
            }
        }

        /// <summary>
        /// Copies the Missions tab into strEtatsFactuValues when bOngletMissionsVisible is set. It
        /// reads three status groups, three date filters and two people codes. Each date filter
        /// resets its code and dates first, so a date stored by an earlier call cannot survive a
        /// change of option.
        /// </summary>
        private void LoadDatasMissionOnStruEtatsFactu(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg, ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg)
        {
            if (strGestionEtatFactuArg.bOngletMissionsVisible == true)
            {
                // Lock status: locked 2, not locked 1, all 3.
                if (optStatutVerrMissionVerr.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpStatutMissionVerrouResFrm = 2;
                };
                if (optStatutVerrMissionNonVerr.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpStatutMissionVerrouResFrm = 1;
                };
                if (optStatutVerrMissionNonVerrToutes.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpStatutMissionVerrouResFrm = 3;
                };

                // Transfer status: not transferred 1, transferred 2, all 3.
                if (optMissionsTransfertTransfereesNon.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpStatutMissionTransfertResFrm = 1;
                };
                if (optMissionsTransfertTransfereesOui.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpStatutMissionTransfertResFrm = 2;
                };
                if (optMissionsTransfertToutes.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpStatutMissionTransfertResFrm = 3;
                };

                // Closing status codes follow the order of these ifs, not the digits in the
                // control names. The control ending in 2Fact gives 1, the one ending in 1Fact
                // gives 2, and the one ending in 3Fact gives 3.
                if (optStatutMissNonCloturee2Fact.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpStatutMissionClotureResFrm = 1;
                };
                if (optStatutMissCloturee1Fact.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpStatutMissionClotureResFrm = 2;
                };
                if (optStatutMissClotureeOuPas3Fact.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpStatutMissionClotureResFrm = 3;
                };

                // Start-date filter defaults to 1 (all) with both dates null, and is then narrowed
                // by the checked button. Equal-to gives 3 and stores only vDateDebMissDateEgale;
                // on-or-before gives 2 and stores only vDateDebMissDateInfEgale.
                strEtatsFactuArg.strEtatsFactuValues.viGrpDateDebutMission = 1;
                strEtatsFactuArg.strEtatsFactuValues.vDateDebMissDateInfEgale = default(DateTime?);
                strEtatsFactuArg.strEtatsFactuValues.vDateDebMissDateEgale = default(DateTime?);
                if (optDateDebMissDateEgale.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpDateDebutMission = 3;
                    strEtatsFactuArg.strEtatsFactuValues.vDateDebMissDateEgale = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebMissDateEgale.Text, true));
                };
                if (optDateDebMissDateInfEgale.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpDateDebutMission = 2;
                    strEtatsFactuArg.strEtatsFactuValues.vDateDebMissDateInfEgale = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebMissDateInfEgale.Text, true));
                };
                // Rechecking all here sets 1 again; the reset above already gives 1 when no button
                // in the group is checked.
                if (optDateDebMissToutes.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpDateDebutMission = 1;
                };

                // End-date filter follows the same pattern, with a lower bound instead of an upper
                // one. Equal-to gives 3 with vDateFinMissDateEgale, on-or-after gives 2 with
                // vDateFinMissDateSupEgale, all gives 1.
                strEtatsFactuArg.strEtatsFactuValues.viGrpDateFinMission = 1;
                strEtatsFactuArg.strEtatsFactuValues.vDateFinMissDateSupEgale = default(DateTime?);
                strEtatsFactuArg.strEtatsFactuValues.vDateFinMissDateEgale = default(DateTime?);
                if (optDateFinMissDateEgale.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpDateFinMission = 3;
                    strEtatsFactuArg.strEtatsFactuValues.vDateFinMissDateEgale = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinMissDateEgale.Text, true));
                };
                if (optDateFinMissDateSupEgale.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpDateFinMission = 2;
                    strEtatsFactuArg.strEtatsFactuValues.vDateFinMissDateSupEgale = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinMissDateSupEgale.Text, true));
                };
                if (optDateFinMissToutes.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpDateFinMission = 1;
                };

                // Lock-date filter clears all three dates, then sets 1 for all, 3 for a single
                // equal date, or 2 for a range. For example, with the range button checked and
                // both boxes filled, the code is 2, Sup and Inf each hold their parsed date, and
                // vDateVerrMissEgale stays null.
                strEtatsFactuArg.strEtatsFactuValues.viGrpDateVerrouillageMission = 1;
                strEtatsFactuArg.strEtatsFactuValues.vDateVerrMissSupEgale = default(DateTime?);
                strEtatsFactuArg.strEtatsFactuValues.vDateVerrMissInfEgale = default(DateTime?);
                strEtatsFactuArg.strEtatsFactuValues.vDateVerrMissEgale = default(DateTime?);
                if (optDateVerrMissToutes.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpDateVerrouillageMission = 1;
                };
                if (optDateVerrMissEgale.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpDateVerrouillageMission = 3;
                    strEtatsFactuArg.strEtatsFactuValues.vDateVerrMissEgale = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateVerrMissEgale.Text, true));
                };
                if (optDateVerrMissSupEgaleInEgale.Checked == true)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpDateVerrouillageMission = 2;
                    strEtatsFactuArg.strEtatsFactuValues.vDateVerrMissSupEgale = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateVerrMissSupEgale.Text, true));
                    strEtatsFactuArg.strEtatsFactuValues.vDateVerrMissInfEgale = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateVerrMissInfEgale.Text, true));
                };

                // The mission manager and collaborator codes are read whenever the tab is visible,
                // with no option group guarding them.
                strEtatsFactuArg.strEtatsFactuValues.vszCodeResponsableMission = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcResponsableMission);
                strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaborateurMission = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCollaborateurMission);
            }
            else
            {
                // Hidden tab defaults: no lock-date, start-date or end-date filter (1), and all
                // lock, transfer and closing states (3). Unlike the visible branch, the nullable
                // date fields are not cleared here, so values from an earlier call remain in the
                // struct.
                strEtatsFactuArg.strEtatsFactuValues.viGrpDateVerrouillageMission = 1;
                strEtatsFactuArg.strEtatsFactuValues.viGrpStatutMissionVerrouResFrm = 3;
                strEtatsFactuArg.strEtatsFactuValues.viGrpStatutMissionTransfertResFrm = 3;
                strEtatsFactuArg.strEtatsFactuValues.viGrpStatutMissionClotureResFrm = 3;
                strEtatsFactuArg.strEtatsFactuValues.viGrpDateDebutMission = 1;
                strEtatsFactuArg.strEtatsFactuValues.viGrpDateFinMission = 1;
            }
        }

        /// <summary>
        /// Applies the preset flags for this report type to strSelEleFact. It matches the GES
        /// performance preset flag for flag: two-dossier break, FM comment lines, PHF and
        /// down-payment invoices on; everything else off, including non-billed elements, page
        /// breaks and landscape printing.
        /// </summary>
        private void SetValuesOnTravEnCoursFrm(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg, ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg)
        {
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bRuptDeuxDosFrm = true;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bElementsNonFacturesFrm = false;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAffLigCommFMFrm = true;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAvecFacturesPHFFrm = true;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAvecFacturesAcompteFrm = true;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bEtatEltFacturationTPFMKM01Frm = false;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bSautDePageEntreDossierFrm = false;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bImpressionModePaysageFrm = false;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAvecTousDossiersFrm = false;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAffPxBudgeteDossierFrm = false;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bViewParamSuiviMission01Frm = false;
        }

        /// <summary>
        /// Applies the preset flags for this report type. Compared with the other two presets, it
        /// turns off FM comment lines, PHF invoices and down-payment invoices, and turns on
        /// bViewParamSuiviMission01Frm. The two-dossier break stays on.
        /// </summary>
        private void SetValuesOnPRDCAParDossierFrm(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg, ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg)
        {
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bRuptDeuxDosFrm = true;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAffLigCommFMFrm = false;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAvecFacturesPHFFrm = false;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAvecFacturesAcompteFrm = false;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bElementsNonFacturesFrm = false;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bEtatEltFacturationTPFMKM01Frm = false;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bSautDePageEntreDossierFrm = false;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bImpressionModePaysageFrm = false;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAvecTousDossiersFrm = false;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAffPxBudgeteDossierFrm = false;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bViewParamSuiviMission01Frm = true;
        }

        /// <summary>
        /// Applies the preset flags for this report type, with the same eleven values as the
        /// work-in-progress preset. Only the two-dossier break, FM comment lines, PHF invoices and
        /// down-payment invoices are set to true.
        /// </summary>
        private void SetValuesOnGESPerformancesFrm(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg, ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg)
        {
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bRuptDeuxDosFrm = true;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bElementsNonFacturesFrm = false;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAffLigCommFMFrm = true;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAvecFacturesPHFFrm = true;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAvecFacturesAcompteFrm = true;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bEtatEltFacturationTPFMKM01Frm = false;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bSautDePageEntreDossierFrm = false;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bImpressionModePaysageFrm = false;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAvecTousDossiersFrm = false;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAffPxBudgeteDossierFrm = false;
            strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bViewParamSuiviMission01Frm = false;
        }
    }
}
