/*
 * Copies the selection criteria of this report form into a StruEtatsPriberel structure that the
 * caller passes by ref. TransfererDatasToStruEtatsPriberelFrm can first create the structure and
 * link it to form objects. It then reads the combo record numbers, the radio button groups and the
 * mission date filters. If asked, it opens the SQL base and loads the records matching those
 * numbers. It finishes with the period dates, the valuation mode, the report checkboxes, the
 * production line status filter, the invoice categories and the forty free zones.
 * LoadDbComboModeValorisationFrm fills the combo whose displayed text becomes the stored valuation
 * code.
 */
using System.Windows.Forms;

using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelEtats01
    {

        #region Procédures et fonctions Initialisation des datas 


        /// <summary>
        /// Copies the forty free-zone display checkboxes into strAffZoneLibre. Each checkbox goes
        /// to the field with the same number, so chkAfficherZoneLibre07 sets bAffZone07. Each value
        /// passes through ClassesDAO.Library.bNullBoolean before it is stored. Adding a zone means adding a
        /// checkbox, a field and a line here.
        /// </summary>
        private void LoadZoneLibreAffCheckedFrm(ref ConstantsTypes.StruEtatsPriberel strEtatsPriberelArg)
        {
            // Because the argument is passed by ref, each assignment here lands in the caller's
            // structure, even if StruEtatsPriberel is a value type.
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone01 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre01));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone02 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre02));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone03 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre03));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone04 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre04));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone05 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre05));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone06 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre06));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone07 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre07));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone08 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre08));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone09 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre09));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone10 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre10));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone11 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre11));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone12 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre12));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone13 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre13));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone14 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre14));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone15 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre15));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone16 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre16));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone17 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre17));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone18 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre18));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone19 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre19));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone20 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre20));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone21 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre21));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone22 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre22));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone23 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre23));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone24 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre24));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone25 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre25));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone26 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre26));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone27 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre27));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone28 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre28));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone29 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre29));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone30 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre30));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone31 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre31));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone32 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre32));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone33 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre33));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone34 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre34));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone35 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre35));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone36 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre36));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone37 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre37));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone38 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre38));
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone39 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre39));
            // Zone 40 is the last line and nothing loops. A zone field with no line here keeps
            // whatever value the structure already held, from Initialize or from an earlier call.
            strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre.bAffZone40 = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherZoneLibre40));
        }

        /// <summary>
        /// fonction : Procédure private TransfererDatasToStruEtatsPriberelFrm
        /// Effet    : Charge les checkbox/dboobjects en structure puis, si demandé, recherche les datas en base
        /// Entrée   : structure des états, recherche en base ou non, initialisation de la structure ou non
        /// Retour   : Néant
        /// </summary>
        private void TransfererDatasToStruEtatsPriberelFrm(ref ConstantsTypes.StruEtatsPriberel strEtatsPriberelArg, bool bRechDatasOnSqlArg, bool bInializeStruEtatsPriberelArg)
        {
            if (bInializeStruEtatsPriberelArg) // On a jamais appelé cette structure : INITIALISATION
            {
                // strEtatsPriberelArg is passed by ref, so the caller's variable receives this new
                // instance. Initialize runs before the links below are attached.
                strEtatsPriberelArg = new ConstantsTypes.StruEtatsPriberel(this.ArgumentsDAO, this.ClassesDAO);
                strEtatsPriberelArg.Initialize();
                // strArg is the argument block used later to open and close the base and to run
                // every record lookup, so the SQL branch depends on this assignment from the
                // initializing call.
                strEtatsPriberelArg.strArg = this.ArgumentsDAO.strArg;
                strEtatsPriberelArg.trvTreeView = this.trvEtatsPriberel;
                strEtatsPriberelArg.contextMenuModeRglt = this.contextMenuModeRgltFrm;
                strEtatsPriberelArg.clsChoixMissionVpd01Frm = this.clsChoixMissionVpd01Frm;
                strEtatsPriberelArg.szCodeDossierPriberelFrm = this.gszCodeDossierPriberelFrm;
                // The links and flags in this block, including the dossier code and the
                // all-dossiers choice, are captured only when the structure is created. A later
                // call with the initialize flag false keeps the values taken here, even if the
                // form's dossier code or that choice has changed since.
                strEtatsPriberelArg.bTousDossiersConfondusEtatPriberel = this.bTousDossiersConfondusFrm();
            }
            // valeurs provenant des dboCombo
            strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregEntResFrm = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcCodeEntiteSelMis), true, true);
            strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregGrpResFrm = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcGroupeFacturationSelMis), true, true);
            strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregDosResFrm = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcDossierClientSelMis), true, true);
            strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregMicResFrm = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcCodeLibelleMissionSelMis), true, true);
            strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregMimDebutResFrm = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcMillesimeSelMilDebut), true, true);
            strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregMimFinResFrm = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcMillesimeSelMilFin), true, true);
            strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregEquResFrm = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcResponsableEquipe), true, true);
            strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregColResFrm = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcCollaborateur), true, true);
            // The signing expert and the dossier manager are kept as the raw selected-value
            // strings, not converted to numbers. They are not used by the SQL lookups further
            // down.
            strEtatsPriberelArg.strEtatsPriberelValues.vszCodeExpSignataire = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcDosExpertComptable);
            strEtatsPriberelArg.strEtatsPriberelValues.vszCodeRspDossier = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcDosResponsableDossierOld);
            // valeurs provenant des radio boutons
            if (this.optStatutArchDossArchive.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDosArchiveResFrm = 2;
            }
            if (this.optStatutArchDossNonArchive.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDosArchiveResFrm = 1;
            }
            if (this.optStatutArchDossTous.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDosArchiveResFrm = 3;
            }
            // Collaborator archive status follows the dossier pattern above: archived gives 2, not
            // archived gives 1, all gives 3.
            if (this.optStatutArchCollArchive.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpColArchiveResFrm = 2;
            }
            if (this.optStatutArchCollNonArchive.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpColArchiveResFrm = 1;
            }
            if (this.optStatutArchCollTous.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpColArchiveResFrm = 3;
            }
            // In the mission lock group the "not locked" button maps to 1 and the "locked" button
            // to 2, even though the control names carry the digits 2 and 1. The value comes from
            // these assignments, not from the names.
            if (this.optStatutMissNonVerrouillee2Fact.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutMissionVerrouResFrm = 1;
            }
            if (this.optStatutMissVerrouillee1Fact.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutMissionVerrouResFrm = 2;
            }
            if (this.optStatutMissVerrouilleeOuPas3Fact.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutMissionVerrouResFrm = 3;
            }
            // The mission closing group repeats the lock group's mapping: not closed gives 1,
            // closed gives 2, closed or not gives 3.
            if (this.optStatutMissNonCloturee2Fact.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutMissionClotureResFrm = 1;
            }
            if (this.optStatutMissCloturee1Fact.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutMissionClotureResFrm = 2;
            }
            if (this.optStatutMissClotureeOuPas3Fact.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutMissionClotureResFrm = 3;
            }
            // The budget closing and budget lock groups below use the same 1, 2, 3 pattern, stored
            // in their own fields.
            if (this.optStatutBudgMissNonCloture.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutBudgetMissionClotureResFrm = 1;
            }
            if (this.optStatutBudgMissCloture.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutBudgetMissionClotureResFrm = 2;
            }
            if (this.optStatutBudgMissClotureOuPas.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutBudgetMissionClotureResFrm = 3;
            }
            if (this.optStatutBudgMissNonVerrouille.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutBudgetMissionVerrouResFrm = 1;
            }
            if (this.optStatutBudgMissVerrouille.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutBudgetMissionVerrouResFrm = 2;
            }
            if (this.optStatutBudgMissVerrouilleOuPas.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutBudgetMissionVerrouResFrm = 3;
            }
            // Unlike the status groups, each date group is first reset to code 1 with its dates
            // set to null. A date typed on an earlier call therefore cannot remain once another
            // option is chosen. For example, after "equal to" was used and "all" is now checked,
            // the code ends at 1 and both dates are null.
            strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateDebutMission = 1; // 1 --> Toutes les dates de début mission (valeur par défaut)
            strEtatsPriberelArg.strEtatsPriberelValues.vDateDebMissDateInfEgale = null;
            strEtatsPriberelArg.strEtatsPriberelValues.vDateDebMissDateEgale = null;
            if (this.optDateDebMissDateEgale.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateDebutMission = 3; // 3 --> les dates de début mission sont égales à (dateDebMissDateEgale)
                // The text box content goes through vszRenvoieVariantChaine and then
                // vRenvoieDateWithJJMMAAAA. The date is read only when its option is checked, so
                // the text of an unchecked option is ignored.
                strEtatsPriberelArg.strEtatsPriberelValues.vDateDebMissDateEgale = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDateDebMissDateEgale.Text, true));
            }
            if (this.optDateDebMissDateInfEgale.Checked)
            {
                // Code 2 here means on or before the date, and the bound goes into
                // vDateDebMissDateInfEgale. The end-date group below uses code 2 for on or after.
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateDebutMission = 2; // 2 --> les dates de début mission sont inférieur ou égale à (dateDebMissDateInfEgale)
                strEtatsPriberelArg.strEtatsPriberelValues.vDateDebMissDateInfEgale = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDateDebMissDateInfEgale.Text, true));
            }
            if (this.optDateDebMissToutes.Checked)
            {
                // Setting 1 again repeats the reset above. The date fields are already null, so
                // "all" leaves no bound in place.
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateDebutMission = 1; // 1 --> Toutes les dates de début mission (valeur par défaut)
            }
            // ---
            strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateFinMission = 1; // 1 --> Toutes les dates de fin mission (valeur par défaut)
            strEtatsPriberelArg.strEtatsPriberelValues.vDateFinMissDateSupEgale = null;
            strEtatsPriberelArg.strEtatsPriberelValues.vDateFinMissDateEgale = null;
            if (this.optDateFinMissDateEgale.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateFinMission = 3; // 3 --> les dates de fin de mission sont égales à (dateFinMissDateEgale)
                strEtatsPriberelArg.strEtatsPriberelValues.vDateFinMissDateEgale = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDateFinMissDateEgale.Text, true));
            }
            if (this.optDateFinMissDateSupEgale.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateFinMission = 2; // 2 --> les dates de fin de mission sont supérieur ou égale à (dateFinMissDateSupEgale)
                strEtatsPriberelArg.strEtatsPriberelValues.vDateFinMissDateSupEgale = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDateFinMissDateSupEgale.Text, true));
            }
            if (this.optDateFinMissToutes.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateFinMission = 1; // 1 --> Toutes les dates de fin mission (valeur par défaut)
            }
            // --- 
            strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateVerrouillageMission = 1; // 1 --> Toutes les dates de verrouillage de la mission 
            strEtatsPriberelArg.strEtatsPriberelValues.vDateVerrMissSupEgale = null;
            strEtatsPriberelArg.strEtatsPriberelValues.vDateVerrMissInfEgale = null;
            strEtatsPriberelArg.strEtatsPriberelValues.vDateVerrMissEgale = null;
            if (this.optDateVerrMissToutes.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateVerrouillageMission = 1; // 1 --> Toutes les dates de verrouillage de mission 
            }
            // Code 3 fills only vDateVerrMissEgale. The lower and upper bounds stay null from the
            // reset.
            if (this.optDateVerrMissEgale.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateVerrouillageMission = 3; // 3 --> les dates de vérrrouillage de la mission sont égales à (dateVerrMissEgale)
                strEtatsPriberelArg.strEtatsPriberelValues.vDateVerrMissEgale = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDateVerrMissEgale.Text, true));
            }

            // Code 2 reads two text boxes, a lower bound into vDateVerrMissSupEgale and an upper
            // bound into vDateVerrMissInfEgale, so it selects a range, not a single limit.
            if (this.optDateVerrMissSupEgaleInEgale.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateVerrouillageMission = 2; // 2 --> les dates de vérrouillage de la mission sont supérieur ou égale à (dateVerrMissSupEgale)
                strEtatsPriberelArg.strEtatsPriberelValues.vDateVerrMissSupEgale = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDateVerrMissSupEgale.Text, true));
                strEtatsPriberelArg.strEtatsPriberelValues.vDateVerrMissInfEgale = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDateVerrMissInfEgale.Text, true));
            }
            // ---
            // Ouverture de la base SQL
            if (bRechDatasOnSqlArg)
            {
                // The base is opened with strArg, the value 3 and EnumBaseOpened.BaseGI. It is
                // closed at the end of this branch. Every lookup in between uses the same strArg.
                this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEtatsPriberelArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);
                // Recherche des enregistrements de la combo "Elément sélectionné" pour le retour des critères de sélection
                strEtatsPriberelArg.strDosEntite.vlDosNoEnreg = strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregEntResFrm;
                // The entity and the client dossier are both read from the dossiers table, into
                // the separate sub-structures strDosEntite and strDosDossier.
                this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strEtatsPriberelArg.strArg, strEtatsPriberelArg.strDosEntite);
                strEtatsPriberelArg.strGrp.vlGrpNoEnreg = strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregGrpResFrm;
                // The group lookup receives both strGrp, which carries the key, and strGra.
                this.ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg(strEtatsPriberelArg.strArg, strEtatsPriberelArg.strGrp, strEtatsPriberelArg.strGra);
                strEtatsPriberelArg.strDosDossier.vlDosNoEnreg = strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregDosResFrm;
                this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strEtatsPriberelArg.strArg, strEtatsPriberelArg.strDosDossier);
                // The same mission code record number goes into both the start and end mission
                // structures. The millesime lookups below use separate start and end numbers.
                strEtatsPriberelArg.strOneMissionDebut.strMic.vlMicNoEnreg = strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregMicResFrm;
                this.ClassesDAO.RechEnregTables.bRechEnregTableMissionCodeWithNoEnreg(strEtatsPriberelArg.strArg, strEtatsPriberelArg.strOneMissionDebut.strMic);
                strEtatsPriberelArg.strOneMissionFin.strMic.vlMicNoEnreg = strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregMicResFrm;
                this.ClassesDAO.RechEnregTables.bRechEnregTableMissionCodeWithNoEnreg(strEtatsPriberelArg.strArg, strEtatsPriberelArg.strOneMissionFin.strMic);
                strEtatsPriberelArg.strOneMissionDebut.strMim.vlMimNoEnreg = strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregMimDebutResFrm;
                this.ClassesDAO.RechEnregTables.bRechEnregTableMissionMillesimeWithNoEnreg(strEtatsPriberelArg.strArg, strEtatsPriberelArg.strOneMissionDebut.strMim);
                strEtatsPriberelArg.strOneMissionFin.strMim.vlMimNoEnreg = strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregMimFinResFrm;
                this.ClassesDAO.RechEnregTables.bRechEnregTableMissionMillesimeWithNoEnreg(strEtatsPriberelArg.strArg, strEtatsPriberelArg.strOneMissionFin.strMim);
                strEtatsPriberelArg.strEqu.vlEquNoEnreg = strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregEquResFrm;
                this.ClassesDAO.RechEnregTables.bRechEnregTableEquipeWithNoEnreg(strEtatsPriberelArg.strArg, strEtatsPriberelArg.strEqu);
                strEtatsPriberelArg.strCol.vlColNoEnreg = strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregColResFrm;
                this.ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strEtatsPriberelArg.strArg, strEtatsPriberelArg.strCol);
                // The team manager lookup reads strEqu, whose record number was set just above. It
                // fills strColRspEquipe, so it has to stay after the team key is assigned.
                this.ClassesDAO.RechEnregTables.bRechEnregResponsableEquipeWithEquNoEnreg(strEtatsPriberelArg.strArg, strEtatsPriberelArg.strEqu, strEtatsPriberelArg.strColRspEquipe);
                // Fermeture de la base SQL
                this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEtatsPriberelArg.strArg.strTbaSql);
            }
            // ---
            // dates
            strEtatsPriberelArg.strEtatsPriberelValues.vDateDebut = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDateDebut.Text, true));
            strEtatsPriberelArg.strEtatsPriberelValues.vDateFin = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDateFin.Text, true));
            // ---
            // codeModeValorisation
            strEtatsPriberelArg.strEtatsPriberelValues.szCodeModeValorisation = this.ClassesDAO.ImprFact02.szRenvCodeModeValorisationWithLibelle(ClassesDAO.Library.szRenvContenuDbComboWithTextBis(this.dbcModeValorPrixVente));
            // ---
            // chk
            strEtatsPriberelArg.strEtatsPriberelValues.bRuptMission = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkRuptureParMission));
            strEtatsPriberelArg.strEtatsPriberelValues.bRuptActivite = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkRuptureParActivite));
            strEtatsPriberelArg.strEtatsPriberelValues.bRuptCollabo = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkRuptureParCollaborateur));
            strEtatsPriberelArg.strEtatsPriberelValues.bRuptExpertSignataire = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkRuptureParExpertSignataire));
            strEtatsPriberelArg.strEtatsPriberelValues.bRuptRspDossier = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkRuptureParRespDossier));
            strEtatsPriberelArg.strEtatsPriberelValues.bChkValorisation = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkValorisation));
            strEtatsPriberelArg.strEtatsPriberelValues.bImpressionDetail = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkImpressionEnDetail));
            strEtatsPriberelArg.strEtatsPriberelValues.bChkAffDatasSupplOnEtat01ResFrm = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAffDatasDescrOnEnteteDossier));
            strEtatsPriberelArg.strEtatsPriberelValues.bChkAffNomCompteClientResFrm = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAffNomCompteClient));
            strEtatsPriberelArg.strEtatsPriberelValues.bChkAffCodeDossierResFrm = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAffCodeDossier));
            strEtatsPriberelArg.strEtatsPriberelValues.bChkAffRaisonSocialeDossierResFrm = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAffRaisonSocialeDossier));
            strEtatsPriberelArg.strEtatsPriberelValues.bChkAffNomRespDossierResFrm = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAffNomRespDossier));
            strEtatsPriberelArg.strEtatsPriberelValues.bChkAffExpNomComptableSignResFrm = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAffExpNomComptableSign));
            // ---
            new AppliFiltrePrcp01(this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR).SetValuesToStruSelStatutLigProdEnCours(ref strEtatsPriberelArg.strEtatsPriberelValues.strSelStatutLigProdEnCours, true);
            // Catégories de factures
            LoadCategorieFacturesCheckedFrm(ref strEtatsPriberelArg);
            // Zone libres
            this.LoadZoneLibreAffCheckedFrm(ref strEtatsPriberelArg);
        }

        /// <summary>
        /// Fills the valuation mode combo with three fixed labels, in this order: Collaborateur,
        /// Activité, then Niveau - Qualification.
        /// </summary>
        private void LoadDbComboModeValorisationFrm()
        {
            // The list is cleared first, so calling this method again leaves three items instead
            // of duplicating them.
            this.dbcModeValorPrixVente.Items.Clear();
            dbcModeValorPrixVente.Items.Add("Collaborateur");
            dbcModeValorPrixVente.Items.Add("Activité");
            dbcModeValorPrixVente.Items.Add("Niveau - Qualification");
        }

        #endregion

    }
}
