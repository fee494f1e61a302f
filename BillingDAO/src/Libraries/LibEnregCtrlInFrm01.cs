/*
 * Saves the values of a WinForms form's editable controls to the database and puts them back
 * later. LancerEnregistrerControlsFromForm opens the SQL Server base and walks the control tree
 * recursively, writing one temporary row per ComboBox, RadioButton, TextBox, CheckBox or
 * MaskedTextBox; it then runs a stored procedure that moves those rows into DicoVal.
 * LancerAppliquerDicoValOnControlsOnForm reads the DicoVal rows for the same key and, for each
 * row, finds the control of that name and sets its value by the stored type code. Both share a
 * StruEnregCtrlInFrm carrying arguments, key parts, recordsets and the current control, and both
 * build their key with szRenvClefPourDicoVal, so saving and restoring must use the same form name
 * and extra key.
 */
using System;
using System.Windows.Forms;
using ADODB;
using BillingDAO.ConstantsTypes;
using Microsoft.VisualBasic;
using System.Drawing;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Libraries
{
    public class LibEnregCtrlInFrm01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// A fresh RazStructTables, used to clear the per-control TableTempDicoVal before each
        /// control is examined.
        /// </summary>
        private RazStructTables RazStructTables { get; set; }

        public LibEnregCtrlInFrm01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
        }

        /// <summary>
        /// Size is a struct, so the height is changed on a copy and the copy is assigned back. A
        /// positive amount shrinks the control and a negative one grows it. Example: height 200
        /// with 30 gives 170.
        /// </summary>
        public void ChangementSizeHeightControl(ref Control ctrlArg, int lRetirerCtrlArg)
        {
            Size LaSize = ctrlArg.Size;
            LaSize.Height = LaSize.Height - lRetirerCtrlArg;
            ctrlArg.Size = LaSize;
        }

        /// <summary>
        /// Uses the same copy-and-assign pattern for Location, and the control moves up by the
        /// amount. Example: Y 120 with 40 gives 80.
        /// </summary>
        public void ChangementLocationYControl(ref Control ctrlArg, int lRetirerCtrlArg)
        {
            Point LeLocation = ctrlArg.Location;
            LeLocation.Y = LeLocation.Y - lRetirerCtrlArg;
            ctrlArg.Location = LeLocation;
        }

        /// <summary>
        /// The key joins the user id, form name and extra key with hyphens. Example: user U1, form
        /// FrmClient and extra A give U1-FrmClient-A. It matches the private overload, so outside
        /// callers can build the key used for DicoVal rows.
        /// </summary>
        public string szRenvClefPourDicoVal(ref StruArg strArg, string szFormNameArg, string szClefSupplArg)
        {
            return ClassesDAO.CopyLibrary.szNullVide(strArg.GetUserIdCoalaFrm()) + "-" +
                   ClassesDAO.CopyLibrary.szNullVide(szFormNameArg) + "-" +
                   ClassesDAO.CopyLibrary.szNullVide(szClefSupplArg);
        }

        /// <summary>
        /// Builds the same key from the fields of the shared struct; both the saved temporary rows
        /// and the DicoVal lookup use it.
        /// </summary>
        private string szRenvClefPourDicoVal(ref StruEnregCtrlInFrm strEnregCtrlInFrmArg)
        {
            return ClassesDAO.CopyLibrary.szNullVide(strEnregCtrlInFrmArg.strArg.GetUserIdCoalaFrm()) + "-" +
                   ClassesDAO.CopyLibrary.szNullVide(strEnregCtrlInFrmArg.szFormName) + "-" +
                   ClassesDAO.CopyLibrary.szNullVide(strEnregCtrlInFrmArg.szClefSuppl);
        }

        /// <summary>
        /// Appends one row to an already open recordset and commits it with Update; AddNew must
        /// come before the field writes. The string value is cut to its first 500 characters by Mid
        /// from position 1, so longer control text is stored truncated.
        /// </summary>
        public void RensAddRecordSetFromTableTempDicoVal(ref Recordset rcdADODBDestArg, ref TableTempDicoVal strTcvArg)
        {
            rcdADODBDestArg.AddNew();
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdADODBDestArg, "tcvNoPoste",
                                                               strTcvArg.vszTcvNoPoste);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdADODBDestArg, "tcvNoEnreg",
                                                                strTcvArg.vlTcvNoEnreg);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdADODBDestArg, "tcvCodeApplication",
                                                               strTcvArg.vszTcvCodeApplication);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdADODBDestArg, "tcvDcvCle",
                                                               strTcvArg.vszTcvDcvCle);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdADODBDestArg, "tcvDcvVar",
                                                               strTcvArg.vszTcvDcvVar);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdADODBDestArg, "tcvDcvTt",
                                                                strTcvArg.vlTcvDcvTt);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdADODBDestArg, "tcvDcvValC",
                                                               Strings.Mid(ClassesDAO.CopyLibrary.szNullVide(strTcvArg.vszTcvDcvValC), 1, 500));
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdADODBDestArg, "tcvDcvValE",
                                                                strTcvArg.vlTcvDcvValE);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdADODBDestArg, "tcvDcvValB",
                                                                strTcvArg.viTcvDcvValB);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdADODBDestArg, "tcvDcvValM",
                                                               strTcvArg.vlfTcvDcvValM);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdADODBDestArg, "tcvDcvValR",
                                                               strTcvArg.vlfTcvDcvValR);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdADODBDestArg, "tcvDcvValeurDate",
                                                                 strTcvArg.vTtcvDcvValeurDate);
            rcdADODBDestArg.Update();
        }

        /// <summary>
        /// A TreeView is rejected, and so is any control whose Tag text contains
        /// ControlNonEnregistreInDicoVal (binary, case-sensitive compare). The caller then skips
        /// that control's children too. Convert.ToString turns a null Tag into an empty string, so
        /// untagged controls pass.
        /// </summary>
        private bool bCtrlChildOkTrait(ref StruEnregCtrlInFrm strEnregCtrlInFrmArg, Control childControlArg)
        {
            bool bCtrlChildOkTraitRet;

            if (childControlArg is TreeView)
            {
                bCtrlChildOkTraitRet = false;
            }
            else
            {
                if (Strings.InStr(Convert.ToString(childControlArg.Tag),
                                  "ControlNonEnregistreInDicoVal",
                                  CompareMethod.Binary) > 0)
                {
                    bCtrlChildOkTraitRet = false;
                }
                else
                {
                    bCtrlChildOkTraitRet = true;
                }
            }

            return bCtrlChildOkTraitRet;
        }

        /// <summary>
        /// Walks the tree depth-first, and children are recorded before their parent, so record
        /// numbers follow that order. Only the five handled control types produce a row; containers
        /// such as panels are only descended into.
        /// </summary>
        private void listerControlsInFormRecursive(ref StruEnregCtrlInFrm strEnregCtrlInFrmArg, Control.ControlCollection controlCollectionArg)
        {
            bool bCtrlControlOkTrait;
            TableTempDicoVal TcouTcv = new TableTempDicoVal();

            foreach (Control childControl in controlCollectionArg)
            {
                // The same row structure is reused, so it is cleared for each control to keep the
                // previous control's values out of this row.
                RazStructTables.RazStruTableTempDicoVal(TcouTcv);
                bCtrlControlOkTrait = bCtrlChildOkTrait(ref strEnregCtrlInFrmArg, childControl);

                if (bCtrlControlOkTrait == true)
                {
                    listerControlsInFormRecursive(ref strEnregCtrlInFrmArg, childControl.Controls);

                    // Reset here so that a control accepted for traversal only produces a row if
                    // it matches one of the types below.
                    bCtrlControlOkTrait = false;

                    if (childControl is ComboBox)
                    {
                        strEnregCtrlInFrmArg.comboBox = (ComboBox)childControl;
                        bCtrlControlOkTrait = true;
                        TcouTcv.vlTcvDcvTt = 100;
                        // TYPECONTROL_COMBO
                        TcouTcv.vszTcvDcvValC = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(strEnregCtrlInFrmArg.comboBox);

                        // When no selected value is found, the combo's text is stored instead, and
                        // the type becomes 106 only if that text is not empty. Otherwise the row
                        // keeps type 100 with an empty value.
                        if (ClassesDAO.CopyLibrary.szNullVide(TcouTcv.vszTcvDcvValC) == "")
                        {
                            TcouTcv.vszTcvDcvValC = ClassesDAO.Library.szRenvContenuDbComboWithText(strEnregCtrlInFrmArg.comboBox);

                            if (ClassesDAO.CopyLibrary.szNullVide(TcouTcv.vszTcvDcvValC) != "")
                            {
                                TcouTcv.vlTcvDcvTt = 106;
                                // TYPECONTROL_COMBO_TEXT
                            }
                        }
                    }
                    else
                    if (childControl is RadioButton)
                    {
                        strEnregCtrlInFrmArg.radioButton = (RadioButton)childControl;
                        bCtrlControlOkTrait = true;
                        TcouTcv.vlTcvDcvTt = 101;
                        // TYPECONTROL_OPTION
                        if (strEnregCtrlInFrmArg.radioButton.Checked == true)
                        {
                            TcouTcv.viTcvDcvValB = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        }
                    }
                    else
                    if (childControl is TextBox)
                    {
                        bCtrlControlOkTrait = true;
                        TcouTcv.vlTcvDcvTt = 102;
                        // TYPECONTROL_TEXTBOX
                        TcouTcv.vszTcvDcvValC = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(childControl.Text, true);
                    }
                    else
                    if (childControl is CheckBox)
                    {
                        strEnregCtrlInFrmArg.checkBox = (CheckBox)childControl;
                        bCtrlControlOkTrait = true;
                        TcouTcv.vlTcvDcvTt = 103;
                        // TYPECONTROL_CHECKBOX
                        TcouTcv.viTcvDcvValB = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref strEnregCtrlInFrmArg.checkBox, false));
                    }
                    else
                    if (childControl is MaskedTextBox)
                    {
                        strEnregCtrlInFrmArg.maskedTextBox = (MaskedTextBox)childControl;

                        bCtrlControlOkTrait = true;

                        // Only the exact mask 00/00/0000 is treated as a date and stored in the
                        // date field; any other mask keeps the raw text as a string with type 104.
                        if (strEnregCtrlInFrmArg.maskedTextBox.Mask == "00/00/0000")
                        {
                            TcouTcv.vTtcvDcvValeurDate = ClassesDAO.CopyLibrary.vRenvoieDateWithString(childControl.Text);
                            TcouTcv.vlTcvDcvTt = 105;
                            // TYPECONTROL_MSKTEXTBOX_DATE
                        }
                        else
                        {
                            TcouTcv.vszTcvDcvValC = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(childControl.Text, true);
                            TcouTcv.vlTcvDcvTt = 104;
                            // TYPECONTROL_MSKTEXTBOX_STR
                        }
                    }

                    if (bCtrlControlOkTrait == true)
                    {
                        // The counter lives in the shared struct, so numbering continues across
                        // recursion levels; the first row saved gets 1.
                        strEnregCtrlInFrmArg.lNoEnregTcv = strEnregCtrlInFrmArg.lNoEnregTcv + 1;
                        TcouTcv.vszTcvNoPoste = strEnregCtrlInFrmArg.strArg.GetUserIdCoalaFrm();
                        TcouTcv.vszTcvCodeApplication = "DICOVAL_VBNET";
                        TcouTcv.vszTcvDcvCle = szRenvClefPourDicoVal(ref strEnregCtrlInFrmArg);
                        TcouTcv.vlTcvNoEnreg = strEnregCtrlInFrmArg.lNoEnregTcv;
                        TcouTcv.vszTcvDcvVar = childControl.Name;

                        // The temporary recordset is opened lazily on the first row. Existing
                        // temporary rows for this application code and key are deleted first, so a
                        // save replaces an earlier one rather than adding to it. If no control
                        // qualifies, nothing is deleted or opened.
                        if (strEnregCtrlInFrmArg.rcdTcv.State == (int)ObjectStateEnum.adStateClosed)
                        {
                            ClassesDAO.SupprTablesTemp01.SupprTempDicoVal(strEnregCtrlInFrmArg.strArg, TcouTcv.vszTcvCodeApplication, TcouTcv.vszTcvDcvCle);
                            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEnregCtrlInFrmArg.rcdTcv,
                                                                     ClassesDAO.RenvQryTablesTempo01.szRenvQryTempDicoVal(strEnregCtrlInFrmArg.strArg, TcouTcv.vszTcvCodeApplication, TcouTcv.vszTcvDcvCle), strEnregCtrlInFrmArg.strArg);
                        }

                        RensAddRecordSetFromTableTempDicoVal(ref strEnregCtrlInFrmArg.rcdTcv, ref TcouTcv);
                    }
                }
            }
        }

        /// <summary>
        /// Runs procGITransfererTcvVersDcv with the user id, application code and key in that
        /// order, each formatted by szRenvChaineSQL. It passes No for both the dialog and
        /// end-of-program exception options.
        /// </summary>
        public void TransfererTcvToDcv(ref StruArg strArgArg, string szCodeClefArg, string szCodeAppliArg)
        {
            string szRequeteTmp;

            szRequeteTmp = "EXECUTE procGITransfererTcvVersDcv ";
            szRequeteTmp += ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), true);
            szRequeteTmp += ClassesDAO.Library.szRenvChaineSQL(szCodeAppliArg, true);
            szRequeteTmp += ClassesDAO.Library.szRenvChaineSQL(szCodeClefArg, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteTmp, strArgArg.strTbaSql, EnumAffDialogException.No,
                                                          EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Order matters: the base must be open before the walk opens the temporary recordset. That
        /// recordset is closed before the transfer procedure runs, and the base is closed last.
        /// </summary>
        public void LancerEnregistrerControlsFromForm(StruArg strArgArg, Control.ControlCollection controlCollectionArg, string szNomFormArg, string szClefSupplArg)
        {
            StruEnregCtrlInFrm strEnregCtrlInFrmTmp = new StruEnregCtrlInFrm(ArgumentsDAO, ClassesDAO);

            strEnregCtrlInFrmTmp.Initialize();
            strEnregCtrlInFrmTmp.strArg = strArgArg;
            strEnregCtrlInFrmTmp.szFormName = szNomFormArg;
            strEnregCtrlInFrmTmp.szClefSuppl = szClefSupplArg;
            // Starting at 0 makes the first saved control record number 1.
            strEnregCtrlInFrmTmp.lNoEnregTcv = 0;
            strEnregCtrlInFrmTmp.controlCollection = controlCollectionArg;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEnregCtrlInFrmTmp.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            listerControlsInFormRecursive(ref strEnregCtrlInFrmTmp, strEnregCtrlInFrmTmp.controlCollection);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strEnregCtrlInFrmTmp.rcdTcv);
            TransfererTcvToDcv(ref strEnregCtrlInFrmTmp.strArg, szRenvClefPourDicoVal(ref strEnregCtrlInFrmTmp), "DICOVAL_VBNET");
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEnregCtrlInFrmTmp.strArg.strTbaSql);
        }

        /// <summary>
        /// Searches the whole tree for controls whose name equals the DicoVal variable name,
        /// ignoring case. A match is not descended into, while non-matching controls are. Every
        /// matching control across containers is set, not just the first.
        /// </summary>
        private void RechControlRecursif(ref StruEnregCtrlInFrm strEnregCtrlInFrmArg, Control.ControlCollection controlCollectionArg)
        {
            bool bCtrlControlOkTrait;

            foreach (Control childControl in controlCollectionArg)
            {
                if (Strings.UCase(childControl.Name) != Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strEnregCtrlInFrmArg.strDcv.vszDcvVariable)))
                {
                    RechControlRecursif(ref strEnregCtrlInFrmArg, childControl.Controls);
                }
                else
                {
                    // This Tag check mirrors the save walk, so a control marked
                    // ControlNonEnregistreInDicoVal is never overwritten even if a row names it.
                    // Unlike saving, a TreeView is not excluded here.
                    if (Strings.InStr(Convert.ToString(childControl.Tag), "ControlNonEnregistreInDicoVal", CompareMethod.Binary) == 0)
                    {
                        bCtrlControlOkTrait = true;
                    }
                    else
                    {
                        bCtrlControlOkTrait = false;
                    }

                    if (bCtrlControlOkTrait == true)
                    {
                        // The stored type code picks the cast; if the control found is of another
                        // type, the cast throws InvalidCastException. Codes other than 100 to 106
                        // match no case and leave the control unchanged.
                        switch (ClassesDAO.CopyLibrary.lNullZero(strEnregCtrlInFrmArg.strDcv.vlDcvTypeVariableNumero))
                        {
                            //                                'TYPECONTROL_COMBO_TEXT
                            case 106:
                                strEnregCtrlInFrmArg.comboBox = (ComboBox)childControl;
                                // Text is set only when the stored text equals the display text of
                                // one of the items. A value no longer in the list leaves the combo
                                // as it was, and an empty stored value does nothing.
                                if (ClassesDAO.CopyLibrary.szNullVide(strEnregCtrlInFrmArg.strDcv.vszDcvValeurChaine) != "")
                                {
                                    bool bTrouve = false;

                                    foreach (var Item in strEnregCtrlInFrmArg.comboBox.Items)
                                    {
                                        if (strEnregCtrlInFrmArg.comboBox.GetItemText(Item) == ClassesDAO.CopyLibrary.szNullVide(strEnregCtrlInFrmArg.strDcv.vszDcvValeurChaine))
                                        {
                                            bTrouve = true;
                                        }
                                    }

                                    if (bTrouve == true)
                                    {
                                        strEnregCtrlInFrmArg.comboBox.Text = ClassesDAO.CopyLibrary.szNullVide(strEnregCtrlInFrmArg.strDcv.vszDcvValeurChaine);
                                    }
                                }
                                break;
                            //                                'TYPECONTROL_COMBO
                            case 100:
                                strEnregCtrlInFrmArg.comboBox = (ComboBox)childControl;
                                if (ClassesDAO.CopyLibrary.szNullVide(strEnregCtrlInFrmArg.strDcv.vszDcvValeurChaine) != "")
                                {
                                    // Restores through SelectedValue, matching the save path that
                                    // reads the selected value, and skips empty stored values.
                                    strEnregCtrlInFrmArg.comboBox.SelectedValue = ClassesDAO.CopyLibrary.szNullVide(strEnregCtrlInFrmArg.strDcv.vszDcvValeurChaine);
                                }
                                break;
                            //                                'TYPECONTROL_OPTION
                            case 101:
                                strEnregCtrlInFrmArg.radioButton = (RadioButton)childControl;
                                strEnregCtrlInFrmArg.radioButton.Checked = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strEnregCtrlInFrmArg.strDcv.viDcvValeurSmallInt);
                                break;
                            //                                'TYPECONTROL_TEXTBOX
                            case 102:
                                strEnregCtrlInFrmArg.textBox = (TextBox)childControl;
                                strEnregCtrlInFrmArg.textBox.Text = ClassesDAO.CopyLibrary.szNullVide(strEnregCtrlInFrmArg.strDcv.vszDcvValeurChaine);
                                break;
                            //                                'TYPECONTROL_CHECKBOX
                            case 103:
                                strEnregCtrlInFrmArg.checkBox = (CheckBox)childControl;
                                // The stored small integer becomes a boolean, and bChkNullFalse
                                // turns that into the CheckState assigned.
                                strEnregCtrlInFrmArg.checkBox.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strEnregCtrlInFrmArg.strDcv.viDcvValeurSmallInt));
                                break;
                            //                                'TYPECONTROL_MSKTEXTBOX_STR
                            case 104:
                                strEnregCtrlInFrmArg.maskedTextBox = (MaskedTextBox)childControl;
                                strEnregCtrlInFrmArg.maskedTextBox.Text = ClassesDAO.CopyLibrary.szNullVide(strEnregCtrlInFrmArg.strDcv.vszDcvValeurChaine);
                                break;
                            //'TYPECONTROL_MSKTEXTBOX_DATE
                            case 105:
                                strEnregCtrlInFrmArg.maskedTextBox = (MaskedTextBox)childControl;
                                // The stored date is turned back into text by
                                // szRenvoieDatePourExportCoala for the date-masked box.
                                strEnregCtrlInFrmArg.maskedTextBox.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strEnregCtrlInFrmArg.strDcv.vDcvValeurDate);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads every DicoVal row whose dcvClef equals this form's key and applies each one to the
        /// form. Rows with an empty variable name are skipped. The recordset and base are closed at
        /// the end even when no rows match.
        /// </summary>
        public void LancerAppliquerDicoValOnControlsOnForm(StruArg strArgArg, Form formArg, string szNomFormArg, string szClefSupplArg)
        {
            StruEnregCtrlInFrm strEnregCtrlInFrmTmp = new StruEnregCtrlInFrm(ArgumentsDAO, ClassesDAO);

            strEnregCtrlInFrmTmp.Initialize();
            strEnregCtrlInFrmTmp.strArg = strArgArg;
            strEnregCtrlInFrmTmp.szFormName = szNomFormArg;
            strEnregCtrlInFrmTmp.szClefSuppl = szClefSupplArg;
            strEnregCtrlInFrmTmp.lNoEnregTcv = 0;
            strEnregCtrlInFrmTmp.form = formArg;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEnregCtrlInFrmTmp.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            string szRequeteTmp = "Select * From DicoVal ";

            szRequeteTmp += "Where dcvClef = ";
            szRequeteTmp += ClassesDAO.Library.szRenvChaineSQL(szRenvClefPourDicoVal(ref strEnregCtrlInFrmTmp), false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEnregCtrlInFrmTmp.rcdDcv, szRequeteTmp, strEnregCtrlInFrmTmp.strArg);

            // The loop reads each row until EOF and fills strDcv before searching the form, so
            // RechControlRecursif always works on the current row.
            if (strEnregCtrlInFrmTmp.rcdDcv.RecordCount > 0)
            {
                strEnregCtrlInFrmTmp.rcdDcv.MoveFirst();
                bool bSortieLoop = false;

                while (!bSortieLoop)
                {
                    if (!strEnregCtrlInFrmTmp.rcdDcv.EOF)
                    {
                        ClassesDAO.RensStructTables.RensStruTableDicoVal(strEnregCtrlInFrmTmp.rcdDcv, strEnregCtrlInFrmTmp.strDcv);

                        if (ClassesDAO.CopyLibrary.szNullVide(strEnregCtrlInFrmTmp.strDcv.vszDcvVariable) != "")
                        {
                            RechControlRecursif(ref strEnregCtrlInFrmTmp, strEnregCtrlInFrmTmp.form.Controls);
                        }
                        strEnregCtrlInFrmTmp.rcdDcv.MoveNext();
                    }
                    else
                    {
                        bSortieLoop = true;
                    }
                }
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strEnregCtrlInFrmTmp.rcdDcv);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEnregCtrlInFrmTmp.strArg.strTbaSql);
        }

        /// <summary>
        /// Sets Visible to the given value on the direct children only; grandchildren are not
        /// visited. Passing true shows them despite the method name.
        /// </summary>
        public void SetChildControlsInvisible(Control.ControlCollection controlCollectionArg, bool bVisibleArg)
        {
            foreach (Control childControl in controlCollectionArg)
            {
                childControl.Visible = bVisibleArg;
            }
        }
    }
}
