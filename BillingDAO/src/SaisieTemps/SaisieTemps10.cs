using ADODB;
using BillingDAO.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Temps;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using System;

namespace BillingDAO.SaisieTemps
{
    public class SaisieTemps10
    {
        #region property

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }
        private CrystalReport01 CrystalReport01 { get; set; }

        #endregion

        #region constructor

        public SaisieTemps10(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
            CrystalReport01 = new CrystalReport01(ArgumentsDAO, ClassesDAO);
        }

        #endregion

        #region Onglet 'Frais et Debours'

        #region utilitaire pour JustifFM

        #region Verif justif fm in BD

        /// <summary>
        /// Opens and closes its own SQL connection. It returns true when at least one
        /// ProdJustificatifFM row is linked to the time entry.
        /// </summary>
        public bool bGetIndicateurJustifsFromSqlOneLineProd(StruArg strArgArg, int? vlNoEnregProArg)
        {
            // Controle si une ligne de temps d'un collaborateur d'un dossier possede
            // un justificatif de frais de mission en Base SQL
            // Si Oui permettra d'afficher une image vert dans la DataGridView frmSaisieTemps05

            Recordset rcdListOfIndicateur;

            rcdListOfIndicateur = new Recordset();

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

            string szSql = "Select Prj01.* From ProdJustificatifFM As Prj01 ";
            szSql += Strings.Space(1) + "Where" + Strings.Space(1);
            szSql += "Prj01.prjNoEnregPro = ";
            szSql += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregProArg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdListOfIndicateur, szSql, strArgArg);

            bool bll;
            if (rcdListOfIndicateur.RecordCount > 0)
            {
                bll = true;
            }
            else
            {
                bll = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdListOfIndicateur);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);

            return bll;
        }

        #endregion

        #region SelectPathFileName

        public string szSelectPathFileNameImageForJustificatifFM()
        {
            // Procedure reprise et adaptée de szGetCSharpOpenFilenameForFichierImage in ClassesDAO!ModuleLibrary01

            string szSerDialogTitre, szSelectPath;

            szSelectPath = "";

            szSerDialogTitre = "Sélectionner un justificatif";

            // Only these image and pdf extensions are offered. An empty string comes back when the
            // dialog is cancelled.
            szSelectPath = ClassesDAO.Library.szGetCSharpOpenFilename(szSerDialogTitre, "", szSelectPath, "Toutes les fichiers image", "pdf|tif|png|bmp|jpg|gif", false);

            return szSelectPath;
        }

        #endregion

        #region Supprimer image pdf table ImageGI dans les justificatifs de Frais de missions

        /// <summary>
        /// Deletes, through a stored procedure, one receipt link and its image. With
        /// bOpenCloseDatabaseArg false, the caller must already hold the connection open.
        /// </summary>
        public void SupprImageOnTableImgAndPrjForJustificatifFM(StruArg strArgArg, int? lNoEnregProArg, int? lNoEnregPrjArg, bool bOpenCloseDatabaseArg)
        {
            // Procedure transposer de la version VB! 
            // Module : ClassesDAO!ModCtrlGITemps10!SupprImageOnTableImgAndPrjForJustificatifFM

            // 05/12/2018
            // on supprime tous les enregs correspondant à la guid en cours.

            // Supprimer une image pdf dans les justificatifs de Frais de missions en Bases SQLServer (dont les tables ci-dessous)
            // Tables : image + ProdJustificatifFM 

            // bOpenCloseDatabaseArg = True : on ouvre et on ferme la base de données SQL Server

            string szSql;

            if (bOpenCloseDatabaseArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            }

            // tout passe en procédure stockée
            szSql = "EXECUTE procGISupprOneEnregInPrjAndImg ";
            szSql += ClassesDAO.Library.szRenvNbreSQLInteger(lNoEnregProArg, true);
            szSql += ClassesDAO.Library.szRenvNbreSQLInteger(lNoEnregPrjArg, false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

            if (bOpenCloseDatabaseArg)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
        }

        #endregion

        #region Recherche de l'image

        /// <summary>
        /// Matches on both the file name and the time entry, so the same file name under another
        /// time entry does not count. When found, the first row is copied into strPrjArg.
        /// </summary>
        public bool bRechEnregCurrentImageOnImageGIAndProdJustificatifFM(StruArg strArgArg, int? lNoEnregProArg, TableProdJustificatifFM strPrjArg, TableImageGI strImgArg, bool bOpenCloseDatabaseArg)
        {
            // Procedure Transposer de la version VB! 
            // Module : ClassesDAO!ModCtrlGITemps10!bRechEnregCurrentImageOnImageGIAndProdJustificatifFM

            // Recherche l'enregistrement en cours dans la base de données Sql-Gi dans la table ProdJustificatifFM 
            // ET dans la table ImageGI par le nom de l'image

            Recordset rcdRechProjImageGI;

            bool bll = false;

            rcdRechProjImageGI = new Recordset();

            if (bOpenCloseDatabaseArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            }

            string szSql = "Select Prj01.* From ProdJustificatifFM As Prj01 ";
            szSql += " Inner Join ImageGI As Img01 On (Img01.imgNoEnreg = Prj01.prjNoEnregImg) ";
            szSql += Strings.Space(1) + "Where" + Strings.Space(1);
            szSql += "Img01.imgFileNameImage = ";
            szSql += ClassesDAO.Library.szRenvChaineSQL(strImgArg.vszImgFileNameImage, false);
            szSql += " And Prj01.prjNoEnregPro = ";
            szSql += ClassesDAO.Library.szRenvNbreSQLInteger(lNoEnregProArg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdRechProjImageGI, szSql, strArgArg);

            if (rcdRechProjImageGI.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableProdJustificatifFM(rcdRechProjImageGI, strPrjArg);
                bll = true;
            }
            else
            {
                bll = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdRechProjImageGI);

            if (bOpenCloseDatabaseArg)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }

            return bll;
        }

        #endregion

        #region Enregistrement dans la base de données SQL : FilesJustifFM

        /// <summary>
        /// Stores one file as a receipt for a time entry unless a file with the same name is
        /// already linked to it. strImgArg must hold the file path and name, and strPrjArg a new
        /// guid.
        /// </summary>
        public void SaveFileImageOnTableImageGIForJustificatifFM(StruArg strArgArg, int? lNoEnregProArg, TableProdJustificatifFM strPrjArg, TableImageGI strImgArg, bool bOpenCloseDatabaseArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            // Procedure Transposer de la version VB! 
            // Module : ClassesDAO!ModCtrlGITemps10!SaveFileImageOnTableImageGIForJustificatifFM

            // Cette procedure a pour but d'insérer dans la Table image de la base de données Sql-GI, la procédure
            // va d'abord vérifier si l'image n'est pas déjà inseré en base SQL
            // Si c'est le cas, on va juste supprimer le fichier dans le répertoire
            // Si le fichier n'existe pas déjà, on l'insert et on supprime le fichier du répertoire

            // 30/01/2023
            // A partir de maintenant
            // Autorisation de stockage du même fichier pour la même ligne de temps
            // Car ceci est possible via la procédure de storage Select Client/Site/Frais
            // pour les justificatifs de frais (table image idem avec imgTypeImage = 'FF')

            // bOpenCloseDatabaseArg = True : on ouvre et on ferme la base de données SQL Server

            string szSql;
            bool bGereInsertSave;
            TableProdJustificatifFM strPrj = new TableProdJustificatifFM();

            try
            {
                bGereInsertSave = true;

                if (bOpenCloseDatabaseArg)
                {
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                }

                // The lookup fills a local record, not strPrjArg, so an existing link never
                // overwrites the caller's guid. If the same file name is already linked to this
                // time entry, nothing is inserted and the caller's record is left as it was.
                if (bRechEnregCurrentImageOnImageGIAndProdJustificatifFM(strArgArg, lNoEnregProArg, strPrj, strImgArg, false))
                {
                    bGereInsertSave = false;
                }

                if (bGereInsertSave)
                {
                    // on passe tout en procédure stockée
                    szSql = "EXECUTE procGIAddEnregInImageGIAndLinkImgToPrjToPro ";
                    szSql += ClassesDAO.Library.szRenvNbreSQLInteger(lNoEnregProArg, true);
                    szSql += ClassesDAO.Library.szRenvChaineSQL(strPrjArg.vszPrjGuid, false);

                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

                    // The stored procedure returns nothing to this code. The new row is read back
                    // by its guid to get vlPrjNoEnregImg, so strPrjArg.vszPrjGuid must already
                    // hold a fresh guid before this method is called.
                    bGereInsertSave = ClassesDAO.RechEnregTables.bRechEnregTableProdJustificatifFMWithGuid(strArgArg, strPrjArg);
                }

                // A zero image number after the read-back means the link row has no ImageGI row
                // behind it. The file content is then not saved, and the caller sees the zero and
                // keeps the file on disk.
                if (bGereInsertSave && ClassesDAO.CopyLibrary.lNullZero(strPrjArg.vlPrjNoEnregImg) == 0)
                {
                    bGereInsertSave = false;
                }

                if (bGereInsertSave)
                {
                    // The image number must be copied into strImgArg before the save, because the
                    // file content is written into the ImageGI row with that number.
                    strImgArg.vlImgNoEnreg = strPrjArg.vlPrjNoEnregImg;
                    CrystalReport01.SaveFileImageWithFieldImageForRptImprFactWithImg(ref strArgArg, ref strImgArg);
                }

                if (bOpenCloseDatabaseArg)
                {
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
                }
            }
            catch (Exception ex)
            {
                strPrjArg.vlPrjNoEnregImg = 0;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "SaveFileImageOnTableImageGIForJustificatifFM", ClassesDAO.CopyLibrary.szNullVide(strImgArg.vszImgPathFileNameImage), EnumWithArgLineCmde.No, enumEndPrgExceptionArg);
            }
        }

        #endregion

        #region Procedure pour Control des répertoires : Justificatifs FM

        private string szRenvMessErrForCollaborateur(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            // Procedure transposé de la version VB! 
            // Module : ClassesDAO!ModCtrlGITemps10!szRenvMessErrForCollaborateur

            string szMessErr;
            
            szMessErr = "Collaborateur courant : " + ClassesDAO.CopyLibrary.szNullVide(strCtrlTempsCollArg.strCol.vszColCodeCollabo) + " / " + ClassesDAO.CopyLibrary.szNullVide(strCtrlTempsCollArg.strCol.vszColNomCollabo) + ". ";

            return szMessErr;
        }

        private string szRenvMessErrForLineTemps(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            // Procedure transposé de la version VB! 
            // Module : ClassesDAO!ModCtrlGITemps10!szRenvMessErrForLineTemps

            string szMessErr;

            TableCollaborateurs tblColl = new TableCollaborateurs();
            StruTablesMission strMis = new StruTablesMission();
            strMis.Initialize();

            // The collaborator is looked up from the time entry rather than taken from strCol,
            // which may be another collaborator. The dossier is then reached through the mission.
            tblColl.vlColNoEnreg = strCtrlTempsCollArg.strPro.vlProNoEnregCol;
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strCtrlTempsCollArg.strArg, tblColl);
            
            strMis.strMis.vlMisNoEnreg = strCtrlTempsCollArg.strPro.vlProNoEnregMis;
            ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strCtrlTempsCollArg.strArg, strMis.strMis, strMis.strMia, strMis.strMic, strMis.strMim);
            
            strMis.strDosDossier.vlDosNoEnreg = strMis.strMis.vlMisNoEnregDos;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strCtrlTempsCollArg.strArg, strMis.strDosDossier);

            szMessErr = "Ligne de temps courante du " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strCtrlTempsCollArg.strPro.vProDate) + ". ";
            szMessErr += "Collaborateur : " + ClassesDAO.CopyLibrary.szNullVide(tblColl.vszColCodeCollabo) + " / " + ClassesDAO.CopyLibrary.szNullVide(tblColl.vszColNomCollabo) + ". ";
            szMessErr += "Dossier : " + ClassesDAO.CopyLibrary.szNullVide(strMis.strDosDossier.vszDosNomDossier) + " / " + ClassesDAO.CopyLibrary.szNullVide(strMis.strDosDossier.vszDosCodeDossier) + ". ";
            szMessErr += "Mission : " + ClassesDAO.CopyLibrary.szNullVide(strMis.strMic.vszMicLibelleMission) + " / " + ClassesDAO.CopyLibrary.szNullVide(strMis.strMic.vszMicCodeMission) + ". ";
            szMessErr += "Millésime : " + ClassesDAO.CopyLibrary.szNullVide(strMis.strMim.vszMimCodeMillesime) + ". ";

            return szMessErr;
        }

        private string szRenvMessErrForCollAndLineTemps(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            // Procedure transposé de la version VB! 
            // Module : ClassesDAO!ModCtrlGITemps10!szRenvMessErrForCollAndLineTemps

            return szRenvMessErrForCollaborateur(ref strCtrlTempsCollArg) + szRenvMessErrForLineTemps(ref strCtrlTempsCollArg);
        }

        /// <summary>
        /// Every message goes under the code "ACTIV_STOCK_JUSTIF", which the launcher clears at the
        /// start and reads back at the end.
        /// </summary>
        private void InsertOneEnregInErreur(ref StruCtrlTempsColl strCtrlTempsCollArg, string szMessArg)
        {
            // Procedure transposé de la version VB! 
            // Module : ClassesDAO!ModCtrlGITemps10!InsertOneEnregInErreur

            // insert dans la table Erreur St-Cpta

            if (strCtrlTempsCollArg.bAddEnregInErreur)
            {
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strCtrlTempsCollArg.strArg, "ACTIV_STOCK_JUSTIF", szMessArg);
            }
        }

        /// <summary>
        /// Returns true only when no record with this file name is linked to the current time
        /// entry, so the file may be inserted. When such a record exists, the file is never
        /// inserted again, and the stored copy is compared with it only to decide whether the file
        /// on disk may be deleted.
        /// </summary>
        private bool bComparerFileImageExistantWithFileInBddSql(ref StruCtrlTempsColl strCtrlTempsCollArg, ref bool bErrOnFunctionArg)
        {
            // Procedure transposé de la version VB! 
            // Module : ClassesDAO!ModCtrlGITemps10!bComparerFileImageExistantWithFileInBddSql

            // Cette procedure a pour but de vérifier si une image déjà inserer dans la 
            // base de données SQL Server, est la même que celle actuel dans le traitement

            string szFileLocalCopyFromBlob, szMessErr;
            bool bCompareFiles;

            bCompareFiles = false;

            bool bImageEgales = false;
            bool bComparaisonFichiers = true;

            try
            {
    
                szFileLocalCopyFromBlob = "";

                // The image record is cleared first, so the name search below never uses values
                // from the previous file.
                RazStructTables.RazStruTableImageGI(strCtrlTempsCollArg.strImg);

                strCtrlTempsCollArg.strImg.vszImgPathFileNameImage = strCtrlTempsCollArg.szPathFileNameImage;
                strCtrlTempsCollArg.strImg.vszImgFileNameImage = ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(strCtrlTempsCollArg.strImg.vszImgPathFileNameImage);

                if (bRechEnregCurrentImageOnImageGIAndProdJustificatifFM(strCtrlTempsCollArg.strArg, strCtrlTempsCollArg.strPro.vlProNoEnreg, strCtrlTempsCollArg.strPrj, strCtrlTempsCollArg.strImg, false))
                {
                    // A record was found, so the file will not be inserted again whatever the
                    // comparison gives. bImageEgales starts true so the "already present" message
                    // is logged unless the comparison below clears it.
                    bComparaisonFichiers = false;
                    bImageEgales = true;

                    // restaure localement une copie temporaire de l'image stockée en base SQL
                    CrystalReport01.loadFileImageFromImageGIAndPrj(strCtrlTempsCollArg.strArg, false, strCtrlTempsCollArg.strPrj.vlPrjNoEnreg, ref szFileLocalCopyFromBlob, false, EnumEndPrgException.No);

                    // An empty path means the stored copy could not be restored. No comparison is
                    // done, bSupprFilePossible stays false and the file stays on disk.
                    if (ClassesDAO.CopyLibrary.szNullVide(szFileLocalCopyFromBlob) != "")
                    {
                        // pour vérifier que la copie locale temporaire de la source pour l'image en base SQL à pu être restaurée localement
                        // vérif si le nom de l'image source non null MAIS que le nom de l'image locale temp de la source est nul 

                        if (ClassesDAO.Library.bCompareFiles(szFileLocalCopyFromBlob, strCtrlTempsCollArg.szPathFileNameImage, ref bCompareFiles, EnumEndPrgException.No))
                        {
                            // When the comparison call succeeds, the file may be deleted and the
                            // "already present" message is not logged.
                            strCtrlTempsCollArg.bSupprFilePossible = true;
                            bImageEgales = false;
                        }

                        // When bCompareFiles comes back true, a locking error is logged and
                        // deletion is refused, which overrides the flag set just above.
                        if (bCompareFiles)
                        {
                            szMessErr = szRenvMessErrForLineTemps(ref strCtrlTempsCollArg);
                            szMessErr += "Erreur lors du traitement du fichier ";
                            szMessErr += ClassesDAO.Library.szEntourerChaineWithApostrophes(strCtrlTempsCollArg.szPathFileNameImage);
                            szMessErr += " (comparaison avec un fichier de même nom déjà présent en base SQL). ";
                            szMessErr += "Vérifier que ce fichier n'est pas verrouillé par un autre utilisateur. ";
                            szMessErr += "Ce fichier ne sera pas transféré dans la base SQL. ";
                            InsertOneEnregInErreur(ref strCtrlTempsCollArg, szMessErr);

                            strCtrlTempsCollArg.bSupprFilePossible = false;
                        }
                    }
                }

                if (bImageEgales)
                {
                    szMessErr = szRenvMessErrForLineTemps(ref strCtrlTempsCollArg);
                    szMessErr = szMessErr + "Le fichier " + ClassesDAO.Library.szEntourerChaineWithApostrophes(strCtrlTempsCollArg.szPathFileNameImage);
                    szMessErr += " est déjà présent, pour la ligne de temps courante, dans la base SQL. ";
                    szMessErr += "Ce fichier ne sera pas transféré dans la base SQL. ";
                    InsertOneEnregInErreur(ref strCtrlTempsCollArg, szMessErr);
                }
            }
            catch (Exception ex)
            {
                // bErrOnFunctionArg tells the caller to log a processing error and keep the file.
                // Returning false also blocks the insert.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bComparerFileImageExistantWithFileInBddSql", "");
                bComparaisonFichiers = false;
                bErrOnFunctionArg = true;
            }
            return bComparaisonFichiers;
        }

        private void InsertErreurTraitementOnLigneTemps(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            // Procedure transposé de la version VB! 
            // Module : ClassesDAO!ModCtrlGITemps10!InsertErreurTraitementOnLigneTemps

            string szMessErr;

            szMessErr = szRenvMessErrForLineTemps(ref strCtrlTempsCollArg);
            szMessErr += "Erreur de traitement sur le fichier ";
            szMessErr += ClassesDAO.Library.szEntourerChaineWithApostrophes(strCtrlTempsCollArg.szPathFileNameImage);
            szMessErr += ". Vérifier que ce fichier n'est pas verrouillé par un autre utilisateur.";
            InsertOneEnregInErreur(ref strCtrlTempsCollArg, szMessErr);
        }

        /// <summary>
        /// Decides for one file whether it is inserted, and sets bSupprFilePossible, which the
        /// caller uses to delete the file. The flag must be false on entry; the caller resets it
        /// for each file.
        /// </summary>
        private void InsertOneFileImageForOneLineTemps(ref StruCtrlTempsColl strCtrlTempsCollArg, ref bool bErrOnFunctionArg)
        {            
            // Procedure transposé de la version VB! 
            // Module : ClassesDAO!ModCtrlGITemps10!InsertOneFileImage

            // Procedure qui effectue pour chaque fichier contenu dans le répertoire Doc le contrôle et le chargement avant suppression
            // Gestion d'un seul fichier

            string szMessErr;

            bool bErrTraitFile = false, bGereInsert;

            
            try
            {
                bGereInsert = true;                
                bErrOnFunctionArg = false;

                // These system-generated files are never stored. They are only marked for deletion
                // so that they do not keep the GUID folder from being removed.
                if (System.IO.Path.GetFileName(strCtrlTempsCollArg.szPathFileNameImage).ToUpper() == "_estamp_".ToUpper())
                {
                    strCtrlTempsCollArg.bSupprFilePossible = true;
                    bGereInsert = false;
                }

                if (System.IO.Path.GetFileName(strCtrlTempsCollArg.szPathFileNameImage).ToUpper() == "thumbs.db".ToUpper())
                {
                    strCtrlTempsCollArg.bSupprFilePossible = true;
                    bGereInsert = false;
                }

                // A missing or empty file is logged and then deleted, because it can never be
                // stored.
                if (bGereInsert && !ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(strCtrlTempsCollArg.szPathFileNameImage, EnumAffDialogException.No))
                {
                    szMessErr = szRenvMessErrForLineTemps(ref strCtrlTempsCollArg);
                    szMessErr = szMessErr + "Le fichier " + ClassesDAO.Library.szEntourerChaineWithApostrophes(strCtrlTempsCollArg.szPathFileNameImage);
                    szMessErr += " a une taille nulle. Ce fichier ne sera pas transféré dans la ";
                    szMessErr += "base SQL. Il sera supprimé.";
                    InsertOneEnregInErreur(ref strCtrlTempsCollArg, szMessErr);

                    strCtrlTempsCollArg.bSupprFilePossible = true;
                    bGereInsert = false;
                }

                // évite d'effectuer un nouveau bAddNewImageFilesToStCpta pour un même fichier pour une autre ligne de temps
                if (bGereInsert)
                {
                    bGereInsert = bComparerFileImageExistantWithFileInBddSql(ref strCtrlTempsCollArg, ref bErrTraitFile);                
                    if (bErrTraitFile)
                    {
                        InsertErreurTraitementOnLigneTemps(ref strCtrlTempsCollArg);
                        strCtrlTempsCollArg.bSupprRepertoirePossible = false;
                        strCtrlTempsCollArg.bSupprFilePossible = false;
                    }
                }
                            
                if (bGereInsert)
                {
                    // Insertion des enregistrements
                    
                    RazStructTables.RazStruTableProdJustificatifFM(strCtrlTempsCollArg.strPrj);
                    strCtrlTempsCollArg.strPrj.vszPrjGuid = ClassesDAO.CopyLibrary.szCreateGUID(false);
                    // false: the connection opened by LancerActiverStockageJustificatifFMInBaseSql
                    // is reused. EnumEndPrgException.No keeps one bad file from ending the whole
                    // batch.
                    SaveFileImageOnTableImageGIForJustificatifFM(strCtrlTempsCollArg.strArg, strCtrlTempsCollArg.strPro.vlProNoEnreg, strCtrlTempsCollArg.strPrj, strCtrlTempsCollArg.strImg, false, EnumEndPrgException.No);

                    // On a failed insert, both the file and its GUID folder are kept so the
                    // receipt is not lost. The folder flag is reset only at the next folder.
                    if (ClassesDAO.CopyLibrary.lNullZero(strCtrlTempsCollArg.strPrj.vlPrjNoEnregImg) == 0)
                    {                        
                        strCtrlTempsCollArg.bSupprRepertoirePossible = false;
                        szMessErr = szRenvMessErrForLineTemps(ref strCtrlTempsCollArg);
                        szMessErr = szMessErr + "Le fichier " + ClassesDAO.Library.szEntourerChaineWithApostrophes(strCtrlTempsCollArg.szPathFileNameImage);
                        szMessErr += "n'a pu être inséré dans la base de données SQL. Il ne sera ";
                        szMessErr += "pas supprimé.";
                        
                        InsertOneEnregInErreur(ref strCtrlTempsCollArg, szMessErr);
                    }
                    else
                    {
                        strCtrlTempsCollArg.bSupprFilePossible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The caller logs a processing error for the file and refuses its deletion.
                bErrOnFunctionArg = true;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "InsertOneFileImageForOneLineTemps", strCtrlTempsCollArg.szPathFileNameImage);
            }
        }

        /// <summary>
        /// Processes every file directly in one GUID folder and deletes each file whose flag allows
        /// it. Subfolders are not entered.
        /// </summary>
        private void ParcourirFilesOfOneDirectoryDoc(ref StruCtrlTempsColl strCtrlTempsCollArg, ref bool bErrOnFunctionArg)
        {                   
            // Procedure transposé de la version VB! 
            // Module : ClassesDAO!ModCtrlGITemps10!ParcourirFilesOfOneDirectoryDoc
          

            // Procédure qui va parcourir tout les fichiers contenu dans le sous-répertoire

            bool bErrTraitFile = false;

            try
            {
                bErrOnFunctionArg = false;                

                // Cleared so that an error raised before the first file does not report the
                // previous folder's last file.
                strCtrlTempsCollArg.szPathFileNameImage = "";

                if (System.IO.Directory.Exists(strCtrlTempsCollArg.szPathBaseCollaboDocGuid))
                {
                    System.IO.DirectoryInfo DirRep = new System.IO.DirectoryInfo(@strCtrlTempsCollArg.szPathBaseCollaboDocGuid);
                    foreach (System.IO.FileInfo FileInINe in DirRep.GetFiles())
                    {                        
                        // 2) bAddNewImageFilesToStCpta
                        strCtrlTempsCollArg.szPathFileNameImage = FileInINe.FullName;
                        // Reset for each file so that a deletion allowed for the previous file
                        // never carries over to this one.
                        strCtrlTempsCollArg.bSupprFilePossible = false;
                        InsertOneFileImageForOneLineTemps(ref strCtrlTempsCollArg, ref bErrTraitFile);
                        if (bErrTraitFile)
                        {
                            strCtrlTempsCollArg.bSupprRepertoirePossible = false;
                            InsertErreurTraitementOnLigneTemps(ref strCtrlTempsCollArg);
                            strCtrlTempsCollArg.bSupprFilePossible = false;
                        }

                        // 3) Delete_A_FileWithFSO
                        if (strCtrlTempsCollArg.bSupprFilePossible)
                        {
                            FileInINe.Delete();
                        }
                    }
                }
            }
            catch (Exception ex)
            {                
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ParcourirFilesOfOneDirectoryDoc", strCtrlTempsCollArg.szPathFileNameImage);
                bErrOnFunctionArg = true;
            }
        }

        private string szRenvMessErrForJustificatifFM()
        {
            // Le message d'erreur suivant est écrit dans la table Erreur
            // si mauvais format GUID uniq dans le nom du rép traités

            string szMessErr;

            szMessErr = "Les fichiers contenus dans ce répertoire ne seront pas transférés comme justificatifs de frais de missions dans la base SQL Server.";

            return szMessErr;
        }

        /// <summary>
        /// Decides whether a folder under Doc is processed. A folder must be named with the guid of
        /// an existing Production row, and that row is loaded into strPro for the file steps.
        /// </summary>
        private void TesterRepertoireDocGuid(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            // Procedure transposé de la version VB! 
            // Module : ClassesDAO!ModCtrlGITemps10!TesterRepertoireDocGuid
            
            string szMessErr;
            
            bool bErrGuid = false;

            System.IO.DirectoryInfo dossier = new System.IO.DirectoryInfo(@strCtrlTempsCollArg.szPathBaseCollaboDocGuid);

            szMessErr = "";

            // These two folder names are skipped without a log entry. bSupprRepertoirePossible is
            // cleared, so the caller keeps the folder.
            if (strCtrlTempsCollArg.szNameDirectoryCollaboDocGuid.ToUpper() == "Saisie des frais et debours".ToUpper() || strCtrlTempsCollArg.szNameDirectoryCollaboDocGuid.ToUpper() == "Fiche de temps".ToUpper())
            {
                strCtrlTempsCollArg.bTraiterRepertoireGuidPossible = false;
                strCtrlTempsCollArg.bSupprRepertoirePossible = false;
                return;
            }

            if (!ClassesDAO.CopyLibrary.bGITestStringInUniqueIdentifier(strCtrlTempsCollArg.szNameDirectoryCollaboDocGuid))
            {
                szMessErr = szRenvMessErrForCollaborateur(ref strCtrlTempsCollArg);
                szMessErr = szMessErr + "Le répertoire " + ClassesDAO.Library.szEntourerChaineWithApostrophes(strCtrlTempsCollArg.szPathBaseCollaboDocGuid);
                szMessErr += " ne respecte pas le format ";
                szMessErr += ClassesDAO.Library.szEntourerChaineWithApostrophes("Globally Unique IDentifier - GUID");
                szMessErr = szMessErr + ". " + szRenvMessErrForJustificatifFM();
                bErrGuid = true;
            }
            else
            {
                // The folder name is used as the Production guid, so a folder is matched to
                // exactly one time entry.
                strCtrlTempsCollArg.strPro.vszProGuid = strCtrlTempsCollArg.szNameDirectoryCollaboDocGuid;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableProductionWithGuid(strCtrlTempsCollArg.strArg, strCtrlTempsCollArg.strPro))
                {
                    szMessErr = szRenvMessErrForCollaborateur(ref strCtrlTempsCollArg);
                    szMessErr = szMessErr + "Le répertoire " + ClassesDAO.Library.szEntourerChaineWithApostrophes(strCtrlTempsCollArg.szPathBaseCollaboDocGuid);
                    szMessErr += " ne correspond à aucune ligne de temps (table Production). ";
                    szMessErr += szRenvMessErrForJustificatifFM();
                    bErrGuid = true;
                }
            }

            // A folder with a bad name or an unknown guid is never processed. It is deleted only
            // when it is empty. If it holds anything, it is kept and logged.
            if (bErrGuid)
            {
                strCtrlTempsCollArg.bTraiterRepertoireGuidPossible = false;
                if (dossier.GetDirectories().Length != 0 || dossier.GetFiles().Length != 0)
                {
                    strCtrlTempsCollArg.bSupprRepertoirePossible = false;
                    InsertOneEnregInErreur(ref strCtrlTempsCollArg, szMessErr);
                }
            }
            
        }

        private void InsertErreurTraitementForOneDirectory(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            // Procedure transposé de la version VB! 
            // Module : ClassesDAO!ModCtrlGITemps10!InsertErreurTraitementOnLigneTemps

            string szMessErr;

            szMessErr = szRenvMessErrForCollaborateur(ref strCtrlTempsCollArg);
            szMessErr += "Erreur de traitement sur le répertoire ";
            szMessErr += ClassesDAO.Library.szEntourerChaineWithApostrophes(strCtrlTempsCollArg.szPathBaseCollaboDocGuid);
            szMessErr += ". Vérifier que les fichiers de ce répertoire ne sont pas verrouillés par ";
            szMessErr += "un autre utilisateur.";
            InsertOneEnregInErreur(ref strCtrlTempsCollArg, szMessErr);
        }

        /// <summary>
        /// For each subfolder of the collaborator's Doc folder: test it, store its files, then
        /// delete it unless a step cleared bSupprRepertoirePossible.
        /// </summary>
        private void ParcourirRepertoireDocOfOneCollab(ref StruCtrlTempsColl strCtrlTempsCollArg, ref bool bErrOnFunctionArg)
        {
            // Procedure transposé de la version VB! 
            // Module : ClassesDAO!ModCtrlGITemps10!ParcourirRepertoireDocOfOneCollab

            // Procédure qui va parcourir le répertoire Doc du collaborateur et si les tests sont ok
            // elle va parcourir tout les sous-répertoires pour leur traitement
            string szMessErr;

            bool bErrTraitRepertGuid = false;
            try
            {
                // Cleared so that an error raised before the first folder is not reported against
                // a stale path.
                strCtrlTempsCollArg.szPathBaseCollaboDocGuid = "";

                System.IO.DirectoryInfo DirCollaboDoc = new System.IO.DirectoryInfo(@strCtrlTempsCollArg.szPathBaseCollaboDoc);
                foreach (System.IO.DirectoryInfo DirRepGuid in DirCollaboDoc.GetDirectories())
                {                    
                    // Both flags start true for each folder, and the tests and file steps below
                    // can only clear them.
                    strCtrlTempsCollArg.bSupprRepertoirePossible = true;
                    strCtrlTempsCollArg.bTraiterRepertoireGuidPossible = true;
                    
                    strCtrlTempsCollArg.szPathBaseCollaboDocGuid = DirRepGuid.FullName;
                    strCtrlTempsCollArg.szNameDirectoryCollaboDocGuid = DirRepGuid.Name;

                    // 1) met a jour les variables suivantes en fonction des tests
                    // strCtrlTempsCollArg.bSupprRepertoirePossible
                    // strCtrlTempsCollArg.bTraiterRepertoireGuidPossible

                    TesterRepertoireDocGuid(ref strCtrlTempsCollArg);

                    if (strCtrlTempsCollArg.bTraiterRepertoireGuidPossible)
                    {
                        // A time entry belonging to another collaborator is logged as a warning
                        // only. Its files are still stored against that entry.
                        if (ClassesDAO.CopyLibrary.lNullZero(strCtrlTempsCollArg.strPro.vlProNoEnregCol) != ClassesDAO.CopyLibrary.lNullZero(strCtrlTempsCollArg.strCol.vlColNoEnreg))
                        {
                            szMessErr = szRenvMessErrForCollAndLineTemps(ref strCtrlTempsCollArg);
                            szMessErr = szMessErr + "Répertoire : " + ClassesDAO.Library.szEntourerChaineWithApostrophes(strCtrlTempsCollArg.szPathBaseCollaboDocGuid) + ". ";
                            szMessErr += "Le collaborateur courant ne correspond pas à celui de la ligne de " ;
                            szMessErr += "temps. Les fichiers de ce répertoire seront quand même transférés " ;
                            szMessErr += "en base SQL.";
                            InsertOneEnregInErreur(ref strCtrlTempsCollArg, szMessErr);                     
                        }


                        // 2) On parcours le répertoire en question
                        ParcourirFilesOfOneDirectoryDoc(ref strCtrlTempsCollArg, ref bErrTraitRepertGuid);
                        if (bErrTraitRepertGuid)
                        {
                            strCtrlTempsCollArg.bSupprRepertoirePossible = false;
                            InsertErreurTraitementForOneDirectory(ref strCtrlTempsCollArg);                            
                        }

                        // Files are deleted but subfolders never are, so a folder that holds one
                        // cannot be removed.
                        if (DirRepGuid.GetDirectories().Length != 0)
                        {
                            strCtrlTempsCollArg.bSupprRepertoirePossible = false;
                            szMessErr = szRenvMessErrForCollaborateur(ref strCtrlTempsCollArg);
                            szMessErr = szMessErr + "Le répertoire " + ClassesDAO.Library.szEntourerChaineWithApostrophes(strCtrlTempsCollArg.szPathBaseCollaboDocGuid);
                            szMessErr += " contient un ou des sous-répertoires. Suppression de ce répertoire ";
                            szMessErr += "impossible.";
                            InsertOneEnregInErreur(ref strCtrlTempsCollArg, szMessErr);
                        }
                    }
                         

                    // Whether the removal succeeds is not checked, so a folder that cannot be
                    // deleted is just left for the next run.
                    if (strCtrlTempsCollArg.bSupprRepertoirePossible)
                    {
                        ClassesDAO.Library.bDeleteDirectoryWithFSO(strCtrlTempsCollArg.szPathBaseCollaboDocGuid, EnumEndPrgException.No, EnumAffDialogException.No);
                    }
                    
                    
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ParcourirRepertoireDocOfOneCollab", strCtrlTempsCollArg.szPathBaseCollaboDocGuid);
            }
        }

        #endregion

        #endregion

        #region 2 procedures principales pour JustifFM

        /// <summary>
        /// Méthode principale 1 comparable à InsertSupprDocsInLibelleOfCollaborateurs du .NET Core
        /// </summary>
        /// <param name="strCtrlTempsCollArg"></param>
        public void InsertJustificatifFMForOneCollabo(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            // Procedure transposé de la version VB! 
            // Module : ClassesDAO!ModCtrlGITemps10!InsertJustificatifFMForOneCollabo

            // Procedure qui va parcourir le répertoire "Doc" du collaborateur pour traiter les fichiers en 
            // dessous des sous-répertoires respectant le format GUID
            
            string szMessErr;

            bool bErrTraitRepertGuid = false;

            // Si le répertoire de base du collaborateur n'est pas présent
            // il n'est pas possible de traiter les justif de frais
            // insert une erreur dans la table erreur
            if (!System.IO.Directory.Exists(@strCtrlTempsCollArg.szPathBaseCollabo))
            {
                szMessErr = szRenvMessErrForCollaborateur(ref strCtrlTempsCollArg);
                szMessErr = szMessErr + "Le répertoire " + ClassesDAO.Library.szEntourerChaineWithApostrophes(strCtrlTempsCollArg.szPathBaseCollabo);
                szMessErr += " n'existe pas. Pour ce collaborateur, il ne sera pas possible ";
                szMessErr += "de traiter les fichiers contenant les justificatifs de ses ";
                szMessErr += "frais de mission.";
                InsertOneEnregInErreur(ref strCtrlTempsCollArg, szMessErr);

                // Nothing else can be checked for this collaborator without the base folder.
                return;
            }
           
            // Si le répertoire Doc du collaborateur existe, on va parcourir le répertoire
            if (System.IO.Directory.Exists(strCtrlTempsCollArg.szPathBaseCollaboDoc))
            {                
                ParcourirRepertoireDocOfOneCollab(ref strCtrlTempsCollArg, ref bErrTraitRepertGuid);
                if (bErrTraitRepertGuid)
                {
                    InsertErreurTraitementForOneDirectory(ref strCtrlTempsCollArg);
                }
            }
        }

        /// <summary>
        /// méthode principale 2 comparable à bInsertGolguidFolderOneEntity du .NET Core
        /// </summary>
        /// <param name="strCtrlTempsCollArg"></param>
        private void ParcourirCollabosOneEntite(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            // Procedure transposé de la version VB! 
            // Module : ClassesDAO!ModCtrlGITemps10!ParcourirCollaboOneEntite

            // Procedure qui va parcourir les collaborateurs d'une entité
            bool bStop;
            string szSql = "Select * From Collaborateurs";
            szSql += " Where colNoEnregDos = ";
            szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strCtrlTempsCollArg.strDos.vlDosNoEnreg, false);
            // rcdColl is reused for every entity, so it must be closed after each entity before
            // the next open.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strCtrlTempsCollArg.rcdColl, szSql, strCtrlTempsCollArg.strArg);
            if (strCtrlTempsCollArg.rcdColl.RecordCount > 0)
            {
                bStop = false;
                // The loop runs until EOF; RecordCount is checked only to skip an empty result.
                while (!bStop)
                {
                    if (!strCtrlTempsCollArg.rcdColl.EOF)
                    {
                        // Remplissage des strut à chaque enreg de collaborateur
                        ClassesDAO.RensStructTables.RensStruTableCollaborateurs(strCtrlTempsCollArg.rcdColl, strCtrlTempsCollArg.strCol);
                        
                        // pour le répertoire de base de l'ancienne version GestionTemps.mdb du collaborateur
                        ClassesDAO.ControleGiTempsMdb01.RechPathBaseCollaboWithStruCtrlTempsColl(ref strCtrlTempsCollArg, EnumRechPathBaseCollabo.FromStruCtrlTempsColl);
                        
                        // on affiche le nom du collaborateur en cours pour montrer l'avancement du traitement
                        ClassesDAO.ControleGiTempsMdb01.AffCpteurBoiteAttenteWithStruCtrlTempsColl(ref strCtrlTempsCollArg);

                        // 1er point : Procedure qui va parcourir le répertoire "Doc" du collaborateur
                        // respectant le format GUID pour traiter les fichiers en dessous des sous-répertoires
                        // respectant le format GUID
                        InsertJustificatifFMForOneCollabo(ref strCtrlTempsCollArg);

                        strCtrlTempsCollArg.rcdColl.MoveNext();
                    }
                    else
                    {
                        bStop = true;
                    }
                }
            }
            // Closed even when no row was returned, so the next entity can reopen the same
            // recordset.
            strCtrlTempsCollArg.rcdColl.Close();
        }


        #endregion

        #region procedure ananonyme utilisé par LancerActiverStockageJustificatifFMInBaseSql

        private string szRenvMessErrForEntite(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            string szMessErr;

            szMessErr = "Entité : " + ClassesDAO.CopyLibrary.szNullVide(strCtrlTempsCollArg.strDos.vszDosCodeDossier) + " / " + ClassesDAO.CopyLibrary.szNullVide(strCtrlTempsCollArg.strDos.vszDosNomDossier) + ". ";

            return szMessErr;
        }



        #endregion

        #region procedure principal pour le traitement de l'envoi des fichiers en base SQL

        /// <summary>
        /// Batch entry point. It opens one SQL connection for the whole run, walks every firm
        /// entity, then its collaborators, then their GUID folders, and shows the error report when
        /// anything was logged.
        /// </summary>
        public void LancerActiverStockageJustificatifFMInBaseSql(StruArg strArgArg)
        {
            // Procedure transposé de la version VB! 
            // Module : ClassesDAO!FrmModActivStockJustifInBaseSql!ActiverStockageJustificatifFMInBaseSql

            // Procedure principal de lancement pour l'activation du stockage  des justificatifs de frais
            // en base SQL Server

            string szMessErr;

            StruCtrlTempsColl strCtrlTempsColl = new StruCtrlTempsColl(ArgumentsDAO, ClassesDAO);
            Recordset rcdDos = new Recordset();

            bool bErrAnomaly = false;

            strCtrlTempsColl.Initialize();
            strCtrlTempsColl.RensStruFiltrePrcp01(strArgArg);

            // On cache la fenêtre de récupération des arguments du programme
            ArgumentsDAO.CacherControlesFrmMain01();

            // Donne un titre dans la fenêtre
            string szFrmTitle = "Activation " + ClassesDAO.Library.szEntourerChaineWithApostrophes("Stockage des justificatifs des frais de mission en base de données SQL");
            ArgumentsDAO.SetTitleInFrmMain01(szFrmTitle);

            // On ouvre la base SQL-Server
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCtrlTempsColl.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            // Without this flag, InsertOneEnregInErreur drops every message and the report at the
            // end would stay empty.
            strCtrlTempsColl.bAddEnregInErreur = true;
            // Clears the previous run's messages for this code first, so the check at the end
            // reflects this run only.
            ClassesDAO.SupprTablesTemp01.SupprTableErreur(strCtrlTempsColl.strArg, "ACTIV_STOCK_JUSTIF");

            // On va parcourir toutes les entités (Dossier du cabinet)
            string szSql = "Select * From Dossiers";
            szSql += " Where dosCabinetEntite = ";
            // Only rows flagged as firm entities are read, and the boolean is sent in the
            // database's integer form.
            szSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdDos, szSql, strCtrlTempsColl.strArg);            
            if (rcdDos.RecordCount > 0)
            {
                bool bStop = false;
                while (!bStop)
                {
                    if (!rcdDos.EOF)
                    {
                        // Remplissage des strut à chaque enreg de dossiers
                        ClassesDAO.RensStructTables.RensStruTableDossiers(rcdDos, strCtrlTempsColl.strDos);

                        // on récupère le chemin de base de l'entité (dossier du cabinet)
                        strCtrlTempsColl.szPathBaseEntite = ClassesDAO.CoalaIni02.szRechRepertoireBaseEntite(strCtrlTempsColl.strArg, ClassesDAO.CopyLibrary.szNullVide(strCtrlTempsColl.strDos.vszDosCodeDossier));
                        // An entity missing from the ini file and an entity whose folder is absent
                        // are logged separately. Its collaborators are skipped in both cases.
                        if (Strings.Len(strCtrlTempsColl.szPathBaseEntite) == 0)
                        {
                            // si le répertoire de base de l'entité en cours n'est pas dans le fichier icoala
                            szMessErr = szRenvMessErrForEntite(ref strCtrlTempsColl);
                            szMessErr += "Il n'est pas possible de définir son répertoire dans l'arborescence ";
                            szMessErr = szMessErr + " de " + ClassesDAO.Library.szEntourerChaineWithApostrophes("Sage Production Experts") + ".";
                            InsertOneEnregInErreur(ref strCtrlTempsColl, szMessErr);
                        }
                        else if (!System.IO.Directory.Exists(@strCtrlTempsColl.szPathBaseEntite))
                        {
                            // Si le chemin de l'entite n'existe pas
                            szMessErr = szRenvMessErrForEntite(ref strCtrlTempsColl);
                            szMessErr = szMessErr + "Le répertoire " + ClassesDAO.Library.szEntourerChaineWithApostrophes(strCtrlTempsColl.szPathBaseEntite);
                            szMessErr += " n'existe pas. Pour les collaborateurs de cette entité, il ne sera pas ";
                            szMessErr += "possible de traiter les fichiers contenant les justificatifs ";
                            szMessErr += "de leurs frais de mission.";
                            InsertOneEnregInErreur(ref strCtrlTempsColl, szMessErr);
                        }
                        else
                        {
                            // pour parcourir tout les collaborateurs de l'entité
                            ParcourirCollabosOneEntite(ref strCtrlTempsColl);
                        }
                        rcdDos.MoveNext();
                    }
                    else
                    {
                        bStop = true;
                    }
                }
            }
            rcdDos.Close();

            // The check must run before the connection is closed, and it decides whether the
            // report is shown.
            bErrAnomaly = ClassesDAO.LibraryBdd.bRechEnregExistInErreur(strCtrlTempsColl.strArg, "ACTIV_STOCK_JUSTIF", false);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCtrlTempsColl.strArg.strTbaSql);

            // on n'affiche plus la fenetre qui suit le traitement de transfert
            ArgumentsDAO.CacherFenFrmMain01();

            if (bErrAnomaly)
            {
                szMessErr = "Nous vous conseillons d'imprimer le bilan qui va être affiché et \r\n";
                szMessErr += "d'apporter les corrections nécessaires.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessErr, "Sage Gestion Cabinet Experts");


                // On affiche l'état Journal Trace
                TempJournal01 tpjJou = new TempJournal01(ArgumentsDAO, ClassesDAO);
                // Copies the "ACTIV_STOCK_JUSTIF" messages into the trace journal and prints them
                // as a report for the user to act on.
                tpjJou.TransfertErrVersTjoAndAfficheReport(strCtrlTempsColl.strArg, "ACTIV_STOCK_JUSTIF", true, true);
            }            
        }

        #endregion

        #region procedure principal pour le traitement actuel JustifFM

        /// <summary>
        /// Opens the receipt screen for the time entry chosen in the grid, then writes back whether
        /// that entry has receipts, whether or not the screen was shown.
        /// </summary>
        public void LancerGererJustificatifsFMWithBaseSQL(StruArg strArgArg)
        {
            // Procedure transposé de la version VB! 
            // Module : ClassesDAO!ModFrmGererJustifFraisMiss05!LancerGererJustificatifsFM

            //Procedure qui va lancer la page frmSaisieTemps05 après vérif par
            //des sécurités pour les collaborateurs attachée à la même entité que le
            //collaborateur actuel ou de l'entité actuelle si le collaborateurs actuels
            //n'est pas attachée à une entité (entété d'entité)

            StruCtrlTempsColl strCtrlTempsColl = new StruCtrlTempsColl(ArgumentsDAO, ClassesDAO);

            bool bGestionSecuDroit, bLigneTempsVerrouille;

            bGestionSecuDroit = true;
            bLigneTempsVerrouille = true;

            strCtrlTempsColl.Initialize();
            strCtrlTempsColl.RensStruFiltrePrcp01(strArgArg);

            // on récupère la table production en fonction du no enregistrement de la grille listing01 dans frmSaisieTemps03.vb
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCtrlTempsColl.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            strCtrlTempsColl.strPro.vlProNoEnreg = strCtrlTempsColl.strFiltrePrcp01.strFiltreAutre.vlNoEnregProductionFrm;
            // An unknown time entry number blocks the screen. The indicator below is still
            // computed for it.
            if (!ClassesDAO.RechEnregTables.bRechEnregTableProductionWithNoEnreg(strCtrlTempsColl.strArg, strCtrlTempsColl.strPro))
            {
                bGestionSecuDroit = false;
            }
            // The connection is closed here; bGetIndicateurJustifsFromSqlOneLineProd opens and
            // closes its own.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCtrlTempsColl.strArg.strTbaSql);

            if (bGestionSecuDroit)
            {
                // pour vérification que la ligne de temps n'est pas dans un mois ou l'année est verrouillée
                StruTesteLineTP strTesteLineTP = new StruTesteLineTP();
                strTesteLineTP.Initialize();

                strTesteLineTP.vlProNoEnregLfa = strCtrlTempsColl.strPro.vlProNoEnregLfa;
                strTesteLineTP.vlNoEnregPro = strCtrlTempsColl.strPro.vlProNoEnreg;
                strTesteLineTP.vDateNew = strCtrlTempsColl.strPro.vProDate;
                strTesteLineTP.vlNoEnregProBis = strCtrlTempsColl.strPro.vlProNoEnreg;
                strTesteLineTP.bDialogMess = false;
                strTesteLineTP.enumCategForLigFactSaisTpsFrm = EnumCategForLigFactSaisTps.Temps;
                // The returned value is passed to the form as its edit right. Locked or invoiced
                // entries are therefore shown read-only instead of being refused.
                bLigneTempsVerrouille = ClassesDAO.SaisieTemps02.bTesteLigneFactureeMoisVerrouilleSaisieTempsWithStruTesteLineTP(strCtrlTempsColl.strArg, ref strTesteLineTP);

                // sauf si on à bien cliqué justif frame missions
                if (!bLigneTempsVerrouille && ! ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strCtrlTempsColl.strPro.viProJustificatifFM))
                    bGestionSecuDroit = false;
            }

            if (bGestionSecuDroit)
            {
                // on va maintenant affiche la page frmSaisieTemps05 pour les justifs
                // de frais de missions

                FrmSaisieTemps05 ofrmSaisieTemps05 = new FrmSaisieTemps05(ArgumentsDAO, ClassesDAO);
                ofrmSaisieTemps05.gbDroitModifJustifsVpdFrm = bLigneTempsVerrouille;
                ofrmSaisieTemps05.gvlNoEnregProVpdFrm = strCtrlTempsColl.strPro.vlProNoEnreg;
                ofrmSaisieTemps05.ShowDialog();
            }

            // on test ici si y'a des justificatifs frais de mission pour la ligne de temps en cours
            bool bGetIndicateurJustifsFromSqlOneLineProdvBool = bGetIndicateurJustifsFromSqlOneLineProd(strCtrlTempsColl.strArg, strCtrlTempsColl.strPro.vlProNoEnreg);

            //on écrit ici le retour du test ci-dessus dans la variable global pour l'afficher dans la gridview
            string szWriteBoolRet;
            // The grid of frmSaisieTemps03 reads this text value from a file rather than from a
            // return value.
            szWriteBoolRet = ClassesDAO.Library.szRenvUpperTrueFalseWithBoolean(bGetIndicateurJustifsFromSqlOneLineProdvBool);
            
            // on écrit maintenant le résultat que l'on souhaite afficher dans la grid view de frmSaisieTemps03
            ClassesDAO.ContenuRepertoire01.LancerEcrireResultStringInFileNameResultTest(strCtrlTempsColl.strArg, szWriteBoolRet);
        }

        #endregion

        #endregion Frais et Debours

    }
}
