/*
 * Event handlers and helpers for the time-entry grid (dtgGridTP) and the travel-expense (FM) and
 * mileage (KM) panel tied to its current line. Entering a row copies that grid line into a
 * StruPlannCollPriberel value and fills the FM/KM text boxes, record numbers and guids from a
 * database query. The billing-comment text box and the dbcCommentaire combo write back through
 * bEnregCurrentLineOnDtgGridTPFrm, and restore the old comment when that save fails. Cell, row and
 * key events hand their work to ClassesDAO.SaisieTemps02. A set of form-level gb… boolean flags is
 * raised around each handler so that events fired by its own changes, or by grid and combo
 * loading, return without doing anything.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ADODB;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.Forms
{
    public partial class FrmSaisieTemps01 : Form
    {
        /// <summary>
        /// Saves the FM comment box as one FM value under the product code "COMMENTAIRE", the same
        /// category and product pair that LoadDatasFMKMForOneLigneTempsFrm reads back into
        /// txtFMCommentaire.
        /// </summary>
        private void txtFMCommentaire_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            EnregOneDataFMKMFrm(ConstantsTypes.EnumCategForLigFactSaisTps.FraisMission, "FM", "COMMENTAIRE");
        }

        /// <summary>
        /// Saves the billing comment typed by hand onto the current time line. It does nothing
        /// while dbcCommentaire_SelectedValueChanged is running, because that handler does its own
        /// save after filling this box.
        /// </summary>
        private void txtCommentaireFacturation_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Both flags must be false. The inner flag stops re-entry when the save or the combo
            // reload below raises Validating again on this same box.
            if(!gbDbComboCommentFactuSelectedValueChangedFrm)
                if (!gbTxtCommentaireFacturationValidatingFrm) // Pour éviter la boucle sans fin
                {
                    // This flag is set to true before any work and set back to false only at the
                    // end of the block, so any nested Validating call in between returns at once.
                    gbTxtCommentaireFacturationValidatingFrm = true;
                    var strPlannCollPriberel = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                    TableCommentaire tabCommentaire = new TableCommentaire();
                    var strGestionSaisieTemps = strRenvStruGestionSaisieTempsNodeSelected();
                    // The struct is filled from the form before the current-row lookup, because
                    // bRechIndexCurrentRowOnDtgGridTPFrm stores its row index in
                    // strSaisieTemps.vlRowIndexTPCurrent.
                    TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel, ConstantsTypes.EnumGridSaisieTemps.Temps);
                    // Tranfert des données dans la grille de saisie généraliste
                    if (bRechIndexCurrentRowOnDtgGridTPFrm(ref strPlannCollPriberel) == true)
                    {
                        // Copies the grid row at that index into strOneLineSaisieTemps. That copy
                        // holds vszCommentaireFacturationOld, which is needed if the save below
                        // fails.
                        ClassesDAO.SaisieTemps02.TransfertOneLineOnStruOneLineSaisieTempsDataGrid(ref strPlannCollPriberel, ref strPlannCollPriberel.strOneLineSaisieTemps, ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberel.strSaisieTemps.vlRowIndexTPCurrent));
                        // Writes the line back with CommentaireFacturation as the changed column.
                        // A false result means the comment was refused.
                        if (!(bEnregCurrentLineOnDtgGridTPFrm(true, ConstantsTypes.EnumSetColumnSaisieTemps.CommentaireFacturation)))
                        {
                            // On refusal, the box gets its previous value back. The combo is then
                            // reloaded so it matches the restored text.
                            txtCommentaireFacturation.Text = strPlannCollPriberel.strOneLineSaisieTemps.vszCommentaireFacturationOld;
                            // On rechange le commentaire de facturation dans le controle DbCombo
                            LoadDbComboCommentaireFrm(ref strPlannCollPriberel, ref strGestionSaisieTemps);
                        }
                    }
                    // Cleared only after the save and any restore are done, so the text reset on
                    // the line above cannot start another validation.
                    gbTxtCommentaireFacturationValidatingFrm = false;

                }
        }

        /// <summary>
        /// Turns the FD grid buttons on or off. Add and delete change only when bButtonsAddSupprArg
        /// is true. Refresh, Excel export and print are always set to the opposite of bReadOnlyArg.
        /// </summary>
        private void SetEnableButtonsGridFDFrm(bool bButtonsAddSupprArg, bool bReadOnlyArg)
        {
            // When this is false, the add and delete buttons keep whatever Enabled state they
            // already had.
            if (bButtonsAddSupprArg == true)
            {
                cmdAddOneLineSaisieFD.Enabled = !(bReadOnlyArg);
                cmdDelOneLineSaisieFD.Enabled = !(bReadOnlyArg);
            }
            cmdReafficherSaisieFD.Enabled = !(bReadOnlyArg);
            cmdExportExcelSaisieFD.Enabled = !(bReadOnlyArg);
            cmdImprimerSaisieFD.Enabled = !(bReadOnlyArg);
        }

        /// <summary>
        /// Keeps the billing comment box and its combo in step. For example, bReadOnlyArg = true
        /// makes the text read-only and disables the combo.
        /// </summary>
        private void SetEnableCtrlDbcTxtCommentFactuFrm(bool bReadOnlyArg)
        {
            txtCommentaireFacturation.ReadOnly = bReadOnlyArg;
            dbcCommentaire.Enabled = !(bReadOnlyArg);
        }

        /// <summary>
        /// Enables the KM fill-in button only when the panel is editable.
        /// </summary>
        private void SetEnableVmdRensVpdTxtNombreKM(bool bReadOnlyArg)
        {
            if(bReadOnlyArg == true)
                cmdRensVpdTxtNombreKM.Enabled = false;
            else
                cmdRensVpdTxtNombreKM.Enabled = true;
        }

        /// <summary>
        /// Puts the FM/KM panel in a known state before a line is shown. When
        /// bSetToNullTxtNoEnregAndGuidArg is true, it also empties every field and forgets the
        /// record number and guid kept for each FM/KM product.
        /// </summary>
        private void SetCtrlFMKMToNullFrm(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionSaisieTemps strGestionSaisieTempsArg, bool bReadOnlyArg, bool bSetToNullTxtNoEnregAndGuidArg, bool bButtonsGridFDArg)
        {
            // Permet de vider les contrôles FM/KM
            if (bSetToNullTxtNoEnregAndGuidArg == true)
            {
                // Every FM/KM text box and the billing comment are emptied, so values from the
                // previous line cannot stay on screen.
                txtLieu.Text = "";
                txtNombreKM.Text = "";
                txtFMTransportTTC.Text = "";
                txtFMTransportTVA.Text = "";
                txtFMParkingPeageTTC.Text = "";
                txtFMParkingPeageTVA.Text = "";
                txtFMRestaurantTTC.Text = "";
                txtFMRestaurantTVA.Text = "";
                txtFMAutresTTC.Text = "";
                txtFMAutresTVA.Text = "";
                txtFMCommentaire.Text = "";
                txtCommentaireFacturation.Text = "";
                // Chargement du DbCombo ctrlCommentaire sur les types COMMENTAIRE de la base courante
                LoadDbComboCommentaireFrm(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);
                // Each product keeps a record-number and guid pair: other travel costs, toll,
                // restaurant, transport, FM comment and KM. Setting them to null drops the link to
                // the previous line's records before new ones are loaded.
                gvlNoEnregProFraisDepAutres = null;
                gvszProGuidFraisDepAutres = null;
                gvlNoEnregProPeage = null;
                gvszProGuidPeage = null;
                gvlNoEnregProRestaurant = null;
                gvszProGuidRestaurant = null;
                gvlNoEnregProTransport = null;
                gvszProGuidTransport = null;
                gvlNoEnregProCommentaire = null;
                gvszProGuidCommentaire = null;
                gvlNoEnregProKM = null;
                gvszProGuidKm = null;
            }
            // The read-only state below is applied whether or not the fields were emptied.
            SetEnableVmdRensVpdTxtNombreKM(bReadOnlyArg);
            txtLieu.ReadOnly = bReadOnlyArg;
            txtNombreKM.ReadOnly = bReadOnlyArg;
            txtFMTransportTTC.ReadOnly = bReadOnlyArg;
            txtFMTransportTVA.ReadOnly = bReadOnlyArg;
            txtFMParkingPeageTTC.ReadOnly = bReadOnlyArg;
            txtFMParkingPeageTVA.ReadOnly = bReadOnlyArg;
            txtFMRestaurantTTC.ReadOnly = bReadOnlyArg;
            txtFMRestaurantTVA.ReadOnly = bReadOnlyArg;
            txtFMAutresTTC.ReadOnly = bReadOnlyArg;
            txtFMAutresTVA.ReadOnly = bReadOnlyArg;
            txtFMCommentaire.ReadOnly = bReadOnlyArg;
            SetEnableCtrlDbcTxtCommentFactuFrm(bReadOnlyArg);
            // The FD grid buttons change only when the caller asks.
            // LoadDatasFMKMForOneLigneTempsFrm passes false, and AffDatasFMKMFDForOneLineTPFrm
            // sets these buttons itself.
            if (bButtonsGridFDArg == true)
                SetEnableButtonsGridFDFrm(true, bReadOnlyArg);
        }


        /// <summary>
        /// Fills the FM/KM panel for the line in strOneLineSaisieTemps. It reads one recordset row
        /// per stored FM or KM product, writes the amounts into the matching boxes, and keeps each
        /// row's proNoEnreg and proGuid in the gv… fields.
        /// </summary>
        private void LoadDatasFMKMForOneLigneTempsFrm(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionSaisieTemps strGestionSaisieTempsArg)
        {
            String szDbTxtLibelleWithPbcFif;
            String szTempProLieu = null;
            int? lTempProNoEnregFileAttached;
            int? lProNoEnreg;
            String szProGuid;
            String prdCProduit;
            bool bReadOnly;

            // The panel starts read-only when the time line's vlProNoEnregLfa is nonzero after
            // lNullZero. Each recordset row below works out this state again.
            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlProNoEnregLfa) == 0)
                bReadOnly = false;
            else
                bReadOnly = true;
            // On vide le contenu des contrôles de la partie FM/KM pour éviter les conflits avec ce qu'il y avait avant
            SetCtrlFMKMToNullFrm(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, bReadOnly, true, false);
            // Chargement du RecordSet
            var szQry = ClassesDAO.SaisieTemps02.szRenvQryForFMKMSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);
            // Opens the BaseGI connection with the form's arguments. It is closed by
            // CloseBaseSqlServerADO once the recordset has been read.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            // The query text comes from szRenvQryForFMKMSaisieTemps, using the same line and node
            // structs, and fills rcdForAff.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPlannCollPriberelArg.rcdForAff, szQry, strPlannCollPriberelArg.strArg);
            // When no rows come back, the loop is skipped and the panel stays empty, apart from
            // the lieu and the billing comment set after the loop.
            if (strPlannCollPriberelArg.rcdForAff.RecordCount > 0)
            {
                strPlannCollPriberelArg.rcdForAff.MoveFirst();
                var bEnd = false;
                // The loop walks the rows with MoveNext and ends when EOF is reached.
                while (bEnd == false)
                {
                    if (strPlannCollPriberelArg.rcdForAff.EOF == false)
                    {
                        // A null proLieu comes back through vszNullValueDbADODB. Only non-empty
                        // values are kept in szTempProLieu further down.
                        szDbTxtLibelleWithPbcFif = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "proLieu");
                        lTempProNoEnregFileAttached = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "proNoEnregLfa");
                        lProNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "proNoEnreg");
                        szProGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "proGuid");
                        prdCProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "prdCodeProduit");


                        if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlProNoEnregLfa) == 0)
                        {
                            if (ClassesDAO.CopyLibrary.lNullZero(lTempProNoEnregFileAttached) == 0)
                                bReadOnly = false;
                            else
                                bReadOnly = true;
                        }
                        else
                            bReadOnly = true;
                        // The category code picks the target. "FM" rows are sent on by product
                        // code, "KM" rows fill the kilometre box, and any other code leaves the
                        // controls unchanged.
                        switch (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "cafCodeCategorie")))
                        {
                            case "FM":
                                // Both FM amounts are formatted with the number of decimals
                                // returned by lRenvNbreDecimalesForMonnaie. A null amount goes
                                // through szNullVide before it reaches the text box.
                                var szDbTxtFMTTC = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "proPrixVenteTotal"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                                var szDbTxtFMTVA = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "proMontantTVA_FM"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                                // Each FM product code fills its own pair of TTC and VAT boxes and
                                // record keys. A code not listed here is ignored. If two rows
                                // share a code, the later row overwrites the earlier one.
                                switch (ClassesDAO.CopyLibrary.szNullVide(prdCProduit))
                                {
                                    case "FRAIS DEP": // Frais déplacement
                                        gvlNoEnregProFraisDepAutres = lProNoEnreg;
                                        gvszProGuidFraisDepAutres = szProGuid;
                                        txtFMAutresTTC.Text = szDbTxtFMTTC;
                                        txtFMAutresTVA.Text = szDbTxtFMTVA;
                                        txtFMAutresTTC.ReadOnly = (bReadOnly);
                                        txtFMAutresTVA.ReadOnly = (bReadOnly);
                                        break;
                                    case "PEAGE": // Péage
                                        gvlNoEnregProPeage = lProNoEnreg;
                                        gvszProGuidPeage = szProGuid;
                                        txtFMParkingPeageTTC.Text = szDbTxtFMTTC;
                                        txtFMParkingPeageTVA.Text = szDbTxtFMTVA;
                                        txtFMParkingPeageTTC.ReadOnly = (bReadOnly);
                                        txtFMParkingPeageTVA.ReadOnly = (bReadOnly);
                                        break;
                                    case "REST": // Restaurant
                                        gvlNoEnregProRestaurant = lProNoEnreg;
                                        gvszProGuidRestaurant = szProGuid;
                                        txtFMRestaurantTTC.Text = szDbTxtFMTTC;
                                        txtFMRestaurantTVA.Text = szDbTxtFMTVA;
                                        txtFMRestaurantTTC.ReadOnly = (bReadOnly);
                                        txtFMRestaurantTVA.ReadOnly = (bReadOnly);
                                        break;
                                    case "TRANSP": // Transport (train, taxi, avion)
                                        gvlNoEnregProTransport = lProNoEnreg;
                                        gvszProGuidTransport = szProGuid;
                                        txtFMTransportTTC.Text = szDbTxtFMTTC;
                                        txtFMTransportTVA.Text = szDbTxtFMTVA;
                                        txtFMTransportTTC.ReadOnly = (bReadOnly);
                                        txtFMTransportTVA.ReadOnly = (bReadOnly);
                                        break;
                                    // The comment product takes its text from proLibelle instead
                                    // of an amount, and it has no VAT box.
                                    case "COMMENTAIRE": // Commentaire
                                        gvlNoEnregProCommentaire = lProNoEnreg;
                                        gvszProGuidCommentaire = szProGuid;
                                        txtFMCommentaire.Text = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "proLibelle");
                                        txtFMCommentaire.ReadOnly = (bReadOnly);
                                        break;
                                }
                                break;
                            // The KM quantity is always shown with 2 decimals. The fill-in button
                            // follows the same read-only state as the kilometre box.
                            case "KM":
                                gvlNoEnregProKM = lProNoEnreg;
                                gvszProGuidKm = szProGuid;
                                txtNombreKM.ReadOnly = bReadOnly;
                                txtNombreKM.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "proNombre"), 2, true));
                                SetEnableVmdRensVpdTxtNombreKM(bReadOnly);
                                break;
                        }
                        // A later non-empty proLieu replaces an earlier one, so the last such row
                        // wins.
                        if (ClassesDAO.CopyLibrary.szNullVide(szDbTxtLibelleWithPbcFif) != "")
                            szTempProLieu = szDbTxtLibelleWithPbcFif;
                        // Moving forward is what lets EOF become true and end the loop.
                        strPlannCollPriberelArg.rcdForAff.MoveNext();
                    }
                    else
                        bEnd = true;
                }
            }
            // The recordset and connection are closed even when no rows were read.
            strPlannCollPriberelArg.rcdForAff.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
            // When no row gave a place, the line's own vszLieuForFMKMNew is shown instead.
            if (ClassesDAO.CopyLibrary.szNullVide(szTempProLieu) == "")
                szTempProLieu = strPlannCollPriberelArg.strOneLineSaisieTemps.vszLieuForFMKMNew;
            txtLieu.Text = szTempProLieu;
            // The combo is reloaded before the billing comment text is set. This way the text on
            // the next line is not overwritten by any change the combo load causes.
            LoadDbComboCommentaireFrm(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);
            txtCommentaireFacturation.Text = strPlannCollPriberelArg.strOneLineSaisieTemps.vszCommentaireFacturationNew;
        }

        /// <summary>
        /// When the user picks a code in dbcCommentaire, it looks up that comment's label and saves
        /// it as the current line's billing comment. If the save is refused, the old comment is
        /// restored.
        /// </summary>
        private void dbcCommentaire_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Raised for the whole handler so that txtCommentaireFacturation_Validating does
            // nothing while the text box is changed here.
            gbDbComboCommentFactuSelectedValueChangedFrm = true;
            // The combo raises this event while LoadDbComboCommentaireFrm binds it. That load flag
            // makes those calls do nothing.
            if (gbLoadDbComboCommentFacturationFrm == false)
            {
                ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTemps;
                var tabCommentaire = new TableCommentaire();
                strGestionSaisieTemps = strRenvStruGestionSaisieTempsNodeSelected();
                TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel, ConstantsTypes.EnumGridSaisieTemps.Temps);
                // Tranfert des données dans la grille de saisie généraliste
                if (bRechIndexCurrentRowOnDtgGridTPFrm(ref strPlannCollPriberel) == true)
                {
                    ClassesDAO.SaisieTemps02.TransfertOneLineOnStruOneLineSaisieTempsDataGrid(ref strPlannCollPriberel, ref strPlannCollPriberel.strOneLineSaisieTemps, ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberel.strSaisieTemps.vlRowIndexTPCurrent));
                    // The comment is looked up by the line's entity dossier number, the selected
                    // code and type "C".
                    tabCommentaire.vlComNoEnregDos = strPlannCollPriberel.strOneLineSaisieTemps.vlNoEnregDosEntiteNew;
                    tabCommentaire.vszComCodeCommentaire = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCommentaire);
                    tabCommentaire.vszComTypeCommentaire = "C";
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberel.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                    // When no record matches, the text box keeps its current value, and the save
                    // below still runs.
                    if (ClassesDAO.RechEnregTables.bRechEnregTableCommentaireWithNoEnregDos(strPlannCollPriberel.strArg, tabCommentaire) == true)
                        txtCommentaireFacturation.Text = tabCommentaire.vszComLibelleCommentaire;
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberel.strArg.strTbaSql);
                    // A refused save puts back vszCommentaireFacturationOld and reloads the combo.
                    if (!(bEnregCurrentLineOnDtgGridTPFrm(true, ConstantsTypes.EnumSetColumnSaisieTemps.CommentaireFacturation)))
                    {
                        txtCommentaireFacturation.Text = strPlannCollPriberel.strOneLineSaisieTemps.vszCommentaireFacturationOld;
                        // On rechange le commentaire de facturation dans le contrôle DbCombo
                        LoadDbComboCommentaireFrm(ref strPlannCollPriberel, ref strGestionSaisieTemps);
                    }
                }
            }
            // Cleared on every path, including when the handler ran only during a combo load.
            gbDbComboCommentFactuSelectedValueChangedFrm = false;
        }

        /// <summary>
        /// Rebinds dbcCommentaire to the comment codes of the line's vlNoEnregDosEntiteNew through
        /// its own SqlConnection, separate from the ADO connection used elsewhere.
        /// </summary>
        private void LoadDbComboCommentaireFrm(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, ref ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTempsArg)
        {
            // Set for the whole load so that dbcCommentaire_SelectedValueChanged ignores the
            // selection changes caused by rebinding.
            gbLoadDbComboCommentFacturationFrm = true;
            SqlConnection cnnWork = null;
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref cnnWork, 3);
            // The data is loaded into a table named "Commentaire", then bound with
            // comCodeCommentaire as both the display member and the value member.
            clsForDataComboCommentaire.LoadDatas(cnnWork, RenvQrySelectCtrl01.szQryCtrlCommentaireCommentaire(strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregDosEntiteNew), "Commentaire");
            clsForDataComboCommentaire.ConnectDbComboToDatas(dbcCommentaire, "comCodeCommentaire", "comCodeCommentaire");
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(cnnWork);
            // Set back to false only after the connection is closed. An exception before this
            // point would leave later combo selections ignored.
            gbLoadDbComboCommentFacturationFrm = false;
        }

        /// <summary>
        /// Shows the FM/KM panel and the FD grid for one row of dtgGridTP. A null index is passed
        /// through lNullZero before the row is read.
        /// </summary>
        private void AffDatasFMKMFDForOneLineTPFrm(int? vlRowIndexTPArg)
        {
            // Permet d'afficher les données pour le FM/KM d'une ligne de temps TP de la grille de saisie générique
            var strPlannCollPriberelTmp = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            var strGestionSaisieTemps = strRenvStruGestionSaisieTempsNodeSelected();
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelTmp, ConstantsTypes.EnumGridSaisieTemps.Temps);
            // Pour ne pas effectuer d'opération si la ligne est nouvelle
            if (dtgGridTP.Rows[ClassesDAO.CopyLibrary.lNullZero(vlRowIndexTPArg)].IsNewRow)
            {
                // The grid's new-row placeholder has no stored data. The panel is emptied and made
                // editable, and the FD grid is loaded with null.
                SetCtrlFMKMToNullFrm(ref strPlannCollPriberelTmp, ref strGestionSaisieTemps, false, true, true);
                LoadGridSaisieFDFrm(null);
            }
            else
            {
                // A real row is copied into the struct first, because
                // LoadDatasFMKMForOneLigneTempsFrm reads the line's keys and place from
                // strOneLineSaisieTemps.
                ClassesDAO.SaisieTemps02.TransfertOneLineOnStruOneLineSaisieTempsDataGrid(ref strPlannCollPriberelTmp, ref strPlannCollPriberelTmp.strOneLineSaisieTemps, ClassesDAO.CopyLibrary.lNullZero(vlRowIndexTPArg));
                LoadDatasFMKMForOneLigneTempsFrm(ref strPlannCollPriberelTmp, ref strGestionSaisieTemps);
                LoadGridSaisieFDFrm(vlRowIndexTPArg);
                // The FD buttons are enabled here, since the FM/KM load was called with
                // bButtonsGridFDArg false.
                SetEnableButtonsGridFDFrm(true, false);
            }
        }

        /// <summary>
        /// Runs after RowEnter has finished, called through BeginInvoke. It adds a real line for
        /// the grid's placeholder row and then shows the FM/KM data for the index of the added
        /// line.
        /// </summary>
        private void AddNewRowAfterRowEnterSaisieTempsFrm()
        {
            // While the flag is true, RowEnter, RowValidating, the cell validation handlers and
            // the key handlers all return without work, so the added row does not trigger them.
            if (gbRowEnterDtgGridSaisieTempsFrm == false)
            {
                gbRowEnterDtgGridSaisieTempsFrm = true;
                var strPlannCollPriberel = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                var strGestionSaisieTemps = strRenvStruGestionSaisieTempsNodeSelected();
                TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel, ConstantsTypes.EnumGridSaisieTemps.Temps);
                // The boolean argument true and the node struct go to SaisieTemps02. Only a true
                // result leads to showing the added line.
                if (ClassesDAO.SaisieTemps02.bAddOneLineInDataGridPriberelWithStruOneLineSaisieTemps(ref strPlannCollPriberel, ref strGestionSaisieTemps, true) == true)
                {
                    // lIndexNewRow is filled by the add call and gives the row whose FM/KM data is
                    // shown.
                    AffDatasFMKMFDForOneLineTPFrm(strPlannCollPriberel.strSaisieTemps.lIndexNewRow);
                }
                // Cleared even when the add fails, so later RowEnter events are handled again.
                gbRowEnterDtgGridSaisieTempsFrm = false;
            }
        }

        /// <summary>
        /// Refreshes the FM/KM panel when the user moves to another grid row. It skips this during
        /// grid loading, during a pending add, or when gbTestZonesRgltFrm is false.
        /// </summary>
        private void dtgViewForSaisieTemps_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if ((gbLoadDtgGridSaisieTempsFrm == false) && (gbRowEnterDtgGridSaisieTempsFrm == false) && (gbTestZonesRgltFrm == true))
            {
                var tempDeviceType = (CustomDataGridView)sender;
                // The placeholder row at the bottom of the grid starts an add instead of a simple
                // display.
                if (tempDeviceType.Rows[e.RowIndex].IsNewRow)
                {
                    AddNewRowAfterRowEnterSaisieTempsDelegate objMethodAffichage = AddNewRowAfterRowEnterSaisieTempsFrm;
                    // BeginInvoke puts the add on the UI message queue, so it runs after the grid
                    // has finished its current row change and not inside this event.
                    tempDeviceType.BeginInvoke(objMethodAffichage);
                }
                else
                {
                    // An existing row is displayed at once.
                    AffDatasFMKMFDForOneLineTPFrm(e.RowIndex);
                }
            }
        }

        /// <summary>
        /// Puts the line's FM/KM place into txtLieu when it differs from the place held in the
        /// form. This only applies to the time grid.
        /// </summary>
        private void SetLieuFMKMFromGridFrm(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionSaisieTemps strGestionSaisieTempsArg)
        {
            // Both sides go through szNullVide before the comparison, so a null and an empty place
            // count as equal and leave txtLieu unchanged.
            if (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps == EnumGridSaisieTemps.Temps)
                if (ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strSaisieTemps.vszLieuSaisieTempsFrm) != ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strOneLineSaisieTemps.vszLieuForFMKMNew))
                    txtLieu.Text = strPlannCollPriberelArg.strOneLineSaisieTemps.vszLieuForFMKMNew;
        }

        /// <summary>
        /// Checks the whole line before the user may leave it. If the check fails, leaving is
        /// cancelled and the cursor goes to the field in error.
        /// </summary>
        private void dtgViewForSaisieTemps_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
        {
            // Skipped while the grid is being left, loaded or having a row added, and when this
            // handler is already running.
            if ((gbLeaveDtgGridSaisieTempsFrm == false) && (gbRowValidatingDtgGridSaisieTempsFrm == false) && (gbRowEnterDtgGridSaisieTempsFrm == false) && (gbLoadDtgGridSaisieTempsFrm == false))
            {
                gbRowValidatingDtgGridSaisieTempsFrm = true;
                ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                // The placeholder row is not checked. The test below uses args.RowIndex, the row
                // being validated.
                if (((CustomDataGridView)sender).CurrentRow.IsNewRow == false)
                {
                    var strGestionSaisieTemps = strRenvStruGestionSaisieTempsNodeSelected();
                    TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel, ConstantsTypes.EnumGridSaisieTemps.Temps);
                    // The column argument Aucun asks for a check of the whole line instead of one
                    // column. On failure, lNoZoneInError gives the column to focus.
                    if (ClassesDAO.SaisieTemps02.bTesterOneLineForForSaisieTemps(ref strPlannCollPriberel, ref strGestionSaisieTemps, args.RowIndex, true, ConstantsTypes.EnumSetColumnSaisieTemps.Aucun) == false)
                    {
                        // Cancelling keeps the user on the faulty row.
                        args.Cancel = true;
                        // The focus move happens while this handler's flag is still set, so the
                        // RowValidating it may raise again is ignored.
                        DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGridTP, args.RowIndex, strPlannCollPriberel.strSaisieTemps.lNoZoneInError, true);
                    }
                }
                // Reset after the focus change so that the next real row change is validated.
                gbRowValidatingDtgGridSaisieTempsFrm = false;
            }
        }

        /// <summary>
        /// Sends a cell edit to dtgViewForSaisieTempsCellValidating01 for the Temps category, then
        /// syncs the place shown in the FM/KM panel.
        /// </summary>
        private void dtgViewForSaisieTemps_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // S'EXEC EN PREMIER AVANT CellValue()
            if ((gbLoadDtgGridSaisieTempsFrm == false) && (gbCellValidatedDtgGridSaisieTempsFrm == false) && (gbCellValidatingDtgGridSaisieTempsFrm == false) && (gbRowValidatingDtgGridSaisieTempsFrm == false) && (gbRowEnterDtgGridSaisieTempsFrm == false) && (gbLoadTreeViewFrm == false))
            {
                // Set for the duration of the call, and also checked by CellValidated, so grid
                // changes made by the helper do not start either handler again.
                gbCellValidatingDtgGridSaisieTempsFrm = true;
                ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                // The placeholder row is skipped, and so is any edit made during tree-view or grid
                // loading.
                if (((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow == false)
                {
                    var strGestionSaisieTemps = strRenvStruGestionSaisieTempsNodeSelected();
                    TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel, ConstantsTypes.EnumGridSaisieTemps.Temps);
                    // The helper works on the struct passed by ref. SetLieuFMKMFromGridFrm then
                    // reads its vszLieuForFMKMNew.
                    ClassesDAO.SaisieTemps02.dtgViewForSaisieTempsCellValidating01(ref strPlannCollPriberel, ref strGestionSaisieTemps, ConstantsTypes.EnumCategForLigFactSaisTps.Temps, e.RowIndex, e.ColumnIndex);
                    SetLieuFMKMFromGridFrm(ref strPlannCollPriberel, ref strGestionSaisieTemps);
                }
                gbCellValidatingDtgGridSaisieTempsFrm = false;
            }
        }

        /// <summary>
        /// Runs after CellValidating and hands the cell to dtgViewForSaisieTempsCellValidated01,
        /// with true as its last argument. It uses the same guards and the same place sync as
        /// CellValidating.
        /// </summary>
        private void dtgViewForSaisieTemps_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // S'EXEC EN DERNIER APRES CellValidating()
            if ((gbLoadDtgGridSaisieTempsFrm == false) && (gbCellValidatedDtgGridSaisieTempsFrm == false) && (gbCellValidatingDtgGridSaisieTempsFrm == false) && (gbRowValidatingDtgGridSaisieTempsFrm == false) && (gbRowEnterDtgGridSaisieTempsFrm == false) && (gbLoadTreeViewFrm == false))
            {
                // Set for the duration of the call, with the same meaning as the flag in
                // CellValidating.
                gbCellValidatedDtgGridSaisieTempsFrm = true;
                ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                if (((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow == false)
                {
                    var strGestionSaisieTemps = strRenvStruGestionSaisieTempsNodeSelected();
                    TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel, ConstantsTypes.EnumGridSaisieTemps.Temps);
                    // Row and column come from the event, so the cell just left is the one
                    // processed, not the new current cell.
                    ClassesDAO.SaisieTemps02.dtgViewForSaisieTempsCellValidated01(ref strPlannCollPriberel, ref strGestionSaisieTemps, ConstantsTypes.EnumCategForLigFactSaisTps.Temps, e.RowIndex, e.ColumnIndex, true);
                    SetLieuFMKMFromGridFrm(ref strPlannCollPriberel, ref strGestionSaisieTemps);
                }
                gbCellValidatedDtgGridSaisieTempsFrm = false;
            }
        }

        /// <summary>
        /// Handles the plus key on the current cell of dtgGridTP by passing its row and column to
        /// dtgViewForSaisieTempsTouchePlus01.
        /// </summary>
        private void dtgViewForSaisieTemps_TouchePlus()
        {
            // gbTestZonesRgltFrm must be true. The inner test then checks every busy flag,
            // including the grid-leave flag.
            if ((gbLoadDtgGridSaisieTempsFrm == false) && (gbTestZonesRgltFrm == true))
            {
                if ((gbLoadDtgGridSaisieTempsFrm == false) && (gbCellValidatedDtgGridSaisieTempsFrm == false) && (gbCellValidatingDtgGridSaisieTempsFrm == false) && (gbRowValidatingDtgGridSaisieTempsFrm == false) && (gbRowEnterDtgGridSaisieTempsFrm == false) && (gbLoadTreeViewFrm == false) && (gbLeaveDtgGridSaisieTempsFrm == false))
                {
                    ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                    var strGestionSaisieTemps = strRenvStruGestionSaisieTempsNodeSelected();
                    TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel, ConstantsTypes.EnumGridSaisieTemps.Temps);
                    // The position is read from dtgGridTP.CurrentCell at the moment of the key
                    // press.
                    ClassesDAO.SaisieTemps02.dtgViewForSaisieTempsTouchePlus01(ref strPlannCollPriberel, ref strGestionSaisieTemps, ConstantsTypes.EnumCategForLigFactSaisTps.Temps, dtgGridTP.CurrentCell.RowIndex, dtgGridTP.CurrentCell.ColumnIndex);
                }
            }
        }
        /// <summary>
        /// Same guards and flow as the plus key handler, but the current cell goes to
        /// dtgViewForSaisieTempsToucheEnter01.
        /// </summary>
        private void dtgViewForSaisieTemps_ToucheEnter()
        {
            if ((gbLoadDtgGridSaisieTempsFrm == false) && (gbTestZonesRgltFrm == true))
            {
                if ((gbLoadDtgGridSaisieTempsFrm == false) && (gbCellValidatedDtgGridSaisieTempsFrm == false) && (gbCellValidatingDtgGridSaisieTempsFrm == false) && (gbRowValidatingDtgGridSaisieTempsFrm == false) && (gbRowEnterDtgGridSaisieTempsFrm == false) && (gbLoadTreeViewFrm == false) && (gbLeaveDtgGridSaisieTempsFrm == false))
                {
                    ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                    var strGestionSaisieTemps = strRenvStruGestionSaisieTempsNodeSelected();
                    TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel, ConstantsTypes.EnumGridSaisieTemps.Temps);
                    ClassesDAO.SaisieTemps02.dtgViewForSaisieTempsToucheEnter01(ref strPlannCollPriberel, ref strGestionSaisieTemps, ConstantsTypes.EnumCategForLigFactSaisTps.Temps, dtgGridTP.CurrentCell.RowIndex, dtgGridTP.CurrentCell.ColumnIndex);
                }
            }
        }
        /// <summary>
        /// Same guards and flow as the plus key handler, for the right-arrow key, through
        /// dtgViewForSaisieTempsToucheRight01.
        /// </summary>
        private void dtgViewForSaisieTemps_ToucheRight()
        {
            if ((gbLoadDtgGridSaisieTempsFrm == false) && (gbTestZonesRgltFrm == true))
            {
                if ((gbLoadDtgGridSaisieTempsFrm == false) && (gbCellValidatedDtgGridSaisieTempsFrm == false) && (gbCellValidatingDtgGridSaisieTempsFrm == false) && (gbRowValidatingDtgGridSaisieTempsFrm == false) && (gbRowEnterDtgGridSaisieTempsFrm == false) && (gbLoadTreeViewFrm == false) && (gbLeaveDtgGridSaisieTempsFrm == false))
                {
                    var strPlannCollPriberel = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                    var strGestionSaisieTemps = strRenvStruGestionSaisieTempsNodeSelected();
                    TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel, ConstantsTypes.EnumGridSaisieTemps.Temps);
                    ClassesDAO.SaisieTemps02.dtgViewForSaisieTempsToucheRight01(ref strPlannCollPriberel, ref strGestionSaisieTemps, ConstantsTypes.EnumCategForLigFactSaisTps.Temps, dtgGridTP.CurrentCell.RowIndex, dtgGridTP.CurrentCell.ColumnIndex);
                }
            }
        }
        /// <summary>
        /// Opens the choice windows for the given cell through SaisieTemps02, then copies any place
        /// change from the chosen data into txtLieu.
        /// </summary>
        private void appelFenetresChoixForSaisieTempsFrm(int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e)
        {
            // Appel des fenêtres de choix et transfert des données pour la lecture après l'appel
            var strPlannCollPriberel = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            var strGestionSaisieTemps = strRenvStruGestionSaisieTempsNodeSelected();
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel, ConstantsTypes.EnumGridSaisieTemps.Temps);
            // The mouse event is passed on as received, so the helper can read the click's
            // details.
            ClassesDAO.SaisieTemps02.AppelFenetresChoixForSaisieTemps(ref strPlannCollPriberel, ref strGestionSaisieTemps, ConstantsTypes.EnumCategForLigFactSaisTps.Temps, lRowIndexArg, iColumnIndexArg, e);
            // Runs after the choice window returns, so a place picked there shows up in the FM/KM
            // panel.
            SetLieuFMKMFromGridFrm(ref strPlannCollPriberel, ref strGestionSaisieTemps);
        }


        /// <summary>
        /// A double-click on a data cell opens the choice windows for that cell.
        /// </summary>
        private void dtgViewForSaisieTemps_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks have a RowIndex of -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                appelFenetresChoixForSaisieTempsFrm(e.RowIndex, e.ColumnIndex, e);
            }
        }

        /// <summary>
        /// A right-click on a data cell also opens the choice windows. A left-click on a combo cell
        /// that misses its drop-down button raises no enter events.
        /// </summary>
        private void dtgViewForSaisieTemps_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Pour la partie combo des cellules DataGridView, si on ne clique pas dur le bouton permettant
                // d'actionner la partie modifiable, il n'y aura pas d'appel des autres événements : Cell_Enter, CellMouseEnter, RowEnter
                // Il faudra donc appuyer sur le bouton permettant de modifier les données de la zone combo
                if (e.Button == MouseButtons.Right)
                {
                    // Only the right mouse button opens the choice windows here. Other buttons do
                    // nothing in this handler.
                    appelFenetresChoixForSaisieTempsFrm(e.RowIndex, e.ColumnIndex, e);
                }
            }
        }
    }
}
