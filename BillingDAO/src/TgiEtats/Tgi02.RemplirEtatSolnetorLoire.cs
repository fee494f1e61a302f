/*
 * Builds the temporary data behind the SOLNETOR LOIRE report from a client portfolio structure
 * that the caller passes by reference and that every step reads and changes. It opens the database
 * through ADO, works out the previous period and clears the temporary tables. It then picks a
 * branch from the output group chosen on the form. Each branch runs several fill passes through
 * RemplirTableTempPortefClientForSolnetor, then adds labels and either regroups the tpi lines or
 * hands the data on to Tst/Tcc transfer routines. The connection is closed after the switch,
 * whichever branch ran.
 */
using Microsoft.VisualBasic;
using ADODB;
using CalneLia.BillingCore.Database;

namespace BillingDAO.TgiEtats
{
	public partial class Tgi02
	{

		#region "Généralités"
		
		#region "Méthode privée"

        //Etat SOLNETOR LOIRE
        private void RemplirEtatSolnetorLoire(ref ConstantsTypes.StruPortefClient strPortefClientArg)
		{

            // Secondary structure built from the same ArgumentsDAO and ClassesDAO as the rest of
            // the class. Only the two branches that end with
            // Tgi35.TransfertTstVersTscWithPortefClient use it later. It is prepared here, before
            // any branch runs, so those branches find it already initialised.
            ConstantsTypes.StruTraitTst strTaitTstTemp = new ConstantsTypes.StruTraitTst(ArgumentsDAO, ClassesDAO);
            // Initialize runs before SetCodeAppliEleFactAndStruArg so the setter works on a
            // freshly initialised structure and not on default field values.
            strTaitTstTemp.Initialize();
            // strArg is passed by reference, so this call may change the argument block that every
            // later call in this method receives, the database opening included. It therefore has
            // to stay ahead of OuvrirBaseSqlServerADO.
            strTaitTstTemp.SetCodeAppliEleFactAndStruArg(ref strPortefClientArg.strArg);

            // The connection is opened once here with the BaseGI target and stays open through the
            // whole switch. It is released only by CloseBaseSqlServerADO after the switch, so
            // every fill pass below shares it.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPortefClientArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            // Clears the rupture flags in strRuptData at the start, so no flag set by the caller
            // or by an earlier run leaks into the first fill pass.
            ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
            // Fills strPortefClientArg.strNameMois from the current period bounds vDateDebut and
            // vDateFin. Both dates go by reference, so the call can also adjust them before the
            // previous-period step below reads them.
            ClassesDAO.EtatPriberelMois01.RensStruNameMois(ref strPortefClientArg.strNameMois, ref strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, ref strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);

            // The previous period is taken from the form only when both bounds are present. If
            // either is null by bTesteIsNull, both bounds are computed instead. For example, a
            // form start with no form end leads to the calculation, and the form start is ignored.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDatePerPcdteDateDebFrm) || ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDatePerPcdteDateFinFrm))
            {
                // Derives vPerPcdteDateDeb and vPerPcdteDateFin from the current period bounds
                // through the by-reference parameters, overwriting whatever those fields held.
                ClassesDAO.Library.CalculPeriodePrecedenteGenerique(ref strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, ref strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, ref strPortefClientArg.vPerPcdteDateDeb, ref strPortefClientArg.vPerPcdteDateFin);
            }
            else
            {
                // Both form bounds are copied as they stand. This method does not check that the
                // start comes before the end.
                strPortefClientArg.vPerPcdteDateDeb = strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDatePerPcdteDateDebFrm;
                strPortefClientArg.vPerPcdteDateFin = strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDatePerPcdteDateFinFrm;
            }
            
            //Suppression de toutes les tables temporaires
            ClassesDAO.SupprTablesTemp01.SupprTempSvTempsEntGrp(strPortefClientArg.strArg);
            // Unlike the other three deletions, this one also receives vszCodeApplicationForTbt.
            // The SvTemps collaborator cleanup therefore depends on the application code stored in
            // the portfolio structure.
            ClassesDAO.SupprTablesTemp01.SupprTempSvTempsColl(strPortefClientArg.strArg, strPortefClientArg.vszCodeApplicationForTbt);
            ClassesDAO.SupprTablesTemp01.SupprTempPortefClient(strPortefClientArg.strArg);
            ClassesDAO.SupprTablesTemp01.SupprTempCompCA(strPortefClientArg.strArg);

            // Sets lNoEnregTpi to zero before any fill pass runs, so this run starts its count
            // from zero and does not carry on from a previous run.
            strPortefClientArg.lNoEnregTpi = 0;
            // Deals with any recordset still open on strRcdDestTpi before the first fill pass
            // writes through it.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strPortefClientArg.strRcdDestTpi, strPortefClientArg.strArg);

            // viGrpEtatSortieFrm selects the report layout. Several enum values share a branch. A
            // value not listed falls to default, which fills nothing, but the connection is still
            // closed after the switch.
            switch(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm)
            {
                // These three output groups run the same sequence: a Factures pass, optional
                // product passes, labels, then regrouping on dossier, responsable and
                // collaborateur production.
                case (int)ConstantsTypes.EnumGrpEtatSortie.Tgi02FacturesTousTestDosResp:
                case (int)ConstantsTypes.EnumGrpEtatSortie.Tgi02FactKMAutreAcompte:
                case (int)ConstantsTypes.EnumGrpEtatSortie.Tgi02HBFactFMPortefeuilleGroup:
                    // Each fill pass in this method follows one pattern: reset all rupture flags,
                    // set the ones the pass needs, set iNoTable and vszTypeProduit_TP_FD, then
                    // call the fill routine. The structure is shared by reference, so skipping the
                    // reset would let one pass's flags reach the next.
                    ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                    strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                    strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;

                    //Table Factures
                    strPortefClientArg.iNoTable = 21;
                    // The Factures pass has no selection test, so in this branch it runs on every
                    // call, whatever products are selected.
                    strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "Factures";
                    // The fill routine receives the whole structure by reference, so it reads
                    // iNoTable, vszTypeProduit_TP_FD and the rupture flags set just above, and it
                    // may update counters such as lNoEnregTpi.
                    RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);

                    //Table TP
                    if(strPortefClientArg.strFiltrePrcp01.strSelProdCat.bSelProdTP == true)
                    {
                        // Runs only when bSelProdTP is true. The FM, KM and FD passes below depend
                        // in the same way on their own selection flag.
                        ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;
                        // In this branch the TP, FM and KM passes also break on collaborateur
                        // production. The Factures and FD passes do not, because FD resets the
                        // flags and sets only the responsable and dossier ones.
                        strPortefClientArg.strRuptData.bRuptCollaborateurProductionFrm = true;

                        // Each pass gets its own iNoTable value (21, 22, 23, 36, 24 here). The
                        // numbers are not sequential, so a new pass needs a value checked against
                        // the fill routine rather than the next integer.
                        strPortefClientArg.iNoTable = 22;
                        strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "TP";
                        RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                    }

                    //Table FM
                    if(strPortefClientArg.strFiltrePrcp01.strSelProdCat.bSelProdFM == true)
                    {
                        ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;
                        strPortefClientArg.strRuptData.bRuptCollaborateurProductionFrm = true;

                        strPortefClientArg.iNoTable = 23;
                        strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "FM";
                        RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                    }

                    //Table KM
                    if(strPortefClientArg.strFiltrePrcp01.strSelProdCat.bSelProdKM == true)
                    {
                        ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;
                        strPortefClientArg.strRuptData.bRuptCollaborateurProductionFrm = true;

                        // KM uses 36 in this branch and 37 in the two honoraires branches. The
                        // value depends on the branch as well as on the product.
                        strPortefClientArg.iNoTable = 36;
                        strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "KM";
                        RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                    }

                    //Table FD
                    if(strPortefClientArg.strFiltrePrcp01.strSelProdCat.bSelProdFD == true)
                    {
                        // The FD pass sets only the responsable and dossier flags. After the
                        // reset, bRuptCollaborateurProductionFrm stays false for FD even though
                        // the three passes before it set it.
                        ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;

                        strPortefClientArg.iNoTable = 24;
                        strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "FD";
                        RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                    }

                    // Labels are filled once, after every selected pass has written its rows, so
                    // rows from each product pass get labels in the same step.
                    ClassesDAO.Tgi04.RensLibelleTempPortefClient(ref strPortefClientArg);

                    // Resets the flags again and then builds the grouping field list in call
                    // order: dossier first, then responsable, then collaborateur production. Only
                    // the first field gets true, true; the other two get false, false.
                    ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                    ClassesDAO.Tgi04.AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeDossier", (int)ConstantsTypes.EnumTriTpi.Tpi_Asc, true, true);
                    ClassesDAO.Tgi04.AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeResponsableDossier", (int)ConstantsTypes.EnumTriTpi.Tpi_Asc, false, false);
                    ClassesDAO.Tgi04.AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeCollaboProduction", (int)ConstantsTypes.EnumTriTpi.Tpi_Asc, false, false);
                    // These flags are set again after the reset so that they match the three
                    // grouping fields just added before RegrouperLignesInTpi runs.
                    strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                    strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;
                    strPortefClientArg.strRuptData.bRuptCollaborateurProductionFrm = true;
                    // Regrouping comes after labelling and before the recordset is closed, so it
                    // works on rows that already carry labels and on strRcdDestTpi while it is
                    // still open.
                    ClassesDAO.Tgi04.RegrouperLignesInTpi(ref strPortefClientArg, true);

                    // The tpi recordset is closed only after regrouping.
                    // RensTxMoyHeureTheoriquePCATpi is then the last step of the branch.
                    ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strPortefClientArg.strRcdDestTpi, strPortefClientArg.strArg);
                    ClassesDAO.Tgi04.RensTxMoyHeureTheoriquePCATpi(ref strPortefClientArg);
                    break;

                // Same passes and table numbers as the branch above, but no pass sets the
                // collaborateur production flag. The final grouping uses only responsable then
                // dossier, both added with true, true.
                case (int)ConstantsTypes.EnumGrpEtatSortie.Tgi02FacturesUnTestDosResp:
                    ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                    strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                    strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;

                    //Table Factures
                    strPortefClientArg.iNoTable = 21;
                    strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "Factures";
                    RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);

                    //Table TP
                    if (strPortefClientArg.strFiltrePrcp01.strSelProdCat.bSelProdTP == true)
                    {
                        ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;

                        strPortefClientArg.iNoTable = 22;
                        strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "TP";
                        RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                    }

                    //Table FM
                    if (strPortefClientArg.strFiltrePrcp01.strSelProdCat.bSelProdFM == true)
                    {
                        ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;

                        strPortefClientArg.iNoTable = 23;
                        strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "FM";
                        RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                    }

                    //Table KM
                    if (strPortefClientArg.strFiltrePrcp01.strSelProdCat.bSelProdKM == true)
                    {
                        ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;

                        strPortefClientArg.iNoTable = 36;
                        strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "KM";
                        RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                    }

                    //Table FD
                    if (strPortefClientArg.strFiltrePrcp01.strSelProdCat.bSelProdFD == true)
                    {
                        ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;

                        strPortefClientArg.iNoTable = 24;
                        strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "FD";
                        RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                    }

                    ClassesDAO.Tgi04.RensLibelleTempPortefClient(ref strPortefClientArg);

                    ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                    // The grouping order here is responsable first, then dossier. That is the
                    // reverse of the first branch, which puts dossier first.
                    ClassesDAO.Tgi04.AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeResponsableDossier", (int)ConstantsTypes.EnumTriTpi.Tpi_Asc, true, true);
                    ClassesDAO.Tgi04.AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeDossier", (int)ConstantsTypes.EnumTriTpi.Tpi_Asc, true, true);

                    strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                    strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;
                    ClassesDAO.Tgi04.RegrouperLignesInTpi(ref strPortefClientArg, true);

                    ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strPortefClientArg.strRcdDestTpi, strPortefClientArg.strArg);
                    ClassesDAO.Tgi04.RensTxMoyHeureTheoriquePCATpi(ref strPortefClientArg);
                    break;

                // For these two output groups the current-period pass breaks on month, entity,
                // expert signataire, responsable and dossier, and fills table 25 with Factures
                // rows only.
                case (int)ConstantsTypes.EnumGrpEtatSortie.Tgi02FacturesUnTestEntite:
                case (int)ConstantsTypes.EnumGrpEtatSortie.Tgi02FacturesTousTestEntite:
                    //Lecture de la table principale = TstTransInfoFact + TstTransInfoFactCompENT sans ligne de détail pour TP / FM / KM / FD
                    ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                    // bRuptNoMoisFrm is set for the current-period pass only. The previous-period
                    // pass below resets the flags and leaves it false.
                    strPortefClientArg.strRuptData.bRuptNoMoisFrm = true;
                    strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                    strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm = true;
                    strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                    strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;

                    //Table Factures
                    strPortefClientArg.iNoTable = 25;
                    strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "Factures";
                    RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);

                    // The previous-period pass needs both bounds to be non-null. After the earlier
                    // step they come either from the form, when both were given, or from
                    // CalculPeriodePrecedenteGenerique, so this test only fails if that
                    // calculation left a bound null.
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.vPerPcdteDateDeb) && !ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.vPerPcdteDateFin))
                    {
                        ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                        strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;
                        // bPeriodePrecedenteTpi is set before the table 26 pass, so the fill
                        // routine reading the structure sees it for this pass. Nothing in this
                        // method sets it back to false afterwards.
                        strPortefClientArg.bPeriodePrecedenteTpi = true;

                        strPortefClientArg.iNoTable = 26;
                        strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "Factures";
                        RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                    }

                    // In this branch the recordset is closed before labelling. In the first two
                    // branches labelling comes before regrouping and closing.
                    ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strPortefClientArg.strRcdDestTpi, strPortefClientArg.strArg);
                    ClassesDAO.Tgi04.RensLibelleTempPortefClient(ref strPortefClientArg);

                    // TransfererTpiVersTst, another member of Tgi02, moves the labelled tpi data
                    // on. The temp-structure setup below comes after it, ahead of the Tgi35
                    // transfer.
                    TransfererTpiVersTst(ref strPortefClientArg);

                    // The temporary structure gets Tgi02FactKMAutreAcompte as its output group,
                    // not the value that selected this branch.
                    // Tgi35.TransfertTstVersTscWithPortefClient later reads that value through
                    // strTaitTstTemp.
                    strTaitTstTemp.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm = (int)ConstantsTypes.EnumGrpEtatSortie.Tgi02FactKMAutreAcompte;
                    // Month names for the temporary structure are built from the portfolio's own
                    // period bounds, so both structures share the same period.
                    ClassesDAO.EtatPriberelMois01.RensStruNameMois(ref strTaitTstTemp.strNameMois, ref strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, ref strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
                    // lNbFieldsRegrp must match the number of names added below. Here that is 4:
                    // entity, expert signataire, responsable and dossier. Adding or removing a
                    // field means changing this count as well.
                    strTaitTstTemp.lNbFieldsRegrp = 4;
                    // The list is cleared before the Add calls, so fields put there earlier, by
                    // Initialize or another run, do not precede these four.
                    strTaitTstTemp.szTabFieldsRegrp.Clear();
                    strTaitTstTemp.szTabFieldsRegrp.Add("tscCodeEntite");
                    strTaitTstTemp.szTabFieldsRegrp.Add("tscCodeExpertSignataire");
                    strTaitTstTemp.szTabFieldsRegrp.Add("tscCodeResponsableDossier");
                    strTaitTstTemp.szTabFieldsRegrp.Add("tscCodeDossier");
                    // Receives strArg by reference, so any change it makes to the argument block
                    // reaches the SetCodeAppliEleFactAndStruArg call and the transfer that follow.
                    ClassesDAO.Tgi05.RensLibelleTempSvTempsEntGrp(ref strPortefClientArg.strArg);
                    // The temporary structure's settings are applied to strArg again after the
                    // label step, just before the transfer reads it.
                    strTaitTstTemp.SetCodeAppliEleFactAndStruArg(ref strPortefClientArg.strArg);
                    // Both structures go by reference. The transfer reads the grouping list and
                    // output group set above and can update the portfolio structure.
                    ClassesDAO.Tgi35.TransfertTstVersTscWithPortefClient(ref strPortefClientArg, ref strTaitTstTemp);
                    break;

                // In this branch, entity codes 1 and 2 from the form each add their own passes,
                // and a passes only runs when its code is non-empty. With neither code, no fill
                // pass runs before labelling and the transfer.
                case (int)ConstantsTypes.EnumGrpEtatSortie.Tgi02FacturesTousTestGroupeResp:
                    //Table Factures de l'entité 1
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm)) > 0)
                    {
                        // Strings.Len of the szNullVide result has to be above zero, so a code
                        // that is null or empty adds no pass. Entity 1 fills table 29 and entity 2
                        // table 42.
                        ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                        strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;

                        strPortefClientArg.iNoTable = 29;
                        strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "Factures";
                        RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                    }

                    //Table Factures de l'entité 2
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite2Frm)) > 0)
                    {
                        ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                        strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;

                        strPortefClientArg.iNoTable = 42;
                        strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "Factures";
                        RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                    }

                    // The previous-period pass for entity 1 needs both a non-empty entity code and
                    // both previous-period bounds. It fills table 30, and entity 2's counterpart
                    // fills table 43.
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm)) > 0 && !ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.vPerPcdteDateDeb) && !ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.vPerPcdteDateFin))
                    {
                        ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                        strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                        // bPeriodePrecedenteTpi is set before table 30 and again before table 43.
                        // Either previous-period pass alone still has it set.
                        strPortefClientArg.bPeriodePrecedenteTpi = true;

                        strPortefClientArg.iNoTable = 30;
                        strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "Factures";
                        RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                    }

                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite2Frm)) > 0 && !ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.vPerPcdteDateDeb) && !ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.vPerPcdteDateFin))
                    {
                        ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                        strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                        strPortefClientArg.bPeriodePrecedenteTpi = true;

                        strPortefClientArg.iNoTable = 43;
                        strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "Factures";
                        RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                    }

                    // All entity passes are finished before the recordset is closed and labels are
                    // filled, so labelling covers rows from both entities and both periods.
                    ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strPortefClientArg.strRcdDestTpi, strPortefClientArg.strArg);
                    ClassesDAO.Tgi04.RensLibelleTempPortefClient(ref strPortefClientArg);

                    // TransfererTpiVersTcc moves the data into the Tcc layout. The rupture fields
                    // added next use tcc column names for that reason.
                    TransfererTpiVersTcc(ref strPortefClientArg);
                    // These fields go into strTpiRupt through AddOneFieldOnStruTpiRupt, not into
                    // the tpi grouping list used by the other branches. The order is group first,
                    // then responsable.
                    ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "tccCodeGroupe", (int)ConstantsTypes.EnumTriTpi.Tpi_Asc, true, true);
                    ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "tccCodeResponsableDossier", (int)ConstantsTypes.EnumTriTpi.Tpi_Asc, true, true);
                    // Both percentage steps run after the two rupture fields are registered: first
                    // per grouping, then per entity.
                    RensTccPourcVarPerRegrp(ref strPortefClientArg);
                    RensTccPourcVarEntite(ref strPortefClientArg);
                    break;

                // Works like the entity branch but breaks on billing group instead of expert
                // signataire and dossier, with table 27 for the current period and 28 for the
                // previous one.
                case (int)ConstantsTypes.EnumGrpEtatSortie.Tgi02FacturesPeriodeGroupe:
                case (int)ConstantsTypes.EnumGrpEtatSortie.Tgi02FacturesPeriodeGroupeMois:
                    //Lecture de la table principale = TstTransInfoFact + TstTransInfoFactCompENT sans ligne de détail pour TP / FM / KM / FD
                    ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                    // bRuptNoMoisFrm is set here for the current-period pass only. The
                    // previous-period pass resets the flags and does not set it again.
                    strPortefClientArg.strRuptData.bRuptNoMoisFrm = true;
                    strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                    strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm = true;
                    strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;

                    //Table Factures
                    strPortefClientArg.iNoTable = 27;
                    strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "Factures";
                    RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);

                    // The previous-period pass, table 28, is added only when both previous-period
                    // bounds are non-null.
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.vPerPcdteDateDeb) && !ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.vPerPcdteDateFin))
                    {
                        ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                        strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                        strPortefClientArg.bPeriodePrecedenteTpi = true;

                        strPortefClientArg.iNoTable = 28;
                        strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "Factures";
                        RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                    }
                    // The recordset is closed and labels are filled once both period passes have
                    // written their rows.
                    ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strPortefClientArg.strRcdDestTpi, strPortefClientArg.strArg);
                    ClassesDAO.Tgi04.RensLibelleTempPortefClient(ref strPortefClientArg);

                    TransfererTpiVersTst(ref strPortefClientArg);

                    // The temporary structure gets Tgi02HBFactFMPortefeuilleGroup as its output
                    // group for the Tgi35 transfer, not the value that selected this branch.
                    strTaitTstTemp.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm = (int)ConstantsTypes.EnumGrpEtatSortie.Tgi02HBFactFMPortefeuilleGroup;
                    ClassesDAO.EtatPriberelMois01.RensStruNameMois(ref strTaitTstTemp.strNameMois, ref strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, ref strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
                    // The count of 3 matches the three names added below: entity, group and
                    // responsable.
                    strTaitTstTemp.lNbFieldsRegrp = 3;
                    strTaitTstTemp.szTabFieldsRegrp.Clear();
                    strTaitTstTemp.szTabFieldsRegrp.Add("tscCodeEntite");
                    strTaitTstTemp.szTabFieldsRegrp.Add("tscCodeGroupe");
                    strTaitTstTemp.szTabFieldsRegrp.Add("tscCodeResponsableDossier");
                    // The label step takes strArg by reference before the transfer reads the
                    // argument block. This branch goes straight to the transfer afterwards.
                    ClassesDAO.Tgi05.RensLibelleTempSvTempsEntGrp(ref strPortefClientArg.strArg);
                    ClassesDAO.Tgi35.TransfertTstVersTscWithPortefClient(ref strPortefClientArg, ref strTaitTstTemp);
                    break;

                // Every pass in this branch (Factures 31, TP 32, FM 33, KM 37, FD 34, plus at most
                // one budget pass) breaks on entity, responsable, expert signataire and dossier.
                // The only exception is the dossier budget pass, which leaves out entity.
                case (int)ConstantsTypes.EnumGrpEtatSortie.Tgi02HonorairesParEntite:
                    //Table honoraires
                    ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                    strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                    strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                    strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm = true;
                    strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;

                    strPortefClientArg.iNoTable = 31;
                    strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "Factures";
                    RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);

                    // Each product pass in this branch is skipped when its selection flag is
                    // false. Only the Factures pass, table 31, is certain to run.
                    if (strPortefClientArg.strFiltrePrcp01.strSelProdCat.bSelProdTP == true)
                    {
                        ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                        strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;

                        strPortefClientArg.iNoTable = 32;
                        strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "TP";
                        RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                    }
                    if (strPortefClientArg.strFiltrePrcp01.strSelProdCat.bSelProdFM == true)
                    {
                        ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                        strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;

                        strPortefClientArg.iNoTable = 33;
                        strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "FM";
                        RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                    }
                    if (strPortefClientArg.strFiltrePrcp01.strSelProdCat.bSelProdKM == true)
                    {
                        ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                        strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;

                        strPortefClientArg.iNoTable = 37;
                        strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "KM";
                        RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                    }
                    if (strPortefClientArg.strFiltrePrcp01.strSelProdCat.bSelProdFD == true)
                    {
                        ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                        strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;

                        strPortefClientArg.iNoTable = 34;
                        strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "FD";
                        RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                    }

                    // A budget pass is added only when a valuation group was chosen. The inner
                    // switch runs at most one of the three, and a value matching none of them adds
                    // no pass.
                    if (strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpValorisationBudgetFrm != null)
                    {
                        switch (strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpValorisationBudgetFrm)
                        {
                            // The dossier budget pass fills table 38 without the entity flag. The
                            // profession (39) and collaborateur (35) passes keep the entity flag.
                            case (int)ConstantsTypes.EnumGrpValorisationBudget.Tgi02BudgetsDossier:
                                ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                                strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                                strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm = true;
                                strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;

                                strPortefClientArg.iNoTable = 38;
                                // vszTypeProduit_TP_FD here takes budget values instead of product
                                // codes, so the fill routine reads it as a plain string tag and
                                // not only as a product category.
                                strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "Budgets_dos";
                                RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                                break;
                            case (int)ConstantsTypes.EnumGrpValorisationBudget.Tgi02BudgetsProfession:
                                ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                                strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                                strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                                strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm = true;
                                strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;

                                strPortefClientArg.iNoTable = 39;
                                strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "Budgets_mis";
                                RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                                break;
                            case (int)ConstantsTypes.EnumGrpValorisationBudget.Tgi02Budgetscollaborateur:
                                ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                                strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                                strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                                strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm = true;
                                strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;

                                strPortefClientArg.iNoTable = 35;
                                strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "Budgets_coll";
                                RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                                break;
                        }
                    }

                    // Labelling runs after the optional budget pass, so budget rows get labels
                    // along with invoice and product rows.
                    ClassesDAO.Tgi04.RensLibelleTempPortefClient(ref strPortefClientArg);

                    // All four grouping fields are added with true, true in the order entity,
                    // responsable, expert signataire, dossier. The flags set just after match them
                    // one for one.
                    ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                    ClassesDAO.Tgi04.AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeEntite", (int)ConstantsTypes.EnumTriTpi.Tpi_Asc, true, true);
                    ClassesDAO.Tgi04.AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeResponsableDossier", (int)ConstantsTypes.EnumTriTpi.Tpi_Asc, true, true);
                    ClassesDAO.Tgi04.AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeExpertSignataire", (int)ConstantsTypes.EnumTriTpi.Tpi_Asc, true, true);
                    ClassesDAO.Tgi04.AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeDossier", (int)ConstantsTypes.EnumTriTpi.Tpi_Asc, true, true);

                    strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                    strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                    strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm = true;
                    strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;
                    // Regrouping runs on the open tpi recordset before it is closed.
                    ClassesDAO.Tgi04.RegrouperLignesInTpi(ref strPortefClientArg, true);

                    // The close comes before RensTxMoyHeureTheoriquePCATpi, the same order as in
                    // the first two branches.
                    ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strPortefClientArg.strRcdDestTpi, strPortefClientArg.strArg);
                    ClassesDAO.Tgi04.RensTxMoyHeureTheoriquePCATpi(ref strPortefClientArg);
                    break;

                // Uses the same table numbers as the entity honoraires branch but breaks on
                // entity, billing group and responsable. Expert signataire and dossier are not
                // used here.
                case (int)ConstantsTypes.EnumGrpEtatSortie.Tgi02HonorairesParGroupeFacturation:
                    //Table honoraires
                    ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                    strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                    strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm = true;
                    strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;

                    strPortefClientArg.iNoTable = 31;
                    strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "Factures";
                    RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);

                    if (strPortefClientArg.strFiltrePrcp01.strSelProdCat.bSelProdTP == true)
                    {
                        ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                        strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;

                        strPortefClientArg.iNoTable = 32;
                        strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "TP";
                        RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                    }
                    if (strPortefClientArg.strFiltrePrcp01.strSelProdCat.bSelProdFM == true)
                    {
                        ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                        strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;

                        strPortefClientArg.iNoTable = 33;
                        strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "FM";
                        RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                    }
                    if (strPortefClientArg.strFiltrePrcp01.strSelProdCat.bSelProdKM == true)
                    {
                        ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                        strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;

                        strPortefClientArg.iNoTable = 37;
                        strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "KM";
                        RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                    }
                    if (strPortefClientArg.strFiltrePrcp01.strSelProdCat.bSelProdFD == true)
                    {
                        ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                        strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;

                        strPortefClientArg.iNoTable = 34;
                        strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "FD";
                        RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                    }


                    // At most one budget pass runs, chosen from the valuation group. A null value
                    // or a value matching no case adds none.
                    if (strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpValorisationBudgetFrm != null)
                    {
                        switch (strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpValorisationBudgetFrm)
                        {
                            // The dossier budget pass leaves out the entity flag here too, and
                            // keeps only group and responsable.
                            case (int)ConstantsTypes.EnumGrpValorisationBudget.Tgi02BudgetsDossier:
                                ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                                strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm = true;
                                strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;

                                strPortefClientArg.iNoTable = 38;
                                strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "Budgets_dos";
                                RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                                break;
                            case (int)ConstantsTypes.EnumGrpValorisationBudget.Tgi02BudgetsProfession:
                                ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                                strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                                strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm = true;
                                strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;

                                strPortefClientArg.iNoTable = 39;
                                strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "Budgets_mis";
                                RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                                break;
                            case (int)ConstantsTypes.EnumGrpValorisationBudget.Tgi02Budgetscollaborateur:
                                ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                                strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                                strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm = true;
                                strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;

                                strPortefClientArg.iNoTable = 35;
                                strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "Budgets_coll";
                                RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                                break;
                        }
                    }

                    // Labels are filled after the last pass. The flags are then reset so that the
                    // grouping setup starts clean.
                    ClassesDAO.Tgi04.RensLibelleTempPortefClient(ref strPortefClientArg);
                    ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                    // Grouping order is entity, then group, then responsable, each added with
                    // true, true. The three flags set next match these fields.
                    ClassesDAO.Tgi04.AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeEntite", (int)ConstantsTypes.EnumTriTpi.Tpi_Asc, true, true);
                    ClassesDAO.Tgi04.AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeGroupe", (int)ConstantsTypes.EnumTriTpi.Tpi_Asc, true, true);
                    ClassesDAO.Tgi04.AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeResponsableDossier", (int)ConstantsTypes.EnumTriTpi.Tpi_Asc, true, true);

                    strPortefClientArg.strRuptData.bRuptCodeEntiteFrm = true;
                    strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm = true;
                    strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                    // Regrouping runs before the recordset is closed, and the hourly-rate step
                    // runs after it, the same order as the other honoraires branch.
                    ClassesDAO.Tgi04.RegrouperLignesInTpi(ref strPortefClientArg, true);

                    ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strPortefClientArg.strRcdDestTpi, strPortefClientArg.strArg);
                    ClassesDAO.Tgi04.RensTxMoyHeureTheoriquePCATpi(ref strPortefClientArg);
                    break;

                // Uses tables 25 and 26 like the entity branch but breaks on month, responsable
                // and dossier. The branch ends after labelling, with no transfer and no
                // regrouping.
                case (int)ConstantsTypes.EnumGrpEtatSortie.Tgi02FacturesPeriodeGroupeDos:
                    //Lecture de la table principale = TstTransInfoFact + TstTransInfoFactCompENT sans ligne de détail pour TP / FM / KM / FD

                    ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                    strPortefClientArg.strRuptData.bRuptNoMoisFrm = true;
                    strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                    strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;

                    //Table Factures
                    strPortefClientArg.iNoTable = 25;
                    strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "Factures";
                    RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);

                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.vPerPcdteDateDeb) && !ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.vPerPcdteDateFin))
                    {
                        ClassesDAO.Tgi04.MettreFauxRuptureStruPortefClient(ref strPortefClientArg);
                        // Unlike the entity branch, this previous-period pass keeps bRuptNoMoisFrm
                        // set as well as the responsable and dossier flags.
                        strPortefClientArg.strRuptData.bRuptNoMoisFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;
                        strPortefClientArg.bPeriodePrecedenteTpi = true;

                        strPortefClientArg.iNoTable = 26;
                        strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = "Factures";
                        RemplirTableTempPortefClientForSolnetor(ref strPortefClientArg);
                    }

                    // Closing and labelling are the last steps for this output group. The rows
                    // stay as the two fill passes left them.
                    ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strPortefClientArg.strRcdDestTpi, strPortefClientArg.strArg);
                    ClassesDAO.Tgi04.RensLibelleTempPortefClient(ref strPortefClientArg);

                    break;

                // Any output group not listed fills nothing. The shared closing call after the
                // switch still runs, so the connection opened above is released on this path as
                // well.
                default:
                    break;
            }
            
            //2024-04 fermer le recordSet selon la version pour les  PC 32-64 Bits * MCO  
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPortefClientArg.strArg.strTbaSql);
        }
		#endregion

		#endregion
	}
}
