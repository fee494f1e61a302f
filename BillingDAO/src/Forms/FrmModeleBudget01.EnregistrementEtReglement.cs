/*
 * Saves one budget model from this form and handles its payment-term controls and its activities
 * grid. bEnregistrerOneModeleFrm reads the model row, copies invoicing, payment and budget values
 * from the controls into it, checks the duration and the budget management type, then writes the
 * row back and reloads the selected tree node. The payment-term handlers each rebuild a
 * StruRecondMission from the controls and, while gbTestZonesRgltFrm is true, recompute the
 * settlement values and write them back to the controls. The activities grid is created in code,
 * and its events call ModelesBudgets03 routines; the gbLeave/gbLoad/gbRowValidating flags decide
 * which of its handlers run their checks.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmModeleBudget01 : Form
    {

        /* ========================================================================== */

        private bool bEnregistrerOneModeleFrm(string szNameControlCurrentArg)
        {
            // Holds the payment-term values read from the controls; it is filled and used only
            // when gbModifModeleBudgetTempsFrm is false.
            StruRecondMission strRecondMission = new(ArgumentsDAO, ClassesDAO);
            StruModeleBudget strDatas = new(ArgumentsDAO, ClassesDAO);
            StruGestionModele strGestionModele;
            TableProduits tblPrd = new();
            TableProduitTer tblPrdTer = new();
            TableProduitAutre tblPrdAutre = new();
            TableModPlanFact tblMof = new();
            // bEnrPriberel becomes true when the duration or the management type changes, and is
            // passed to LoadDatasForOneModeleFrm at the end; bRetour gates every step up to the
            // update.
            bool bAffDialog, bRetour, bEnrPriberel;
            string szMessErr, szConseil01, szCodeModeGestionBudget;
            // Starts at 0 so that, until it is parsed from the text box, the duration counts as
            // non-positive in the checks below.
            int? vlDureeBudgetMois = 0;

             
            
            // bAffDialog is passed to each DialogMess call as whether to show the message, so
            // messages are not shown while the tree view is being loaded.
            bAffDialog = !gbLoadTreeViewFrm;
            bRetour = true; bEnrPriberel = false; szCodeModeGestionBudget = "";

            szConseil01 = "Fermer la fenêtre puis relancer le traitement.";

            // The model behind the selected tree node; its strMof is re-read from the database
            // near the end and written back to the node's Tag.
            strGestionModele = strRenvStruGestionModeleNodeSelected();

            // Fills strDatas, including the strArg connection arguments used by every database
            // call below, without attaching a grid.
            TransfererDatasToStruDatasModeRglt(ref strDatas, ConstantsTypes.EnumTypeGridForModele.clGrdWithoutGrid);

           
            // Clears the payment-term structure before the controls are copied into it.
            strRecondMission.Initialize();

            // Opens the GI database connection; it is closed after the re-read and again after the
            // tree node has been reloaded.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatas.strArg, 3,
                ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            // Only the model code is set before the lookup. The duration and management-type
            // comparisons further down read tblMof's stored values, so they depend on this lookup
            // having loaded the row.
            tblMof.vszMofCodeModele = strGestionModele.strMof.vszMofCodeModele;

            //-- Regarder si le modèle existe bien dans la table ModPlanFact :
            //-- --------------------------------------------------------------
            if (!ClassesDAO.RechEnregTables.bRechEnregTableModPlanFactWithCode(strDatas.strArg, tblMof))
            {
                // When the model row is missing, bRetour turns false and the update is skipped,
                // but the re-read, the connection close and the tree node reload still run.
                szMessErr = "Le modèle '" + strGestionModele.strMof.vszMofCodeModele + "' " +
                    "n'existe plus dans la base de données.\r\n";
                szMessErr += szConseil01;
                ClassesDAO.CopyLibrary.DialogMess(bAffDialog, szMessErr);
                bRetour = false;
            }
            //-- --------------------------------------------------------------

            if (bRetour)
            {

                // The invoicing texts, payment terms, reference checkboxes and valuation product
                // are written only outside budget-time modification mode; otherwise they keep the
                // values read from the table.
                if (!this.gbModifModeleBudgetTempsFrm)
                {
                    // Copies the payment-term controls into strRecondMission; this must come
                    // before the calculation on the next call.
                    AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);


                    // Computes strDateDelaiRglt, whose mode, due-type, count, day and delay fields
                    // are copied into the model row below.
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);


					// Each of the four invoice texts is passed through
					// vszRenvoieVariantChaineWithLeft with a limit of 500 before it is stored.
					tblMof.vszMofTitreFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(this.txtTitreFactureModele.Text, true, 500);
					tblMof.vszMofLibelleFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(this.txtLibelleFactureModele.Text, true, 500);
					tblMof.vszMofCommentaireFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(this.txtCommentaireFactureModele.Text, true, 500);
					tblMof.vszMofPiedFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(this.txtPiedFactureModele.Text, true, 500);


					// The payment fields take their values from strDateDelaiRglt, using its Sql
					// and New variants for the stored day, delay and month values.
					tblMof.vszMofModeReglement = strRecondMission.strDateDelaiRglt.vszCodeModeReglement;
                    tblMof.vszMofTypeEcheance = strRecondMission.strDateDelaiRglt.vszCodeTypeEcheance;



                    tblMof.vlMofNombreEcheance = strRecondMission.strDateDelaiRglt.vlNombreEcheance;
                    tblMof.vlMofNbreJoursMoisSemEcheance = strRecondMission.strDateDelaiRglt.vlNbreSemJrsEcheanceSql;

                    tblMof.vlMofJourFacturation = strRecondMission.strDateDelaiRglt.vlJourFacturationSqlNew;
                    tblMof.vlMofDelaiReglement = strRecondMission.strDateDelaiRglt.vlNbreDelaiReglementNew;
                                      
                    tblMof.vlMofDateReglement = strRecondMission.strDateDelaiRglt.vlJourDateRgltSql;
                    tblMof.viMofDeCeMois = strRecondMission.strDateDelaiRglt.viMisDeCeMoisSql;
                    tblMof.viMofEchJourDateFacture = strRecondMission.strDateDelaiRglt.viEchJourDateFactureSql;
                    
                    // Each reference checkbox is turned into a bool and then into an integer
                    // before it is stored.
                    tblMof.viMofRefFacActPrevMission = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkRefActPrevMission));
                    tblMof.viMofRefFacActPrevLettreMission = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkRefActPrevLettreMission));
                    tblMof.viMofRefFacActPrevBudget = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkRefActPrevBudget));



                    //-- BILL_386
                    //-- ===========================
                    tblMof.vlMofNoEnregPrdModeValorisation = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcModeValorisation), true, true);






                    //-- ****************************************************************
                    if (ClassesDAO.CopyLibrary.lNullZero(tblMof.vlMofNoEnregPrdModeValorisation) == 0)
                    {
                        // A null or zero valuation product record number, as read from the combo's
                        // selected value, is stored as null together with its GUID, so no product
                        // is linked.
                        tblMof.vlMofNoEnregPrdModeValorisation = null;
                        tblMof.vszMofRefGuidPrdModeValorisation = null;
                    }
                    else
                    {
                        // Otherwise the product is looked up by its record number, and both the
                        // number and the GUID are taken from tblPrd after the lookup.
                        tblPrd.vlPrdNoEnreg = tblMof.vlMofNoEnregPrdModeValorisation;
                        ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatas.strArg, tblPrd, tblPrdTer, tblPrdAutre);
                        tblMof.vlMofNoEnregPrdModeValorisation = tblPrd.vlPrdNoEnreg;
                        tblMof.vszMofRefGuidPrdModeValorisation = tblPrd.vszPrdGuid;
                    }
                    //-- ****************************************************************
                }

                                
                //-- Budget 
                //-- ==========================================

                
                tblMof.vlMofNombreMinutesTotalesBudgetRepartition =
                    ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtHeuresTotalesBudget.Text));
                

                // From here on, the budget fields (total minutes, the two flags, the management
                // type and the duration) are set in both modes.
                tblMof.viMofBudgetPriseEnCompteCongesPayesAllMonth = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkBudgetPriseEnCompteCongesPayesAllMonth));
                tblMof.viMofBudgetRecondDecalerOneYear = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkBudgetRecondDecalerOneYear));

                // Converts the combo's displayed label into a management-type code; it is compared
                // further down with the code stored in the row.
                szCodeModeGestionBudget = ClassesDAO.Missions06.szRenvCodeModeGestionBudgetWithLibelle(ClassesDAO.Library.szRenvContenuDbComboWithTextBis(dbcTypeBudgetMission));
                // Parses the duration in months from the text box; an empty or non-numeric entry
                // leads to the non-positive check below.
                vlDureeBudgetMois = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDureeModeleInMonths.Text), true, false);


            }

            // Caps the duration at 18 months. Example: 24 entered → message quoting 24 → value set
            // to 18, and saving continues.
            if (bRetour && vlDureeBudgetMois > 18)
            {
                szMessErr = "La '" + lblTxtDureeModeleMois.Text + "' saisie -";
                szMessErr += Convert.ToString(vlDureeBudgetMois);
                szMessErr += "- ne peut dépasser ";
                szMessErr += Convert.ToString(18);
                szMessErr += " mois. ";
                szMessErr += "Celle-ci sera mise à ";
                szMessErr += Convert.ToString(18);
                szMessErr += " mois.";

                ClassesDAO.CopyLibrary.DialogMess(bAffDialog, szMessErr);
                vlDureeBudgetMois = 18;
            }
            //-- ------------------------------------------------------------------------------

            if (bRetour && ClassesDAO.CopyLibrary.lNullZero(vlDureeBudgetMois) <= 0)
            {
                // A duration that is null, zero or negative is not rejected: the user is told, and
                // it is set to 18 months.
                szMessErr = "La '" + lblTxtDureeModeleMois.Text + "' doit être ";
                szMessErr += "supérieure à zéro. ";
                szMessErr += "Celle-ci sera mise à ";
                szMessErr += Convert.ToString(18);
                szMessErr += " mois.";

                ClassesDAO.CopyLibrary.DialogMess(bAffDialog, szMessErr);
                vlDureeBudgetMois = 18;
            }
            //-- ------------------------------------------------------------------------------

            if (bRetour && ClassesDAO.CopyLibrary.lNullZero(tblMof.vlMofDureeBudgetMois) != ClassesDAO.CopyLibrary.lNullZero(vlDureeBudgetMois))
            {
                // Stores the checked duration only when it differs from the stored one. Example:
                // stored 12, entered 24 → capped at 18 → 18 ≠ 12 → written and bEnrPriberel set.
                bEnrPriberel = true; tblMof.vlMofDureeBudgetMois = vlDureeBudgetMois;
            }


            //-- Budget 
            //-- ****************************************************************


            if (bRetour && ClassesDAO.CopyLibrary.szNullVide(tblMof.vszMofTypeGestionBudgetMission) != ClassesDAO.CopyLibrary.szNullVide(szCodeModeGestionBudget))
            {
                // When the management type changes, the dependent entries are deleted through
                // DeleteEnregInCmbAndMogAfterModifTypeGestionBudget before the new code is
                // written. This runs before the update below and is not undone if that update
                // fails.
                ClassesDAO.ModelesBudgets02.DeleteEnregInCmbAndMogAfterModifTypeGestionBudget(ref strDatas,
                    ref strGestionModele);

                // Setting the new code here makes the next save compare equal, so the deletion
                // does not repeat for the same type.
                tblMof.vszMofTypeGestionBudgetMission = szCodeModeGestionBudget;
                bEnrPriberel = true;
            }

            //-- ******************* On enregistre la TableModPlanFact *****
            if (bRetour && !ReecritAjoutEnreg01.bUpdateEnregTableModPlanFact(ref strDatas.strArg, ref tblMof))
            {
                // On update failure bRetour becomes false, so the method returns false; the steps
                // that follow still re-read the row and reload the node.
                szMessErr = "Le modèle '" + strGestionModele.strMof.vszMofCodeModele + "' " +
                    "ne peut être enregistré.\r\n";
                szMessErr += szConseil01;
                ClassesDAO.CopyLibrary.DialogMess(bAffDialog, szMessErr);
                bRetour = false;
            }
            //-- ********************************************************************

            //-- On recherche les données ModelePlanFact qui ont été modifié par la précédente
            //-- update.
            ClassesDAO.RechEnregTables.bRechEnregTableModPlanFactWithCode(strDatas.strArg, strGestionModele.strMof);

            // The re-read just above refreshes strGestionModele.strMof from the database, so the
            // reload and the node Tag get the stored values rather than the form's values.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatas.strArg.strTbaSql);


            //-- Rechargement des données dans le controle TreeView.
            //-- -------------------------------------------------------------
            LoadDatasForOneModeleFrm(ref strDatas, ref strGestionModele, bEnrPriberel);

            // Writes the refreshed model back into the selected node's Tag, replacing the copy
            // taken at the start of the method.
            trvModeles.SelectedNode.Tag = strGestionModele;

            // A second close of the same connection, made after LoadDatasForOneModeleFrm has run.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatas.strArg.strTbaSql);

           

            // True only when the model row existed and the update succeeded; the combo handler in
            // this file ignores the result.
            return bRetour;
        }


        /// <summary>
        /// Fires on every combo change, including changes made from code. gbTestTypeGestionPriberelFrm
        /// lets the form turn the handling off while it fills the combo.
        /// </summary>
        private void dbcTypeBudgetMission_SelectedValueChanged(System.Object sender, EventArgs e)
        {
           // When the flag is false the combo change is ignored entirely.
           if (this.gbTestTypeGestionPriberelFrm)
            {
                 StruModeleBudget strDatas = new(ArgumentsDAO, ClassesDAO);
                StruGestionModele strGestionModele = strRenvStruGestionModeleNodeSelected();
                string szCodeModeGestionBudget;

                TransfererDatasToStruDatasModeRglt(ref strDatas, ConstantsTypes.EnumTypeGridForModele.clGrdWithoutGrid);

                // The code for the label now shown in the combo, found the same way the save
                // method finds it.
                szCodeModeGestionBudget = ClassesDAO.Missions06.szRenvCodeModeGestionBudgetWithLibelle(
                    ClassesDAO.Library.szRenvContenuDbComboWithTextBis(this.dbcTypeBudgetMission));

               

                // Nothing happens when the chosen type equals the one stored in the selected
                // node's model.
                if (ClassesDAO.CopyLibrary.szNullVide(strGestionModele.strMof.vszMofTypeGestionBudgetMission) !=
                    ClassesDAO.CopyLibrary.szNullVide(szCodeModeGestionBudget))
                {
                    // If the modification routine returns false, the combo is reset to the stored
                    // type. If that reset raises this event again, the codes then match and
                    // nothing further happens.
                    if (!ClassesDAO.ModelesBudgets02.bModifTypeGestionBudgetOnModeleBudget(ref strDatas,
                        ref strGestionModele))
                    {
                        AffDbcTypeGestionBudgetFrm(strGestionModele.strMof.vszMofTypeGestionBudgetMission);
                    }
                    else
                    {
                        // If it returns true, the whole model is saved; that save sees the type
                        // change, deletes the dependent entries and writes the new code.
                        bEnregistrerOneModeleFrm(this.dbcTypeBudgetMission.Name);
                    }
                }
               

            }

        }


        //--/*************************************************************************************************/

        private void SetTxtJourDateReglementFrm(int lNbreJours)
        {
            // Turns gbTestZonesRgltFrm off while the day text is written, so handlers that test it
            // do no recalculation in the meantime; it is turned back on afterwards.
            this.gbTestZonesRgltFrm = false;

            // Formats the day number with vszFixWithInteger and passes it through szNullVide
            // before it is put in the text box.
            txtJourDateReglement.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(lNbreJours));

            this.gbTestZonesRgltFrm = true;
        }

        /// <summary>
        /// Each payment-term handler below follows the same steps. It rebuilds StruRecondMission
        /// from the controls; then, only while gbTestZonesRgltFrm is true, it runs the base
        /// calculation, applies the adjustment for the control that changed, and writes the results
        /// back to the controls.
        /// </summary>
        private void dbcDelaiReglement_SelectedValueChanged(System.Object sender, EventArgs e)
        {
            StruRecondMission strRecondMission = new(ArgumentsDAO, ClassesDAO);

            strRecondMission.Initialize();

            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);


            // The flag is false while the form fills these controls itself, so no recalculation
            // cascades from those changes.
            if (gbTestZonesRgltFrm)
            {
                //--L'appel de la procédure qui calcule la date de règlement et date échéance.
                //-- ---------------------------------------------------------------------------
                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                // Applies the adjustment that follows a change of payment delay, after the base
                // calculation.
                ClassesDAO.Missions06.ApresModifDelaiReglement(ref strRecondMission);


                // Writes the computed values back to the controls; the flag is passed by ref so
                // the routine can read or change it while doing so.
                ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref this.gbTestZonesRgltFrm);
            }
        }

        private void optDateRgltDateDeFacture_CheckedChanged(System.Object sender, EventArgs e)
        {
            StruRecondMission strRecondMission = new(ArgumentsDAO, ClassesDAO);

            strRecondMission.Initialize();

            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);

            // CheckedChanged fires both for the option being unchecked and for the one being
            // checked; only the newly checked option recalculates.
            if (optDateRgltDateDeFacture.Checked && gbTestZonesRgltFrm)
            {
                //--L'appel de la procédure qui calcule la date de règlement et date échéance.
                //-- ---------------------------------------------------------------------------

                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                // Every payment-date option and the day-of-month box use ApresModifDateReglement
                // after the base calculation.
                ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);

                ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref this.gbTestZonesRgltFrm);
            }
        }

        private void optDateRgltDeCeMois_CheckedChanged(System.Object sender, EventArgs e)
        {
            StruRecondMission strRecondMission = new(ArgumentsDAO, ClassesDAO);

            strRecondMission.Initialize();

            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
            if (optDateRgltDeCeMois.Checked && gbTestZonesRgltFrm)
            {
                //--L'appel de la procédure qui calcule la date de règlement et date échéance.
                //-- ---------------------------------------------------------------------------

                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);

                ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref this.gbTestZonesRgltFrm);
            }
        }

        private void optDateRgltFinDeMois_CheckedChanged(System.Object sender, EventArgs e)
        {
            StruRecondMission strRecondMission = new(ArgumentsDAO, ClassesDAO);

            strRecondMission.Initialize();

            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
            // The day box is cleared whenever this option's checked state changes, including when
            // it is unchecked, and whatever the flag's value.
            txtJourDateReglement.Text = "";

            if (optDateRgltFinDeMois.Checked && gbTestZonesRgltFrm)
            {
                //--L'appel de la procédure qui calcule la date de règlement et date échéance.
                //-- ---------------------------------------------------------------------------

                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);

                ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref this.gbTestZonesRgltFrm);
            }
        }

        private void optDateRgltIndefini_CheckedChanged(System.Object sender, EventArgs e)
        {
            StruRecondMission strRecondMission = new(ArgumentsDAO, ClassesDAO);

            strRecondMission.Initialize();

            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
            // As with the end-of-month option, the day box is cleared whenever the checked state
            // changes.
            txtJourDateReglement.Text = "";

            if (optDateRgltIndefini.Checked && gbTestZonesRgltFrm)
            {
                //--L'appel de la procédure qui calcule la date de règlement et date échéance.
                //-- ---------------------------------------------------------------------------

                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);

                ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref this.gbTestZonesRgltFrm);
            }
        }

        private void optDateRgltMoisSuivant_CheckedChanged(System.Object sender, EventArgs e)
        {
            StruRecondMission strRecondMission = new(ArgumentsDAO, ClassesDAO);

            strRecondMission.Initialize();

            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
            if (optDateRgltMoisSuivant.Checked && gbTestZonesRgltFrm)
            {
                //--L'appel de la procédure qui calcule la date de règlement et date échéance.
                //-- ---------------------------------------------------------------------------

                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);


                ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref this.gbTestZonesRgltFrm);
            }
        }

        private void optDateRgltMoisSuivant10_CheckedChanged(System.Object sender, EventArgs e)
        {
            StruRecondMission strRecondMission = new(ArgumentsDAO, ClassesDAO);

            strRecondMission.Initialize();

            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
            if (optDateRgltMoisSuivant10.Checked && gbTestZonesRgltFrm)
            {
                // Sets the day box to 10 through SetTxtJourDateReglementFrm, which suspends the
                // flag while the text is written.
                SetTxtJourDateReglementFrm(10);
                //--L'appel de la procédure qui calcule la date de règlement et date échéance.
                //-- ---------------------------------------------------------------------------

                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);

                ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref this.gbTestZonesRgltFrm);
            }
        }

        private void optDateRgltMoisSuivant20_CheckedChanged(System.Object sender, EventArgs e)
        {
            StruRecondMission strRecondMission = new(ArgumentsDAO, ClassesDAO);

            strRecondMission.Initialize();

            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
            if (optDateRgltMoisSuivant20.Checked && gbTestZonesRgltFrm)
            {
                // Same as the 10th-of-next-month option, with day 20.
                SetTxtJourDateReglementFrm(20);

                //--L'appel de la procédure qui calcule la date de règlement et date échéance.
                //-- ---------------------------------------------------------------------------
                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);

                ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref this.gbTestZonesRgltFrm);
            }
        }

        /// <summary>
        /// Runs when focus leaves the day box. e.Cancel is never set, so focus always moves on,
        /// whatever the entry.
        /// </summary>
        private void txtJourDateReglement_Validating(System.Object sender, CancelEventArgs e)
        {
            StruRecondMission strRecondMission = new(ArgumentsDAO, ClassesDAO);

            strRecondMission.Initialize();

            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
            if (gbTestZonesRgltFrm)
            {
                //--L'appel de la procédure qui calcule la date de règlement et date échéance.
                //-- ---------------------------------------------------------------------------

                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);

                ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref this.gbTestZonesRgltFrm);
            }
        }

        private void txtJourFacturation_Validating(System.Object sender, CancelEventArgs e)
        {
            StruRecondMission strRecondMission = new(ArgumentsDAO, ClassesDAO);

            strRecondMission.Initialize();

            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
            if (gbTestZonesRgltFrm)
            {
                //--L'appel de la procédure qui calcule la date de règlement et date échéance.
                //-- ---------------------------------------------------------------------------
                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                // A change of invoicing day uses its own adjustment routine,
                // ApresModifJourFacturation.
                ClassesDAO.Missions06.ApresModifJourFacturation(ref strRecondMission);

                ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref this.gbTestZonesRgltFrm);
            }
        }

        private void dbcTypeEcheance_SelectedValueChanged(System.Object sender, EventArgs e)
        {
            StruRecondMission strRecondMission = new(ArgumentsDAO, ClassesDAO);

            strRecondMission.Initialize();

            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
            // A change of due type only reruns the base calculation and the write-back, with no
            // adjustment step.
            if (gbTestZonesRgltFrm)
            {
                //--L'appel de la procédure qui calcule la date de règlement et date échéance.
                //-- ---------------------------------------------------------------------------
                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);


                ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref this.gbTestZonesRgltFrm);
            }
        }


        private void AddDataGridPriberelDetailleFrm()
        {
            // The activities grid is created in code rather than in the designer; ArgumentsDAO and
            // ClassesDAO are passed to it.
            dtgGridActivitesPriberel = new CustomDataGridView(ArgumentsDAO, ClassesDAO);

            // The grid is added to the form and then to the panel; in WinForms a control has a
            // single parent, so it ends up inside the panel.
            this.Controls.Add(dtgGridActivitesPriberel);
            panelDataGridPriberelDetaille.Controls.Add(dtgGridActivitesPriberel);

            // With Dock set to Fill, the panel's layout decides the grid's bounds, so the Location
            // and Size set next are overridden.
            dtgGridActivitesPriberel.Dock = DockStyle.Fill;
            dtgGridActivitesPriberel.Location = new System.Drawing.Point(2, 2);
            dtgGridActivitesPriberel.Margin = new Padding() { Bottom = 3, Left = 3, Right = 3, Top = 3 };
            dtgGridActivitesPriberel.Size = new System.Drawing.Size(700, 550);

            // The first five handlers are the general dtgGrid/dtgDataGridView ones; those from
            // CellValidated onwards are specific to this grid.
            dtgGridActivitesPriberel.CurrentCellDirtyStateChanged += new EventHandler(this.dtgGrid_CurrentCellDirtyStateChanged);
            dtgGridActivitesPriberel.PreviewKeyDown += new PreviewKeyDownEventHandler(this.dtgDataGridView_PreviewKeyDown);
            dtgGridActivitesPriberel.CellLeave += new DataGridViewCellEventHandler(this.dtgDataGridView_CellLeave);
            dtgGridActivitesPriberel.CellFormatting += new DataGridViewCellFormattingEventHandler(dtgDataGridView_CellFormatting);
            dtgGridActivitesPriberel.CellParsing += new DataGridViewCellParsingEventHandler(dtgDataGridView_CellParsing);

            dtgGridActivitesPriberel.CellValidated += new DataGridViewCellEventHandler(this.dtgViewForActivitesPriberel01_CellValidated);
            dtgGridActivitesPriberel.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dtgViewForActivitesPriberel01_CellMouseClick);
            dtgGridActivitesPriberel.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dtgViewForActivitesPriberel01_CellMouseDoubleClick);
            dtgGridActivitesPriberel.RowValidating += new DataGridViewCellCancelEventHandler(this.dtgViewForActivitesPriberel01_RowValidating);
            dtgGridActivitesPriberel.Leave += new EventHandler(this.dtgViewForActivitesPriberel01_Leave);
            dtgGridActivitesPriberel.GotFocus += new EventHandler(this.dtgViewForActivitesPriberel01_GotFocus);
        }

        /// <summary>
        /// Clears the leave flag, so row validation runs its checks again while the grid has focus.
        /// </summary>
        private void dtgViewForActivitesPriberel01_GotFocus(System.Object sender, EventArgs e)
        {
            this.gbLeaveDtgGridActivitesPriberelFrm = false;
        }



        /// <summary>
        /// When focus leaves a grid that has rows, the current row is checked, with false as the
        /// last argument and without any way to cancel. The flag is then set, so RowValidating
        /// skips its check while it stays set.
        /// </summary>
        private void dtgViewForActivitesPriberel01_Leave(System.Object sender, EventArgs e)
        {
            if (dtgGridActivitesPriberel.Rows.Count > 0)
            {
                StruGestionModele strGestionModele; StruModeleBudget strDatas = new(ArgumentsDAO, ClassesDAO);

                strGestionModele = strRenvStruGestionModeleNodeSelected();

                TransfererDatasToStruDatasModeRglt(ref strDatas, ConstantsTypes.EnumTypeGridForModele.clGrdActivitesPriberel);

                ClassesDAO.ModelesBudgets03.bTesterOneLineForForActivitesPriberelMod01(ref strDatas, ref strGestionModele,
                    strDatas.grdDataGridActivites.CurrentRow.Index, false);
            }

            this.gbLeaveDtgGridActivitesPriberelFrm = true;
        }


        private void dtgViewForActivitesPriberel01_RowValidating(System.Object sender, DataGridViewCellCancelEventArgs args)
        {
            
            // Raised for the whole handler, so a CellValidated fired meanwhile (for example while
            // the current cell is moved below) skips its own processing.
            gbRowValidatingDtgGridActivitesPriberelFrm = true;

            // The line is checked only when the grid is neither being left nor being loaded.
            if (!this.gbLeaveDtgGridActivitesPriberelFrm && !this.gbLoadDtgGridActivitesPriberelFrm)
            {
                StruGestionModele strGestionModele;
                StruModeleBudget strDatas = new(ArgumentsDAO, ClassesDAO);

                strGestionModele = strRenvStruGestionModeleNodeSelected();

                TransfererDatasToStruDatasModeRglt(ref strDatas, ConstantsTypes.EnumTypeGridForModele.clGrdActivitesPriberel);

                if (!ClassesDAO.ModelesBudgets03.bTesterOneLineForForActivitesPriberelMod01(ref strDatas, ref strGestionModele,
                    args.RowIndex, true))
                {
                    // Cancelling keeps the row current, and the focus moves to the cell whose
                    // column number the check returned in strDatas.lNoZoneInError.
                    args.Cancel = true;
                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGridActivitesPriberel, args.RowIndex, strDatas.lNoZoneInError, true);
                }

            }

            // Cleared again, so cell validation resumes once row validation has finished.
            gbRowValidatingDtgGridActivitesPriberelFrm = false;
        }

        private void dtgViewForActivitesPriberel01_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Cell-level processing is skipped while row validation is in progress.
            if(gbRowValidatingDtgGridActivitesPriberelFrm == false)
            {
                StruGestionModele strGestionModele;
                StruModeleBudget strDatas = new(ArgumentsDAO, ClassesDAO);

                // The grid's empty new row has no data to validate, so it is left alone.
                if (((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }

                

                strGestionModele = strRenvStruGestionModeleNodeSelected();

                TransfererDatasToStruDatasModeRglt(ref strDatas, ConstantsTypes.EnumTypeGridForModele.clGrdActivitesPriberel);

                // Hands the row and column to the detail cell-validation routine, which works on
                // the grid held in strDatas.
                ClassesDAO.ModelesBudgets03.dtgViewForActivitesPriberelDetModCellValidated01(ref strDatas, ref strGestionModele, e.RowIndex,
                    e.ColumnIndex);
            }

        }

       

        /// <summary>
        /// Shared by the double-click and right-click handlers: builds the grid context and opens
        /// the selection windows for the clicked cell, passing the mouse event on.
        /// </summary>
        private void appelFenetresChoixForActivitesPriberel01Frm(int lRowIndexArg, int iColumnIndexArg,
            DataGridViewCellMouseEventArgs e)
        {
            StruGestionModele strGestionModele;
            StruModeleBudget strDatas = new(ArgumentsDAO, ClassesDAO);

            strGestionModele = strRenvStruGestionModeleNodeSelected();

            TransfererDatasToStruDatasModeRglt(ref strDatas, ConstantsTypes.EnumTypeGridForModele.clGrdActivitesPriberel);

            ClassesDAO.ModelesBudgets03.AppelFenetresChoixForActivitesPriberelMod01(ref strDatas, ref strGestionModele,
                lRowIndexArg, iColumnIndexArg, e);
        }



        private void dtgViewForActivitesPriberel01_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks have row index -1 and are ignored; a double click with any button
            // opens the selection windows.
            if (e.RowIndex >= 0)
            {
                appelFenetresChoixForActivitesPriberel01Frm(e.RowIndex, e.ColumnIndex, e);
            }

        }

      

        private void dtgViewForActivitesPriberel01_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            // A single click opens the selection windows only with the right mouse button, and not
            // on the header row.
            if (e.RowIndex >= 0 && e.Button == MouseButtons.Right)
            {
                appelFenetresChoixForActivitesPriberel01Frm(e.RowIndex, e.ColumnIndex, e);
            }

        }



        private void cmdAjoutOneLineActivitesPriberel_Click(System.Object sender, EventArgs e)
        {
            StruGestionModele strGestionModele;
            StruModeleBudget strDatas = new(ArgumentsDAO, ClassesDAO);

            strGestionModele = strRenvStruGestionModeleNodeSelected();

            TransfererDatasToStruDatasModeRglt(ref strDatas, ConstantsTypes.EnumTypeGridForModele.clGrdActivitesPriberel);

            // When a line is added, the product, collaborator and model-budget values chosen for
            // it are kept in form fields; they are left unchanged when the add fails.
            if (ClassesDAO.ModelesBudgets03.bAddOneLineInDataGridPriberelWithStruOneLineModPriberelDet(ref strDatas,
                ref strGestionModele))
            {
                gvlNoEnregPrdVpdForAddActivitesPriberelFrm = strDatas.vlNoEnregPrdVpdForActivitesPriberelAdd;
                gvszCodeCollaboVpdForAddActivitesPriberelFrm = strDatas.vszCodeCollaboVpdForActivitesPriberelAdd;
                gvlNoEnregMbuVpdForAddActivitesPriberelFrm = strDatas.vlNoEnregMbuVpdForActivitesPriberelAdd;
            }

            // Focus moves back to the grid whenever it can take focus, whether or not the add
            // succeeded.
            if (dtgGridActivitesPriberel.CanFocus) ActiveControl = this.dtgGridActivitesPriberel;
        }


        private void cmdDelOneLineActivitesPriberel_Click(System.Object sender, EventArgs e)
        {
            StruGestionModele strGestionModele;
            StruModeleBudget strDatas = new(ArgumentsDAO, ClassesDAO);

            strGestionModele = strRenvStruGestionModeleNodeSelected();

            TransfererDatasToStruDatasModeRglt(ref strDatas, ConstantsTypes.EnumTypeGridForModele.clGrdActivitesPriberel);

            // Deletes the selected detail line; the routine works on the grid held in strDatas.
            ClassesDAO.ModelesBudgets03.SuppressionLigModBudgDetailleWithStruOneLineModPriberelDet(
                ref strDatas, ref strGestionModele);
        }

        private void cmdAjoutOneLineActivitesPriberel_MouseHover(System.Object sender, EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        private void cmdDelOneLineActivitesPriberel_MouseHover(System.Object sender, EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }

        /// <summary>
        /// Reloads the activities grid for the model of the selected node.
        /// </summary>
        private void cmdReafficherActivitesPriberel_Click(System.Object sender, EventArgs e)
        {
            StruGestionModele strGestionModele;
            StruModeleBudget strDatas = new(ArgumentsDAO, ClassesDAO);

            strGestionModele = strRenvStruGestionModeleNodeSelected();

            TransfererDatasToStruDatasModeRglt(ref strDatas, ConstantsTypes.EnumTypeGridForModele.clGrdActivitesPriberel);

            LoadGridActivitesPriberelFrm(ref strDatas, ref strGestionModele);
        }

        public void cmdReafficherActivitesPriberel_MouseHover(System.Object sender, EventArgs e)
        {
            // A new balloon ToolTip is created on every hover event, with a 150 ms automatic
            // delay.
            new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Réafficher le tableau",
                AutomaticDelay = 150
            }.SetToolTip((Control)sender, "Réafficher les données de 'Liste des activités - budget des temps'");
        }


        private void cmdRazActivitesPriberel_MouseHover(System.Object sender, EventArgs e)
        {
            // Same pattern as the redisplay button's tooltip, for the button that deletes every
            // activity from the time budget.
            new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Supprimer les activités du budget des temps",
                AutomaticDelay = 150
            }.SetToolTip((Control)sender, "Supprimer toutes les activités du budget des temps.");
        }
    }
}
