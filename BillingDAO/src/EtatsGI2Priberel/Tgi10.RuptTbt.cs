/*
 * Turns the rows of the source recordset rcdTbaTbtOrg, read in a fixed key order, into grouped
 * rows of a destination recordset: one row per run of equal keys, with the minutes of that run
 * summed into a month column. Every method works on one StruEtatBudget passed by reference. In it,
 * strRuptTbt01 holds the keys and running minute total of the group being built, rcdTbaTbtOrg is
 * the cursor on the source rows, and strRcdDestTbt receives the output.
 * RemplirEtatsTempBudgAct03PlanWithTac drives the loop: it clears the group with
 * RazElementsGroupByTbt, then for each next row asks bTestAjoutHeureDebFinFromTbt whether a key
 * changed, writes the finished group with AddEnregNonRegroupeInTempBudgAct03 when one did, and
 * otherwise adds the row's minutes with CumulNbrHeuresFromTbtPlan. The ORDER BY from
 * szRenvOrderByForRuptTbt lists the same keys the break test compares, which keeps each group's
 * rows next to one another.
 */
using System;
using ADODB;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

//04-04-2017  - Migration
//14-04-2017  - Migration

namespace BillingDAO.EtatsGI2Priberel
{
	public partial class Tgi10
    {
        //..............Fonction privée PUBLIQUE                                
        //25-10-2005  - Téléphonie (voir déclaration)
        public void AddEnregNonRegroupeInTempBudgAct03(ref StruEtatBudget strEtatBudgetArg)
        {
            // The row counter is raised before the row is written, so each row takes the next
            // number: a counter at 5 gives this row tbtNoEnreg 6. Most fields below come from
            // strRuptTbt01, so the call must come once the group's keys and total are complete.
            strEtatBudgetArg.lNoEnregTbt += 1;
            // AddNew opens a pending row that the UpdateAfterAddNewRecordSetRcdDest call at the
            // end of the method validates; every field set below and the
            // RensMoisAnneeOnRcdTempBudgAct03 call fall between those two calls.
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTbt, strEtatBudgetArg.strArg); // Ajouter un nouvel enregistrement;
            // tbtNoPoste takes the user id from strArg, not a value of the group.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtNoPoste", strEtatBudgetArg.strArg.GetUserIdCoalaFrm());
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtCodeApplication", strEtatBudgetArg.vszCodeApplicationForTbt);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtNoEnreg", strEtatBudgetArg.lNoEnregTbt);
            // The group codes are copied from strRuptTbt01, so they are the keys of the group just
            // finished, not those of the row now under the source cursor, which may already belong
            // to the next group.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtCodeMillesime", strEtatBudgetArg.strRuptTbt01.vszCodeMillesime);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtCodeMission", strEtatBudgetArg.strRuptTbt01.vszCodeMission);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtCodeGroupe", strEtatBudgetArg.strRuptTbt01.vszCodeGroupe);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtCodeEntite", strEtatBudgetArg.strRuptTbt01.vszCodeEntite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtCodeDossier", strEtatBudgetArg.strRuptTbt01.vszCodeDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtCodeProduit", strEtatBudgetArg.strRuptTbt01.vszCodeProduit);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtCodeCollabo", strEtatBudgetArg.strRuptTbt01.vszCodeCollabo);
            // These three record numbers tie the output row back to the mission, product and
            // mission-code rows of the group; RazElementsGroupByTbt clears them to null.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtNoEnregMis", strEtatBudgetArg.strRuptTbt01.vlNoEnregMissionForTbt);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtNoEnregPrd", strEtatBudgetArg.strRuptTbt01.vlNoEnregPrdForTbt);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtNoEnregMic", strEtatBudgetArg.strRuptTbt01.vlNoEnregMissionCodeForTbt);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtLibelleTypeDonnee", strEtatBudgetArg.strRuptTbt01.szTbtLibelleTypeDonnee);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtCodeTypeDonnee", strEtatBudgetArg.strRuptTbt01.szTbtCodeTypeDonnee);
            // Rows written here are always flagged as not grouped: tbtRegroupe gets the integer
            // that iRenvIntegerWithBoolean returns for false.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtRegroupe", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtCalendrierCollaborateur", ClassesDAO.Library.iRenvIntegerWithBoolean(strEtatBudgetArg.strRuptTbt01.bCalendrierCollabo));

            //...Rens. bMethodeMoisDebFin, strSomPxMinutesArg, szNameMois, bAjouterTbtBuaArg à partir de vlMois
            int vlNoMoisForTbt = ClassesDAO.EtatPriberelMois01.iRenvNoMoisPourTsd(ref strEtatBudgetArg.strNameMois, ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.vlMois));
            // The month number, derived from vlMois by iRenvNoMoisPourTsd (which also gets
            // strNameMois by reference), selects which of the twelve month columns receives the
            // group's minute total; a result of 3 writes tbtMois03DureeMinutesTotalPlanNb. A
            // number outside 1 to 12 matches no case, and this switch then writes no month column.
            switch (vlNoMoisForTbt)
            {
                case 1:
                    // The cast to double? passes a null total on as null rather than as zero.
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois01DureeMinutesTotalPlanNb", (double?)strEtatBudgetArg.strRuptTbt01.vlNbMinTot);
                    break;
                case 2:
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois02DureeMinutesTotalPlanNb", (double?)strEtatBudgetArg.strRuptTbt01.vlNbMinTot);
                    break;
                case 3:
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois03DureeMinutesTotalPlanNb", (double?)strEtatBudgetArg.strRuptTbt01.vlNbMinTot);
                    break;
                case 4:
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois04DureeMinutesTotalPlanNb", (double?)strEtatBudgetArg.strRuptTbt01.vlNbMinTot);
                    break;
                case 5:
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois05DureeMinutesTotalPlanNb", (double?)strEtatBudgetArg.strRuptTbt01.vlNbMinTot);
                    break;
                case 6:
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois06DureeMinutesTotalPlanNb", (double?)strEtatBudgetArg.strRuptTbt01.vlNbMinTot);
                    break;
                case 7:
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois07DureeMinutesTotalPlanNb", (double?)strEtatBudgetArg.strRuptTbt01.vlNbMinTot);
                    break;
                case 8:
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois08DureeMinutesTotalPlanNb", (double?)strEtatBudgetArg.strRuptTbt01.vlNbMinTot);
                    break;
                case 9:
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois09DureeMinutesTotalPlanNb", (double?)strEtatBudgetArg.strRuptTbt01.vlNbMinTot);
                    break;
                case 10:
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois10DureeMinutesTotalPlanNb", (double?)strEtatBudgetArg.strRuptTbt01.vlNbMinTot);
                    break;
                case 11:
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois11DureeMinutesTotalPlanNb", (double?)strEtatBudgetArg.strRuptTbt01.vlNbMinTot);
                    break;
                case 12:
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois12DureeMinutesTotalPlanNb", (double?)strEtatBudgetArg.strRuptTbt01.vlNbMinTot);
                    break;
            }

            //...Rens. strSomPxMinutes à partir de strSomPxMinutesArg, rdcMisTGrpTbtOrg, szNameMois, left(szNameMois,intNoMoisForTbt-1)~debMis-fin2Mis
            RensMoisAnneeOnRcdTempBudgAct03(ref strEtatBudgetArg);

            //...Validation de l'ajout d'1 enregistrement au RecordSet
            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTbt, strEtatBudgetArg.strArg); // Enregistrer l'enreg;
        }
        //...Fonction privée PUBLIQUE                                
        //25-10-2005  - Téléphonie (voir déclaration)
        public string szRenvOrderByForRuptTbt(ref StruEtatBudget strEtatBudgetArg, string szRadicalTableForPriberelArg)
        {
            // The sort keys are the same keys bTestAjoutHeureDebFinFromTbt compares, so every row
            // of one group arrives next to the others and comparing each row with the current
            // group's keys is enough to find a break.
            string szRenvOrderByForRuptTbtRet = " Order By grpCodeEntite, grpCodeGroupe, misCodeDossier, micCodeMission" +
                                                ", misCodeMillesime, ";
            // Matching is case-insensitive through UCase. BUA and TAC add product then
            // collaborator, while BAG and TAG add collaborator only; for TAC the result is " Order
            // By grpCodeEntite, grpCodeGroupe, misCodeDossier, micCodeMission, misCodeMillesime,
            // prdCodeProduit, colCodeCollabo".
            switch (Strings.UCase(szRadicalTableForPriberelArg))
            {
                case "BUA":
                    szRenvOrderByForRuptTbtRet = szRenvOrderByForRuptTbtRet + "prdCodeProduit, colCodeCollabo";
                    break;
                case "BAG":
                    szRenvOrderByForRuptTbtRet = szRenvOrderByForRuptTbtRet + "colCodeCollabo";
                    break;
                case "TAC":
                    szRenvOrderByForRuptTbtRet = szRenvOrderByForRuptTbtRet + "prdCodeProduit, colCodeCollabo";
                    break;
                case "TAG":
                    szRenvOrderByForRuptTbtRet = szRenvOrderByForRuptTbtRet + "colCodeCollabo";
                    break;
            }

            return szRenvOrderByForRuptTbtRet;
        }
        //...Fonction privée PUBLIQUE                                
        //25-10-2005  - Téléphonie (voir déclaration)
        public bool bTestAjoutHeureDebFinFromTbt(ref StruEtatBudget strEtatBudgetArg, string szRadicalTableForPriberelArg)
        {
            // The result turns true as soon as any key of the current source row differs from the
            // matching key kept in strRuptTbt01. No test returns early, so every comparison and
            // the progress display run on each call. Both sides pass through szNullVide before
            // each comparison. The method reads the row under the cursor, so it must be called
            // after MoveNext and before the group keys are replaced.
            bool bTestAjoutHeureDebFinFromTbtRet = false;

            //...Regroupement par entité
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszCodeEntite) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "grpCodeEntite"))) {
                bTestAjoutHeureDebFinFromTbtRet = true;
            }

            //...Regroupement par groupe de travail
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszCodeGroupe) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "grpCodeGroupe"))) {
                bTestAjoutHeureDebFinFromTbtRet = true;
            }

            //...Regroupement par dossier
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "misCodeDossier"))) {
                bTestAjoutHeureDebFinFromTbtRet = true;
            }

            //...Regroupement par mission
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszCodeMission) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "micCodeMission"))) {
                bTestAjoutHeureDebFinFromTbtRet = true;
            }

            //...Regroupement par millésime
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszCodeMillesime) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "misCodeMillesime"))) {
                bTestAjoutHeureDebFinFromTbtRet = true;
            }

            //...Regroupement par produit et par collaborateur -> RecordSet BUA
            //...Regroupement pour collaborateur               -> RecordSet BAG
            //...Regroupement par produit et par collaborateur -> RecordSet TAC
            //...Regroupement pour collaborateur               -> RecordSet TAG
            string szTbtCodeProduit;
            string szTbtCodeCollabo;
            // For BAG and TAG the product stays null, and for any other unknown radical both
            // product and collaborator stay null, so those keys are compared against null instead
            // of against a column.
            switch (Strings.UCase(szRadicalTableForPriberelArg))
            {
                case "BUA":
                    szTbtCodeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "prdCodeProduit");
                    szTbtCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "colCodeCollabo");
                    break;
                case "BAG":
                    szTbtCodeProduit = null;
                    szTbtCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "colCodeCollabo");
                    break;
                case "TAC":
                    szTbtCodeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "prdCodeProduit");
                    szTbtCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "colCodeCollabo");
                    break;
                case "TAG":
                    szTbtCodeProduit = null;
                    szTbtCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "colCodeCollabo");
                    break;
                default:
                    {
                        szTbtCodeProduit = null;
                        szTbtCodeCollabo = null;
                        break;
                    }
            }
            // The collaborator is compared before bTesterPlanningDetailleOneCollabo receives
            // szTbtCodeCollabo by reference, so no change that call makes to it can affect this
            // comparison.
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszCodeCollabo) != ClassesDAO.CopyLibrary.szNullVide(szTbtCodeCollabo)) {
                bTestAjoutHeureDebFinFromTbtRet = true;
            }

            //...Test tbt planning 12-09-2005 pour Planning) -> N° mission non ds Planning -> Pas de Produit
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(szTbtCodeProduit) && strEtatBudgetArg.strRuptTbt01.bActiviteAPlanifier && !bTesterPlanningDetailleOneCollabo(ref strEtatBudgetArg.strArg, strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut
                                            , strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.vlMois), ref szTbtCodeCollabo)) {
                // Reached only when the row has a product, the group is flagged
                // bActiviteAPlanifier, and bTesterPlanningDetailleOneCollabo returns false for the
                // collaborator over the filter's start and end dates and month. Because of the &&
                // order, that lookup runs only when the first two conditions hold. Dropping the
                // product makes the test below compare the group's product with null.
                szTbtCodeProduit = null;
            }

            // For example, a group product P1 against a row whose product was dropped above gives
            // P1 against null, which counts as a break.
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszCodeProduit) != ClassesDAO.CopyLibrary.szNullVide(szTbtCodeProduit)) {
                bTestAjoutHeureDebFinFromTbtRet = true;
            }
                        

            //...Affichage de l'Avancement
            AffCpteurRemplirTbt(ref strEtatBudgetArg);

            return bTestAjoutHeureDebFinFromTbtRet;
        }
        //..............Fonction privée PUBLIQUE
        //25-10-2005  - Téléphonie (voir déclaration)
        // Cette procédure se base sur le recordset des temps d'activité non planifiés, filtrés 
        // pour un collaborateur donnée, sur une semaine, Passé/Futur selon le cas.
        // Le récordset a le format de la procédure "proAffViewBilTgiAct03_TPlan01_frm"
        //
        public void CumulNbrHeuresFromTbtPlan(ref StruEtatBudget strEtatBudgetArg, string szRadicalTableArg)
        {
            // The radical picks both the source column and its scale: TAG reads SommeMinutes and
            // multiplies it by 60, while TAC reads SomMin as it is. bAjouterTbtBua chooses between
            // adding to and subtracting from the group's running total. Any other radical calls
            // Debugger.Break and returns with the total unchanged.
            switch (Strings.UCase(szRadicalTableArg))
            {
                //...Refaire les totaux à l'envers si y'a inversion de datas -> bAjouterTbtBua
                case "TAG":
                    if (strEtatBudgetArg.strRuptTbt01.bAjouterTbtBua) {
                        // Example: SommeMinutes 1.5 adds lNombreDoubleToInt(90) to the total. The
                        // total itself does not pass through lNullZero here, and C# arithmetic on
                        // a null nullable value yields null, so the total needs a value before the
                        // first cumulation.
                        strEtatBudgetArg.strRuptTbt01.vlNbMinTot = strEtatBudgetArg.strRuptTbt01.vlNbMinTot +
                                                                    ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "SommeMinutes")) * Convert.ToDouble(60));
                    }
                    else {
                        // The same amount as in the branch above, taken away instead of added.
                        strEtatBudgetArg.strRuptTbt01.vlNbMinTot = strEtatBudgetArg.strRuptTbt01.vlNbMinTot -
                                                                    ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "SommeMinutes")) * Convert.ToDouble(60));
                    }
                    break;
                default:
                    // The inner switch tests the same radical again, so only TAC reaches its
                    // cumulating case.
                    switch (Strings.UCase(szRadicalTableArg))
                    {
                        case "TAC":
                            if (strEtatBudgetArg.strRuptTbt01.bAjouterTbtBua) {
                                strEtatBudgetArg.strRuptTbt01.vlNbMinTot = strEtatBudgetArg.strRuptTbt01.vlNbMinTot +
                                                                            ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "SomMin")));
                            }
                            else {
                                // Example: a total of 120 and SomMin 45 with bAjouterTbtBua false
                                // leaves 75.
                                strEtatBudgetArg.strRuptTbt01.vlNbMinTot = strEtatBudgetArg.strRuptTbt01.vlNbMinTot -
                                                                            ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "SomMin")));
                            }
                            break;
                        default:
                            //...Cas non prévu
                            System.Diagnostics.Debugger.Break();
                            return;
                    }
                    break;
            }
            return;
        }
        //...Fonction privée PUBLIQUE                                
        //25-10-2005  - Téléphonie (voir déclaration)
        public void RazElementsGroupByTbt(ref StruEtatBudget strEtatBudgetArg)
        {
            // Clears every group key, the running total and the three record numbers so the next
            // group starts empty. The month sums in strSomPxMinutes are cleared through
            // RazElementsStruSommeMois.
            strEtatBudgetArg.strRuptTbt01.vszCodeEntite = null;
            strEtatBudgetArg.strRuptTbt01.vszCodeGroupe = null;
            strEtatBudgetArg.strRuptTbt01.vszCodeDossier = null;
            strEtatBudgetArg.strRuptTbt01.vszCodeMission = null;
            strEtatBudgetArg.strRuptTbt01.vszCodeMillesime = null;
            strEtatBudgetArg.strRuptTbt01.vszCodeProduit = null;
            strEtatBudgetArg.strRuptTbt01.vszCodeCollabo = null;
            strEtatBudgetArg.strRuptTbt01.vlNbMinTot = null;
            strEtatBudgetArg.strRuptTbt01.vbCalendrierCollaborateur = null;
            strEtatBudgetArg.strRuptTbt01.vszLibelleTypeDonnee = null;
            strEtatBudgetArg.strRuptTbt01.vszCodeTypeDonnee = null;
            strEtatBudgetArg.strRuptTbt01.vlNoEnregMissionForTbt = null;
            strEtatBudgetArg.strRuptTbt01.vlNoEnregPrdForTbt = null;
            strEtatBudgetArg.strRuptTbt01.vlNoEnregMissionCodeForTbt = null;
		    ClassesDAO.EtatPriberelMois01.RazElementsStruSommeMois(ref strEtatBudgetArg.strSomPxMinutes);
        }
        //...Fonction privée                               
        //25-10-2005  - Téléphonie (voir déclaration)
        // Cette procédure se base sur les temps d'activité Réalisés, filtrés pour un collaborateur 
        // donnée, sur une semaine, Passé/Futur selon le cas, pour tous les collaborateurs resp.
        // Le récordset a le format de la procédure "proAffViewBilTgiAct03_TPlan_frm"
        //...Fct centrale de regroupement des dates pour Tgi1
        private void RemplirEtatsTempBudgAct03PlanWithTac(ref StruEtatBudget strEtatBudgetArg)
	    {	
		    //...Renvoi du filtre Collaborateur.
		    string szClauseWhereCollabo = ClassesDAO.Tgi11.szRenvClauseWhereTempPlannColl01(ref strEtatBudgetArg, true);
            ArgumentsDAO.AffCompteurInFrmMain01("Recherche des données");
            string szRequeteSql = "Select * From viewEtatsBudgets03";
            // The query is "Select * From viewEtatsBudgets03 Where ", then the collaborator clause
            // followed by " And " when that clause is not empty, then the month test on
            // tacDateHeureDebut, then the ORDER BY. With an empty clause it reads "Select * From
            // viewEtatsBudgets03 Where Month(tacDateHeureDebut) = <month> Order By ...".
            szRequeteSql = szRequeteSql + Strings.Space(1) + "Where" + Strings.Space(1);
            if (Strings.Len(szClauseWhereCollabo) > 0) {
                szRequeteSql += szClauseWhereCollabo;
                szRequeteSql = szRequeteSql + Strings.Space(1) + "And" + Strings.Space(1);
            }
            //...Month(tacDateHeureDebut) ou Month(Format(tacDateHeureFin,'Short Date'))
            szRequeteSql = szRequeteSql + "Month(tacDateHeureDebut) = " + ClassesDAO.Library.szRenvNbreSQLInteger(strEtatBudgetArg.vlMois, false);
            // The TAC ordering sorts down to product and collaborator, the same keys
            // bTestAjoutHeureDebFinFromTbt checks for TAC.
            szRequeteSql += szRenvOrderByForRuptTbt(ref strEtatBudgetArg, "TAC");

            // Every helper of this loop reads from rcdTbaTbtOrg; it is closed at the end of the
            // method whether or not it held rows.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEtatBudgetArg.rcdTbaTbtOrg, szRequeteSql, strEtatBudgetArg.strArg);
            if (strEtatBudgetArg.rcdTbaTbtOrg.RecordCount > 0) {
                strEtatBudgetArg.rcdTbaTbtOrg.MoveFirst();
                bool bFinTraitement = false;
                bool bIsStartTreatment = true;
                // Group keys and the total are cleared before the first row is read.
                RazElementsGroupByTbt(ref strEtatBudgetArg);

                // The loop looks one row ahead. The first row opens the group through
                // InitCpteursFromTbtPlan. Each later row either adds to the group or, on a key
                // change, causes the finished group to be written and a new one to be opened from
                // that row. Reaching the end writes the last group. Trace for keys A, A, B: the
                // first A opens, the second A is cumulated, B writes A and opens B, EOF writes B,
                // and the next pass sees EOF and stops.
                while (!bFinTraitement) {
                    if (strEtatBudgetArg.rcdTbaTbtOrg.EOF == false) {
                        if (bIsStartTreatment) {
                            //...Déclaration f_FormatTrim relative aux nouvelles datas de l'enreg sur rup.
                            bIsStartTreatment = false;
                            // Only the first pass runs this; bIsStartTreatment never returns to
                            // true, so later groups open through the call in the break branch.
                            InitCpteursFromTbtPlan(ref strEtatBudgetArg, "TAC");
                        }
                        // Only rows after the first of each group reach CumulNbrHeuresFromTbtPlan;
                        // the row that opens a group goes to InitCpteursFromTbtPlan instead.
                        strEtatBudgetArg.rcdTbaTbtOrg.MoveNext(); // Aller au prochain enregistrement;
                        // In the break branch, the write must come before InitCpteursFromTbtPlan,
                        // because the write uses the old group's keys and total that the new group
                        // replaces.
                        if (strEtatBudgetArg.rcdTbaTbtOrg.EOF == false) {
                            //...Si pas de regroupement en tbt, ajouter les enregs des tables bua ou bag.
                            if (bTestAjoutHeureDebFinFromTbt(ref strEtatBudgetArg, "TAC")) {
                                //...Ajouter l'enreg à la tbt d'ets si non regroupé par collaborateur.
                                AddEnregNonRegroupeInTempBudgAct03(ref strEtatBudgetArg);

                                //...Déclaration des nouvelles datas de l'enreg sur rup.  
                                InitCpteursFromTbtPlan(ref strEtatBudgetArg, "TAC");
                            }
                            else {
                                //...Cumul de la somme des Nombres d'heures
                                CumulNbrHeuresFromTbtPlan(ref strEtatBudgetArg, "TAC");
                            }
                        }
                        else {
                            //...Ajouter l'enreg à la tbt d'ets si non regroupé par collaborateur.
                            AddEnregNonRegroupeInTempBudgAct03(ref strEtatBudgetArg);
                        }
                    }
                    else {
                        // The loop ends only here, on the pass after the last group was written.
                        bFinTraitement = true;
                    }
                }
            }
            strEtatBudgetArg.rcdTbaTbtOrg.Close();
        }
        //...Fonction Publique
        //25-10-2005  - Téléphonie (voir déclaration)
        public void CumulNbrHeuresFromTbtAPlanifier(ref StruEtatBudget strEtatBudgetArg, bool bWithDatasBuaArg)
        {
            // bWithDatasBuaArg picks buaNombreMinutes or bagNombreMinutes, and bAjouterTbtBua
            // picks adding or subtracting. Unlike CumulNbrHeuresFromTbtPlan, both the total and
            // the column value pass through lNullZero. Example: a total of 60 and buaNombreMinutes
            // 30 gives 90 when adding and 30 when subtracting.
            if (bWithDatasBuaArg) {
                if (strEtatBudgetArg.strRuptTbt01.bAjouterTbtBua) {
                    strEtatBudgetArg.strRuptTbt01.vlNbMinTot = ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTbt01.vlNbMinTot) + ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "buaNombreMinutes"));
                }
                else {
                    strEtatBudgetArg.strRuptTbt01.vlNbMinTot =  ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTbt01.vlNbMinTot) -  ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "buaNombreMinutes"));
                }
            }
            else {
                if (strEtatBudgetArg.strRuptTbt01.bAjouterTbtBua) {
                    strEtatBudgetArg.strRuptTbt01.vlNbMinTot = ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTbt01.vlNbMinTot) + ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "bagNombreMinutes"));
                }
                else {
                    strEtatBudgetArg.strRuptTbt01.vlNbMinTot = ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTbt01.vlNbMinTot) - ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "bagNombreMinutes"));
                }
            }
        }
    }
} // End namespace
