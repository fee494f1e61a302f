/*
 * Validates edited cells in the invoice-line grid while an invoice is being modified, and sets
 * per-cell tooltips. The fields covered are the account code, the category code, the mission
 * label, the millesime code and the total price. Each validator works on the shared
 * StruRecondMission and its current line, strModifyFacture.strOneLineLigFact, and hands the lookup
 * or choice to a helper object (Comptes01, ClsChoixCategorie02, ClsChoixMission02,
 * ClsChoixMillesime02). On rejection the New field is usually restored from its Pcdt field; on
 * acceptance the chosen data is written into the New fields, and for most fields into the Pcdt
 * fields too. After that, TransfertStruOneLineLigFactDataGridOnOneLineDataGrid pushes the struct
 * back into the grid row. The boolean results tell the caller whether the entry was accepted.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Missions;
using BillingDAO.Others;
using BillingDAO.ProduitsCategorie;
using System.Windows.Forms;

namespace BillingDAO.Factures
{
    //Methodes pour Factures
    public partial class Factures02
    {
        #region Modif Facture

        #region CellValidated

        /// <summary>
        /// Validates an account code cell. A StruCatRegleMisLfa is filled from the mission state
        /// and the entered code, then Comptes01 resolves it and sets bModificationCodeOnCell,
        /// bModificationLibelleOnCell and bValiderOk. Returns true when the code did not change, or
        /// when it changed and was validated. Returns false only when a changed code was rejected.
        /// </summary>
        bool bCellValidatedCompteForLstLigneFact(ref StruRecondMission strRecondMissionArg, int lRowIndexArg, int lColumnIndexArg, EnumEventOnCellDtg enumEventOnCellDtgArg)
        {
            Comptes01 clsComptes01 = new Comptes01(ArgumentsDAO, ClassesDAO);
            bool bCellValidatedCompteForLstLigneFactRes = false;
            StruCatRegleMisLfa strCatRegleMisLfa = new StruCatRegleMisLfa(ArgumentsDAO, ClassesDAO);

            // Fills the rule struct from the mission state with no section chosen (NonDefini), so
            // that AfterCellValidatedCompteOnGrid has the line's context.
            RensStruCatRegleMisLfaWithStruRecondMission(ref strRecondMissionArg, ref strCatRegleMisLfa, EnumCodeSectionAnalytiqueSaisie.NonDefini);
            // Depending on the cell event, writes the entered value into szCodeCompteSaisi, using
            // the line's vszCodeCompteNew. It runs before the validation call so that call
            // receives the entered value in the struct.
            DataGridView01.SetValueStringSaisieOnCellValidatingGridForToucheEnter(enumEventOnCellDtgArg,
                ref strCatRegleMisLfa.szCodeCompteSaisi, strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCompteNew);

            // Every decision below depends on the flags this call sets in strCatRegleMisLfa.
            clsComptes01.AfterCellValidatedCompteOnGrid(ref strCatRegleMisLfa);
            if (!strCatRegleMisLfa.bModificationCodeOnCell)
            {
                //pas de modification code voir libelle
                //::::::::::::::::::::::::::::::::::::::::
                if (strCatRegleMisLfa.bModificationLibelleOnCell)
                {
                    // Only the label was touched, so the code is put back to its Pcdt value and
                    // the row is redrawn to show the stored code again.
                    strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCompteNew = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeComptePcdt;
                    TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);
                }
                // An unchanged code counts as accepted, whether or not the label was edited.
                bCellValidatedCompteForLstLigneFactRes = true;
            }
            else
            {
                //modif du code on Grid
                //:::::::::::::::::::::
                if (!strCatRegleMisLfa.bValiderOk)
                {
                    //sortie sur EchapNewValue puis sur depart utilisateur(Keydown) ou changement colonne ou escape
                    strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCompteNew = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeComptePcdt;
                }
                else
                {
                    //pas de sortie sur EchapNewValue et on peut continuer la saisie
                    //voir si l'on remonte sur CellValidating,on ne repasse pas sur CellEndEdit
                    bCellValidatedCompteForLstLigneFactRes = true;
                    // When accepted, the code returned by Comptes01 is stored through
                    // SetRensCodeCompteNewAndPcdt. The section code and label returned with it go
                    // into the New fields.
                    SetRensCodeCompteNewAndPcdt(ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, strCatRegleMisLfa.szCodeCompteRetour);
                    strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeSectionAnalytiqueNew = strCatRegleMisLfa.szCodeSectionAnalytiqueRetour;
                    strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleSectionAnalytiqueNew = strCatRegleMisLfa.szLibelleSectionAnalytiqueRetour;
                }
                // Both outcomes of a changed code redraw the row, so the grid shows either the
                // restored code or the newly validated code, section and label.
                TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);
            }
            return bCellValidatedCompteForLstLigneFactRes;
        }

        /// <summary>
        /// Validates or chooses a category code for the current line. The category chooser is
        /// configured with a family filter that depends on the invoice kind. When bCellValidatedArg
        /// is true the typed text is validated; otherwise the list form is opened. Returns true
        /// only when a changed code was validated. Unlike the account validator, an unchanged code
        /// returns false.
        /// </summary>
        bool bCellValidatedCodeCategorieForLstLigneFact(ref StruRecondMission strRecondMissionArg, int lRowIndexArg, int lColumnIndexArg, bool bCellValidatedArg, EnumEventOnCellDtg enumEventOnCellDtgArg)
        {
            ClsChoixCategorie02 clsChoixCategorie = new ClsChoixCategorie02(ArgumentsDAO, ClassesDAO);
            bool bCellValidatedCodeCategorieForLstLigneFactRes = false;
            // Called before strFac is read below to pick the category family.
            ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, false, false);

            // The chooser's result is reset before any of its settings are written, so the reset
            // cannot clear them.
            clsChoixCategorie.clsChoixCategorie03Frm.RazElementsForResultat();
            clsChoixCategorie.clsChoixCategorie03Frm.gEnumOrderByChoixCategorieFamilleVpdFrm = EnumOrderByChoixCategorieFamille.WithCode;

            // The order of the tests matters. State "H" is checked first, then non-manual
            // invoices, then deposit invoices, and manual invoices last. For example, a manual
            // invoice with viFacAcompte = 1 gets ForLigneFactureFactureAcompte. A non-manual
            // invoice with viFacAcompte = 1 gets ForLigneFactureAutomatique, because that test
            // comes first.
            if (strRecondMissionArg.strModifyFacture.strFac.vszFacEtat == "H")
                clsChoixCategorie.clsChoixCategorie03Frm.gEnumChoixCategorieFamilleVpdFrm = EnumChoixCategorieFamille.ForLigneFacturePHF;

            else if (!(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacManuelle)))
                clsChoixCategorie.clsChoixCategorie03Frm.gEnumChoixCategorieFamilleVpdFrm = EnumChoixCategorieFamille.ForLigneFactureAutomatique;

            else if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAcompte))
                clsChoixCategorie.clsChoixCategorie03Frm.gEnumChoixCategorieFamilleVpdFrm = EnumChoixCategorieFamille.ForLigneFactureFactureAcompte;
            else
                clsChoixCategorie.clsChoixCategorie03Frm.gEnumChoixCategorieFamilleVpdFrm = EnumChoixCategorieFamille.ForLigneFactureManuelle;

            // Entry may be a code or a label. Below, the category is made mandatory and a null
            // category is not offered.
            clsChoixCategorie.clsChoixCategorie03Frm.gEnumCodeCategorieFamilleSaisieVpdFrm = EnumCodeCategorieFamilleSaisie.CodeLibelle;
            clsChoixCategorie.clsChoixCategorie03Frm.gStrFiltrePrcp01 = strRecondMissionArg.strFiltrePrcp01;
            clsChoixCategorie.clsChoixCategorie03Frm.gbWithCategorieNullVpdFrm = false;
            clsChoixCategorie.clsChoixCategorie03Frm.gbLibelleDeBaseVpdFrm = true;
            clsChoixCategorie.clsChoixCategorie03Frm.gbFactActPrevActivationVpdFrm = strRecondMissionArg.strModifyFacture.bFactActPrevActivation;
            clsChoixCategorie.clsChoixCategorie03Frm.gbReglesACRABULIActivationVpdFrm = strRecondMissionArg.strModifyFacture.bReglesACRABULIActivation;
            clsChoixCategorie.clsChoixCategorie03Frm.gbCategorieObligatoireVpdFrm = true;
            // The chooser receives both the Pcdt and the New code, so it can compare the entered
            // text with the last accepted one.
            clsChoixCategorie.gszCodeOrLibelleCategoriePcdt = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCategoriePcdt;
            clsChoixCategorie.gszCodeOrLibelleCategorieSaisi = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCategorieNew;

            // With bCellValidatedArg true, the typed cell text is validated. With false, the user
            // picks from the category list form instead.
            if (bCellValidatedArg)
            {
                DataGridView01.SetValueStringSaisieOnCellValidatingGridForToucheEnter(enumEventOnCellDtgArg,
                    ref clsChoixCategorie.gszCodeOrLibelleCategorieSaisi, strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCategorieNew);

                // The typed value is placed in gszCodeOrLibelleCategorieSaisi first, so this
                // validation works on what was entered.
                clsChoixCategorie.AfterCellValidatedLibelleCategorieOnGrid();
            }
            else
                clsChoixCategorie.AppelFormForListeCategorie();
            // If gbModificationCodeOnCell is false, nothing is written back to the line and the
            // method returns false.
            if (clsChoixCategorie.gbModificationCodeOnCell)
            {
                //modif du code on Grid
                //:::::::::::::::::::::
                if (!clsChoixCategorie.gbValiderResFrm)
                {
                    //sortie sur EchapNewValue puis sur depart utilisateur(Keydown) ou changement colonne ou escape
                    strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCategorieNew = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCategoriePcdt;
                    // On rejection, the code goes back to its Pcdt value and the row is redrawn.
                    TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);
                }
                else
                {
                    //pas de sortie sur EchapNewValue et on peut continuer la saisie
                    //voir si l'on remonte sur CellValidating,on ne repasse pas sur CellEndEdit
                    strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCategorieNew = clsChoixCategorie.clsChoixCategorie01Frm.strCaf.vszCafCodeCategorie;
                    // The accepted code comes from clsChoixCategorie01Frm.strCaf and is written
                    // only to vszCodeCategorieNew; Pcdt is not updated here.
                    // ApresModifCodeTypeCategorieRegleFacturation then applies the follow-up work
                    // for the new category on this row.
                    ApresModifCodeTypeCategorieRegleFacturation(ref strRecondMissionArg, lRowIndexArg);

                    bCellValidatedCodeCategorieForLstLigneFactRes = true;
                    // Edit mode is ended only after the struct and the row have been updated with
                    // the new category.
                    DataGridView01.SetEndEditToDataGridView(ref strRecondMissionArg.strModifyFacture.grdDataGridLigFact);
                }
            }
            return bCellValidatedCodeCategorieForLstLigneFactRes;
        }

        #endregion

        #region Missions : CellValidating

        /// <summary>
        /// Writes the chosen mission label and Mis record number into both New and Pcdt. A later
        /// rejection that restores from Pcdt will then return to this choice.
        /// </summary>
        void SetRensLibelleMissionNewAndPcdt(ref StruOneLineLigFact strOneLineLigFactArg, ref ClsChoixMission01 clsChoixMission01Arg)
        {
            strOneLineLigFactArg.vszLibelleMissionNew = clsChoixMission01Arg.strMic.vszMicLibelleMission;
            strOneLineLigFactArg.vszLibelleMissionPcdt = clsChoixMission01Arg.strMic.vszMicLibelleMission;

            strOneLineLigFactArg.vlNoEnregMisNew = clsChoixMission01Arg.strMis.vlMisNoEnreg;
            strOneLineLigFactArg.vlNoEnregMisPcdt = clsChoixMission01Arg.strMis.vlMisNoEnreg;
        }
        /// <summary>
        /// Sets the millesime code in both New and Pcdt and the Mis record number in both, but the
        /// Mim record number only in New.
        /// </summary>
        void SetRensCodeMillesimeNewAndPcdt(ref StruOneLineLigFact strOneLineLigFactArg, string szLibelleArg, int? vlNoEnregMisArg, int? vlNoEnregMimArg)
        {
            strOneLineLigFactArg.vszCodeMillesimeNew = szLibelleArg;
            strOneLineLigFactArg.vszCodeMillesimePcdt = szLibelleArg;
            strOneLineLigFactArg.vlNoEnregMimNew = vlNoEnregMimArg;
            strOneLineLigFactArg.vlNoEnregMisNew = vlNoEnregMisArg;
            strOneLineLigFactArg.vlNoEnregMisPcdt = vlNoEnregMisArg;
        }
        /// <summary>
        /// Copies the whole chosen mission into the New fields only: the Mic, Mim and Mis record
        /// numbers, the mission code and label, the millesime code, and the group code and number.
        /// No Pcdt field is touched.
        /// </summary>
        void SetDatasNewMissionOnStruOneLineLigFact(ref StruOneLineLigFact strOneLineLigFactArg, ref ClsChoixMission01 clsChoixMission01Arg)
        {
            strOneLineLigFactArg.vlNoEnregMicNew = clsChoixMission01Arg.strMic.vlMicNoEnreg;
            strOneLineLigFactArg.vlNoEnregMimNew = clsChoixMission01Arg.strMim.vlMimNoEnreg;
            strOneLineLigFactArg.vlNoEnregMisNew = clsChoixMission01Arg.strMis.vlMisNoEnreg;
            strOneLineLigFactArg.vszCodeMissionNew = clsChoixMission01Arg.strMic.vszMicCodeMission;
            strOneLineLigFactArg.vszLibelleMissionNew = clsChoixMission01Arg.strMic.vszMicLibelleMission;
            strOneLineLigFactArg.vszCodeMillesimeNew = clsChoixMission01Arg.strMim.vszMimCodeMillesime;
            strOneLineLigFactArg.vszCodeGroupeFacturationNew = clsChoixMission01Arg.strGrp.vszGrpCodeGroupe;
            strOneLineLigFactArg.vlNoEnregGrpNew = clsChoixMission01Arg.strGrp.vlGrpNoEnreg;
        }
        /// <summary>
        /// Prepares the mission chooser shared by the mission-label and millesime validators. It
        /// reloads the invoice data, resets the chooser result, makes a choice mandatory, sets
        /// fixed status filters, and takes the entity, group and dossier from strTablesMission. The
        /// line's New record numbers give the starting selection. The entity stays editable and the
        /// dossier is greyed. The rights object is set to Facturation for the current user.
        /// </summary>
        void RensClsChoixMissionVpd01(ref StruRecondMission strRecondMissionArg, ref StruOneLineLigFact strOneLineLigFactArg, ref ClsChoixMissionVpd01 clsChoixMissionVpd01Arg,
            ref Dossiers.ClsDroitsPriberelFacturation clsDroitsPriberelFacturationArg)
        {
            ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, false, false);
            clsChoixMissionVpd01Arg.RazElementsForResultat();
            clsChoixMissionVpd01Arg.gbChoixMissionObligatoireVpdFrm = true;
            clsChoixMissionVpd01Arg.gviGrpStatutMissionVerrouFacturationVpdFrm = 3;
            clsChoixMissionVpd01Arg.gviGrpStatutMissionClotureFacturationVpdFrm = 1;
            clsChoixMissionVpd01Arg.gviGrpStatutMissionVerrouBudgetVpdFrm = 3;
            clsChoixMissionVpd01Arg.gviGrpStatutMissionClotureBudgetVpdFrm = 3;
            clsChoixMissionVpd01Arg.gviGrpStatutMissionTransfertVpdFrm = 1;
            clsChoixMissionVpd01Arg.clsChoixMissCurrentEntiteFrm.gEnumChoixDossierWithEntiteAndMission = EnumChoixDossierWithEntiteAndMission.Autre;
            clsChoixMissionVpd01Arg.clsChoixMissCurrentEntiteFrm.vlNoEnregCurrentEntiteVpdFrm = null;

            // Entity, group and dossier come from the mission tables, not from the line, so every
            // line of the invoice is offered missions within the same dossier context.
            clsChoixMissionVpd01Arg.vlNoEnregEntChoixMissVpdFrm = strRecondMissionArg.strTablesMission.strDosEntite.vlDosNoEnreg;
            clsChoixMissionVpd01Arg.vlNoEnregGrpChoixMissVpdFrm = strRecondMissionArg.strTablesMission.strGrp.vlGrpNoEnreg;
            clsChoixMissionVpd01Arg.vlNoEnregDosChoixMissVpdFrm = strRecondMissionArg.strTablesMission.strDosDossier.vlDosNoEnreg;

            // The line's New Mic, Mis and Mim record numbers preselect the current mission in the
            // chooser.
            clsChoixMissionVpd01Arg.vlNoEnregMicChoixMissVpdFrm = strOneLineLigFactArg.vlNoEnregMicNew;
            clsChoixMissionVpd01Arg.vlNoEnregMisChoixMissVpdFrm = strOneLineLigFactArg.vlNoEnregMisNew;
            clsChoixMissionVpd01Arg.vlNoEnregMimChoixMissVpdFrm = strOneLineLigFactArg.vlNoEnregMimNew;
            clsChoixMissionVpd01Arg.bGriserEntite = false;
            clsChoixMissionVpd01Arg.bGriserDossier = true;
            clsDroitsPriberelFacturationArg.gEnumDroitsPriberelFacturationVpdFrm = EnumDroitsPriberelFacturation.Facturation;
            // The user id for the rights check is read from strArg.
            clsDroitsPriberelFacturationArg.gszCodeCollaboDroitsPriberelVpdFrm = strRecondMissionArg.strArg.GetUserIdCoalaFrm();
        }

        /// <summary>
        /// Validates a mission label cell, with three outcomes. If the Mis record changed and was
        /// accepted, the new mission is copied in, the row is retested and the method returns true.
        /// If the Mis record changed and was rejected, the label and Mis number are restored and
        /// the method returns false. If only the label text changed, it is restored and the method
        /// returns false. If nothing changed, it returns true.
        /// </summary>
        bool bCellValidatingLibelleMission(ref StruRecondMission strRecondMissionArg, int lRowIndexArg, int lColumnIndexArg, EnumEventOnCellDtg enumEventOnCellDtgArg)
        {
            ClsChoixMission02 clsChoixMission02 = new ClsChoixMission02(ArgumentsDAO, ClassesDAO);
            bool bCellValidatingLibelleMissionRes = false;

            RensClsChoixMissionVpd01(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact,
                ref clsChoixMission02.clsChoixMissionVpd01Frm, ref clsChoixMission02.clsDroitsPriberelFacturationVpdFrm);

            //DanslesVp cbVpA21
            //Dans prev cvbVp21
            //passage en  cbVpA22 aprés la rentrée du premier caractére
            //car datas en cours ou vide car pas encore rentré 
            clsChoixMission02.gvlNoEnregMisPcdt = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregMisPcdt;
            // The Pcdt Mis number and label let the chooser tell whether a different Mis record
            // was chosen or only the label text was edited.
            clsChoixMission02.gszLibelleMissionPcdt = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleMissionPcdt;

            DataGridView01.SetValueStringSaisieOnCellValidatingGridForToucheEnter(enumEventOnCellDtgArg,
                ref clsChoixMission02.gszLibelleMissionSaisi, strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleMissionNew);

            // This call sets gbModificationNoEnregMisOnCell, gbModificationLibelleMissionOnCell
            // and gbValiderResFrm, which pick the branch below.
            clsChoixMission02.AfterCellValidatedLibelleMissionOnGrid();
            //Datas entréer durant la validation
            //DanslesVp cbVpA21 
            if (clsChoixMission02.gbModificationNoEnregMisOnCell)
            {
                //modif du code on Grid
                //:::::::::::::::::::::
                if (!clsChoixMission02.gbValiderResFrm)
                {
                    //pour remettre car le grid remet la valeur clsChoixMission01Frm.strMim.vszMimCodeMillesime
                    strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleMissionNew = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleMissionPcdt;
                    // Both the label and the Mis record number are restored before the redraw, so
                    // the row again matches the last accepted mission.
                    strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregMisNew = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregMisPcdt;
                    TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);
                }
                else
                {
                    //:::::::::::::::::::::::::::
                    //remet à jour car le grid remet l'ancienne valeur clsChoixMission01Frm.strMim.vszMimCodeMillesime
                    //:::::::::::::::::::::::::::
                    SetRensLibelleMissionNewAndPcdt(ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, ref clsChoixMission02.clsChoixMission01Frm);
                    // The order of the three setters matters. SetRensLibelleMissionNewAndPcdt sets
                    // the label and Mis number in both fields. SetRensCodeMillesimeNewAndPcdt sets
                    // the millesime code in both fields and the Mim number in New.
                    // SetDatasNewMissionOnStruOneLineLigFact then fills every New field from the
                    // chosen mission. Net result: New holds the full choice, and Pcdt holds its
                    // label, millesime code and Mis number.
                    SetRensCodeMillesimeNewAndPcdt(ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, clsChoixMission02.clsChoixMission01Frm.strMim.vszMimCodeMillesime, clsChoixMission02.clsChoixMission01Frm.strMis.vlMisNoEnreg, clsChoixMission02.clsChoixMission01Frm.strMim.vlMimNoEnreg);
                    SetDatasNewMissionOnStruOneLineLigFact(ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, ref clsChoixMission02.clsChoixMission01Frm);
                    //DanslesVp cbVpA21 
                    TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);
                    // The whole row is tested only after the struct has been redrawn into the
                    // grid. The boolean this call returns is not used, and the method still
                    // returns true.
                    bTesterOneLineForForLstLigneFact(ref strRecondMissionArg, lRowIndexArg, false);
                    bCellValidatingLibelleMissionRes = true;
                }
            }
            else if (clsChoixMission02.gbModificationLibelleMissionOnCell)
            {
                //pour remettre car le grid remet la valeur clsChoixMission01Frm.strMim.vszMimCodeMillesime
                strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleMissionNew = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleMissionPcdt;
                //DanslesVp cbVpA21 
                TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);
            }
            //Gestion des cbVp31
            else
                bCellValidatingLibelleMissionRes = true;
            // False on any rejection or label-only edit, which leaves the cell's value restored
            // from Pcdt.
            return bCellValidatingLibelleMissionRes;
        }

        /// <summary>
        /// Validates a millesime code cell using the same three-way logic as the mission label. A
        /// changed Mis record is either accepted, with the full mission copied in, or restored. A
        /// changed code text alone is restored. No change is accepted.
        /// </summary>
        bool bCellValidatingCodeMillesime(ref StruRecondMission strRecondMissionArg, int lRowIndexArg, int lColumnIndexArg, EnumEventOnCellDtg enumEventOnCellDtgArg)
        {
            ClsChoixMillesime02 clsChoixMillesime02 = new ClsChoixMillesime02(ArgumentsDAO, ClassesDAO);
            bool bCellValidatingCodeMillesimeRes = false;

            RensClsChoixMissionVpd01(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact,
                ref clsChoixMillesime02.clsChoixMissionVpd01Frm, ref clsChoixMillesime02.clsDroitsPriberelFacturationVpdFrm);

            //DanslesVp cbVpA21 
            clsChoixMillesime02.gvlNoEnregMisPcdt = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregMisPcdt;
            // The chooser receives the Pcdt Mis number and millesime code so it can detect which
            // of the two was modified.
            clsChoixMillesime02.gszCodeMillesimePcdt = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeMillesimePcdt;

            DataGridView01.SetValueStringSaisieOnCellValidatingGridForToucheEnter(enumEventOnCellDtgArg,
                ref clsChoixMillesime02.gszCodeMillesimeSaisi, strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeMillesimeNew);

            // Sets gbModificationNoEnregMisOnCell, gbModificationCodeMillesimeOnCell and
            // gbValiderResFrm, which drive the branches below.
            clsChoixMillesime02.AfterCellValidatedCodeMillesimeOnGrid();
            //DanslesVp cbVpA21
            if (clsChoixMillesime02.gbModificationNoEnregMisOnCell)
            {
                //modif du code on Grid
                //:::::::::::::::::::::

                if (!clsChoixMillesime02.gbValiderResFrm)
                {
                    //pour remettre car le grid remet la valeur clsChoixMission01Frm.strMim.vszMimCodeMillesime
                    strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeMillesimeNew = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeMillesimePcdt;
                    //pour remettre car le grid remet la valeur clsChoixMission01Frm.strMis.vlMisNoEnreg
                    strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregMisNew = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregMisPcdt;
                    //DanslesVp cbVpA21 
                    TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);
                }
                else
                {
                    //remet à jour car le grid remet l'ancienne valeur clsChoixMission01Frm.strMim.vszMimCodeMillesime
                    SetRensCodeMillesimeNewAndPcdt(ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, clsChoixMillesime02.clsChoixMission01Frm.strMim.vszMimCodeMillesime, clsChoixMillesime02.clsChoixMission01Frm.strMis.vlMisNoEnreg, clsChoixMillesime02.clsChoixMission01Frm.strMim.vlMimNoEnreg);
                    // Unlike the mission-label path, the mission label's Pcdt is not refreshed
                    // here. Only the millesime code and Mis number reach Pcdt before every New
                    // field is filled from the chosen mission.
                    SetDatasNewMissionOnStruOneLineLigFact(ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, ref clsChoixMillesime02.clsChoixMission01Frm);
                    //DanslesVp cbVpA21 
                    TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);
                    // The row is retested after the redraw. Its result is not used, and this
                    // branch returns true.
                    bTesterOneLineForForLstLigneFact(ref strRecondMissionArg, lRowIndexArg, false);
                    bCellValidatingCodeMillesimeRes = true;
                }
            }
            else if (clsChoixMillesime02.gbModificationCodeMillesimeOnCell)
            {
                //pour remettre car le grid remet la valeur clsChoixMission01Frm.strMim.vszMimCodeMillesime
                strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeMillesimeNew = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeMillesimePcdt;
                //DanslesVp cbVpA21 
                TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);
            }
            //Gestion des cbVp31
            else
                bCellValidatingCodeMillesimeRes = true;
            // True only for an accepted new Mis record or for no change at all.
            return bCellValidatingCodeMillesimeRes;

        }
        #endregion

        #region CellValidating Prix

        /// <summary>
        /// Validates a new total price. It reloads the invoice data and, for state "H", turns a
        /// negative total positive. If the total differs from the old one, it applies the
        /// percentage-category, credit-note and deposit checks. The currency amount is always
        /// recomputed. Only on success is the unit price recomputed, unless it was cleared, and the
        /// row redrawn. Returns false when a check shows a message.
        /// </summary>
        bool bCellValidatingPrixTotalNew(ref StruRecondMission strRecondMissionArg, int lRowIndexArg, int lColumnIndexArg, EnumEventOnCellDtg enumEventOnCellDtgArg)
        {
            bool bCalculPrixVenteUnitaire, bResultatRes;
            string szMessProbleme, szMessComplem;
            string szLigFactAvoirRech = "";
            bResultatRes = true;
            bCalculPrixVenteUnitaire = true;

            ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, false, false);
            //pour la gestion d'un montant négatif dans une facture/Factures d'exception
            if (strRecondMissionArg.strModifyFacture.strFac.vszFacEtat == "H" && ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfPrixTotalNew) < 0)
            {
                StruOneLineLigFact strOneLineLigFact = strRecondMissionArg.strModifyFacture.strOneLineLigFact;
                strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfPrixTotalNew = strOneLineLigFact.vlfPrixTotalNew * -1;
                strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfPrixUnitaireNew = null;
                strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfNbreNew = null;
            }
            // Null is compared as 0 on both sides. An old null and a new 0 therefore count as
            // unchanged, and none of the checks below run.
            if (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfPrixTotalNew) != ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfPrixTotalOld))
            {
                // For a percentage-rule category the unit price is cleared and is not recomputed
                // later.
                if (ClassesDAO.Missions03.bCategorieRegleFacturationPourcentage(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCategorieNew))
                {
                    strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfPrixUnitaireNew = null;
                    bCalculPrixVenteUnitaire = false;
                }

                // Credit note check. RechInLignesFactures builds a search string for the current
                // line. The amount summed for this invoice with that string, plus the new total,
                // must be below zero. Example: a returned sum of -200 and a new total of 250 give
                // 50, which is not below zero, so the entry is rejected.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAvoir))
                {
                    double? lfLigFactAvoirTotalHtRech;
                    double? lfLigFactTotalHt = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfPrixTotalNew;
                    szMessProbleme = "La facture est un avoir. ";
                    //Verif du montant de l'avoir doit être (-)
                    ClassesDAO.Factures01.RechInLignesFactures(ref strRecondMissionArg, strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregLfa, ref szLigFactAvoirRech, true);
                    //Recher du montant cumulé des factures
                    lfLigFactAvoirTotalHtRech = ClassesDAO.Factures01.lfRechSumLfaMontantWithStruRecondMission(ref strRecondMissionArg.strArg, strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, szLigFactAvoirRech, true);
                    //Calcul montant cumule facture avoir 
                    lfLigFactAvoirTotalHtRech = ClassesDAO.CopyLibrary.lfNullZero(lfLigFactAvoirTotalHtRech) + ClassesDAO.CopyLibrary.lfNullZero(lfLigFactTotalHt);
                    if (lfLigFactAvoirTotalHtRech >= 0)
                    {
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessProbleme + "Le montant total HT de l'avoir doit être inférieur à zéro.", "Sage Gestion Cabinet Experts");
                        bResultatRes = false;
                    }
                    // Runs only if the credit note passed and is linked to a sales invoice. The
                    // sales invoice total plus the credit cumulative must not be negative.
                    // Example: 100 + (-150) = -50 is rejected. If the sales total is null, the
                    // nullable sum is null and the comparison is false, so no message appears.
                    if (bResultatRes && ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnregFacVente) != 0)
                    {
                        double? lfLigFactTotalHtRech2 = ClassesDAO.Factures01.lfRechSumLfaMontantWithStruRecondMission(ref strRecondMissionArg.strArg, strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnregFacVente, "", true);
                        lfLigFactAvoirTotalHtRech = lfLigFactTotalHtRech2 + lfLigFactAvoirTotalHtRech;
                        if (lfLigFactAvoirTotalHtRech < 0)
                        {
                            szMessComplem = szMessProbleme + "Le montant total HT de la facture de vente";
                            // The sales invoice total is formatted with the number of decimals
                            // used for the currency.
                            szMessComplem = szMessComplem + " -" + ClassesDAO.Library.vszFixWithDouble(lfLigFactTotalHtRech2, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true);
                            szMessComplem = szMessComplem + "-  doit être supérieur ou égal à celui de l'avoir.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMessComplem, "Sage Gestion Cabinet Experts");
                            bResultatRes = false;
                        }
                    }
                }
                else if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAcompte))
                {
                    // Deposit check: the line total must be strictly positive. A total of 0, or
                    // null read as 0, is rejected.
                    szMessProbleme = "La facture est un acompte. ";
                    //Verif du montant de l'acompte doit être (+)
                    if (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfPrixTotalNew) <= 0)
                    {
                        szMessProbleme = szMessProbleme + "Le montant de la ligne de facture doit être supérieur à zéro.";
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessProbleme, "Sage Gestion Cabinet Experts");
                        bResultatRes = false;
                    }
                }
            }
            // The currency amount is recomputed before the result is checked, so it runs even when
            // the entry was rejected.
            CalcMontantEnDeviseNew(ref strRecondMissionArg);
            if (bResultatRes)
            {
                // Skipped when the percentage-category branch cleared the unit price.
                if (bCalculPrixVenteUnitaire)
                {
                    CalcPrixVenteUnitaireNew(ref strRecondMissionArg.strModifyFacture.strOneLineLigFact);
                }
                // The row is redrawn only when every check passed.
                TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);
            }
            return bResultatRes;
        }

        #endregion

        #endregion

        #region ShowTip

        /// <summary>
        /// Afficher suivant le cas le tooltiptext ou le tooltiptext avec une phrase supplementaire pour les historiques de contenu 
        /// Dans le cas d'un grid les  2 cas peuvent s'afficher
        /// Dans le cas d'un datagrid il faut obligatoimenet le forcer
        /// Ceci permet d'afficher suivant le contenu du commentaire 
        /// </summary>
        public void GetCurrentRowAndCurrentColumnModifyFacture(ref StruRecondMission strRecondMissionArg, ref CustomDataGridView grdDataGridArg)
        {
            // With no current row, the row index is set to -1 and the column index keeps its
            // previous value.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(grdDataGridArg.CurrentRow))
            {
                //Recuperation de la position
                strRecondMissionArg.strModifyFacture.lColumnIndexCurrentCell = grdDataGridArg.CurrentCell.ColumnIndex;
                strRecondMissionArg.strModifyFacture.lRowIndexCurrentCell = grdDataGridArg.CurrentCell.RowIndex;
            }
            else
                strRecondMissionArg.strModifyFacture.lRowIndexCurrentCell = -1;
        }

        /// <summary>
        /// Recondtitionnement du DtgView Gestion_recond si l'on modifie une cellule
        /// </summary>
        public void dtgViewForLstLignesFact01CellFormatting(ref StruRecondMission strRecondMissionArg, int lRowIndexArg, int lColumnIndexArg)
        {
            // The position must be read before the line is loaded; the tooltip is written to the
            // formatted cell at lRowIndexArg and lColumnIndexArg.
            GetCurrentRowAndCurrentColumnModifyFacture(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.grdDataGridLigFact);
            // Loads the row being formatted into the shared strOneLineLigFact, replacing whatever
            // line it held before.
            TransfertOneLineOnStruOneLineLigFactDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, lRowIndexArg);
            // There are three cases. With a comment, the tooltip is the comment code and label on
            // two lines, followed by the column tooltip after a blank line if the user may modify
            // the invoice. Without a comment but with modify rights, the tooltip is the column
            // tooltip. Otherwise it is a fixed text saying that no comment was assigned to the
            // line.
            if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleCommentaireNew) != "")
            {
                string strToolTipText;
                strToolTipText = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCommentaireNew + "\r\n" + strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleCommentaireNew;
                // The modify-rights check runs again for every formatted cell.
                if (ClassesDAO.Factures01.bDroitModifDatasOneFacture(ref strRecondMissionArg, true))
                {
                    strToolTipText = strToolTipText + "\r\n\r\n" + strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[lColumnIndexArg].ToolTipText;
                }
                strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[lColumnIndexArg].ToolTipText = strToolTipText;
            }
            else if (ClassesDAO.Factures01.bDroitModifDatasOneFacture(ref strRecondMissionArg, true))
                strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[lColumnIndexArg].ToolTipText = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[lColumnIndexArg].ToolTipText;
            else
                strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[lColumnIndexArg].ToolTipText = "Aucun commentaire n'a été affecté à cette ligne de facture";
        }

        #endregion
    }
}
