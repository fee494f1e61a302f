/*
 * Loads and saves the filter settings of the billing dossier and mission filter dialog, keyed by
 * the entity code held in StruMissionBudget. Loading opens the database and reads every DicoVal
 * row for that entity. It routes each row by its variable name to a checkbox, text box, combo box
 * or date field of FrmFiltreFenFactu01, and applies the date fields only after the loop. Saving
 * opens the database, deletes the TempDicoVal rows for the application and entity code, then
 * appends one TempDicoVal row per control through small helpers that share the struct's strTcv,
 * rcdTcv and lNoEnregTcv. It then calls TransfererTcvToDcv and closes the database. The saved
 * variable names match the load switch labels, so a value saved from a control comes back into the
 * same control.
 */
namespace BillingDAO.Others
{
    using System;
    //
    using System.Windows.Forms;
    using ADODB;
    using BillingDAO.Forms;
    using BillingDAO.Libraries;
    using BillingDAO.LibrariesBdd;
    using BillingDAO.Tables;
    //
    using Microsoft.VisualBasic;
    using CalneLia.BillingCore.Database;

    using BillingDAO.ConstantsTypes;

    /// <summary> 
    /// Classe donnant les fonctions de filtrer des Dossier de la Factu.
    /// </summary>
    public class FiltrerDossMissFact01
    {
        /// <summary>
        /// Shared by every method below; the database helpers, record lookups and struct converters
        /// all hang off ClassesDAO.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        /// <summary>
        /// Appends each prepared TempDicoVal struct to the open rcdTcv recordset and performs the
        /// final transfer during a save.
        /// </summary>
        private LibEnregCtrlInFrm01 LibEnregCtrlInFrm01 { get; set; }

        #region NewClass
        /// <summary>
        /// Builds its own RazStructTables and LibEnregCtrlInFrm01, giving the latter the same
        /// arguments and classes, so every part of this object works against one shared context.
        /// </summary>
        public FiltrerDossMissFact01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        => (ArgumentsDAO, ClassesDAO, RazStructTables, LibEnregCtrlInFrm01) =
            (myArgumentsDAO, myClassesDAO, new RazStructTables(), new LibEnregCtrlInFrm01(myArgumentsDAO, myClassesDAO));
        #endregion

        /// <summary>
        /// Shows the filter window modally, so this call returns only once the dialog has been
        /// closed.
        /// </summary>
        public void LancerFiltrerMissDossFactu(StruArg strArgArg)
        => new FrmFiltreFenFactu01(ArgumentsDAO, ClassesDAO).ShowDialog();

        #region FrmFiltreFenFactu01..
        /// <summary>
        /// Reads the saved filter for the entity in szCodeEntiteForFiltreDosMisFac and pushes each
        /// value into the matching control of the form. Rows whose variable name matches no case
        /// are read and skipped. The recordset and the database are closed at the end whether or
        /// not any row was found.
        /// </summary>
        public void RensChkOptionsApercuFrmFiltreFenFactu01(ref StruMissionBudget strMissionBudgetArg, FrmFiltreFenFactu01 sFormArg)
        {
            // Set only when the recordset reaches EOF; it is the one way out of the row loop.
            var bSortirLoop = false;
            string szLstOfRen, szOperDatMissDeb, szOperDatMissFin;
            TableDicoVal razFieldsDicoVal = new TableDicoVal();
            DateTime? datDateMissDebut, datDateMissFin;

            // Both dates start out null and the operators empty, so the date block after the loop
            // runs only if at least one date row was actually read.
            szOperDatMissDeb = szOperDatMissFin = "";
            datDateMissDebut = datDateMissFin = null; // Date vide par défaut.
            // The database must be open before rcdMiss is queried and before any record lookup in
            // the group case below.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, default(EnumAffDialogException), default(EnumEndPrgException));

            // The entity code goes through szRenvChaineSQL before it is appended, so it reaches
            // the SQL text in the form that helper returns.
            szLstOfRen = "Select * From DicoVal Where dcvClef = ";
            szLstOfRen = szLstOfRen + ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.szCodeEntiteForFiltreDosMisFac, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdMiss, szLstOfRen, strMissionBudgetArg.strArg);
            // With no rows the loop is skipped entirely and every control keeps the value it
            // already had.
            if (strMissionBudgetArg.rcdMiss.RecordCount > 0)
            {
                strMissionBudgetArg.rcdMiss.MoveFirst();
                // Each pass copies the current row into razFieldsDicoVal, applies it, moves to the
                // next row and counts it in lIndiceLigne, stopping at EOF.
                while (!bSortirLoop)
                {
                    if ((strMissionBudgetArg.rcdMiss.EOF == false))
                    {
                        // Renvoi la table TableDicoVal avec les valeurs du recordset.
                        ClassesDAO.RensStructTables.RensStruTableDicoVal(strMissionBudgetArg.rcdMiss, razFieldsDicoVal);

                        // Names here are the keys the save writes: checkbox keys are "ab" plus the
                        // control name from its fourth character on, while dates and combo boxes
                        // use the bare control name.
                        switch (razFieldsDicoVal.vszDcvVariable)
                        {
                            // Each checkbox case turns the stored small integer into a boolean and
                            // then into a CheckState, so a stored 1 or 0 becomes a ticked or
                            // unticked box through the same two helpers.
                            case "abMasquerToutesMissions":
                                sFormArg.chkMasquerToutesMissions.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(razFieldsDicoVal.viDcvValeurSmallInt));
                                break;
                            case "abMasquerMissionsVerrouillees":
                                sFormArg.chkMasquerMissionsVerrouillees.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(razFieldsDicoVal.viDcvValeurSmallInt));
                                break;
                            case "abMasquerMissionsCloturees":
                                sFormArg.chkMasquerMissionsCloturees.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(razFieldsDicoVal.viDcvValeurSmallInt));
                                break;
                            case "abMasquerMisMilExercicePcdt":
                                sFormArg.chkMasquerMisMilExercicePcdt.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(razFieldsDicoVal.viDcvValeurSmallInt));
                                break;
                            case "abMasquerFacturesPHF":
                                sFormArg.chkMasquerFacturesPHF.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(razFieldsDicoVal.viDcvValeurSmallInt));
                                break;
                            case "abMasquerFacturesProjet":
                                sFormArg.chkMasquerFacturesProjet.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(razFieldsDicoVal.viDcvValeurSmallInt));
                                break;
                            case "abMasquerFacturesVerrouillees":
                                sFormArg.chkMasquerFacturesVerrouillees.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(razFieldsDicoVal.viDcvValeurSmallInt));
                                break;
                            case "abMasquerFacturesImprimees":
                                sFormArg.chkMasquerFacturesImprimees.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(razFieldsDicoVal.viDcvValeurSmallInt));
                                break;
                            case "abMasquerFacturesComptabilisees":
                                sFormArg.chkMasquerFacturesComptabilisees.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(razFieldsDicoVal.viDcvValeurSmallInt));
                                break;
                            case "abMasquerGroupeVide":
                                sFormArg.chkMasquerGroupeVide.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(razFieldsDicoVal.viDcvValeurSmallInt));
                                break;
                            case "abMasquerGroupeArchive":
                                sFormArg.chkMasquerGroupeArchive.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(razFieldsDicoVal.viDcvValeurSmallInt));
                                break;
                            // The saved dossier name is applied only when no dossier code was
                            // supplied, so a caller that passes a dossier code keeps its own value
                            // in txtNomDossier.
                            case "FiltreNomDossier":
                                // Si un code Dossier pas forcément omis.
                                if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.szCodeDossierForFiltreDosMisFac) == "")
                                    sFormArg.txtNomDossier.Text = razFieldsDicoVal.vszDcvValeurChaine;
                                break;
                            // Text filters are copied as stored, with no check for an empty value,
                            // so an empty saved string clears the box.
                            case "aszFiltreMillesimeMission":
                                sFormArg.txtCodeMillesime.Text = razFieldsDicoVal.vszDcvValeurChaine;
                                break;
                            case "aszFiltreNomMission":
                                sFormArg.txtLibelleMission.Text = razFieldsDicoVal.vszDcvValeurChaine;
                                break;
                            // Dates are only kept here; they are written to the form after the
                            // loop, together with their operators.
                            case "txtDateDebutMissionMiss01":
                                datDateMissDebut = razFieldsDicoVal.vDcvValeurDate;
                                break;
                            case "txtDateFinMissionMiss01":
                                datDateMissFin = razFieldsDicoVal.vDcvValeurDate;
                                break;
                            case "abMasquerMissionsTransferees":
                                sFormArg.chkMasquerMissionsTransferees.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(razFieldsDicoVal.viDcvValeurSmallInt));
                                break;
                            // An empty saved value leaves the combo's current selection in place
                            // instead of clearing it.
                            case "dbcDosExpertComptableSel001":
                                if (ClassesDAO.CopyLibrary.szNullVide(razFieldsDicoVal.vszDcvValeurChaine) != "")
                                    sFormArg.dbcDosExpertComptableSel001.SelectedValue = razFieldsDicoVal.vszDcvValeurChaine;
                                break;
                            case "dbcCollaborateurMissionSel001":
                                if (ClassesDAO.CopyLibrary.szNullVide(razFieldsDicoVal.vszDcvValeurChaine) != "")
                                    sFormArg.dbcCollaborateurMissionSel001.SelectedValue = razFieldsDicoVal.vszDcvValeurChaine;
                                break;
                            case "dbcResponsableMissionSel001":
                                if (ClassesDAO.CopyLibrary.szNullVide(razFieldsDicoVal.vszDcvValeurChaine) != "")
                                    sFormArg.dbcResponsableMissionSel001.SelectedValue = razFieldsDicoVal.vszDcvValeurChaine;
                                break;
                            case "dbcDosResponsableDossierSel001":
                                if (ClassesDAO.CopyLibrary.szNullVide(razFieldsDicoVal.vszDcvValeurChaine) != "")
                                    sFormArg.dbcDosResponsableDossierSel001.SelectedValue = razFieldsDicoVal.vszDcvValeurChaine;
                                break;
                            // This operator combo is restored through Text, matching the save,
                            // which stores its text and not a selected value.
                            case "dbcOperateurMillesimeSel001":
                                if (ClassesDAO.CopyLibrary.szNullVide(razFieldsDicoVal.vszDcvValeurChaine) != "")
                                    sFormArg.dbcOperateurMillesimeSel001.Text = razFieldsDicoVal.vszDcvValeurChaine;
                                break;
                            // The operators are kept until after the loop and shown only when at
                            // least one date exists.
                            case "dbcOperDateDebutMissionMiss01":
                                szOperDatMissDeb = razFieldsDicoVal.vszDcvValeurChaine;
                                break;
                            case "dbcOperDateFinMissionMiss01":
                                szOperDatMissFin = razFieldsDicoVal.vszDcvValeurChaine;
                                break;
                            // The stored value is a group code, while the combo is bound to group
                            // record numbers, so the code has to be resolved through two lookups
                            // before it can be selected.
                            case "GroupeFacturationFiltre":
                                if (ClassesDAO.CopyLibrary.szNullVide(razFieldsDicoVal.vszDcvValeurChaine) != "")
                                {
                                    strMissionBudgetArg.strTablesMission.strDosEntite.vszDosCodeDossier = strMissionBudgetArg.szCodeEntiteForFiltreDosMisFac;
                                    // First loads the entity's dossier record by code; the group
                                    // lookup below takes it as an argument.
                                    if (ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strMissionBudgetArg.strArg, strMissionBudgetArg.strTablesMission.strDosEntite))
                                    {
                                        strMissionBudgetArg.strTablesMission.strGrp.vszGrpCodeGroupe = razFieldsDicoVal.vszDcvValeurChaine;
                                        // Only when the group code is found under that dossier is
                                        // the combo set, to vlGrpNoEnreg; an unknown code leaves
                                        // the combo unchanged.
                                        if (ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithCode(strMissionBudgetArg.strArg, strMissionBudgetArg.strTablesMission.strGrp, strMissionBudgetArg.strTablesMission.strGra, strMissionBudgetArg.strTablesMission.strDosEntite))
                                            sFormArg.dbcGroupeFacturationMiss01.SelectedValue = strMissionBudgetArg.strTablesMission.strGrp.vlGrpNoEnreg;
                                    }
                                }
                                break;
                        }
                        // The move and the count happen only on rows read before EOF, so
                        // lIndiceLigne grows by exactly the number of rows processed.
                        strMissionBudgetArg.rcdMiss.MoveNext();
                        strMissionBudgetArg.lIndiceLigne += 1;
                    }
                    else
                    {
                        bSortirLoop = true; // Pour sortir du Do While.
                    }
                }
            }
            // Closing here runs even when RecordCount was zero, before the form is updated from
            // the collected dates.
            strMissionBudgetArg.rcdMiss.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

            // Renseignement des champs DateF et DateD.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(datDateMissDebut) || !ClassesDAO.CopyLibrary.bTesteIsNull(datDateMissFin))
            {
                // Both date boxes and both operators are written together once either date is
                // non-null, so a lone start date still overwrites the end-date box with whatever
                // the helper returns for null.
                sFormArg.txtDateDebutMissionMiss01.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(datDateMissDebut);
                sFormArg.txtDateFinMissionMiss01.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(datDateMissFin);
                sFormArg.dbcOperDateDebutMissionMiss01.Text = szOperDatMissDeb;
                sFormArg.dbcOperDateFinMissionMiss01.Text = szOperDatMissFin;
            }
        }

        /// <summary> 
        /// Ajoute les libellés des opérateurs très spécifiques de date.
        /// </summary>
        public void LoadDbcOperateurDateDebFinMissFrmFiltreFenFactu01(ComboBox dbcTypeBudgetMissionArg, string szDefaultValueArg)
        {
            // Clearing first lets the list be reloaded without duplicating entries; the same six
            // symbols are added in a fixed order.
            dbcTypeBudgetMissionArg.Items.Clear();
            dbcTypeBudgetMissionArg.Items.Add("=");
            dbcTypeBudgetMissionArg.Items.Add(">=");
            dbcTypeBudgetMissionArg.Items.Add("<=");
            dbcTypeBudgetMissionArg.Items.Add(">");
            dbcTypeBudgetMissionArg.Items.Add("<");
            dbcTypeBudgetMissionArg.Items.Add("<>");
            // With an empty default the combo text is left as it was, so the caller decides
            // whether to preselect an operator.
            if (ClassesDAO.CopyLibrary.szNullVide(szDefaultValueArg) != "")
                dbcTypeBudgetMissionArg.Text = szDefaultValueArg;
        }

        /// <summary> 
        /// Ajoute les libellés des opérateurs spécifiques au Millésime.
        /// </summary>
        public void LoadDbcOperateurMillesimeFrmFiltreFenFactu01(ComboBox dbcTypeBudgetMissionArg)
        {
            // Unlike the date list, this one uses words and adds a seventh choice, "Contient", and
            // it always resets the text to "Egal à".
            dbcTypeBudgetMissionArg.Items.Clear();
            dbcTypeBudgetMissionArg.Items.Add("Egal à");
            dbcTypeBudgetMissionArg.Items.Add("Supérieur ou égal");
            dbcTypeBudgetMissionArg.Items.Add("Inférieur ou égal");
            dbcTypeBudgetMissionArg.Items.Add("Supérieur");
            dbcTypeBudgetMissionArg.Items.Add("Inférieur");
            dbcTypeBudgetMissionArg.Items.Add("Différent");
            dbcTypeBudgetMissionArg.Items.Add("Contient");
            dbcTypeBudgetMissionArg.Text = "Egal à";
        }
        #endregion 

        #region StruTcv..
        /// <summary> 
        /// Transforme les changements dans les CheckBox du FrmFiltreFenFactu01
        /// en table TempDicoVal.
        /// </summary>
        private void PrepareOneEnregInTcvFrm(ref StruMissionBudget strMissionBudgetArg)
        {
            // Remplissage de la table TempDicoVal.
            strMissionBudgetArg.lNoEnregTcv = strMissionBudgetArg.lNoEnregTcv + 1;
            // strTcv is a single struct reused for every row of a save, so it is reset before the
            // common fields are written; the counter has already been raised, so numbers continue
            // from whatever lNoEnregTcv held on entry.
            RazStructTables.RazStruTableTempDicoVal(strMissionBudgetArg.strTcv);
            // Each row is stamped with the user id, application code, entity code and the running
            // record number, which together place it in the batch that TransfererTcvToDcv later
            // moves.
            strMissionBudgetArg.strTcv.vszTcvNoPoste = strMissionBudgetArg.strArg.GetUserIdCoalaFrm();
            strMissionBudgetArg.strTcv.vszTcvCodeApplication = strMissionBudgetArg.szCodeAppliForFiltreDosMisFac;
            strMissionBudgetArg.strTcv.vszTcvDcvCle = strMissionBudgetArg.szCodeEntiteForFiltreDosMisFac;
            strMissionBudgetArg.strTcv.vlTcvNoEnreg = strMissionBudgetArg.lNoEnregTcv;
        }
        /// <summary>
        /// Stores a checkbox as an integer built from its boolean state, under a key derived from
        /// its name; for example, chkMasquerToutesMissions gives Mid from the fourth character,
        /// "MasquerToutesMissions", and so the key "abMasquerToutesMissions" that the load switch
        /// expects.
        /// </summary>
        private void TransOneCtrlCheckBoxInTcvFrm(ref StruMissionBudget strMissionBudgetArg, CheckBox checkBoxArg)
        {
            PrepareOneEnregInTcvFrm(ref strMissionBudgetArg);
            // Le reste du Struct..
            strMissionBudgetArg.strTcv.vlTcvDcvTt = 5;
            strMissionBudgetArg.strTcv.viTcvDcvValB = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref checkBoxArg, false));
            strMissionBudgetArg.strTcv.vszTcvDcvVar = "ab" + Strings.Mid(checkBoxArg.Name, 4);
            LibEnregCtrlInFrm01.RensAddRecordSetFromTableTempDicoVal(ref strMissionBudgetArg.rcdTcv, ref strMissionBudgetArg.strTcv);
        }
        /// <summary>
        /// Stores a masked date box as a date parsed from its text, under the control's own name,
        /// which is the key the load switch reads into the start or end date.
        /// </summary>
        private void TransOneCtrlMaskedTxtInTcvFrm(ref StruMissionBudget strMissionBudgetArg, MaskedTextBox maskedTxtArg)
        {
            PrepareOneEnregInTcvFrm(ref strMissionBudgetArg);
            // Le reste du Struct..
            strMissionBudgetArg.strTcv.vlTcvDcvTt = 105;
            strMissionBudgetArg.strTcv.vTtcvDcvValeurDate = ClassesDAO.CopyLibrary.vRenvoieDateWithString(maskedTxtArg.Text);
            strMissionBudgetArg.strTcv.vszTcvDcvVar = maskedTxtArg.Name;
            LibEnregCtrlInFrm01.RensAddRecordSetFromTableTempDicoVal(ref strMissionBudgetArg.rcdTcv, ref strMissionBudgetArg.strTcv);
        }
        /// <summary>
        /// Stores the combo's text rather than a selected value; it is used for the operator
        /// combos, which the load restores through Text.
        /// </summary>
        private void TransOneCtrlComboBoxTextInTcvFrm(ref StruMissionBudget strMissionBudgetArg, ComboBox comboBoxArg)
        {
            PrepareOneEnregInTcvFrm(ref strMissionBudgetArg);
            // Le reste du Struct..
            strMissionBudgetArg.strTcv.vlTcvDcvTt = 106;
            strMissionBudgetArg.strTcv.vszTcvDcvValC = ClassesDAO.Library.szRenvContenuDbComboWithText(comboBoxArg);
            strMissionBudgetArg.strTcv.vszTcvDcvVar = comboBoxArg.Name;
            LibEnregCtrlInFrm01.RensAddRecordSetFromTableTempDicoVal(ref strMissionBudgetArg.rcdTcv, ref strMissionBudgetArg.strTcv);
        }
        /// <summary>
        /// Stores the combo's SelectedValue, which the load restores through SelectedValue for the
        /// four person and expert combos.
        /// </summary>
        private void TransOneCtrlComboBoxDataSetInTcvFrm(ref StruMissionBudget strMissionBudgetArg, ComboBox comboBoxArg)
        {
            PrepareOneEnregInTcvFrm(ref strMissionBudgetArg);
            // Le reste du Struct..
            strMissionBudgetArg.strTcv.vlTcvDcvTt = 100;
            strMissionBudgetArg.strTcv.vszTcvDcvValC = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(comboBoxArg);
            strMissionBudgetArg.strTcv.vszTcvDcvVar = comboBoxArg.Name;
            LibEnregCtrlInFrm01.RensAddRecordSetFromTableTempDicoVal(ref strMissionBudgetArg.rcdTcv, ref strMissionBudgetArg.strTcv);
        }
        /// <summary>
        /// The key is passed in because these text boxes are saved under names that differ from the
        /// control names, such as txtCodeMillesime saved as "aszFiltreMillesimeMission".
        /// </summary>
        private void TransOneCtrlTextBoxInTcvFrm(ref StruMissionBudget strMissionBudgetArg, TextBox textBoxArg, string szNameInDcvArg)
        {
            PrepareOneEnregInTcvFrm(ref strMissionBudgetArg);
            // Le reste du Struct..
            strMissionBudgetArg.strTcv.vlTcvDcvTt = 1;
            // The text goes through vszRenvoieVariantChaine with true before it is stored in the
            // string value.
            strMissionBudgetArg.strTcv.vszTcvDcvValC = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(textBoxArg.Text, true);
            strMissionBudgetArg.strTcv.vszTcvDcvVar = szNameInDcvArg;
            LibEnregCtrlInFrm01.RensAddRecordSetFromTableTempDicoVal(ref strMissionBudgetArg.rcdTcv, ref strMissionBudgetArg.strTcv);
        }
        #endregion
        
        #region ErrorCatchMsgSub
        /// <summary>
        /// Writes the whole dialog state back for the current application and entity in one batch.
        /// Without a dossier code the batch holds 25 rows, numbered 1 to 25 when lNoEnregTcv starts
        /// at 0; with a dossier code the name row is skipped and it holds 24.
        /// </summary>
        public void SaveAllCtrlsFrmFiltreFenFactu01(ref StruMissionBudget strMissionBudgetArg, FrmFiltreFenFactu01 sFormArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, default(EnumAffDialogException), default(EnumEndPrgException));
            // Deleting the earlier temporary rows for this application and entity first keeps this
            // batch from being mixed with rows left by a previous save.
            ClassesDAO.SupprTablesTemp01.SupprTempDicoVal(strMissionBudgetArg.strArg, strMissionBudgetArg.szCodeAppliForFiltreDosMisFac, strMissionBudgetArg.szCodeEntiteForFiltreDosMisFac);
            // rcdTcv must be open on the TempDicoVal query before any helper below appends a row
            // to it.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdTcv, ClassesDAO.RenvQryTablesTempo01.szRenvQryTempDicoVal(strMissionBudgetArg.strArg, strMissionBudgetArg.szCodeAppliForFiltreDosMisFac, strMissionBudgetArg.szCodeEntiteForFiltreDosMisFac), strMissionBudgetArg.strArg);
            // The three operator combos are saved by their text.
            TransOneCtrlComboBoxTextInTcvFrm(ref strMissionBudgetArg, sFormArg.dbcOperateurMillesimeSel001);
            TransOneCtrlComboBoxTextInTcvFrm(ref strMissionBudgetArg, sFormArg.dbcOperDateDebutMissionMiss01);
            TransOneCtrlComboBoxTextInTcvFrm(ref strMissionBudgetArg, sFormArg.dbcOperDateFinMissionMiss01);
            // Twelve checkboxes follow, each saved under its "ab" key as an integer state.
            TransOneCtrlCheckBoxInTcvFrm(ref strMissionBudgetArg, sFormArg.chkMasquerToutesMissions);
            TransOneCtrlCheckBoxInTcvFrm(ref strMissionBudgetArg, sFormArg.chkMasquerMissionsVerrouillees);
            TransOneCtrlCheckBoxInTcvFrm(ref strMissionBudgetArg, sFormArg.chkMasquerMissionsCloturees);
            TransOneCtrlCheckBoxInTcvFrm(ref strMissionBudgetArg, sFormArg.chkMasquerMisMilExercicePcdt);
            TransOneCtrlCheckBoxInTcvFrm(ref strMissionBudgetArg, sFormArg.chkMasquerFacturesPHF);
            TransOneCtrlCheckBoxInTcvFrm(ref strMissionBudgetArg, sFormArg.chkMasquerFacturesProjet);
            TransOneCtrlCheckBoxInTcvFrm(ref strMissionBudgetArg, sFormArg.chkMasquerFacturesVerrouillees);
            TransOneCtrlCheckBoxInTcvFrm(ref strMissionBudgetArg, sFormArg.chkMasquerFacturesImprimees);
            TransOneCtrlCheckBoxInTcvFrm(ref strMissionBudgetArg, sFormArg.chkMasquerFacturesComptabilisees);
            TransOneCtrlCheckBoxInTcvFrm(ref strMissionBudgetArg, sFormArg.chkMasquerGroupeVide);
            TransOneCtrlCheckBoxInTcvFrm(ref strMissionBudgetArg, sFormArg.chkMasquerGroupeArchive);
            TransOneCtrlCheckBoxInTcvFrm(ref strMissionBudgetArg, sFormArg.chkMasquerMissionsTransferees);
            // The two date boxes are saved as dates under their control names, matching the date
            // cases of the load.
            TransOneCtrlMaskedTxtInTcvFrm(ref strMissionBudgetArg, sFormArg.txtDateDebutMissionMiss01);
            TransOneCtrlMaskedTxtInTcvFrm(ref strMissionBudgetArg, sFormArg.txtDateFinMissionMiss01);
            TransOneCtrlTextBoxInTcvFrm(ref strMissionBudgetArg, sFormArg.txtCodeMillesime, "aszFiltreMillesimeMission");
            // Mirrors the load rule: the dossier name is saved only when no dossier code was
            // given.
            if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.szCodeDossierForFiltreDosMisFac) == "")
                TransOneCtrlTextBoxInTcvFrm(ref strMissionBudgetArg, sFormArg.txtNomDossier, "FiltreNomDossier");
            TransOneCtrlTextBoxInTcvFrm(ref strMissionBudgetArg, sFormArg.txtLibelleMission, "aszFiltreNomMission");
            // These four combos are saved by selected value and read back the same way.
            TransOneCtrlComboBoxDataSetInTcvFrm(ref strMissionBudgetArg, sFormArg.dbcCollaborateurMissionSel001);
            TransOneCtrlComboBoxDataSetInTcvFrm(ref strMissionBudgetArg, sFormArg.dbcDosExpertComptableSel001);
            TransOneCtrlComboBoxDataSetInTcvFrm(ref strMissionBudgetArg, sFormArg.dbcDosResponsableDossierSel001);
            TransOneCtrlComboBoxDataSetInTcvFrm(ref strMissionBudgetArg, sFormArg.dbcResponsableMissionSel001);

            // Cas à part pour la combobox Groupe - recopié en tant que TextBox.
            PrepareOneEnregInTcvFrm(ref strMissionBudgetArg);
            // The group is saved from the filter struct's group code, not from the combo, and as a
            // plain string row like the text boxes, which is why the load must turn the code back
            // into a record number.
            strMissionBudgetArg.strTcv.vlTcvDcvTt = 1;
            strMissionBudgetArg.strTcv.vszTcvDcvValC = strMissionBudgetArg.strFiltreDosMisFac.szFiltreGroupeFacturation;
            strMissionBudgetArg.strTcv.vszTcvDcvVar = "GroupeFacturationFiltre";
            LibEnregCtrlInFrm01.RensAddRecordSetFromTableTempDicoVal(ref strMissionBudgetArg.rcdTcv, ref strMissionBudgetArg.strTcv);
            // The recordset is released once every row has been appended, before the transfer
            // runs.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strMissionBudgetArg.rcdTcv);

            // Transférer dans TableDicoVal les valeurs actuelles.
            LibEnregCtrlInFrm01.TransfererTcvToDcv(ref strMissionBudgetArg.strArg, strMissionBudgetArg.szCodeEntiteForFiltreDosMisFac, strMissionBudgetArg.szCodeAppliForFiltreDosMisFac);
            // The database opened at the start of the save is closed last, after the transfer.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }
        #endregion        
    }
}
