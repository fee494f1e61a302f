/*
 * Builds and runs the grouping pass that reads a client-portfolio view chosen by report number and
 * turns its rows into grouped records. All state travels in one StruPortefClient passed by ref.
 * RemplirTableTempPortefClientForSolnetor is the entry point. It first calls
 * RenvQryOrigSolnetorDataBrutes to fill strTpiRupt with the view, inner key field and break
 * fields, then walks the outer recordset rcdTpi, or makes a single pass when no outer loop is
 * needed. Each pass goes through RemplirTableTempPortefClientForSolnetorWithRupt to the inner
 * loop, where RemplirTableTempPortefClientForSolnetorWithRuptBoucle opens JeuCmaOrig, compares
 * each row with the next, and writes one record per group.
 */
namespace BillingDAO.TgiEtats
{
    using System;
    using ADODB;

    public partial class Tgi02
    {
        /// <summary>
        /// Fills strPortefClientArg.strTpiRupt in place from iNoTable, the strRuptData rupture
        /// flags and the strFiltrePrcp01 filters; it writes nothing outside strTpiRupt. The entry
        /// point calls it before any LibraryBdd loop helper, because those helpers read the table
        /// name, key field and field list set here.
        /// </summary>
        private void RenvQryOrigSolnetorDataBrutes(ref BillingDAO.ConstantsTypes.StruPortefClient strPortefClientArg)
        {
            // Runs before every other assignment, so the values set below replace whatever
            // Initialize leaves, and not the other way round.
            strPortefClientArg.strTpiRupt.Initialize();
            // Set after Initialize, so this flag keeps the value given here whatever Initialize
            // did to it.
            strPortefClientArg.strTpiRupt.bSousBoucleWithStruRuptBclePro = true;
            // The WHERE clause is built once from the whole struct, before the switch, so every
            // report case shares the same filter; the switch only changes view, key field and
            // break fields.
            strPortefClientArg.strTpiRupt.szQryWhereAll = this.ClassesDAO.Tgi04.szRenvQryWhereForTpi(ref strPortefClientArg);
            // For example, iNoTable 25 gives "Transférer les données 25 ", with a trailing space
            // kept in the message.
            strPortefClientArg.strTpiRupt.szMessRechAffLigneStatus = "Transférer les données " + Convert.ToString(strPortefClientArg.iNoTable) + " ";
            // An iNoTable with no case here, such as 40, 41 or any value below 21, sets no view,
            // no key field and no break fields; the check after the switch still runs for it.
            switch (strPortefClientArg.iNoTable)
            {
                // Reports 21, 25 to 31 and 42 to 43 read viewEtatsJalveNia21 with lfaNoEnreg as the
                // inner key field. Reports 22 to 24, 32 to 34 and 36 to 37 read viewEtatsJalveNia22
                // with proNoEnreg.
                case 0x15:
                    // Report 21 is the only case that can add facNumeroPiece, and among the
                    // viewEtatsJalveNia21 cases it is the one that can combine grpCodeGroupe with
                    // codeExpertComptableSignataire.
                    strPortefClientArg.strTpiRupt.szTableName = "viewEtatsJalveNia21";
                    strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "lfaNoEnreg";
                    // Break fields are appended in the order of these checks, so a report's field
                    // order is fixed by this sequence and not by which flags are set; a cleared
                    // flag only drops its field from the list.
                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosResponsableDossier", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeEntiteFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "grpCodeEntite", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "grpCodeGroupe", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "codeExpertComptableSignataire", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeDossierFrm)
                    {
                        // misCodeDossier is the only field in this case passed with both booleans
                        // true; the fields before it pass true, false and the two after it pass
                        // false, false.
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "misCodeDossier", 2, true, true);
                    }
                    // This field depends on the dossier filter rather than a rupture flag: it is
                    // added only when viGrpDossierProprietaire is exactly 1, so 0 or any other
                    // value leaves it out.
                    if (strPortefClientArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire == 1)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosProprietaireDossier", 2, false, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptNoFactureFrm)
                    {
                        // Last in the list for report 21, after the owner field, and with false,
                        // false like it.
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "facNumeroPiece", 2, false, false);
                    }
                    break;
                // Reports 22, 23 and 36 share this body, the only one that can add colCodeCollabo;
                // it and report 24 are the only cases that can add codeProduit_TP_FD.
                case 0x16:
                case 0x17:
                case 0x24:
                    strPortefClientArg.strTpiRupt.szTableName = "viewEtatsJalveNia22";
                    strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "proNoEnreg";
                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosResponsableDossier", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "grpCodeGroupe", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "misCodeDossier", 2, true, true);
                    }
                    if (strPortefClientArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire == 1)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosProprietaireDossier", 2, false, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCollaborateurProductionFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "colCodeCollabo", 2, false, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeProduit_TP_FD_Frm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "codeProduit_TP_FD", 2, false, false);
                    }
                    break;
                // Report 24 has the same checks as the 22, 23 and 36 branch above, without the
                // colCodeCollabo check.
                case 0x18:
                    strPortefClientArg.strTpiRupt.szTableName = "viewEtatsJalveNia22";
                    strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "proNoEnreg";
                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosResponsableDossier", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "grpCodeGroupe", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "misCodeDossier", 2, true, true);
                    }
                    if (strPortefClientArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire == 1)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosProprietaireDossier", 2, false, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeProduit_TP_FD_Frm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "codeProduit_TP_FD", 2, false, false);
                    }
                    break;
                // Reports 25 and 26 have identical bodies. Here numeroMois, when requested, comes
                // first, and it is the only field in this method passed 1 instead of 2 as the
                // third argument.
                case 0x19:
                    strPortefClientArg.strTpiRupt.szTableName = "viewEtatsJalveNia21";
                    strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "lfaNoEnreg";
                    if (strPortefClientArg.strRuptData.bRuptNoMoisFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "numeroMois", 1, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeEntiteFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "grpCodeEntite", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "codeExpertComptableSignataire", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosResponsableDossier", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "misCodeDossier", 2, true, true);
                    }
                    if (strPortefClientArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire == 1)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosProprietaireDossier", 2, false, false);
                    }
                    break;
                case 0x1a:
                    strPortefClientArg.strTpiRupt.szTableName = "viewEtatsJalveNia21";
                    strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "lfaNoEnreg";
                    if (strPortefClientArg.strRuptData.bRuptNoMoisFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "numeroMois", 1, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeEntiteFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "grpCodeEntite", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "codeExpertComptableSignataire", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosResponsableDossier", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "misCodeDossier", 2, true, true);
                    }
                    if (strPortefClientArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire == 1)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosProprietaireDossier", 2, false, false);
                    }
                    break;
                // Report 27 can add numeroMois first, like reports 25 and 26, but unlike them it
                // passes true, true for grpCodeEntite and grpCodeGroupe and false, false for
                // dosResponsableDossier.
                case 0x1b:
                    strPortefClientArg.strTpiRupt.szTableName = "viewEtatsJalveNia21";
                    strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "lfaNoEnreg";
                    if (strPortefClientArg.strRuptData.bRuptNoMoisFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "numeroMois", 1, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeEntiteFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "grpCodeEntite", 2, true, true);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "grpCodeGroupe", 2, true, true);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosResponsableDossier", 2, false, false);
                    }
                    break;
                // Report 28 has the same three checks as report 27 without numeroMois; the 29/42
                // and 30/43 branches below repeat this body exactly, so a change meant for all of
                // them must be made in each.
                case 0x1c:
                    strPortefClientArg.strTpiRupt.szTableName = "viewEtatsJalveNia21";
                    strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "lfaNoEnreg";
                    if (strPortefClientArg.strRuptData.bRuptCodeEntiteFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "grpCodeEntite", 2, true, true);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "grpCodeGroupe", 2, true, true);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosResponsableDossier", 2, false, false);
                    }
                    break;
                // Reports 29 and 42 share a body identical to report 28's.
                case 0x1d:
                case 0x2a:
                    strPortefClientArg.strTpiRupt.szTableName = "viewEtatsJalveNia21";
                    strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "lfaNoEnreg";
                    if (strPortefClientArg.strRuptData.bRuptCodeEntiteFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "grpCodeEntite", 2, true, true);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "grpCodeGroupe", 2, true, true);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosResponsableDossier", 2, false, false);
                    }
                    break;
                // The label 30 is written in decimal and equals 0x1e; reports 30 and 43 also share
                // a body identical to report 28's.
                case 30:
                case 0x2b:
                    strPortefClientArg.strTpiRupt.szTableName = "viewEtatsJalveNia21";
                    strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "lfaNoEnreg";
                    if (strPortefClientArg.strRuptData.bRuptCodeEntiteFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "grpCodeEntite", 2, true, true);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "grpCodeGroupe", 2, true, true);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosResponsableDossier", 2, false, false);
                    }
                    break;
                // Report 31 uses the same five checks in the same order as the 32, 33, 34, 37, 35
                // and 39 cases; only the view and inner key field differ between them.
                case 0x1f:
                    strPortefClientArg.strTpiRupt.szTableName = "viewEtatsJalveNia21";
                    strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "lfaNoEnreg";
                    if (strPortefClientArg.strRuptData.bRuptCodeEntiteFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "grpCodeEntite", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosResponsableDossier", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "codeExpertComptableSignataire", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "misCodeDossier", 2, true, true);
                    }
                    if (strPortefClientArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire == 1)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosProprietaireDossier", 2, false, false);
                    }
                    break;
                // Reports 32, 33 and 37 share this body; report 34 below has the same body in a
                // separate case.
                case 0x20:
                case 0x21:
                case 0x25:
                    strPortefClientArg.strTpiRupt.szTableName = "viewEtatsJalveNia22";
                    strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "proNoEnreg";
                    if (strPortefClientArg.strRuptData.bRuptCodeEntiteFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "grpCodeEntite", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosResponsableDossier", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "codeExpertComptableSignataire", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "misCodeDossier", 2, true, true);
                    }
                    if (strPortefClientArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire == 1)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosProprietaireDossier", 2, false, false);
                    }
                    break;
                // Report 34 repeats the 32, 33 and 37 body exactly.
                case 0x22:
                    strPortefClientArg.strTpiRupt.szTableName = "viewEtatsJalveNia22";
                    strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "proNoEnreg";
                    if (strPortefClientArg.strRuptData.bRuptCodeEntiteFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "grpCodeEntite", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosResponsableDossier", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "codeExpertComptableSignataire", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "misCodeDossier", 2, true, true);
                    }
                    if (strPortefClientArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire == 1)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosProprietaireDossier", 2, false, false);
                    }
                    break;
                // Report 0x23 is the only one that reads viewEtatsJalveNia23, with buaNoEnreg as
                // the inner key field.
                case 0x23:
                    strPortefClientArg.strTpiRupt.szTableName = "viewEtatsJalveNia23";
                    // buaNoEnreg is the key field here; the break fields checked match reports 31
                    // to 34.
                    strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "buaNoEnreg";
                    if (strPortefClientArg.strRuptData.bRuptCodeEntiteFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "grpCodeEntite", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosResponsableDossier", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "codeExpertComptableSignataire", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "misCodeDossier", 2, true, true);
                    }
                    if (strPortefClientArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire == 1)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosProprietaireDossier", 2, false, false);
                    }
                    break;
                case 0x26:
                    // For report 38, an output setting viGrpEtatSortieFrm of exactly 6 reads
                    // viewEtatsJalveNia26; any other value reads viewEtatsJalveNia27.
                    if (strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm == 6)
                    {
                        strPortefClientArg.strTpiRupt.szTableName = "viewEtatsJalveNia26";
                    }
                    else
                    {
                        strPortefClientArg.strTpiRupt.szTableName = "viewEtatsJalveNia27";
                    }
                    // Both report 38 views use dosNoEnreg as the inner key. This case uses
                    // dosCodeDossier rather than misCodeDossier, passes true, true for all three
                    // of its fields, and does not look at viGrpDossierProprietaire.
                    strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "dosNoEnreg";
                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosResponsableDossier", 2, true, true);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "codeExpertComptableSignataire", 2, true, true);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosCodeDossier", 2, true, true);
                    }
                    break;
                // Report 0x27 reads viewEtatsJalveNia25 with regNoEnreg as the inner key field.
                case 0x27:
                    strPortefClientArg.strTpiRupt.szTableName = "viewEtatsJalveNia25";
                    strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "regNoEnreg";
                    // Same five checks, in the same order and with the same arguments, as reports
                    // 31 to 35.
                    if (strPortefClientArg.strRuptData.bRuptCodeEntiteFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "grpCodeEntite", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosResponsableDossier", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "codeExpertComptableSignataire", 2, true, false);
                    }
                    if (strPortefClientArg.strRuptData.bRuptCodeDossierFrm)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "misCodeDossier", 2, true, true);
                    }
                    if (strPortefClientArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire == 1)
                    {
                        this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "dosProprietaireDossier", 2, false, false);
                    }
                    break;
            }
            // Runs for every iNoTable, including values with no case. When the dossier rupture
            // flag is off, SetAllFieldsInRuptureWithStruRuptTpi is applied to whatever fields the
            // switch added; when it is on, each field keeps the booleans given in its own call
            // above.
            if (!strPortefClientArg.strRuptData.bRuptCodeDossierFrm)
            {
                this.ClassesDAO.LibraryBdd.SetAllFieldsInRuptureWithStruRuptTpi(ref strPortefClientArg.strTpiRupt);
            }
        }

        /// <summary>
        /// Entry point for one portfolio table. It chooses between a loop over the outer recordset
        /// rcdTpi, with one inner pass per outer row, and a single inner pass over all records;
        /// when neither applies, nothing is written.
        /// </summary>
        private void RemplirTableTempPortefClientForSolnetor(ref BillingDAO.ConstantsTypes.StruPortefClient strPortefClientArg)
        {
            // Must come first: the rupture test below reads the strTpiRupt built by this call.
            this.RenvQryOrigSolnetorDataBrutes(ref strPortefClientArg);
            // Runs after the setup and before any row is read, so whatever
            // RazCompteursStruRuptData clears in strRuptData cannot carry over from an earlier run
            // with the same struct.
            this.RazCompteursStruRuptData(ref strPortefClientArg.strRuptData);
            // When this helper returns true, the rows of rcdTpi drive the work. Otherwise a single
            // inner pass runs only if lNbreEnregInTable is above zero, so an empty table writes
            // nothing and calls no loop helper.
            if (this.ClassesDAO.LibraryBdd.bTesterIfNeedRuptureWithStruTpiRupt(ref strPortefClientArg.strTpiRupt, ref strPortefClientArg.strArg))
            {
                // ApresFinBouclePrincipaleWithStruTpiRupt below runs even when this entry call
                // returns false, so the exit call depends only on the rupture test, not on the
                // loop having started.
                if (this.ClassesDAO.LibraryBdd.bAvantDebutBouclePrincipaleWithStruTpiRupt(ref strPortefClientArg.strTpiRupt, ref strPortefClientArg.strArg))
                {
                    // The loop ends only when bFinBcle becomes true; in this method that happens
                    // at EOF of rcdTpi.
                    while (!strPortefClientArg.strTpiRupt.bFinBcle)
                    {
                        if (!((Recordset) strPortefClientArg.strTpiRupt.rcdTpi).EOF)
                        {
                            // For each outer row this call runs before the inner pass, so anything
                            // it stores in strTpiRupt for that row is in place when the inner pass
                            // reads it. MoveNext comes last, so the row stays current during both
                            // calls.
                            this.ClassesDAO.LibraryBdd.AppelDansBouclePrincipaleWithStruTpiRupt(ref strPortefClientArg.strTpiRupt);
                            this.RemplirTableTempPortefClientForSolnetorWithRupt(ref strPortefClientArg);
                            ((Recordset) strPortefClientArg.strTpiRupt.rcdTpi).MoveNext();
                        }
                        else
                        {
                            // Reaching EOF sets the flag instead of breaking out, so the while
                            // test ends the loop on its next check.
                            strPortefClientArg.strTpiRupt.bFinBcle = true;
                        }
                    }
                }
                // Called once after the outer loop, inside the branch taken when the rupture test
                // returned true.
                this.ClassesDAO.LibraryBdd.ApresFinBouclePrincipaleWithStruTpiRupt(ref strPortefClientArg.strTpiRupt);
            }
            else if (strPortefClientArg.strTpiRupt.lNbreEnregInTable > 0)
            {
                // Without an outer loop the query is prepared once here, and the inner pass below
                // runs once over all records instead of once per outer row.
                this.ClassesDAO.LibraryBdd.RenvQryWithoutBoucleWithStruTpiRupt(ref strPortefClientArg.strTpiRupt);
                this.RemplirTableTempPortefClientForSolnetorWithRupt(ref strPortefClientArg);
            }
        }

        /// <summary>
        /// Runs the inner loop over strRuptBclePro for the current outer row, or for the whole
        /// table when there is no outer loop. Each turn that is not stopped by the bound test calls
        /// the grouping method, which opens and reads its own recordset.
        /// </summary>
        private void RemplirTableTempPortefClientForSolnetorWithRupt(ref BillingDAO.ConstantsTypes.StruPortefClient strPortefClientArg)
        {
            // When this counting helper returns true, the looped inner pass runs. Otherwise one
            // grouping pass runs only if lNombreEnregPro is above zero, so zero records write
            // nothing.
            if (this.ClassesDAO.LibraryBdd.bCpterEnregBeforeLireBcleWithStruTpiRuptAndStruRuptBclePro(ref strPortefClientArg.strTpiRupt, ref strPortefClientArg.strArg))
            {
                this.ClassesDAO.LibraryBdd.AvantDebutBouclePrincipaleWithStruRuptBclePro(ref strPortefClientArg.strTpiRupt.strRuptBclePro);
                // Nothing in this method sets bFinBcle itself. The loop ends only when the bound
                // test or the grouping method, both of which get the struct by ref, set it.
                while (!strPortefClientArg.strTpiRupt.strRuptBclePro.bFinBcle)
                {
                    // When the test returns true, no rows are processed on that turn and the loop
                    // goes straight back to checking bFinBcle.
                    if (!this.ClassesDAO.LibraryBdd.bTesteFinBclePrincipaleBorneWithStruRuptBclePro(ref strPortefClientArg.strTpiRupt.strRuptBclePro))
                    {
                        this.RemplirTableTempPortefClientForSolnetorWithRuptBoucle(ref strPortefClientArg);
                    }
                }
            }
            else if (strPortefClientArg.strTpiRupt.strRuptBclePro.lNombreEnregPro > 0)
            {
                // Single pass without the loop entry call: the query is built from strRuptBclePro
                // as the counting helper left it.
                this.RemplirTableTempPortefClientForSolnetorWithRuptBoucle(ref strPortefClientArg);
            }
        }

        /// <summary>
        /// Reads one recordset and folds consecutive rows into groups. Example, with bDebBcle set
        /// and bTestAjoutRuptTpiDataBrutes false for row 2 and true for row 3: row 1 sets the
        /// counters; moving to row 2 adds it; moving to row 3 writes the group of rows 1 and 2 and
        /// sets the counters from row 3; moving to EOF writes the group of row 3; the next turn
        /// sees EOF and exits. Three rows give two records.
        /// </summary>
        private void RemplirTableTempPortefClientForSolnetorWithRuptBoucle(ref BillingDAO.ConstantsTypes.StruPortefClient strPortefClientArg)
        {
            // The SELECT is built from the current strRuptBclePro state, so each call reads only
            // the rows for that state.
            string szQry = this.ClassesDAO.LibraryBdd.szRenvQryForSelectBoucleWithStruRuptBclePro(ref strPortefClientArg.strTpiRupt.strRuptBclePro);
            // The recordset opened into JeuCmaOrig is closed at the end of this method whether or
            // not it had rows.
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPortefClientArg.JeuCmaOrig, szQry, strPortefClientArg.strArg);
            // With zero rows, no group is written and the counters are left as they were.
            if (((Recordset) strPortefClientArg.JeuCmaOrig).RecordCount > 0)
            {
                ((Recordset) strPortefClientArg.JeuCmaOrig).MoveFirst();
                // exitDo is set only on the EOF branch below, so the loop ends only when the
                // recordset is exhausted.
                bool exitDo = false;
                while (!exitDo)
                {
                    if (!((Recordset) strPortefClientArg.JeuCmaOrig).EOF)
                    {
                        // bDebBcle belongs to strTpiRupt and is only cleared here. The counters
                        // are set from a first row only on a call made while it is still true;
                        // later calls skip this and go straight to comparing the next row.
                        if (strPortefClientArg.strTpiRupt.bDebBcle)
                        {
                            strPortefClientArg.strTpiRupt.bDebBcle = false;
                            this.InitCpteursTpiDataBrutes(ref strPortefClientArg);
                        }
                        ((Recordset) strPortefClientArg.JeuCmaOrig).MoveNext();
                        // The move happens before the test, so bTestAjoutRuptTpiDataBrutes sees
                        // the next row while the counters still reflect the rows handled up to the
                        // previous one.
                        if (!((Recordset) strPortefClientArg.JeuCmaOrig).EOF)
                        {
                            if (this.bTestAjoutRuptTpiDataBrutes(ref strPortefClientArg))
                            {
                                // A break writes the open group first and only then resets the
                                // counters, so the reset starts the new group from the row that
                                // caused the break.
                                this.AjouteUnEnregTpiRegroupeDataBrutes(ref strPortefClientArg, false);
                                this.InitCpteursTpiDataBrutes(ref strPortefClientArg);
                            }
                            else
                            {
                                // No break: the current row's values are added into the open group
                                // and nothing is written yet.
                                this.AjouteCpteursPourTpiDataBrutes(ref strPortefClientArg);
                            }
                        }
                        else
                        {
                            // EOF right after the move writes the last open group; a one-row
                            // recordset writes a single record built from the counters set for
                            // that row.
                            this.AjouteUnEnregTpiRegroupeDataBrutes(ref strPortefClientArg, false);
                        }
                        // Called once for each row handled, after that row's grouping step, with
                        // the whole struct by ref.
                        this.ClassesDAO.Tgi04.AffCpteurRemplirTpi(ref strPortefClientArg);
                    }
                    else
                    {
                        // Reached on the turn after the last group was written, since the previous
                        // turn already moved past the last row.
                        exitDo = true;
                    }
                }
            }
            ((Recordset) strPortefClientArg.JeuCmaOrig).Close();
        }
    }
}
