/*
 * Keeps a collaborator's supporting-document folders in step between a server location and a
 * laptop location, either by copying files or by recording the documents through SQL Server. The
 * file route creates both root folders if needed, then walks the source tree depth-first, creating
 * target folders and copying each file through a timestamp check. The SQL route loads the
 * collaborator and dossier records, then resolves the laptop base path and the server base path in
 * turn, inserting document records after each. Every method catches its own exceptions and hands
 * them to AfficherDialogBoxErrorWithException with EnumEndPrgException.Yes.
 */
using System;
using System.IO;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Temps;

using CalneLia.BillingCore.Database;

namespace BillingDAO.GiTempsMdb
{
    public class SynchroGiTempsMdb02
    {
        /// <summary>
        /// Used only to build the StruCtrlTempsColl in the SQL route; ClassesDAO supplies error
        /// reporting, database access, record lookups and document insertion.
        /// </summary>
        ArgumentsDAO ArgumentsDAO { get; }
        ClassesDAO ClassesDAO { get; }
        public SynchroGiTempsMdb02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }
        /// <summary>
        /// An exception is caught here rather than passed up, so the caller's loop carries on to
        /// the next file unless the error routine ends the program.
        /// </summary>
        void CopyOneFileForJustifsDoc(FileInfo fiArg, ref DirectoryInfo targetArg)
        {
            try
            {
                // An existing file of the same name in the target is replaced unless the
                // target copy was written more recently than the source.
                string szTargetFile = Path.Combine(targetArg.ToString(), fiArg.Name);
                // Both times are read in UTC, so they compare consistently. With a source written
                // at 10:00, a target at 09:00 is overwritten, a target at 11:00 is kept, and equal
                // times copy again. A missing target short-circuits the test before its time is
                // read.
                if (!File.Exists(szTargetFile) || File.GetLastWriteTimeUtc(szTargetFile) <= fiArg.LastWriteTimeUtc)
                {
                    fiArg.CopyTo(szTargetFile, true);
                }
            }
            catch (Exception eError)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(eError, "CopyOneFileForJustifsDoc", fiArg.FullName, EnumWithArgLineCmde.No,
                    EnumEndPrgException.Yes, EnumAffDialogException.Yes);
            }
        }
        void CopyDirectoryJustifsDoc(DirectoryInfo sourceArg, ref DirectoryInfo targetArg)
        {
            try
            {
                // The target folder must exist before CopyTo writes into it.
                if (!Directory.Exists(targetArg.FullName))
                {
                    Directory.CreateDirectory(targetArg.FullName);
                }

                // copier tous les fichiers du dossier
                foreach (FileInfo fiTempo in sourceArg.GetFiles())
                {
                    // Files at this level are copied before any subfolder is visited.
                    this.CopyOneFileForJustifsDoc(fiTempo, ref targetArg);
                }

                // Copier récurcivement les sous-dossiers
                foreach (DirectoryInfo diTempo1 in sourceArg.GetDirectories())
                {
                    // CreateSubdirectory returns the matching target subfolder, creating it if
                    // absent, and the recursive call then mirrors that branch of the source.
                    DirectoryInfo nextTargetSubDir = targetArg.CreateSubdirectory(diTempo1.Name);
                    this.CopyDirectoryJustifsDoc(diTempo1, ref nextTargetSubDir);
                }
            }
            catch (Exception eError)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(eError, "CopyDirectoryJustifsDoc", "", EnumWithArgLineCmde.No,
                    EnumEndPrgException.Yes, EnumAffDialogException.Yes);
            }
        }
        void SynchroJustifsDocOneCollabo(ref StruSynchroMdb strSynchroMdbArg, string szPathSourceArg, string szPathTargetArg)
        {
            try
            {
                // Both roots are created if missing, so an absent source yields an empty folder
                // and a pass that copies nothing, rather than an error.
                if (!Directory.Exists(szPathSourceArg))
                {
                    Directory.CreateDirectory(szPathSourceArg);
                }
                if (!Directory.Exists(szPathTargetArg))
                {
                    Directory.CreateDirectory(szPathTargetArg);
                }
                DirectoryInfo sourceDir = new DirectoryInfo(szPathSourceArg);
                DirectoryInfo targetDir = new DirectoryInfo(szPathTargetArg);
                // The whole source tree is copied into the target root.
                this.CopyDirectoryJustifsDoc(sourceDir, ref targetDir);
            }
            catch (Exception eError)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(eError, "SynchroJustifsDocOneCollabo", "", EnumWithArgLineCmde.No,
                    EnumEndPrgException.Yes, EnumAffDialogException.Yes);
            }
        }
        public void LancerSynchroJustifsDocOneCollaboWithFile(ref StruSynchroMdb strSynchroMdbArg)
        {
            try
            {
                // Server to laptop runs first, then laptop to server, so after both passes each
                // side holds the union of files; a file present on both sides ends up as the
                // most recently written version, since a newer target file is never overwritten.
                SynchroJustifsDocOneCollabo(ref strSynchroMdbArg, strSynchroMdbArg.strFiltrePrcp01.strGiTempsMdbXml.szPathDocJustifsServeurFrm,
                    strSynchroMdbArg.strFiltrePrcp01.strGiTempsMdbXml.szPathDocJustifsPortableFrm); // Serveur -> Portable
                // This second pass reverses source and target, so files copied into the laptop
                // folder in the first pass are compared again against the server here.
                SynchroJustifsDocOneCollabo(ref strSynchroMdbArg, strSynchroMdbArg.strFiltrePrcp01.strGiTempsMdbXml.szPathDocJustifsPortableFrm,
                    strSynchroMdbArg.strFiltrePrcp01.strGiTempsMdbXml.szPathDocJustifsServeurFrm); // Portable -> Serveur
            }
            catch (Exception eError)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(eError, "LancerSynchroJustifsDocOneCollaboWithFile", "", EnumWithArgLineCmde.No,
                    EnumEndPrgException.Yes, EnumAffDialogException.Yes);
            }
        }
        public void LancerSynchroJustifsDocOneCollaboWithSql(ref StruSynchroMdb strSynchroMdbArg)
        {
            StruCtrlTempsColl strStruCtrlTempsColl = new StruCtrlTempsColl(this.ArgumentsDAO, this.ClassesDAO);
            try
            {
                // Initialize must run before RensStruFiltrePrcp01 fills the filter from the
                // caller's arguments, which the database open on the next call reads.
                strStruCtrlTempsColl.Initialize();
                strStruCtrlTempsColl.RensStruFiltrePrcp01(strSynchroMdbArg.strArg);
                this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strStruCtrlTempsColl.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No,
                    EnumEndPrgException.No);
                // The collaborator lookup needs this code, and the dossier lookup below needs the
                // record number it returns, so these three steps must stay in this order.
                strStruCtrlTempsColl.strCol.vszColCodeCollabo = strStruCtrlTempsColl.strArg.GetUserIdCoalaFrm(); // D'abord, CodeCollabo provient de son Compte Coala
                this.ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strStruCtrlTempsColl.strArg, strStruCtrlTempsColl.strCol);
                // The dossier record number is taken from the collaborator record just loaded.
                strStruCtrlTempsColl.strDos.vlDosNoEnreg = strStruCtrlTempsColl.strCol.vlColNoEnregDos;
                this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strStruCtrlTempsColl.strArg, strStruCtrlTempsColl.strDos);
                //////////////////////////////////////////////////////////////////////////////////////// Gestion du Collaborateur Portable
                this.ClassesDAO.ControleGiTempsMdb01.RechPathBaseCollaboWithStruCtrlTempsColl(ref strStruCtrlTempsColl, EnumRechPathBaseCollabo.FromStruFiltrePrcp01Portable);
                this.ClassesDAO.SaisieTemps10.InsertJustificatifFMForOneCollabo(ref strStruCtrlTempsColl);
                //////////////////////////////////////////////////////////////////////////////////////// Gestion du Collaborateur Serveur
                this.ClassesDAO.ControleGiTempsMdb01.RechPathBaseCollaboWithStruCtrlTempsColl(ref strStruCtrlTempsColl, EnumRechPathBaseCollabo.FromStruFiltrePrcp01Serveur);
                this.ClassesDAO.SaisieTemps10.InsertJustificatifFMForOneCollabo(ref strStruCtrlTempsColl);
                // The connection opened at the start is closed only after both inserts have run.
                this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strStruCtrlTempsColl.strArg.strTbaSql);
            }
            catch (Exception eError)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(eError, "LancerSynchroJustifsDocOneCollaboWithSql", "", EnumWithArgLineCmde.No,
                    EnumEndPrgException.Yes, EnumAffDialogException.Yes);
            }
        }
    }
}
