/*
 * Manages the invoice printing settings of this form: print mode, PDF mode, per entity or group
 * template choices, the template image and the maximum invoice line length. The radio button
 * handlers write each choice to the local settings store through CoalaIni. The modelisation mode
 * is allowed only when bDroitDotNetFrm grants it, and checking a print mode also checks the
 * matching PDF mode, whose own handler then stores it. Selecting a node in trvGroupesModele loads
 * that entity's or group's image and templates; an entity asks for its password the first time.
 * The flag gbCtrlFrm gates the saving handlers, and gbCtrlComboModeles suppresses saves while
 * combos are refilled.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace BillingDAO.Forms
{
    public partial class FrmParamEditionFactures01 : Form
    {
        /// <summary>
        /// Acts only when gbCtrlFrm is true and the option becomes checked, so the unchecking event
        /// from another option does nothing. With the right granted it stores MOD as the print
        /// mode; otherwise both modelisation options are cleared and the message from
        /// szMessWithDroitDotNetFrm is shown.
        /// </summary>
        private void optImprFactMod_CheckedChanged(object sender, System.EventArgs e)
        {
            if (gbCtrlFrm == true && optImprFactMod.Checked == true)
            {
                if (bDroitDotNetFrm() == true)
                {
                    ClassesDAO.CoalaIni.bSetStringValueOnLocalBinCoalaIni("GI", "IMPRESSIONFACTURE", "MOD", true);
                    // Checking the PDF option raises optGenerPDF_Modelisation_CheckedChanged,
                    // which checks the right again and stores MOD as the PDF mode, so print and
                    // PDF modes stay aligned.
                    optGenerPDF_Modelisation.Checked = true;
                }
                else
                {
                    // The PDF option is cleared first; its handler ignores unchecked states, so
                    // nothing is written for either option.
                    optGenerPDF_Modelisation.Checked = false;
                    optImprFactMod.Checked = false;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessWithDroitDotNetFrm(), "Sage Gestion Cabinet Experts");
                }
            }
        }

        /// <summary>
        /// PS needs no right check. Checking optGenerPDF_PS makes its handler store PS as the PDF
        /// mode too.
        /// </summary>
        private void optImprFactPS_CheckedChanged(object sender, System.EventArgs e)
        {
            if (gbCtrlFrm == true)
            {
                if (optImprFactPS.Checked == true)
                {
                    ClassesDAO.CoalaIni.bSetStringValueOnLocalBinCoalaIni("GI", "IMPRESSIONFACTURE", "PS", true);
                    optGenerPDF_PS.Checked = true;
                }
            }
        }

        /// <summary>
        /// CHOIX changes only the print mode; the PDF option is left as it was.
        /// </summary>
        private void optImprFactChoix_CheckedChanged(object sender, System.EventArgs e)
        {
            if (gbCtrlFrm == true)
            {
                if (optImprFactChoix.Checked == true)
                {
                    ClassesDAO.CoalaIni.bSetStringValueOnLocalBinCoalaIni("GI", "IMPRESSIONFACTURE", "CHOIX", true);
                }
            }
        }

        private void optGenerPDF_Modelisation_CheckedChanged(object sender, System.EventArgs e)
        {
            if (gbCtrlFrm == true && optGenerPDF_Modelisation.Checked == true)
            {
                if (bDroitDotNetFrm() == true)
                {
                    ClassesDAO.CoalaIni.bSetStringValueOnLocalBinCoalaIni("GI", "GENERERPDFFACTURE", "MOD", true);
                }
                else
                {
                    optGenerPDF_Modelisation.Checked = false;
                    optImprFactMod.Checked = false;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessWithDroitDotNetFrm(), "Sage Gestion Cabinet Experts");
                }
            }
        }

        /// <summary>
        /// Stores PS as the PDF mode whenever this option becomes checked while gbCtrlFrm is true.
        /// </summary>
        private void optGenerPDF_PS_CheckedChanged(object sender, System.EventArgs e)
        {
            if (gbCtrlFrm == true)
            {
                if (optGenerPDF_PS.Checked == true)
                {
                    ClassesDAO.CoalaIni.bSetStringValueOnLocalBinCoalaIni("GI", "GENERERPDFFACTURE", "PS", true);
                }
            }
        }

        /// <summary>
        /// Saves the template data to either the entity or the group, depending on the bEstEntite
        /// flag of the selected tree node. Nothing is saved when gbCtrlFrm is false.
        /// </summary>
        private void EnregistrerDonneesModeleFactureEntiteGroupeFrm()
        {
            if (gbCtrlFrm == true)
            {
                if (bNodeModeleSelectedIsEntiteFrm() == true)
                {
                    EnregistrerPathBaseFileFactureEntiteFrm();
                }
                else
                {
                    EnregistrerPathBaseFileFactureGroupeFrm();
                }
            }
        }

        /// <summary>
        /// Skipped while gbCtrlComboModeles is true. AfficheDatasEntiteAfterSelectModeleFrm sets it
        /// while refilling combos, so loading stored values does not write them straight back.
        /// </summary>
        private void dbcModeleFactureImpFactDocPrincipEntite_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (gbCtrlComboModeles == false)
            {
                EnregistrerDonneesModeleFactureEntiteGroupeFrm();
            }
        }

        /// <summary>
        /// Same guard as the main document combo, so a refill does not trigger a save.
        /// </summary>
        private void dbcModeleFactureImpFactAnnexeEntite_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (gbCtrlComboModeles == false)
            {
                EnregistrerDonneesModeleFactureEntiteGroupeFrm();
            }
        }

        /// <summary>
        /// Same guard as the other two template combos.
        /// </summary>
        private void dbcModeleFactureImpFactEcheancierEntite_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (gbCtrlComboModeles == false)
            {
                EnregistrerDonneesModeleFactureEntiteGroupeFrm();
            }
        }

        /// <summary>
        /// Prepares the invoice print structure: it loads the billing XML elements, reads the
        /// timestamp activation, and takes the invoice number from dbcListeFactures and the model
        /// name from dbcModeleFactureForModification. Only when vbVersionCoreExe is true does it
        /// generate the invoice JSON, write the configuration XML and open the modelisation viewer
        /// or launcher; otherwise it shows a message.
        /// </summary>
        private void cmdOuvrirDesignerModel_Click(object sender, System.EventArgs e)
        {
            // frmParamEditionFactures.cmdOuvrirDesignerModel_Click
            ConstantsTypes.StruImprFactures strImprFactures = new ConstantsTypes.StruImprFactures(ArgumentsDAO, ClassesDAO);
            strImprFactures.Initialize();
            strImprFactures.strArg = ArgumentsDAO.strArg;
            ClassesDAO.ImprFact01.LoadElementFacturationXmlForStruImprFactures(ref strImprFactures, true, true, ImprModeleFactAndMP100.EnumLoadFileXml.Yes);
            strImprFactures.RechActivationHorodatageFactures(true, true);
            // The combo content is turned into a nullable integer. vlNoEnregFacImprFrm gets it
            // after lNullZero, while vlNoEnregFacMod below keeps the nullable value as read.
            int? lNoEnregFacModSug = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcListeFactures), true, false);
            strImprFactures.vlNoEnregFacImprFrm = ClassesDAO.CopyLibrary.lNullZero(lNoEnregFacModSug);
            strImprFactures.strFacGenerPDF.szModelNameDesignerForModelisation = ClassesDAO.Library.szRenvContenuDbComboWithTextAndPointInterrogation(dbcModeleFactureForModification);
            // The configuration XML path is the local temporary-files folder joined with a
            // temporary file name built for ConfigXml.
            string szPathFileNameConfigXmlFrm = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
            szPathFileNameConfigXmlFrm += ClassesDAO.CopyLibraries.szRenvFileTempoXml("ConfigXml");
            // All the loading above runs in both branches; the check only decides whether the
            // designer is launched.
            if (strImprFactures.strFiltrePrcp01.strFlagsCommonAppli.vbVersionCoreExe == false)
            {
                string szMessage = "Cette fonctionnalité ne peut être lancée que\r\n";
                szMessage += "si vous utilisez Espace Expert.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
            }
            else
            {
                ClassesDAO.ImprFact04.LancerGenererFichiersJsonImpressionOneFacture(ref strImprFactures.strArg, lNoEnregFacModSug);
                // These settings prepare the output for the designer: no file name prompt, no
                // opening of a PDF, XML produced for the designer, and output choice code E.
                strImprFactures.strFacGenerPDF.bSaisieNomFichier = false;
                strImprFactures.strFacGenerPDF.bOuvertureFilePdf = false;
                strImprFactures.strFacGenerPDF.bXmlForDesignerMod = true;
                strImprFactures.strFacGenerPDF.vlNoEnregFacMod = lNoEnregFacModSug;
                strImprFactures.strFacGenerPDF.szPathFileNameConfigXmlFrm = szPathFileNameConfigXmlFrm;
                strImprFactures.strFacGenerPDF.szCodeChoixSortieMod = "E";
                // The configuration XML must be written before the viewer or launcher is opened,
                // because it receives the same structure, including szPathFileNameConfigXmlFrm.
                ClassesDAO.ImprFact08.LancerWriteConfigXmlModelisationFacture(ref strImprFactures, ConstantsTypes.EnumAppelNumeroterFactures.OuvrirDesignerModel);
                ModelisationFacture01.LancerOuvrirViewerOrLauncherModelisation(ref strImprFactures);
            }
        }
        // frmParamEditionFactures.cmdOuvrirDesignerModel_Click

        private void cmdSupprFileFactureImageModGroupe_Click(object sender, System.EventArgs e)
        {
            string szMess;
            // An empty or null file name is refused with a message. Otherwise the user must
            // confirm, with No as the default button.
            string szFile = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFileNameFactureImageModGroupe.Text, true);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szFile)) == 0)
            {
                szMess = "Le fichier n'est pas défini.\r\n";
                szMess += "Suppression de cette donnée impossible.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
            }
            else
            {
                szMess = "Voulez vous supprimer la donnée\r\n";
                szMess = szMess + "'" + szFile + "'" + " ?\r\n";
                // As the message states, only the stored name is removed; the image file stays on
                // disk.
                szMess += "La donnée sera seulement effacée dans la base de données,\r\n";
                
                szMess += "le fichier image ne sera pas supprimé.";
                if (ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No) == true)
                {
                    // The text box is emptied before the entity or group save runs.
                    txtFileNameFactureImageModGroupe.Text = null;
                    EnregistrerDonneesModeleFactureEntiteGroupeFrm();
                }
            }
        }

        /// <summary>
        /// Lets the user pick an image, starting in the local images folder with the current name
        /// preselected. A file that exists with a non-zero size is copied into that folder, then
        /// shown and saved.
        /// </summary>
        private void cmdEmplacementFileFactureImageModEntite_Click(object sender, System.EventArgs e)
        {
            // frmParamEditionFactures.cmdEmplacementFileFactureImageModEntite_Click
            ConstantsTypes.StruModeleCrw strModeleCrw = new ConstantsTypes.StruModeleCrw(ArgumentsDAO, ClassesDAO);
            string szPathFileName, szPathLocalImages, szPathFileNameDest, szMess, szTitreFormOpenFile;

            string szMessTerminePrg = string.Empty;

            RensStruModeleCrwFrm(ref strModeleCrw);
            string szSubFileNameModel = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFileNameFactureImageModGroupe.Text, true);
            szPathLocalImages = ClassesDAO.CoalaIni.szPathLocalModelesGi2Images();
            szTitreFormOpenFile = "Fichier 'image' pour l'édition des factures";
            // An empty result, for example after cancelling the dialog, skips everything below.
            szPathFileName = ClassesDAO.Library.szGetCSharpOpenFilename(szTitreFormOpenFile, szPathLocalImages, szSubFileNameModel, "Fichiers images", ClassesDAO.Library.szListeExtensionForSelectionFileImage(), false);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathFileName)) != 0)
            {
                if (ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(szPathFileName, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog) == true)
                {
                    szPathFileNameDest = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathLocalImages) + ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(szPathFileName);
                    // Compares paths ignoring case. For example, C:\Temp\logo.png with images
                    // folder D:\Img gives D:\Img\logo.png, which differs, so the folder is
                    // created, any file with that name is deleted and the image is copied. Picking
                    // D:\Img\logo.png itself matches the destination, so no delete or copy takes
                    // place.
                    if (Strings.UCase(szPathFileNameDest) != Strings.UCase(szPathFileName))
                    {
                        ClassesDAO.CopyLibraries.CreerRepertoire(szPathLocalImages);
                        ClassesDAO.CopyLibraries.DetruireFichier(szPathFileNameDest);
                        ClassesDAO.CopyLibraries.bCopyFileWithFSO(szPathFileName, szPathFileNameDest, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog, szMessTerminePrg);
                    }
                    // Only the file name, not the full path, is passed on, so the image is
                    // referenced relative to the local images folder.
                    ModelisationFacture02.LoadImageAndRensTextBoxForModelisation(ref strModeleCrw.strArg, ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(szPathFileName), ref pictureBoxImageFactureModGroupe, ref txtFileNameFactureImageModGroupe);
                    EnregistrerDonneesModeleFactureEntiteGroupeFrm();
                }
                else
                {
                    szMess = "Le fichier " + szPathFileName + "\r\n";
                    szMess += "n'existe pas ou a une taille nulle.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                }
            }
        }
        // frmParamEditionFactures.cmdEmplacementFileFactureImageModEntite_Click

        private bool bNodeModeleSelectedIsEntiteFrm()
        {
            // frmParamEditionFactures.bNodeModeleSelectedIsEntiteFrm
            return strRenvStruGestionHistoEntColNodeSelectedModeleFrm().bEstEntite;
        }
        // frmParamEditionFactures.bNodeModeleSelectedIsEntiteFrm

        private void AfficheDatasEntiteAfterSelectModeleFrm(ref ConstantsTypes.StruModeleCrw strModeleCrwArg, ref ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntColArg, ref string szSubAffArg)
        {
            // frmParamEditionFactures.AfficheDatasEntiteAfterSelectModeleFrm
            strGestionHistoEntColArg.strDot.vlDotNoEnregDos = strGestionHistoEntColArg.strDos.vlDosNoEnreg;
            // Reads the dossier record for the entity's record number, which is copied into strDot
            // on the line above.
            ClassesDAO.RechEnregTables.bRechEnregTableDossierTerWithNoEnregDos(strModeleCrwArg.strArg, strGestionHistoEntColArg.strDot);
            // The caption suffix is built from the dossier name, company name and code, with null
            // values turned into empty strings first.
            szSubAffArg = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strGestionHistoEntColArg.strDos.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(strGestionHistoEntColArg.strDos.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(strGestionHistoEntColArg.strDos.vszDosCodeDossier));
            // Closes the SQL connection once the record is read, before the image and combos are
            // loaded.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleCrwArg.strArg.strTbaSql);
            ModelisationFacture02.LoadImageAndRensTextBoxForModelisation(ref strModeleCrwArg.strArg, strGestionHistoEntColArg.strDot.vszDotImprFactModeleNameFileImage, ref pictureBoxImageFactureModGroupe, ref txtFileNameFactureImageModGroupe);
            // Raised around the three combo loads so the template SelectedValueChanged handlers
            // skip saving, and lowered afterwards so user changes are saved again.
            gbCtrlComboModeles = true;
            LoadOneDbcComboModeleFactureFrm(ref strModeleCrwArg.strArg, ref dbcModeleFactureImpFactDocPrincipGroupe, lblModeleFactureImpFactDocPrincipGroupe.Text, strGestionHistoEntColArg.strDot.vszDotImprFactModeleNameFactureXml, true);
            LoadOneDbcComboModeleFactureFrm(ref strModeleCrwArg.strArg, ref dbcModeleFactureImpFactAnnexeGroupe, lblModeleFactureImpFactAnnexeGroupe.Text, strGestionHistoEntColArg.strDot.vszDotImprFactModeleNameAnnexeXml, true);
            LoadOneDbcComboModeleFactureFrm(ref strModeleCrwArg.strArg, ref dbcModeleFactureImpFactEcheancierGroupe, lblModeleFactureImpFactEcheancierGroupe.Text, strGestionHistoEntColArg.strDot.vszDotImprFactModeleNameEcheancierXml, true);
            gbCtrlComboModeles = false;
        }
        // frmParamEditionFactures.AfficheDatasEntiteAfterSelectModeleFrm

        private void LoadDatasEntiteNoLoadedFrm(ref ConstantsTypes.StruModeleCrw strModeleCrwArg, ref ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntColArg, ref string szSubAffArg)
        {
            // frmParamEditionFactures.LoadDatasEntiteNoLoadedFrm
            FrmPassWord01 frmPassWord = new FrmPassWord01(ArgumentsDAO, ClassesDAO);
            // Builds the password dialog title. For example, with name Alpha, code A01 and record
            // number 12, it gives "Mot de passe de l'entité Alpha (A01)", and in development mode
            // "... (A01) / 12".
            string szTitreFrm = "Mot de passe de l'entité " + strGestionHistoEntColArg.strDos.vszDosNomDossier;
            szTitreFrm = szTitreFrm + Strings.Space(1) + "(" + strGestionHistoEntColArg.strDos.vszDosCodeDossier;
            szTitreFrm += ")";
            if (strModeleCrwArg.strArg.GetCoalaEnDevFrm() == true)
            {
                szTitreFrm = szTitreFrm + Strings.Space(1) + "/" + Strings.Space(1) + Convert.ToString(strGestionHistoEntColArg.strDos.vlDosNoEnreg);
            }
            frmPassWord.aszLibelleAssocie = szTitreFrm;
            // The stored password is decrypted and handed to the modal dialog; abPassWordOK is
            // read only after ShowDialog returns.
            frmPassWord.aszPassWord = ClassesDAO.CopyLibrary.szDecrypteChaineCoala(strGestionHistoEntColArg.strDot.vszDotPasswordDossier);
            frmPassWord.ShowDialog();
            if (frmPassWord.abPassWordOK == true)
            {
                // On a correct password, the entities and groups for this dossier code are loaded
                // into trvGroupesModele and the entity is displayed.
                strModeleCrwArg.trvTreeViewTravail = trvGroupesModele;
                ModelisationFacture02.ChargerEntitesAndGroupesFacturation(ref strModeleCrwArg, false, strGestionHistoEntColArg.strDos.vszDosCodeDossier);
                AfficheDatasEntiteAfterSelectModeleFrm(ref strModeleCrwArg, ref strGestionHistoEntColArg, ref szSubAffArg);
                // The updated structure is written back to the selected node's Tag with
                // bDatasLoaded set, so selecting this node again skips the password.
                strGestionHistoEntColArg.bDatasLoaded = true;
                trvGroupesModele.SelectedNode.Tag = strGestionHistoEntColArg;
            }
            else
            {
                // On a wrong or cancelled password it is called with false, the opposite of the
                // true call made by trvGroupesModele_AfterSelect.
                AffGrpForChoixModeleCrwFrm(false);
            }
        }
        // frmParamEditionFactures.LoadDatasEntiteNoLoadedFrm

        private void trvGroupesModele_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // frmParamEditionFactures.trvGroupesModele_AfterSelect
            ConstantsTypes.StruModeleCrw strModeleCrw = new ConstantsTypes.StruModeleCrw(ArgumentsDAO, ClassesDAO);
            // Fills the model structure, reads the selected node's data and opens the GI database
            // before either branch reads records.
            RensStruModeleCrwFrm(ref strModeleCrw);
            ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntColAssocie = strRenvStruGestionHistoEntColNodeSelectedModeleFrm();
            AffGrpForChoixModeleCrwFrm(true);
            string szSubAffArg = "";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleCrw.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // An entity asks for its password on first selection and is only displayed afterwards.
            if (strGestionHistoEntColAssocie.bEstEntite == true)
            {
                // Une entité
                if (strGestionHistoEntColAssocie.bDatasLoaded == false)
                {
                    LoadDatasEntiteNoLoadedFrm(ref strModeleCrw, ref strGestionHistoEntColAssocie, ref szSubAffArg);
                }
                else
                {
                    AfficheDatasEntiteAfterSelectModeleFrm(ref strModeleCrw, ref strGestionHistoEntColAssocie, ref szSubAffArg);
                }
            }
            // Tested separately from bEstEntite. If neither flag is set, szSubAffArg stays empty
            // and both captions end with "- ".
            if (strGestionHistoEntColAssocie.bEstGroupe == true)
            {
                // Reads the group record for the group's number. The caption is the dossier text
                // followed by " - " and the group code, for example "... - G1".
                strGestionHistoEntColAssocie.strGra.vlGraNoEnregGrp = strGestionHistoEntColAssocie.strGrp.vlGrpNoEnreg;
                ClassesDAO.RechEnregTables.bRechEnregTableGroupeAutre(strModeleCrw.strArg, strGestionHistoEntColAssocie.strGra);
                szSubAffArg = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strGestionHistoEntColAssocie.strDos.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(strGestionHistoEntColAssocie.strDos.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(strGestionHistoEntColAssocie.strDos.vszDosCodeDossier));
                szSubAffArg = szSubAffArg + Strings.Space(1) + "-" + Strings.Space(1);
                szSubAffArg += ClassesDAO.CopyLibrary.szNullVide(strGestionHistoEntColAssocie.strGrp.vszGrpCodeGroupe);
                // Closes the connection before loading the group's image and the three group
                // template combos.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleCrw.strArg.strTbaSql);
                ModelisationFacture02.LoadImageAndRensTextBoxForModelisation(ref strModeleCrw.strArg, strGestionHistoEntColAssocie.strGra.vszGraImprFactModeleNameFileImage, ref pictureBoxImageFactureModGroupe, ref txtFileNameFactureImageModGroupe);
                LoadOneDbcComboModeleFactureFrm(ref strModeleCrw.strArg, ref dbcModeleFactureImpFactDocPrincipGroupe, lblModeleFactureImpFactDocPrincipGroupe.Text, strGestionHistoEntColAssocie.strGra.vszGraImprFactModeleNameFactureXml, true);
                LoadOneDbcComboModeleFactureFrm(ref strModeleCrw.strArg, ref dbcModeleFactureImpFactAnnexeGroupe, lblModeleFactureImpFactAnnexeGroupe.Text, strGestionHistoEntColAssocie.strGra.vszGraImprFactModeleNameAnnexeXml, true);
                LoadOneDbcComboModeleFactureFrm(ref strModeleCrw.strArg, ref dbcModeleFactureImpFactEcheancierGroupe, lblModeleFactureImpFactEcheancierGroupe.Text, strGestionHistoEntColAssocie.strGra.vszGraImprFactModeleNameEcheancierXml, true);
            }
            string szTitFrmAssocie = "Modélisation de la facture : choix des modèles pour l'impression des factures - " + szSubAffArg;
            grpModeleGroupeChoixModeles.Text = szTitFrmAssocie;
            szTitFrmAssocie = "Fichier image pour les modèles - " + szSubAffArg;
            grpModeleGroupeChoixImage.Text = szTitFrmAssocie;
            // Closes the connection again at the end, covering the case where neither branch
            // closed it.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleCrw.strArg.strTbaSql);
        }
        // frmParamEditionFactures.trvGroupesModele_AfterSelect

        private void cmdGenererDescrModeleXml_Click(object sender, System.EventArgs e)
        {
            // frmParamEditionFactures.cmdGenererDescrModeleXml_Click
            ConstantsTypes.StruImprFactures strImprFactures = new ConstantsTypes.StruImprFactures(ArgumentsDAO, ClassesDAO);

            // Prepares the print structure in the same way as the designer button, then writes the
            // description XML into the description files of the global models.
            strImprFactures.Initialize();
            strImprFactures.strArg = ArgumentsDAO.strArg;
            ClassesDAO.ImprFact01.LoadElementFacturationXmlForStruImprFactures(ref strImprFactures, true, true, ImprModeleFactAndMP100.EnumLoadFileXml.Yes);
            strImprFactures.RechActivationHorodatageFactures(true, true);
            ClassesDAO.ImprFact07.LancerWriteDatasXmlInAllFilesDescrXmlFactureInGlobalModeles(ArgumentsDAO.strArg);
        }
        // frmParamEditionFactures.cmdGenererDescrModeleXml_Click

        private void cmdQuitter_Click(object sender, System.EventArgs e)
        {
            // Closing the form leads to Dispose below.
            Close();
        }

        private void txtImprFactLenghtMaxiLigneFacture_Validated(object sender, System.EventArgs e)
        {
            if (gbCtrlFrm == true)
            {
                // Reads the text as a nullable integer. After lNullZero, a null value counts as 0.
                int? lValeurLueSug = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtImprFactLenghtMaxiLigneFacture.Text, true), true, true);
                // Values of zero or below and values above 100 are replaced by 100 after a
                // message. For example, 150 or an empty field become 100, while 40 is kept.
                if (ClassesDAO.CopyLibrary.lNullZero(lValeurLueSug) > 100 || ClassesDAO.CopyLibrary.lNullZero(lValeurLueSug) <= 0)
                {
                    var szMessage = "Le nombre de caractères maximum ne peut être supérieur à 100 caractères\r\n";
                    szMessage += "ni être inférieur à zéro.\r\n";
                    szMessage += "La valeur enregistrée sera de 100 caractères.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                    lValeurLueSug = 100;
                }
                // Writes the final value back into the text box so that it shows exactly what is
                // saved.
                txtImprFactLenghtMaxiLigneFacture.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(lValeurLueSug));
                ClassesDAO.ParametreGI01.UpdateImprFactLenghtMaxiLigneFactureWithJalterio(ArgumentsDAO.strArg, lValeurLueSug);
            }
        }

        private void txtImprFactLenghtMaxiLigneFacture_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Validating runs before Validated; this helper handles the integer input of the text
            // box before the range check above.
            ClassesDAO.Library.OnEventValidatingTextBoxInteger(ref txtImprFactLenghtMaxiLigneFacture);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only for an explicit dispose; the base class is
            // always called.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
