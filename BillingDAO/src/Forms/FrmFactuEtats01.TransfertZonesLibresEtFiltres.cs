/*
 * Copies the filter choices from several tabs of the form into the report parameter structure,
 * with one method per tab. Each method takes the parameter structure and a display-state structure
 * by ref and checks a visibility flag in the display state. When the tab is shown, it reads that
 * tab's combos, text boxes, check boxes and option buttons through helpers on ClassesDAO.Library
 * and ClassesDAO.CopyLibrary. Option groups become small integer codes, enum values or the chosen
 * button's caption. Hidden tabs either leave fields as the caller passed them or write fixed
 * defaults, depending on the method.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalneLia.BillingCore;
using CalneLia.BillingCore.ConstantsTypes;
using LanvaFen.Tools;
using System;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmFactuEtats01 : Form
    {
        /// <summary>
        /// Fills free zones 1 to 20, each from the combo with the same number (dbcZoneLibre01 to
        /// dbcZoneLibre20), taking the combo's selected value through
        /// szRenvContenuDbComboWithSelectedValue. Only the first free-zone tab's flag gates it.
        /// When that tab is hidden nothing is assigned, so zones 1 to 20 keep whatever the caller's
        /// structure already held.
        /// </summary>
        private void LoadDatasZonesLibresIOnStruEtatsFactu(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg)
        {
            if (strGestionEtatFactuArg.bOngletZonesLibresIVisible)
            {
                // Combo number and zone number pair one to one, so a mismatched pair would put a
                // selection into the wrong zone without any error.
                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone1 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre01);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone2 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre02);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone3 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre03);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone4 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre04);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone5 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre05);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone6 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre06);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone7 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre07);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone8 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre08);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone9 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre09);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone10 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre10);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone11 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre11);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone12 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre12);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone13 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre13);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone14 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre14);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone15 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre15);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone16 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre16);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone17 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre17);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone18 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre18);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone19 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre19);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone20 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre20);
            }

        }

        /// <summary>
        /// Uses the same pattern for zones 21 to 40, gated by the second tab's own flag, so the two
        /// free-zone tabs can be shown or hidden independently. A hidden second tab leaves zones 21
        /// to 40 unchanged.
        /// </summary>
        private void LoadDatasZonesLibresIIOnStruEtatsFactu(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg)
        {
            if (strGestionEtatFactuArg.bOngletZonesLibresIIVisible)
            {
                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone21 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre21);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone22 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre22);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone23 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre23);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone24 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre24);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone25 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre25);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone26 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre26);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone27 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre27);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone28 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre28);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone29 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre29);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone30 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre30);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone31 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre31);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone32 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre32);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone33 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre33);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone34 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre34);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone35 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre35);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone36 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre36);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone37 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre37);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone38 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre38);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone39 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre39);

                strEtatsFactuArg.strEtatsFactuValues.strZonesLibres.vszZone40 = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcZoneLibre40);
            }
        }

        /// <summary>
        /// Reads the single product code and the start and end codes of a range, then encodes which
        /// product option is checked: 1 for Tous, 2 for Un, 3 for DebutFin. All three codes are
        /// copied whatever option is chosen, and only the group code tells them apart.
        /// </summary>
        private void LoadDatasProduitsOnStruEtatsFactu(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg)
        {
            if (strGestionEtatFactuArg.bOngletProduitsVisible)
            {
                strEtatsFactuArg.strEtatsFactuValues.vszCodeProduitUn = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeProduitUn);

                strEtatsFactuArg.strEtatsFactuValues.vszCodeProduitDebut = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeProduitDebut);

                strEtatsFactuArg.strEtatsFactuValues.vszCodeProduitFin = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeProduitFin);

                // The three tests run in sequence with no else, so if more than one button were
                // checked, the last one tested would win. If none is checked, the group code keeps
                // its incoming value. Example: with optChoixCodeProduitDebutFin checked, the
                // result is 3.
                if (optChoixCodeProduitTous.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeProduit = 1;
                }

                if (optChoixCodeProduitUn.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeProduit = 2;
                }

                if (optChoixCodeProduitDebutFin.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeProduit = 3;
                }

            }
            else
            {
                // With the tab hidden, the group code is forced to 1, the same code the Tous
                // button writes. The three product codes are left as they were.
                strEtatsFactuArg.strEtatsFactuValues.viGrpChoixCodeProduit = 1;
            }
        }

        /// <summary>
        /// Copies the event and activity filters: a date range, several combo selections, two free
        /// texts, three record-kind check boxes and two three-way option groups. For the contact
        /// and for both collaborators it also derives a group code, 1 when the stored value is null
        /// and 2 otherwise.
        /// </summary>
        private void LoadDatasEvtActOnStruEtatsFactu(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg)
        {
            if (strGestionEtatFactuArg.bOngletEvtActVisible)
            {
                // Each date text goes first through vszRenvoieVariantChaine with true, then
                // through vRenvoieDateWithJJMMAAAA. The start and end dates are read independently
                // and are not compared with each other here.
                strEtatsFactuArg.strEtatsFactuValues.vDateDebutEvtAct = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutEvtAct.Text, true));

                strEtatsFactuArg.strEtatsFactuValues.vDateFinEvtAct = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinEvtAct.Text, true));

                strEtatsFactuArg.strEtatsFactuValues.vszCodeEntiteEvtAct = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntiteEvtAct);

                // The contact combo's selected value comes back as a string, so
                // vlRenvoieIntegerWithString turns it into an integer before it is stored.
                strEtatsFactuArg.strEtatsFactuValues.vlNoEnregContactEvtAct = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcEvtActContactId), true, true);

                // The group code is derived from the value just stored, not from the combo itself:
                // a null contact gives 1, any contact gives 2. The emitting and concerned
                // collaborator codes below follow the same null test.
                if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatsFactuArg.strEtatsFactuValues.vlNoEnregContactEvtAct))
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpEEContactEvtAct = 1;
                }
                else
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpEEContactEvtAct = 2;
                }

                strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaboEmetteurEvtAct = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeCollaboEmetteurEvtAct);

                if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaboEmetteurEvtAct))
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpCollaborateurEmetteurEvtAct = 1;
                }
                else
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpCollaborateurEmetteurEvtAct = 2;
                }

                strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaboConcerneEvtAct = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeCollaboConcerneEvtAct);

                if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaboConcerneEvtAct))
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpCollaborateurConcerneEvtAct = 1;
                }
                else
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpCollaborateurConcerneEvtAct = 2;
                }

                // The remaining combos have no paired group code; only their raw selected values
                // are stored.
                strEtatsFactuArg.strEtatsFactuValues.vszCodeRspEquipeEvtAct = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcEvtActResponsableEquipe);

                strEtatsFactuArg.strEtatsFactuValues.vszEvtActStatutEvt = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcEvtActStatutEvt);

                strEtatsFactuArg.strEtatsFactuValues.vszEvtActSensEvt = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcEvtActSensEvt);

                strEtatsFactuArg.strEtatsFactuValues.vszEvtActPrioriteEvt = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcEvtActPrioriteEvt);

                strEtatsFactuArg.strEtatsFactuValues.vszEvtActActivityEvt = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcEvtActActiviteEvt);

                // Free texts pass through the same vszRenvoieVariantChaine call as the dates but
                // are stored as strings and not parsed.
                strEtatsFactuArg.strEtatsFactuValues.vszEvtActTexteLibreEvt = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtEvtActTexteLibreEvt.Text, true);

                strEtatsFactuArg.strEtatsFactuValues.vszEvtActActivityAct = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcEvtActActiviteAct);

                strEtatsFactuArg.strEtatsFactuValues.vszEvtActCategoryAct = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcEvtActCategoryAct);

                strEtatsFactuArg.strEtatsFactuValues.vszEvtActTexteLibreAct = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtEvtActTexteLibreAct.Text, true);

                // Each check box is read with vbRenvCheckBoxEnBool, wrapped in bNullBoolean and
                // then Convert.ToBoolean, so the stored field is always a plain bool.
                strEtatsFactuArg.strEtatsFactuValues.bEvtActSelEvenement = Convert.ToBoolean(this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkEvtActEvenements, false)));

                strEtatsFactuArg.strEtatsFactuValues.bEvtActSelActivites = Convert.ToBoolean(this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkEvtActActivites, false)));

                // The budgets-and-plannings and time-spent boxes are read only when their own
                // visibility flags are set. Otherwise they are stored as false, so a hidden box
                // that is still checked has no effect on the stored value.
                if (strGestionEtatFactuArg.bChkEvtActBudgetsPlanningsVisible == false)
                {
                    strEtatsFactuArg.strEtatsFactuValues.bEvtActSelBudgetsPlannings = false;
                }
                else
                {
                    strEtatsFactuArg.strEtatsFactuValues.bEvtActSelBudgetsPlannings = Convert.ToBoolean(this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkEvtActBudgetsPlannings, false)));
                }

                if (strGestionEtatFactuArg.bChkEvtActTempsPassesVisible == false)
                {
                    strEtatsFactuArg.strEtatsFactuValues.bEvtActSelTempsPasses = false;
                }
                else
                {
                    strEtatsFactuArg.strEtatsFactuValues.bEvtActSelTempsPasses = Convert.ToBoolean(this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkEvtActTempsPasses, false)));
                }

                // The archive status group maps NonArchive, Archive and Tous to 1, 2 and 3. As
                // elsewhere, the last checked button tested wins, and when none is checked the
                // incoming value is kept.
                if (optStatutArchCollEvtActConcNonArchive.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpEvtActStatutArchiveCollaborConcerne = 1;
                }

                if (optStatutArchCollEvtActConcArchive.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpEvtActStatutArchiveCollaborConcerne = 2;
                }

                if (optStatutArchCollEvtActConcTous.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpEvtActStatutArchiveCollaborConcerne = 3;
                }

                // The budget-planning group maps its Faites, NonFaites and Toutes buttons to 1, 2
                // and 3 in the same way.
                if (optEvtActBudgPlannFaites.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpBudgPlannFaitNonFait = 1;
                }

                if (optEvtActBudgPlannNonFaites.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpBudgPlannFaitNonFait = 2;
                }

                if (optEvtActBudgPlannToutes.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpBudgPlannFaitNonFait = 3;
                }

            }
            else
            {
                // With the tab hidden, the three derived group codes are set to 1, the null-value
                // code. Both three-way groups are set to 3, the code their Tous and Toutes buttons
                // write. Dates, codes, texts and check box fields are not reset here.
                strEtatsFactuArg.strEtatsFactuValues.viGrpEEContactEvtAct = 1;

                strEtatsFactuArg.strEtatsFactuValues.viGrpCollaborateurEmetteurEvtAct = 1;

                strEtatsFactuArg.strEtatsFactuValues.viGrpCollaborateurConcerneEvtAct = 1;

                strEtatsFactuArg.strEtatsFactuValues.viGrpEvtActStatutArchiveCollaborConcerne = 3;

                strEtatsFactuArg.strEtatsFactuValues.viGrpBudgPlannFaitNonFait = 3;
            }
        }

        /// <summary>
        /// Fills the last tab, which holds three independent groups, each gated by its own flag
        /// nested under bOngletAutreVisible. Only the three enum fields are reset. The bool and
        /// string fields written below keep the caller's values when their group is hidden.
        /// </summary>
        private void LoadDatasAutreOnStruEtatsFactu(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg)
        {
            // The three enums are reset to None before any visibility check, so a hidden tab or
            // group always reports None. Removing this reset would leak values from a previous
            // run.
            strEtatsFactuArg.strEtatsFactuValues.enumTriEtatCompFactuComptaResFrm = EnumTriEtatCompFactuCompta.None;

            strEtatsFactuArg.strEtatsFactuValues.enumGrdLivreTypeLettrageResFrm = EnumGrdLivreTypeLettrage.None;

            strEtatsFactuArg.strEtatsFactuValues.enumGrdLivreTypeJournalResFrm = EnumGrdLivreTypeJournal.None;

            if (strGestionEtatFactuArg.bOngletAutreVisible)
            {
                if (strGestionEtatFactuArg.bGrpEtatCompFactuComptaVisible)
                {
                    // The difference-only box uses the same bNullBoolean and Convert.ToBoolean
                    // chain as the event tab's boxes.
                    strEtatsFactuArg.strEtatsFactuValues.bEtatCompFactuComptaDiffOnlyResFrm = Convert.ToBoolean(this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkEtatCompFactuComptaDiffOnly, false)));

                    // If no sort option is checked, the sort stays at None from the reset above.
                    if (optEtatCompFactuComptaTriNomDossier.Checked)
                    {
                        // Example: with optEtatCompFactuComptaTriDateNoFacture checked, the sort
                        // becomes DateNoFacture. If two buttons were checked, the later test in
                        // this sequence would win.
                        strEtatsFactuArg.strEtatsFactuValues.enumTriEtatCompFactuComptaResFrm = EnumTriEtatCompFactuCompta.NomDossier;
                    }

                    if (optEtatCompFactuComptaTriRaisonSocialeDossier.Checked)
                    {
                        strEtatsFactuArg.strEtatsFactuValues.enumTriEtatCompFactuComptaResFrm = EnumTriEtatCompFactuCompta.RaisonSocialeDossier;
                    }

                    if (optEtatCompFactuComptaTriDateNoFacture.Checked)
                    {
                        strEtatsFactuArg.strEtatsFactuValues.enumTriEtatCompFactuComptaResFrm = EnumTriEtatCompFactuCompta.DateNoFacture;
                    }

                    if (optEtatCompFactuComptaTriNoDateFacture.Checked)
                    {
                        strEtatsFactuArg.strEtatsFactuValues.enumTriEtatCompFactuComptaResFrm = EnumTriEtatCompFactuCompta.NoDateFacture;
                    }
                }

                // Within this group the journal type always ends up as one of its two real values
                // and never None, because the check box result picks one branch or the other.
                if (strGestionEtatFactuArg.bGrpEtatCPTAGrandLivreClientVisible)
                {
                    // Unlike the other boxes, this one skips bNullBoolean. The value still comes
                    // from Convert.ToBoolean, which returns a plain bool, so temp is never null
                    // and the else branch runs only when the box reads true.
                    Boolean? temp = Convert.ToBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkEtatCPTAGrdLivCliPrendreEnCompteJournauxAN, false));

                    if (temp == false)
                    {
                        strEtatsFactuArg.strEtatsFactuValues.enumGrdLivreTypeJournalResFrm = EnumGrdLivreTypeJournal.SansAnouveaux;
                    }
                    else
                    {
                        strEtatsFactuArg.strEtatsFactuValues.enumGrdLivreTypeJournalResFrm = EnumGrdLivreTypeJournal.AvecAnouveaux;
                    }

                    // Only two lettering options are tested. If neither is checked, the type stays
                    // at None.
                    if (optEtatCPTAGrdLivCliChoixEcrAvecEcrituresLettrees.Checked)
                    {
                        strEtatsFactuArg.strEtatsFactuValues.enumGrdLivreTypeLettrageResFrm = EnumGrdLivreTypeLettrage.AvecEcrituresLettrees;
                    }

                    if (optEtatCPTAGrdLivCliChoixEcrSansEcrituresLettrees.Checked)
                    {
                        strEtatsFactuArg.strEtatsFactuValues.enumGrdLivreTypeLettrageResFrm = EnumGrdLivreTypeLettrage.SansEcrituresLettrees;
                    }
                }

                // The performance group stores the checked button's caption text rather than a
                // code, so editing that button's Text changes the value passed on. If neither
                // button is checked, the string keeps its incoming value, since it is not part of
                // the reset above.
                if (strGestionEtatFactuArg.bGrpEtatPerformancesCollaborateursVisible)
                {
                    if (optEtatPerfCollTypePourcProrataNbreHeures.Checked)
                    {
                        strEtatsFactuArg.strEtatsFactuValues.szTypePourcentagePerfColl2ResFrm = optEtatPerfCollTypePourcProrataNbreHeures.Text;
                    }

                    if (optEtatPerfCollTypePourcProrataPxRevient.Checked)
                    {
                        strEtatsFactuArg.strEtatsFactuValues.szTypePourcentagePerfColl2ResFrm = optEtatPerfCollTypePourcProrataPxRevient.Text;
                    }
                }
            }

        }

        /// <summary>
        /// Records the valuation source as 1, 2 or 3 for the DepuisDP, DepuisPlanFact and
        /// DepuisBudgetsTemps buttons, together with that button's caption. Code and caption are
        /// always set in the same branch, so they stay in step. With the tab hidden or no button
        /// checked, both keep their incoming values.
        /// </summary>
        private void LoadDatasValorPriberelOnStruEtatsFactu(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg)
        {
            if (strGestionEtatFactuArg.bOngletValorPriberelVisible)
            {
                if (optValorPriberelDepuisDP.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpValorisationBudgetFrm = 1;

                    strEtatsFactuArg.strEtatsFactuValues.vszNameValorisationBudgetFrm = optValorPriberelDepuisDP.Text;
                }

                // Example: with optValorPriberelDepuisPlanFact checked, the group becomes 2 and
                // the name becomes that button's Text. A later checked button would overwrite
                // both.
                if (optValorPriberelDepuisPlanFact.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpValorisationBudgetFrm = 2;

                    strEtatsFactuArg.strEtatsFactuValues.vszNameValorisationBudgetFrm = optValorPriberelDepuisPlanFact.Text;
                }

                if (optValorPriberelDepuisBudgetsTemps.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpValorisationBudgetFrm = 3;

                    strEtatsFactuArg.strEtatsFactuValues.vszNameValorisationBudgetFrm = optValorPriberelDepuisBudgetsTemps.Text;
                }
            }

        }
    }
}
