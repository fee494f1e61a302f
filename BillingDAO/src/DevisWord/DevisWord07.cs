/*
 * Manages the local .docx templates for mission letters behind a form whose controls are held in
 * strDatasForLettMissOld. It works out which template a choice code points to, lists the local
 * templates in a combo box, resizes the form when that list appears or disappears, and opens,
 * deletes or renames a local template. LancerModifierModeleLettMissOld is the entry point for the
 * edit actions: it first calls RechPathFileNameModeleDotWordLettMissOld, which sets the global
 * flag and the source path, then builds szPathFileNameModeleLocal and dispatches to the open,
 * delete or rename routine. Every method reads and writes one StruDatasDevisWord passed by ref, so
 * results reach callers through its fields. Each routine that adds or removes a local file ends by
 * calling RensDbcModeleLocauxModifModeleLettMissOld, which rebuilds the list and moves controls
 * through ReplaceControlOnFormForLettMissOld.
 */
using System;
using System.IO;
using MyLib01 = CalneLia.BillingCore.Database;
using SC = System.Convert;

namespace BillingDAO.DevisWord
{
    /// <summary>
    /// DevisWord07 - Modèles Word "LettMissOld"
    /// </summary>
    public class DevisWord07
    {
        /// <summary>
        /// Bibliothèque des propriétés des arguments
        /// </summary>
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Bibliothèque des propriétés des classes
        /// </summary>
        private Libraries.ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Bibliothèque des fonctions RAZ struct. tables
        /// </summary>
        private LibrariesBdd.RazStructTables RazStructTables { get; set; }
        /// <summary>
        /// Bibliothèque des fonctions écriture des données selon leur type
        /// </summary>
        private LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        #region DataGridViews
        /// <summary>
        /// Bibliothèque des fonctions valeurs / attributs des DataGridViews
        /// </summary>
        private Libraries.DataGridView01 DataGridView01 { get; set; }
        #endregion
        #region Constructeur
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="myArgumentsDAO">Propriétés des arguments</param>
        /// <param name="myClassesDAO">Propriétés des classes</param>
        public DevisWord07(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            // Both holders are kept because every method below reaches folder settings, file
            // helpers, dialogs and the error log through ClassesDAO; the constructor itself does
            // no file or form work and checks neither argument.
            ArgumentsDAO                 = myArgumentsDAO;
            ClassesDAO                   = myClassesDAO;
            #region BD
            // Built once per instance from the same two holders that the constructor receives.
            RazStructTables              = new LibrariesBdd.RazStructTables();
            ReecritAjoutEnreg01          = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            #endregion
            #region DataGridViews
            DataGridView01               = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
            #endregion
        }
        #endregion
        #region RechFileNameModeleDotFromModeleWordLettMissOld
        /// <summary>
        /// Rechercher nom fichier modèle .dot Word à partir du nom du modèle Word
        /// des lettres de mission
        /// </summary>
        /// <param name="strDatasDevisWordArg">Structure datas infos comptable / dossier / document / doc / structures communes tout fichier</param>
        public void RechFileNameModeleDotFromModeleWordLettMissOld(ref ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            // Suffix counter for candidate names; it starts at 1, so the first candidate tried is
            // name_1.docx.
            int                             lAugmenteNumEnreg;
            string                          szFileNameDotModeleWordTmp;
            string                          szPathRechDotModeleWord;
            string                          szPathFileName;
            string                          szMessErr;
            bool                            bSortirBoucle;

            try
            {
                // Cleared first so that, when either precondition below fails or an exception is
                // caught, the caller reads an empty local name instead of a value left from an
                // earlier call.
                strDatasDevisWordArg.strDatasForLettMissOld.szFileNameDocumentDotLocalLettMissOld = "";
                // The candidate file name is appended to this string with no separator of its own,
                // so the search folder comes from szRajouteAntiBarre rather than straight from the
                // setting.
                szPathRechDotModeleWord                                                           = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalPrintWordLettmiss());
                lAugmenteNumEnreg                                                                 = 1;

                // The global template name, which RechPathFileNameModeleDotWordLettMissOld writes,
                // and the local folder must both be non-empty after szNullVide; otherwise no
                // candidate is tried and the local name stays empty.
                if (ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strDatasForLettMissOld.szFileNameDocumentDotGlobalLettMissOld) != ""
                    && ClassesDAO.CopyLibrary.szNullVide(szPathRechDotModeleWord)                                                           != ""
                   )
                {
                    bSortirBoucle        = false;
                    // Tries name_1.docx, name_2.docx and so on in the local folder and keeps the
                    // first candidate that the existence test reports as absent; the loop ends
                    // only in that case or through an exception, so the counter keeps rising for
                    // as long as candidates are found.
                    while (bSortirBoucle == false)
                    {
                        // The candidate is rebuilt from the global name on each pass, and the
                        // suffix and .docx are appended to what the helper returns. Example: a
                        // global name of Lettre_mission_audit.docx, with _1 and _2 already in the
                        // folder, gives Lettre_mission_audit_3.docx.
                        szFileNameDotModeleWordTmp  = ClassesDAO.CopyLibrary.szExtraitFileNameWithoutExtensionWithFileName(
                                                               strDatasDevisWordArg.strDatasForLettMissOld.szFileNameDocumentDotGlobalLettMissOld
                                                                                                                          );
                        szFileNameDotModeleWordTmp += "_" + SC.ToString(lAugmenteNumEnreg) + ".docx";
                        szPathFileName              = szPathRechDotModeleWord + szFileNameDotModeleWordTmp;
                        // The test is told to show a dialog and to write to the local error log if
                        // it hits a problem, and the loop acts on its false result alone.
                        if ( ! ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(
                                    szPathFileName,
                                    MyLib01.EnumAffDialogException.Yes,
                                    MyLib01.EnumFileNameLog.LocalBaseErreursLog
                                                                                       )
                             )
                        {
                            bSortirBoucle                                                          = true;
                            // The stored value is the bare file name without the folder; anyone
                            // who needs the full path must join it with the local folder again.
                            strDatasDevisWordArg.strDatasForLettMissOld.szFileNameDocumentDotLocalLettMissOld = szFileNameDotModeleWordTmp;
                        }
                        // Also incremented on the pass that stores a name, which has no effect
                        // because bSortirBoucle already ends the loop.
                        lAugmenteNumEnreg++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are formatted with the method name and written through DevisWord02's log
                // routine, which is handed strArg and strErrConvertPdf by ref along with the
                // message.
                szMessErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechFileNameModeleDotFromModeleWordLettMissOld");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(              ex,
                                                                      ref           strDatasDevisWordArg.strArg,
                                                                      ref           strDatasDevisWordArg.strErrConvertPdf,
                                                                                    "Erreur",
                                                                                    szMessErr,
                                                                                    true
                                                                     );
            }
        }
        #endregion /////////////////////////////////////////////////////////////
        #region RechPathFileNameModeleDotWordLettMissOld
        /// <summary>
        /// Rechercher chemin et nom fichier modèle .dot Word à partir du nom du modèle Word
        /// des lettres de mission
        /// </summary>
        /// <param name="strDatasDevisWordArg">Structure datas infos comptable / dossier / document / doc / structures communes tout fichier</param>
        public void RechPathFileNameModeleDotWordLettMissOld(ref ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            string                          szMessErr;

            try
            {
                // Maps the choice code from the form to a template. The local case reuses the name
                // from szNomModeleClientDbcFrm under the local folder, and every global case uses
                // a fixed .docx name under the global folder. Both the bare name and the full path
                // are written, so callers can use either one.
                switch (strDatasDevisWordArg.strDatasForLettMissOld.lChoixModeleTraitement)
                {
                    //--> Modèle Local
                    //    même nom que le modèle du cabinet
                    case LibrariesBdd.GestLettreMissionConst.glngChoixModeleImprLocal:
                        // A false bEstModeleGlobal tells OpenFileModeleDocxWithStruDatasDevisWord
                        // to open the local file in place without copying anything first.
                        strDatasDevisWordArg.strDatasForLettMissOld.bEstModeleGlobal          = false;
                        strDatasDevisWordArg.strDatasForLettMissOld.szFileNameDocumentDotGlobalLettMissOld                   = strDatasDevisWordArg.strDatasForLettMissOld.szNomModeleClientDbcFrm;
                        strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation       = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalPrintWordLettmiss())
                                                                                              + strDatasDevisWordArg.strDatasForLettMissOld.szFileNameDocumentDotGlobalLettMissOld;
                        break;

                    //--> Modèle Global
                    //    Modèle type "Autre"
                    case LibrariesBdd.GestLettreMissionConst.glngChoixModeleImprGlobalAutre:
                        // Global cases set bEstModeleGlobal to true.
                        // OpenFileModeleDocxWithStruDatasDevisWord then copies the file at
                        // szPathFileNameDocumentDotDevisPresentation into the local folder before
                        // opening it.
                        strDatasDevisWordArg.strDatasForLettMissOld.bEstModeleGlobal          = true;
                        // RechFileNameModeleDotFromModeleWordLettMissOld derives numbered local
                        // names from this value, for example Lettre_mission_autre_1.docx.
                        strDatasDevisWordArg.strDatasForLettMissOld.szFileNameDocumentDotGlobalLettMissOld                   = "Lettre_mission_autre.docx";
                        strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation       = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathGlobalPrintWordLettmiss())
                                                                                              + strDatasDevisWordArg.strDatasForLettMissOld.szFileNameDocumentDotGlobalLettMissOld;
                        break;

                    //--> Modèle Global
                    //    Modèle type "Audit"
                    case LibrariesBdd.GestLettreMissionConst.glngChoixModeleImprGlobalAudit:
                        // Same pattern as the case above; only the fixed file name differs, and
                        // the same holds for the remaining global cases.
                        strDatasDevisWordArg.strDatasForLettMissOld.bEstModeleGlobal          = true;
                        strDatasDevisWordArg.strDatasForLettMissOld.szFileNameDocumentDotGlobalLettMissOld                   = "Lettre_mission_audit.docx";
                        strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation       = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathGlobalPrintWordLettmiss())
                                                                                              + strDatasDevisWordArg.strDatasForLettMissOld.szFileNameDocumentDotGlobalLettMissOld;
                        break;

                    //--> Modèle Global
                    //    Modèle type "Social"
                    case LibrariesBdd.GestLettreMissionConst.glngChoixModeleImprGlobalSocial:
                        strDatasDevisWordArg.strDatasForLettMissOld.bEstModeleGlobal          = true;
                        strDatasDevisWordArg.strDatasForLettMissOld.szFileNameDocumentDotGlobalLettMissOld                   = "Lettre_mission_sociale.docx";
                        strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation       = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathGlobalPrintWordLettmiss())
                                                                                              + strDatasDevisWordArg.strDatasForLettMissOld.szFileNameDocumentDotGlobalLettMissOld;
                        break;

                    //--> Modèle Global
                    //    Modèle type "Nouveau client examen"
                    case LibrariesBdd.GestLettreMissionConst.glngChoixModeleImprGlobalClientNouvExamen:
                        strDatasDevisWordArg.strDatasForLettMissOld.bEstModeleGlobal          = true;
                        strDatasDevisWordArg.strDatasForLettMissOld.szFileNameDocumentDotGlobalLettMissOld                   = "Examen_client_nouveau.docx";
                        strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation       = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathGlobalPrintWordLettmiss())
                                                                                              + strDatasDevisWordArg.strDatasForLettMissOld.szFileNameDocumentDotGlobalLettMissOld;
                        break;

                    //--> Modèle Global
                    //    Modèle type "Nouveau client présentation"
                    case LibrariesBdd.GestLettreMissionConst.glngChoixModeleImprGlobalClientNouvPresentation:
                        strDatasDevisWordArg.strDatasForLettMissOld.bEstModeleGlobal          = true;
                        // Names with accented letters are used exactly as written; the path is
                        // plain concatenation, so they reach the file system unchanged.
                        strDatasDevisWordArg.strDatasForLettMissOld.szFileNameDocumentDotGlobalLettMissOld                   = "Présentation_client_nouveau.docx";
                        strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation       = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathGlobalPrintWordLettmiss())
                                                                                              + strDatasDevisWordArg.strDatasForLettMissOld.szFileNameDocumentDotGlobalLettMissOld;
                        break;

                    //--> Modèle Global
                    //    Modèle type "Annexe Activités travaux mission"
                    case LibrariesBdd.GestLettreMissionConst.glngChoixModeleImprGlobalAnnexeActivitesMission:
                        strDatasDevisWordArg.strDatasForLettMissOld.bEstModeleGlobal          = true;
                        strDatasDevisWordArg.strDatasForLettMissOld.szFileNameDocumentDotGlobalLettMissOld                   = "Annexe_Activités_travaux_mission.docx";
                        strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation       = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathGlobalPrintWordLettmiss())
                                                                                              + strDatasDevisWordArg.strDatasForLettMissOld.szFileNameDocumentDotGlobalLettMissOld;
                        break;

                    //--> Modèle Global
                    //    Modèle type "Annexe Obligations légales"
                    case LibrariesBdd.GestLettreMissionConst.glngChoixModeleImprGlobalAnnexeObligLegales:
                        strDatasDevisWordArg.strDatasForLettMissOld.bEstModeleGlobal          = true;
                        strDatasDevisWordArg.strDatasForLettMissOld.szFileNameDocumentDotGlobalLettMissOld                   = "Annexe_obligations_légales.docx";
                        strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation       = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathGlobalPrintWordLettmiss())
                                                                                              + strDatasDevisWordArg.strDatasForLettMissOld.szFileNameDocumentDotGlobalLettMissOld;
                        break;

                    // Any other code clears the name and the path but leaves bEstModeleGlobal as
                    // it was, so code that reads the flag afterwards sees the value set by an
                    // earlier call.
                    default:
                        strDatasDevisWordArg.strDatasForLettMissOld.szFileNameDocumentDotGlobalLettMissOld                   = "";
                        strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation       = "";
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any field assigned before the exception keeps its new value, and the failure
                // goes to the same log routine as in the other methods.
                szMessErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechPathFileNameModeleDotWordLettMissOld");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(              ex,
                                                                      ref           strDatasDevisWordArg.strArg,
                                                                      ref           strDatasDevisWordArg.strErrConvertPdf,
                                                                                    "Erreur",
                                                                                    szMessErr,
                                                                                    true
                                                                     );
            }
        }
        #endregion /////////////////////////////////////////////////////////////
        #region ReplaceControlOnFormForLettMissOld
        /// <summary>
        /// Replace controls on form for LettMissOld
        /// </summary>
        /// <param name="strDatasDevisWordArg">Structure datas infos comptable / dossier / document / doc / structures communes tout fichier</param>
        /// <param name="lCoefficientArg">lCoefficientArg</param>
        private void ReplaceControlOnFormForLettMissOld(ref ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg,
                                                        int                                   lCoefficientArg
                                                       )
        {
            System.Drawing.Size              szTmp;
            System.Drawing.Point             pntTmp;
            int                              lReductHauteur;
            
            // One step is lRetirerCtrlFrm pixels, and the coefficient sets its direction: 1
            // removes the step when the client template row is hidden, and -1 adds it back.
            // Example: lRetirerCtrlFrm 30 with coefficient 1 gives 30, so the controls below move
            // up 30 and the group and form lose 30 in height; coefficient -1 gives -30 and undoes
            // this. There is no handler here, so errors reach the caller.
            lReductHauteur            = lCoefficientArg * strDatasDevisWordArg.strDatasForLettMissOld.lRetirerCtrlFrm;
            // Size and Point are value types, so each change is made on a local copy and then
            // assigned back; changing Height or Y directly on the control property would not
            // compile.
            szTmp                     = strDatasDevisWordArg.strDatasForLettMissOld.grpChoixModeleImpression.Size;
            szTmp.Height             -= lReductHauteur;
            strDatasDevisWordArg.strDatasForLettMissOld.grpChoixModeleImpression.Size
                                      = szTmp;
            //>>>
            if ( ! ClassesDAO.CopyLibrary.bTesteIsNull(strDatasDevisWordArg.strDatasForLettMissOld.grpChkBoxesImprAnnexe) )
            {
                pntTmp                = strDatasDevisWordArg.strDatasForLettMissOld.grpChkBoxesImprAnnexe.Location;
                pntTmp.Y             -= lReductHauteur;
                strDatasDevisWordArg.strDatasForLettMissOld.grpChkBoxesImprAnnexe.Location
                                      = pntTmp;
            }
            //>>>
            pntTmp                    = strDatasDevisWordArg.strDatasForLettMissOld.panelButtons.Location;
            // The button panel moves by the same amount as the form height changes, so it keeps
            // its distance from the bottom edge.
            pntTmp.Y                 -= lReductHauteur;
            strDatasDevisWordArg.strDatasForLettMissOld.panelButtons.Location
                                      = pntTmp;
            //>>>
            if ( ! ClassesDAO.CopyLibrary.bTesteIsNull(strDatasDevisWordArg.strDatasForLettMissOld.grpTraitementModeleLocal) )
            {
                pntTmp                = strDatasDevisWordArg.strDatasForLettMissOld.grpTraitementModeleLocal.Location;
                pntTmp.Y             -= lReductHauteur;
                // A shift that would put the local processing group above the top edge is replaced
                // by the Y of grpChoixModeleImpression. Example: Y 20 minus 30 is -10, so the
                // group takes that group's Y instead. A later call with -1 then moves it down 30
                // from the clamped spot, not back to 20.
                if (pntTmp.Y<0)
                {
                    pntTmp.Y          = strDatasDevisWordArg.strDatasForLettMissOld.grpChoixModeleImpression.Location.Y;
                }
                strDatasDevisWordArg.strDatasForLettMissOld.grpTraitementModeleLocal.Location
                                     = pntTmp;
            }
            //>>>
            szTmp                     = strDatasDevisWordArg.strDatasForLettMissOld.formImprLettMissOld.Size;
            // The form changes height by the same step as the choice group, so the space freed or
            // needed inside the group is matched by the window.
            szTmp.Height             -= lReductHauteur;
            strDatasDevisWordArg.strDatasForLettMissOld.formImprLettMissOld.Size
                                      = szTmp;
        }
        #endregion /////////////////////////////////////////////////////////////
        #region RensDbcModeleLocauxModifModeleLettMissOld
        /// <summary>
        /// Renseigner Dbc modeles locaux / modifier modele - LettMissOld
        /// </summary>
        /// <param name="strDatasDevisWordArg">Structure datas infos comptable / dossier / document / doc / structures communes tout fichier</param>
        public void RensDbcModeleLocauxModifModeleLettMissOld(ref ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            // This method has its own handler, which also catches exceptions raised in
            // ReplaceControlOnFormForLettMissOld when it is called from here.
            string                          szPathRechDoss;

            try
            {
                // The list is rebuilt from scratch on every call, so files added, renamed or
                // deleted since the last call are shown correctly and no name is listed twice.
                strDatasDevisWordArg.strDatasForLettMissOld.dbcModelesImpressionClient.Items.Clear();

                // szRajouteAntiBarre is not needed here because the folder only goes to
                // Directory.Exists and DirectoryInfo, and both accept a path with or without a
                // trailing separator.
                szPathRechDoss = ClassesDAO.CoalaIni.szPathLocalPrintWordLettmiss();

                // A missing folder leaves the list empty, which leads to the hide branch below.
                if (Directory.Exists(szPathRechDoss))
                {
                    var myDirLoc = new DirectoryInfo(szPathRechDoss);

                    // GetFiles without arguments lists only the top level of the folder, so
                    // templates in subfolders are not offered.
                    foreach (FileInfo myFileTmp in myDirLoc.GetFiles())
                    {
                        // UCase on both sides makes the match case-insensitive, so .DOCX and .Docx
                        // files are listed too, while .doc and .dotx files are not.
                        if (Microsoft.VisualBasic.Strings.UCase(myFileTmp.Extension) == Microsoft.VisualBasic.Strings.UCase(".docx"))
                        {
                            // Only the file name goes into the list, without its folder.
                            strDatasDevisWordArg.strDatasForLettMissOld.dbcModelesImpressionClient.Items.Add(myFileTmp.Name);
                        }
                    }
                }
                //>>>
                if (strDatasDevisWordArg.strDatasForLettMissOld.dbcModelesImpressionClient.Items.Count==0)
                {
                    if (strDatasDevisWordArg.strDatasForLettMissOld.dbcModelesImpressionClient.Visible)
                    {
                        strDatasDevisWordArg.strDatasForLettMissOld.dbcModelesImpressionClient.Visible                   = false;
                        strDatasDevisWordArg.strDatasForLettMissOld.optImprModeleModeleClient.Visible                    = false;
                        // A checked option that is about to be hidden is moved to
                        // optImprModelePresentation, so the selection is not left on a control the
                        // user cannot see.
                        if (strDatasDevisWordArg.strDatasForLettMissOld.optImprModeleModeleClient.Checked)
                        {
                            strDatasDevisWordArg.strDatasForLettMissOld.optImprModeleModeleClient.Checked                = false;
                            strDatasDevisWordArg.strDatasForLettMissOld.optImprModelePresentation.Checked                = true;
                        }
                        // Coefficient 1 removes one step of height now that the combo row is
                        // hidden.
                        ReplaceControlOnFormForLettMissOld(ref strDatasDevisWordArg, 1);
                    }
                }
                else
                {
                    // When templates exist, the combo text is cleared so a name from before the
                    // refresh, perhaps one just deleted or renamed, is not left showing.
                    strDatasDevisWordArg.strDatasForLettMissOld.dbcModelesImpressionClient.Text                          = "";
                    // The row is shown again with coefficient -1 only if it was hidden, which
                    // mirrors the hide branch so that each shrink is matched by exactly one grow.
                    if ( ! strDatasDevisWordArg.strDatasForLettMissOld.dbcModelesImpressionClient.Visible)
                    {
                        strDatasDevisWordArg.strDatasForLettMissOld.dbcModelesImpressionClient.Visible                   = true;
                        strDatasDevisWordArg.strDatasForLettMissOld.optImprModeleModeleClient.Visible                    = true;
                        ReplaceControlOnFormForLettMissOld(ref strDatasDevisWordArg, -1);
                    }
                }
            }
            catch ( Exception ex )
            {
                // Errors here go to AfficherDialogBoxErrorWithException with
                // EnumEndPrgException.Yes instead of the devis log used by the other methods.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                                                                             "RensDbcModeleLocauxModifModeleLettMissOld",
                                                                             "",
                                                                             MyLib01.EnumWithArgLineCmde.Yes,
                                                                             MyLib01.EnumEndPrgException.Yes,
                                                                             MyLib01.EnumAffDialogException.Yes,
                                                                             MyLib01.EnumFileNameLog.LocalBaseErreursLog
                                                                            );
            }
        }
        #endregion /////////////////////////////////////////////////////////////
        #region AfficheAideImprLettMissOld
        /// <summary>
        /// Aide impression lettre de mission - non simplifiée
        /// </summary>
        /// <param name="strDatasDevisWordArg">Structure datas infos comptable / dossier / document / doc / structures communes tout fichier</param>
        /// <param name="bAideGrpChkBoxesImprAnnexeArg">Aide grp chxboxes impression annexes</param>
        /// <param name="bModifierModelesArg">Modifier modèles</param>
        public void AfficheAideImprLettMissOld(ref ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg,
                                                    bool                                  bAideGrpChkBoxesImprAnnexeArg,
                                                    bool                                  bModifierModelesArg
                                               )
        {
            string                          szTexteAide;

            // The text is built by appending paragraphs in a fixed order. This method has no
            // exception handler, so a failure in the dossier search or in the help window reaches
            // the caller.
            szTexteAide  = "";

            #region RechRepertoireDossierLettMissOld
            // The dossier folder search runs before the text is built; the paragraph about
            // generated documents reads strErrConvertPdf.bOk and szPathRechDoss after this call.
            ClassesDAO.DevisWord06.LancerRechRepertoireDossierLettMissOld(ref strDatasDevisWordArg, true, true);
            #endregion

            // The annex paragraph appears only when the help is called from the annex check boxes,
            // and it opens the text when it does.
            if (bAideGrpChkBoxesImprAnnexeArg)
            {
                szTexteAide  = "Si vous cochez les deux ou l'une des deux cases à cocher de ";
                szTexteAide += ClassesDAO.Library.szEntourerChaineWithApostrophes("Imprimer les annexes");
                szTexteAide += ", le ou les modèles utilisés pour l'impression des annexes sont ceux ";
                szTexteAide += "livrés par défaut avec ";
                szTexteAide += ClassesDAO.Library.szEntourerChaineWithApostrophes("Sage Production Experts") + ".";
                szTexteAide += "\r\n\r\n";
            }
            // This paragraph is always included and names the local template folder, the same
            // folder that RensDbcModeleLocauxModifModeleLettMissOld lists.
            szTexteAide += "Vous pouvez définir vos propres modèles (sous forme de document Microsoft Word Docx) ";
            szTexteAide += "de lettre de mission (y compris les annexes). ";
            szTexteAide += "Ceux-ci doivent être enregistrés dans le répertoire : ";
            szTexteAide += ClassesDAO.CoalaIni.szPathLocalPrintWordLettmiss() + ".";
            // The dossier output folder is named only when the structure's status is OK and the
            // folder string is non-empty after szNullVide.
            if (strDatasDevisWordArg.strErrConvertPdf.bOk && ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.szPathRechDoss) != "")
            {
                szTexteAide += "\r\n\r\n";
                szTexteAide += "Pour ce dossier, l'impression d'une lettre de mission génère ";
                szTexteAide += "un ou des documents Word dans le répertoire : ";
                szTexteAide += strDatasDevisWordArg.szPathRechDoss + ".";
            }
            // Paragraphs are separated by two CR LF pairs, which gives a blank line between blocks
            // in the help window.
            szTexteAide += "\r\n\r\n";
            szTexteAide += "Dans la fenêtre facturation, le menu 'Outils / Utilitaires / Paramètres / ";
            szTexteAide += "Edition de la lettre de mission simplifiée' aide à gérer vos propres modèles, ";
            szTexteAide += "notamment les signets.";
            szTexteAide += "\r\n\r\n";
            szTexteAide += "Pour voir le contenu de tous les champs / signets, il faut demander un aperçu avant ";
            szTexteAide += "impression dans Microsoft Word.";
            // The edit mode paragraph describes the numbered local copies that
            // RechFileNameModeleDotFromModeleWordLettMissOld builds, for example name_1.docx and
            // then name_2.docx.
            if (bModifierModelesArg)
            {
                szTexteAide += "\r\n\r\n";
                szTexteAide += "Si vous sélectionnez un modèle livré avec l'application ";
                szTexteAide += "Sage Production Experts";
                szTexteAide += ", un nouveau fichier ";
                szTexteAide += "sera créé dans le répertoire : ";
                szTexteAide += ClassesDAO.CoalaIni.szPathLocalPrintWordLettmiss() + ".";
                //>>>
                szTexteAide += " " + "Son nom, généré automatiquement, sera issu du modèle sélectionné avec ";
                szTexteAide += "numéro qui s'incrémente en fin de nom de fichier.";
            }
            //>>>
            ClassesDAO.Library.AppelFenetreAideContextuelle(szTexteAide);
        }
        #endregion /////////////////////////////////////////////////////////////
        #region bExisteFichierModeleLocalLettMissOld
        /// <summary>
        /// Existence fichier modèle local - LettMissOld
        /// </summary>
        /// <param name="strDatasDevisWordArg">Structure datas infos comptable / dossier / document / doc / structures communes tout fichier</param>
        /// <returns>VRAI / FAUX</returns>
        private bool bExisteFichierModeleLocalLettMissOld(ref ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            string                          szMessIHM;
            bool                            functionReturnValue;

            // Besides returning the result, this check tells the user when the file is missing, so
            // callers show no message of their own. The path tested is szPathFileNameModeleLocal,
            // which LancerModifierModeleLettMissOld sets before dispatching.
            if ( ! ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(
                                                    strDatasDevisWordArg.strDatasForLettMissOld.szPathFileNameModeleLocal,
                                                    MyLib01.EnumAffDialogException.Yes
                                                                      )
                )
            {
                szMessIHM            = "Le fichier '"
                                     + strDatasDevisWordArg.strDatasForLettMissOld.szPathFileNameModeleLocal;
                szMessIHM           += "' n'existe pas.";
                ClassesDAO.CopyLibrary.DialogMess(   true,
                                                     szMessIHM,
                                                     "Sage Gestion Cabinet Experts"
                                                 );

                functionReturnValue  = false;
            }
            else
            {
                functionReturnValue  = true;
            }
            //>>>
            return functionReturnValue;
        }
        #endregion /////////////////////////////////////////////////////////////
        #region OpenFileModeleDocxWithStruDatasDevisWord
        /// <summary>
        /// Open fichier modèle .docx (with struct. StruDatasDevisWord) - LettMissOld
        /// </summary>
        /// <param name="strDatasDevisWordArg">Structure datas infos comptable / dossier / document / doc / structures communes tout fichier</param>
        private void OpenFileModeleDocxWithStruDatasDevisWord(ref ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            string                          szMessErr;
            string                          szMessIHM;

            try
            {
                // Starts empty, so only the branch that fails fills in a message.
                szMessIHM  = "";
                // Only a global template is copied first: it is checked at
                // szPathFileNameDocumentDotDevisPresentation, copied to szPathFileNameModeleLocal,
                // and the list is refreshed. A local template is opened in place.
                if (strDatasDevisWordArg.strDatasForLettMissOld.bEstModeleGlobal)
                {
                    if (! ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(
                                                        strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation,
                                                        MyLib01.EnumAffDialogException.Yes
                                                                             )
                        )
                    {
                        // A missing source only produces a message. The open step below still
                        // runs, and if the local file is missing too,
                        // bExisteFichierModeleLocalLettMissOld shows a second message.
                        szMessIHM    = "Le fichier '"
                                     + strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation;
                        szMessIHM   += "' n'existe pas. Le fichier '";
                        szMessIHM   += strDatasDevisWordArg.strDatasForLettMissOld.szPathFileNameModeleLocal;
                        szMessIHM   += "' ne pourra être généré.";
                        ClassesDAO.CopyLibrary.DialogMess(   true,
                                                             szMessIHM,
                                                             "Sage Gestion Cabinet Experts"
                                                         );
                    }
                    else if (! ClassesDAO.CopyLibraries.bCopyFileWithFSO(
                                                    strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation,
                                                    strDatasDevisWordArg.strDatasForLettMissOld.szPathFileNameModeleLocal,
                                                    MyLib01.EnumEndPrgException.Yes,
                                                    MyLib01.EnumAffDialogException.Yes,
                                                    MyLib01.EnumFileNameLog.LocalBaseErreursLog,
                                                    strDatasDevisWordArg.strErrConvertPdf.szErrorInFunction
                                                                )
                            )
                    {
                        // A failed copy is reported with both paths. The open step still follows
                        // and opens the local file only if one already exists at that path.
                        szMessIHM    = "Erreur. Le fichier '"
                                     + strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation;
                        szMessIHM   += "' n'a pu être copié en '";
                        szMessIHM   += strDatasDevisWordArg.strDatasForLettMissOld.szPathFileNameModeleLocal;
                        szMessIHM   += "'.";
                        ClassesDAO.CopyLibrary.DialogMess(   true,
                                                             szMessIHM,
                                                             "Sage Gestion Cabinet Experts"
                                                         );
                    }
                    else
                    {
                        // The list is refreshed after a successful copy and before the file is
                        // opened, so it already includes the new local file.
                        RensDbcModeleLocauxModifModeleLettMissOld(ref strDatasDevisWordArg);
                    }
                }
                // This open step runs for global and local templates alike, and only when the
                // local file exists at this point.
                if (bExisteFichierModeleLocalLettMissOld(ref strDatasDevisWordArg))
                {
                    ClassesDAO.CopyLibraries.ShellProcessusExecute(
                                                        ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets
                                                                  (
                                                                       strDatasDevisWordArg.strDatasForLettMissOld.szPathFileNameModeleLocal
                                                                  )
                                                       );
                }
            }
            catch (Exception ex)
            {
                // Failures in the copy, the refresh or the launch all end up here and go to the
                // devis log.
                szMessErr =   ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "OpenFileModeleDocxWithStruDatasDevisWord");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(              ex,
                                                                      ref           strDatasDevisWordArg.strArg,
                                                                      ref           strDatasDevisWordArg.strErrConvertPdf,
                                                                                    "Erreur",
                                                                                    szMessErr,
                                                                                    true
                                                                     );
            }
        }
        #endregion /////////////////////////////////////////////////////////////
        #region DeleteFileModeleDocxWithStruDatasDevisWord
        /// <summary>
        /// Delete fichier modèle .docx (with struct. StruDatasDevisWord) - LettMissOld
        /// </summary>
        /// <param name="strDatasDevisWordArg">Structure datas infos comptable / dossier / document / doc / structures communes tout fichier</param>
        private void DeleteFileModeleDocxWithStruDatasDevisWord(ref ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            string                          szMessErr;
            string                          szMessIHM;

            try
            {
                // The confirmation shows only the file name from the form, while the deletion uses
                // the full path in szPathFileNameModeleLocal; LancerModifierModeleLettMissOld
                // builds that path from the same form name.
                szMessIHM                 = "Confirmez-vous la suppression du fichier '";
                szMessIHM                += strDatasDevisWordArg.strDatasForLettMissOld.szFileNameModeleLocalTxtFrm;
                szMessIHM                += "' ?";
                // The && short-circuits: the existence check and its message run only after the
                // user answers Yes, and nothing is deleted if either check fails.
                if ( ClassesDAO.Library.bDialogMess( true,
                                                     szMessIHM,
                                                     "Sage Gestion Cabinet Experts",
                                                     ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes
                                                    )
                    && 
                    bExisteFichierModeleLocalLettMissOld(ref strDatasDevisWordArg)
                    )
                {
                    // The list is refreshed right after the deletion so the removed name
                    // disappears. If this was the last template, the refresh also hides the list
                    // and shrinks the form.
                    ClassesDAO.CopyLibraries.DetruireFichier(strDatasDevisWordArg.strDatasForLettMissOld.szPathFileNameModeleLocal);
                    RensDbcModeleLocauxModifModeleLettMissOld(ref strDatasDevisWordArg);
                }
            }
            catch (Exception ex)
            {
                // An exception during deletion skips the refresh, so the list can still show the
                // name until the next refresh.
                szMessErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "DeleteFileModeleDocxWithStruDatasDevisWord");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(              ex,
                                                                      ref           strDatasDevisWordArg.strArg,
                                                                      ref           strDatasDevisWordArg.strErrConvertPdf,
                                                                                    "Erreur",
                                                                                    szMessErr,
                                                                                    true
                                                                     );
            }
        }
        #endregion /////////////////////////////////////////////////////////////
        #region RenameFileModeleDocxWithStruDatasDevisWord
        /// <summary>
        /// Renommer fichier modèle .docx (with struct. StruDatasDevisWord) - LettMissOld
        /// </summary>
        /// <param name="strDatasDevisWordArg">Structure datas infos comptable / dossier / document / doc / structures communes tout fichier</param>
        private void RenameFileModeleDocxWithStruDatasDevisWord(ref ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            string                          szMessErr;
            string                          szMessIHM;

            try
            {
                string                      szPathRechFileDocVersionDestOk;
                string                      szFileNameModeleRenome;
                string                      szPathRech;
                bool                        bOkRename;
                bool                        bTrtMenuRenommerModele;

                // bOkRename records whether every step has succeeded and controls the success
                // message. bTrtMenuRenommerModele is set once the new copy exists and controls the
                // list refresh, so the two flags can differ.
                szFileNameModeleRenome = "";
                szPathRechFileDocVersionDestOk = "";
                szMessIHM = "";
                bOkRename = true;
                bTrtMenuRenommerModele = false;

                // The new name is joined to this folder with no separator added.
                szPathRech = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalPrintWordLettmiss());

                // A missing source file stops the rename before the user is asked for a name.
                if (!bExisteFichierModeleLocalLettMissOld(ref strDatasDevisWordArg)) bOkRename = false;

                if (bOkRename)
                {
                    // The input box starts with the current name. On Cancel it returns an empty
                    // string, which the check below treats like an empty entry.
                    szFileNameModeleRenome = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
                                             Microsoft.VisualBasic.Interaction.InputBox("Nouveau nom du modèle",
                                                                                        "Sage Gestion Cabinet Experts",
                                                                                        strDatasDevisWordArg.strDatasForLettMissOld.szFileNameModeleLocalTxtFrm
                                                                                       )
                                                                           , true
                                                                            );
                    if (ClassesDAO.CopyLibrary.szNullVide(szFileNameModeleRenome) == "")
                    {
                        bOkRename = false;
                        szMessIHM = "Le nom du fichier n'a pas été défini.";
                        ClassesDAO.CopyLibrary.DialogMess(  true,
                                                            szMessIHM,
                                                            "Sage Gestion Cabinet Experts"
                                                         );
                    }
                }

                // When szExtraitExtensionFromFileName returns the name unchanged, .docx is
                // appended; otherwise the name is kept exactly as typed.
                if (bOkRename && ClassesDAO.CopyLibrary.szExtraitExtensionFromFileName(szFileNameModeleRenome) == szFileNameModeleRenome)
                {
                    szFileNameModeleRenome = szFileNameModeleRenome + ".docx";
                }
                if (bOkRename)
                {
                    // The target always lies in the local folder, whatever folder the source came
                    // from.
                    szPathRechFileDocVersionDestOk = szPathRech + szFileNameModeleRenome;
                    // An existing target is never overwritten: the rename stops with a message and
                    // the source file is left untouched.
                    if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(
                                                   szPathRechFileDocVersionDestOk,
                                                   MyLib01.EnumAffDialogException.Yes
                                                                              )
                        )
                    {
                        szMessIHM = "Le fichier '" + szPathRechFileDocVersionDestOk + "' existe déjà.";
                        ClassesDAO.CopyLibrary.DialogMess(  true,
                                                            szMessIHM,
                                                            "Sage Gestion Cabinet Experts"
                                                         );
                        bOkRename = false;
                    }
                    else if (!ClassesDAO.CopyLibraries.bCopyFileWithFSO(
                                                        strDatasDevisWordArg.strDatasForLettMissOld.szPathFileNameModeleLocal,
                                                        szPathRechFileDocVersionDestOk,
                                                        MyLib01.EnumEndPrgException.Yes,
                                                        MyLib01.EnumAffDialogException.Yes,
                                                        MyLib01.EnumFileNameLog.LocalBaseErreursLog,
                                                        strDatasDevisWordArg.strErrConvertPdf.szErrorInFunction
                                                                       )
                            )
                    {
                        // A failed copy creates nothing, so the source stays as it was and no
                        // refresh is needed.
                        szMessIHM = "Erreur. Le fichier '" + strDatasDevisWordArg.strDatasForLettMissOld.szPathFileNameModeleLocal;
                        szMessIHM += "' n'a pu être copié en '" + szPathRechFileDocVersionDestOk + "'.";
                        ClassesDAO.CopyLibrary.DialogMess(  true,
                                                            szMessIHM,
                                                            "Sage Gestion Cabinet Experts"
                                                         );
                        bOkRename = false;
                    }
                    else
                    {
                        // From here the new file exists, so the list is refreshed even if removing
                        // the source fails.
                        bTrtMenuRenommerModele = true;

                        // The rename is a copy followed by deleting the source. If the deletion
                        // fails, both files remain, the message names the new one, and no success
                        // message is shown.
                        if (!ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(
                                                                                       strDatasDevisWordArg.strDatasForLettMissOld.szPathFileNameModeleLocal,
                                                                                       MyLib01.EnumAffDialogException.Yes
                                                                                      )
                            )
                        {
                            szMessIHM = "Erreur. Le fichier '" + strDatasDevisWordArg.strDatasForLettMissOld.szPathFileNameModeleLocal;
                            szMessIHM += "' n'a pu être supprimé : vérifier qu'il n'est pas ouvert avec Microsoft Word. ";
                            szMessIHM += "Le fichier '" + szPathRechFileDocVersionDestOk + "' a été généré .";
                            ClassesDAO.CopyLibrary.DialogMess(  true,
                                                                szMessIHM,
                                                                "Sage Gestion Cabinet Experts"
                                                             );
                            bOkRename = false;
                        }
                    }
                }

                // The success message appears only when the name was given, the target was free,
                // the copy worked and the source was removed.
                if (bOkRename)
                {
                    szMessIHM = "Le fichier a été renommé en " + szFileNameModeleRenome;
                    ClassesDAO.CopyLibrary.DialogMess(  true,
                                                        szMessIHM,
                                                        "Sage Gestion Cabinet Experts"
                                                     );
                }

                // The refresh runs after the messages, so the list shows the new name and, if the
                // deletion failed, the old one as well.
                if (bTrtMenuRenommerModele)
                {
                    RensDbcModeleLocauxModifModeleLettMissOld(ref strDatasDevisWordArg);
                }
            }
            catch (Exception ex)
            {
                szMessErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RenameFileModeleDocxWithStruDatasDevisWord");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(              ex,
                                                                      ref           strDatasDevisWordArg.strArg,
                                                                      ref           strDatasDevisWordArg.strErrConvertPdf,
                                                                                    "Erreur",
                                                                                    szMessErr,
                                                                                    true
                                                                     );
            }
        }
        #endregion /////////////////////////////////////////////////////////////
        #region LancerModifierModeleLettMissOld
        /// <summary>
        /// Lancer menu modifier modele local LettMissOld
        /// </summary>
        /// <param name="strDatasDevisWordArg">Structure datas infos comptable / dossier / document / doc / structures communes tout fichier</param>
        public void LancerModifierModeleLettMissOld(ref ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            string                              szPathRech;
            string                              szPathRechFileDocVersionDest;
            string                              szMessErr;

            try
            {
                // The choice code is resolved first so that bEstModeleGlobal and
                // szPathFileNameDocumentDotDevisPresentation are current. Only the open action
                // reads them, but they are set for every action.
                RechPathFileNameModeleDotWordLettMissOld(ref strDatasDevisWordArg);
                szPathRech = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalPrintWordLettmiss());
                // The local path always comes from szFileNameModeleLocalTxtFrm joined to the local
                // folder, and all three actions read it through szPathFileNameModeleLocal.
                szPathRechFileDocVersionDest = szPathRech + strDatasDevisWordArg.strDatasForLettMissOld.szFileNameModeleLocalTxtFrm;
                strDatasDevisWordArg.strDatasForLettMissOld.szPathFileNameModeleLocal = szPathRechFileDocVersionDest;

                // The local folder is created whenever its setting is non-empty, so a global
                // template can be copied into it before the open action runs.
                if (ClassesDAO.CopyLibrary.szNullVide(szPathRech) != "")
                {
                    ClassesDAO.CopyLibraries.CreerRepertoire(szPathRech);
                }

                // A code other than the three handled here does nothing beyond the path and folder
                // steps above.
                switch (strDatasDevisWordArg.strDatasForLettMissOld.lTraitementOnModeleFrm)
                {
                    case LibrariesBdd.GestLettreMissionConst.glngTraitOnModeleFrmsLettMissOldSuppr:
                        DeleteFileModeleDocxWithStruDatasDevisWord(ref strDatasDevisWordArg);
                        break;

                    case LibrariesBdd.GestLettreMissionConst.glngTraitOnModeleFrmsLettMissOldOpen:
                        OpenFileModeleDocxWithStruDatasDevisWord(ref strDatasDevisWordArg);
                        break;

                    case LibrariesBdd.GestLettreMissionConst.glngTraitOnModeleFrmsLettMissOldRenommer:
                        RenameFileModeleDocxWithStruDatasDevisWord(ref strDatasDevisWordArg);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the resolve, path or folder steps come here; those raised inside
                // the three action routines are caught by their own handlers.
                szMessErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "LancerModifierModeleLettMissOld");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(              ex,
                                                                      ref           strDatasDevisWordArg.strArg,
                                                                      ref           strDatasDevisWordArg.strErrConvertPdf,
                                                                                    "Erreur",
                                                                                    szMessErr,
                                                                                    true
                                                                     );
            }
        }
        #endregion ///////////////////////////////////////////////////////////
    }
}
