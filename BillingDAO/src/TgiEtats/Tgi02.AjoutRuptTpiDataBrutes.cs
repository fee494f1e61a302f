/*
 * Decides when a group of source rows ends and writes one summary row for that group. Both methods
 * take a StruPortefClient by reference. bTestAjoutRuptTpiDataBrutes only reads it: it compares the
 * current row of JeuCmaOrig with the key values held in strRuptData and reports whether any
 * enabled grouping key has changed. AjouteUnEnregTpiRegroupeDataBrutes copies the keys, labels and
 * totals held in strRuptData, plus the filter header dates and budget name, into one new record of
 * strRcdDestTpi. The only struct field either method assigns directly is the running record number
 * lNoEnregTpi.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using System;

namespace BillingDAO.TgiEtats
{
    public partial class Tgi02
    {
        /// <summary>
        /// Returns true when at least one enabled break key of the current JeuCmaOrig row differs
        /// from the value stored in strRuptData. Each bRupt...Frm flag switches one key on, and a
        /// key whose flag is off can never cause a break. Every test is evaluated and only ever
        /// sets bRupture to true, so the result is an OR over all enabled keys and the order of the
        /// tests does not matter.
        /// </summary>
        public bool bTestAjoutRuptTpiDataBrutes(ref StruPortefClient strPortefClientArg)
        {
            // Starts false, so a row that matches every enabled key, or a call with no break flag
            // set, returns false.
            bool bRupture = false;
            // Stays true unless the owner branch below runs, and then selects the columns used for
            // the file and responsible comparisons.
            bool bSansProprietaire = true;
            // The owner-file grouping applies only when the filter value is exactly 1; a null
            // filter, or any other value, falls back to the plain file code below.
            // An owner column that is null or empty counts as no owner, so that row is grouped on
            // its own file code.
            if (strPortefClientArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire == 1 && ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "dosProprietaireDossier")) != "")
            {
                // From here on the row is grouped under its owner file, which disables the
                // misCodeDossier comparisons further down.
                bSansProprietaire = false;
                // In the owner branch the stored file code is compared with the owner column, not
                // with the row's own file. For example, with a stored code "A" and an owner of
                // "B", a break is reported even if misCodeDossier is "A".
                if (strPortefClientArg.strRuptData.bRuptCodeDossierFrm && ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "dosProprietaireDossier")))
                    bRupture = true;
                // The responsible is likewise taken from the owner-side column
                // dosResponsableDossierPptaire, so it matches the file code chosen above.
                if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm && ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeResponsableDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "dosResponsableDossierPptaire")))
                    bRupture = true;
            }
            // Plain case: no owner grouping, or no owner value on this row, so both comparisons
            // use the row's own columns.
            if (bSansProprietaire)
            {
                // Both sides pass through szNullVide before the string comparison, so the stored
                // value and the column value are normalised the same way.
                if (strPortefClientArg.strRuptData.bRuptCodeDossierFrm && ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "misCodeDossier")))
                    bRupture = true;
                // Uses dosResponsableDossier here, against dosResponsableDossierPptaire in the
                // owner branch, so one stored value holds different columns depending on the
                // branch taken.
                if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm && ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeResponsableDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "dosResponsableDossier")))
                    bRupture = true;
            }
            // The remaining keys are compared in the same way whether or not owner grouping
            // applied.
            if (strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm && ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeGroupeFacturation) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "grpCodeGroupe")))
                bRupture = true;
            // Compares the production collaborator code with colCodeCollabo.
            if (strPortefClientArg.strRuptData.bRuptCollaborateurProductionFrm && ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeCollaborateurProduction) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "colCodeCollabo")))
                bRupture = true;
            // Compares the product code with codeProduit_TP_FD.
            if (strPortefClientArg.strRuptData.bRuptCodeProduit_TP_FD_Frm && ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeProduit_TP_FD) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "codeProduit_TP_FD")))
                bRupture = true;
            // Compares the mission code with micCodeMission.
            if (strPortefClientArg.strRuptData.bRuptCodeMissionFrm && ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeMission) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "micCodeMission")))
                bRupture = true;
            // Compares the vintage code with misCodeMillesime.
            if (strPortefClientArg.strRuptData.bRuptCodeMillesimeFrm && ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeMillesime) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "misCodeMillesime")))
                bRupture = true;
            // Compares the entity code with grpCodeEntite.
            if (strPortefClientArg.strRuptData.bRuptCodeEntiteFrm && ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeEntite) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "grpCodeEntite")))
                bRupture = true;
            // The invoice-number key is compared with facNumeroPiece through the same string
            // normalisation as the other keys.
            if (strPortefClientArg.strRuptData.bRuptNoFactureFrm && ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszNoFactureTpi) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "facNumeroPiece")))
                bRupture = true;
            // The month is the only numeric key. Both sides go through lNullZero and are compared
            // as numbers, so a stored 3 against a row value of 4 reports a break.
            if (strPortefClientArg.strRuptData.bRuptNoMoisFrm && ClassesDAO.CopyLibrary.lNullZero(strPortefClientArg.strRuptData.vlNoMoisTpi) != ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "numeroMois")))
                bRupture = true;
            // This compares against misCodeDossier only when no owner file was used above, so
            // rows from owned files stay in the owner's group.
            if (bSansProprietaire && strPortefClientArg.strRuptData.bRuptCodeDossierFrm && ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "misCodeDossier")))
                bRupture = true;
            // Compares the mission collaborator code with misCollaborateurMission.
            if (strPortefClientArg.strRuptData.bRuptCodeCollaborateurMissionFrm && ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeCollaboMission) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "misCollaborateurMission")))
                bRupture = true;
            // Compares the signing expert code with codeExpertComptableSignataire.
            if (strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm && ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeExpertSignataire) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "codeExpertComptableSignataire")))
                bRupture = true;
            // Compares the mission responsible code with misResponsableMission.
            if (strPortefClientArg.strRuptData.bRuptCodeResponsableMissionFrm && ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeResponsableMission) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "misResponsableMission")))
                bRupture = true;
            // Returns whether any enabled key changed. The method does not update strRuptData, so
            // storing the new key values is left to the caller.
            return bRupture;
        }

        /// <summary>
        /// Appends one row to strRcdDestTpi built from the group values in strRuptData and from the
        /// filter header. bAffArg decides the value of tpiAfficher. Because the struct is passed by
        /// reference, the incremented lNoEnregTpi is visible to the caller after the call.
        /// </summary>
        public void AjouteUnEnregTpiRegroupeDataBrutes(
          ref StruPortefClient strPortefClientArg,
          bool bAffArg)
        {
            // The counter is incremented before it is written, so the first row gets 1 when the
            // counter starts at 0, and each later call numbers its row one higher than the last.
            strPortefClientArg.lNoEnregTpi = strPortefClientArg.lNoEnregTpi + 1;
            // Opens the new record. Every SetDbValue call below writes into strRcdDestTpi.rcdDest,
            // so they must all run after this call and before the update at the end.
            this.ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strPortefClientArg.strRcdDestTpi, strPortefClientArg.strArg);
            // Stamps the row with the value returned by GetUserIdCoalaFrm on strArg.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiNoPoste", strPortefClientArg.strArg.GetUserIdCoalaFrm());
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiNoEnreg", strPortefClientArg.lNoEnregTpi);
            // The period bounds come from the filter header rather than from strRuptData, so every
            // row written in one run carries the same start and end dates.
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiDateDebFrm", strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiDateFinFrm", strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
            // The four record numbers come from strRuptData and are written as integers, unlike
            // the codes and labels that follow.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiNoEnregGrp", strPortefClientArg.strRuptData.vlNoEnregGrp);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiNoEnregMic", strPortefClientArg.strRuptData.vlNoEnregMic);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiNoEnregMis", strPortefClientArg.strRuptData.vlNoEnregMis);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiNoEnregDos", strPortefClientArg.strRuptData.vlNoEnregDos);
            // Writes the stored file code. In the owner case of the break test this is the value
            // compared against the owner column.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiCodeDossier", strPortefClientArg.strRuptData.vszCodeDossier);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiLibelleDossier", strPortefClientArg.strRuptData.vszLibelleDossierTpi);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiCodeExpertSignataire", strPortefClientArg.strRuptData.vszCodeExpertSignataire);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiCodeCollaboMission", strPortefClientArg.strRuptData.vszCodeCollaboMission);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiCodeResponsableMission", strPortefClientArg.strRuptData.vszCodeResponsableMission);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiCodeResponsableDossier", strPortefClientArg.strRuptData.vszCodeResponsableDossier);
            // The time and fee values are written as doubles exactly as accumulated in
            // strRuptData, with no rounding or conversion here.
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiTempsTheoriqueMin", strPortefClientArg.strRuptData.vlfTempsTheorique);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiTempsCollaboTacMin", strPortefClientArg.strRuptData.vlfTempsCollaborateurTac);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiTempsCollaboBudMin", strPortefClientArg.strRuptData.vlfTempsCollaborateurBud);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiHonoraires", strPortefClientArg.strRuptData.vlfHonoraires);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiHonoraireFacturable", strPortefClientArg.strRuptData.vlfHonoraireFacturable);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiJuridiqueInterne", strPortefClientArg.strRuptData.vlfJuridiqueInterne);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiCodeMillesime", strPortefClientArg.strRuptData.vszCodeMillesime);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiCodeMission", strPortefClientArg.strRuptData.vszCodeMission);
            // Writes the payment mode, the planned hours and the names that follow from
            // strRuptData without changes.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiModeReglement", strPortefClientArg.strRuptData.vszModeReglementTpi);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiNbrHeuresPrevues", strPortefClientArg.strRuptData.vlfNbrHeuresPrevuesDP);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiNomOGA", strPortefClientArg.strRuptData.vszNomOGA);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiNomJuridiqueExterne", strPortefClientArg.strRuptData.vszNomJuridiqueExterne);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiPeriodiciteTC", strPortefClientArg.strRuptData.vszPeriodiciteTC);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiPeriodiciteCS", strPortefClientArg.strRuptData.vszPeriodiciteCS);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiPeriodiciteTVA", strPortefClientArg.strRuptData.vszPeriodiciteTVA);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiNombreSituation", strPortefClientArg.strRuptData.vlfNombreSituationDP);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiStatutFiscal", strPortefClientArg.strRuptData.vszStatutFiscal);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiRegimeFiscal", strPortefClientArg.strRuptData.vszRegimeFiscal);
            // The closing date in vDateCloture is written to tpiDateBilan.
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiDateBilan", strPortefClientArg.strRuptData.vDateCloture);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiFormeJuridique", strPortefClientArg.strRuptData.vszFormeJuridique);
            // The string comparison is exact and case-sensitive, so only the value "IS" gives
            // "Oui". Any other value, including a null, lower-case "is" or one with spaces, gives
            // "Non".
            if (strPortefClientArg.strRuptData.vszStatutFiscal == "IS")
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiIS", "Oui");
            else
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiIS", "Non");
            // The label fields for the entity, signing expert, collaborators, responsibles and
            // group are written as held in strRuptData.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiLibelleEntite", strPortefClientArg.strRuptData.vszLibelleEntiteTpi);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiLibelleExpertSignataire", strPortefClientArg.strRuptData.vszLibelleExpertSignataireTpi);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiLibelleCollaboProduction", strPortefClientArg.strRuptData.vszLibelleCollaboProductionTpi);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiLibelleCollaboMission", strPortefClientArg.strRuptData.vszLibelleCollaboMissionTpi);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiLibelleResponsableMission", strPortefClientArg.strRuptData.vszLibelleResponsableMissionTpi);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiLibelleResponsableDossier", strPortefClientArg.strRuptData.vszLibelleResponsableDossierTpi);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiLibelleGroupe", strPortefClientArg.strRuptData.vszLibelleGroupeTpi);
            // Writes the group code, the same key that bRuptCodeGroupeFacturationFrm compares in
            // the break test.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiCodeGroupe", strPortefClientArg.strRuptData.vszCodeGroupeFacturation);
            // When the product type is "FD" after szNullVide, tpiCodeCollaboProduction is not set
            // at all. The field then keeps whatever value the new record had when it was opened.
            if (this.ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszTypeProduit_TP_FD) != "FD")
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiCodeCollaboProduction", strPortefClientArg.strRuptData.vszCodeCollaborateurProduction);
            // Writes the product record number together with the product code and product type.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiNoEnregPrd", strPortefClientArg.strRuptData.vlNoEnregPrd);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiCodeProduit_TP_FD", strPortefClientArg.strRuptData.vszCodeProduit_TP_FD);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiTypeProduit_TP_FD", strPortefClientArg.strRuptData.vszTypeProduit_TP_FD);
            // Writes the entity code and, next, the invoice number.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiCodeEntite", strPortefClientArg.strRuptData.vszCodeEntite);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiNoFacture", strPortefClientArg.strRuptData.vszNoFactureTpi);
            // The month and year-month fields are filled only when the month break is enabled.
            // Without it, tpiNoMois is 0 and tpiAnneeMois is never set.
            if (strPortefClientArg.strRuptData.bRuptNoMoisFrm)
            {
                // The month is written unchanged as an integer. Only the combined tpiAnneeMois key
                // below gets the formatted text.
                this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiNoMois", strPortefClientArg.strRuptData.vlNoMoisTpi);
                string szAnnee;
                // Years after 2009 keep their last two digits, for example 2015 gives "15". Years
                // before 2000 also keep two, for example 1998 gives "98". Years 2000 to 2009 keep
                // only one digit, so 2005 gives "5".
                if (ClassesDAO.CopyLibrary.lNullZero(strPortefClientArg.strRuptData.vlAnneeTpi) > 2009)
                    szAnnee = Strings.Right(Convert.ToString(strPortefClientArg.strRuptData.vlAnneeTpi), 2);
                else if (ClassesDAO.CopyLibrary.lNullZero(strPortefClientArg.strRuptData.vlAnneeTpi) < 2000)
                    szAnnee = Strings.Right(Convert.ToString(strPortefClientArg.strRuptData.vlAnneeTpi), 2);
                else
                    szAnnee = Strings.Right(Convert.ToString(strPortefClientArg.strRuptData.vlAnneeTpi), 1);
                // Strings.Right takes the rightmost characters of the year text. The month number
                // goes through lNullZero and is then passed to szCompleteJMASMH with length 2.
                string szMois = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strPortefClientArg.strRuptData.vlNoMoisTpi)), 2);
                // The year and month parts are joined with no separator. For example, 2015 with
                // month 11 gives "1511", and 2005 with month 11 gives "511".
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiAnneeMois", szAnnee + szMois);
            }
            else
                this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiNoMois", 0);
            // The year is written whatever the month flag, so tpiAnnee is filled even when
            // tpiAnneeMois is not.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiAnnee", strPortefClientArg.strRuptData.vlAnneeTpi);
            // The budget valuation name comes from the filter header, so it is the same on every
            // row of the run.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiNameValorisationBudget", strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vszNameValorisationBudgetFrm);
            // The invoice amount and hours come from strRuptData as doubles.
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiMontantFacture", strPortefClientArg.strRuptData.vlfMontantFactureTpi);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiNombreHeures", strPortefClientArg.strRuptData.vlfNombreHeures);
            // The sale amounts are split into TP, FMKM, FD and budget columns. The cost amounts
            // below follow the same split.
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiMontantVenteTP", strPortefClientArg.strRuptData.vlfMontantVenteTP);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiMontantVenteFMKM", strPortefClientArg.strRuptData.vlfMontantVenteFMKM);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiMontantVenteFD", strPortefClientArg.strRuptData.vlfMontantVenteFD);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiMontantVenteBudgets", strPortefClientArg.strRuptData.vlfMontantVenteBudgetsTpi);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiMontantRevientTP", strPortefClientArg.strRuptData.vlfMontantRevientTP);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiMontantRevientFMKM", strPortefClientArg.strRuptData.vlfMontantRevientFMKM);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiMontantRevientFD", strPortefClientArg.strRuptData.vlfMontantRevientFD);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiMontantRevientBudgets", strPortefClientArg.strRuptData.vlfMontantRevientBudgetsTpi);
            // tpiAfficher is stored as 1 or 0 from bAffArg.
            if (bAffArg)
                this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiAfficher", 1);
            else
                this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiAfficher", 0);
            // tpiPeriodePrecedente is taken from the struct-level flag bPeriodePrecedenteTpi
            // rather than from strRuptData, and is stored as 1 or 0.
            if (strPortefClientArg.bPeriodePrecedenteTpi)
                this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiPeriodePrecedente", 1);
            else
                this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTpi.rcdDest, "tpiPeriodePrecedente", 0);
            // Closes the add opened with AddNewRecordSetRcdDest, using the same strRcdDestTpi and
            // strArg. Any new field must be set above this line to be written within the add.
            this.ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strPortefClientArg.strRcdDestTpi, strPortefClientArg.strArg);
        }
    }
}
