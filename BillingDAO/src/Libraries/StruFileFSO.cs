/*
 * Wraps one file path, an open FileStream and flags that track whether the stream is open and how
 * it should be opened. Callers set szPathFileName, iModeOuvertureFile and bSupprFileBeforeOpen,
 * call bOpenFileFSO, then bWriteFileFSO or bReadAllFileFSO, and finally CloseFileFSO. Each method
 * acts on the instance passed as its argument, and its bOpenFile flag gates every operation. Text
 * is encoded as Windows code page 1252 in both directions. Errors are logged through ClassesDAO
 * and turned into false or a closed state instead of being thrown.
 */
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using System;
using System.IO;
using System.Text;

namespace BillingDAO.Libraries
{
    public class StruFileFSO
    {
        public string szPathFileName;
        public FileStream objFilePSDestination;
        public bool bOpenFile;
        public bool bSupprFileBeforeOpen;
        /// <summary>
        /// Only FileAccess.Write is singled out by bOpenFileFSO; any other value opens the file for
        /// reading.
        /// </summary>
        public FileAccess iModeOuvertureFile;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        public StruFileFSO(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        public void Initialize()
        {
        }

        /// <summary>
        /// Acts only when bOpenFile is true. Even if Close throws, the flag is cleared so later
        /// calls treat the file as closed.
        /// </summary>
        public void CloseFileFSO(StruFileFSO strFileFSOArg)
        {
            try
            {
                if (strFileFSOArg.bOpenFile == true)
                {
                    strFileFSOArg.objFilePSDestination.Close();
                    strFileFSOArg.bOpenFile = false;
                }

            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "CloseFileFSO", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                strFileFSOArg.bOpenFile = false;
            }
        }

        /// <summary>
        /// Object Destination.ReadToEnd()
        /// </summary>
        /// <param name="strFileFSOArg"></param>
        /// <param name="szBufferArg"></param>
        /// <returns></returns>
        public bool bReadAllFileFSO(StruFileFSO strFileFSOArg, ref string szBufferArg)
        {
            // Returns false when the file is not open. It also returns false when the stream
            // cannot be read, as with one opened in Write mode, because the StreamReader then
            // fails and the catch runs.
            bool bReadAllFileFSO = true;
            try
            {
                if (strFileFSOArg.bOpenFile == false)
                {
                    bReadAllFileFSO = false;
                }
                else
                {
                    StreamReader objLectureSource = new StreamReader(strFileFSOArg.objFilePSDestination, Encoding.GetEncoding(1252));
                    szBufferArg = objLectureSource.ReadToEnd();
                    // Closing the reader also closes the underlying FileStream, which is why
                    // bOpenFile is cleared here; no CloseFileFSO call is needed after a read.
                    objLectureSource.Close();
                    strFileFSOArg.bOpenFile = false;
                }

            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bReadAllFileFSO", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                bReadAllFileFSO = false;
            }
            return bReadAllFileFSO;
        }

        /// <summary>
        /// Object Destination.Write
        /// </summary>
        /// <param name="strFileFSOArg"></param>
        /// <param name="szBufferArg"></param>
        /// <returns></returns>
        public bool bWriteFileFSO(StruFileFSO strFileFSOArg, string szBufferArg)
        {
            // Writes the whole buffer at the stream's current position, which is the end of the
            // file for a Write-mode open. Characters outside code page 1252 are replaced during
            // encoding.
            bool bWriteFileFSO = true;
            try
            {
                if (strFileFSOArg.bOpenFile == false)
                {
                    bWriteFileFSO = false;
                }
                else
                {
                    byte[] tabByteBufferArg = Encoding.GetEncoding(1252).GetBytes(szBufferArg);
                    // Nothing is flushed here; buffered bytes reach the file when CloseFileFSO
                    // closes the stream.
                    strFileFSOArg.objFilePSDestination.Write(tabByteBufferArg, 0, tabByteBufferArg.Length);
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bWriteFileFSO", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                bWriteFileFSO = false;
            }
            return bWriteFileFSO;
        }

        /// <summary>
        /// open a file
        /// </summary>
        /// <param name="strFileFSOArg"></param>
        /// <returns>==true if opened; false_if not</returns>
        public bool bOpenFileFSO(StruFileFSO strFileFSOArg)
        {
            // If bOpenFile is already true, nothing is reopened and the method returns true.
            try
            {
                if (strFileFSOArg.bOpenFile == false)
                {
                    if (strFileFSOArg.bSupprFileBeforeOpen == true && ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strFileFSOArg.szPathFileName, EnumAffDialogException.No) == true)
                    {
                        // Combined with the Append open below, deleting the file first means the
                        // write starts on an empty file instead of adding to an old one.
                        FileSystem.Kill(strFileFSOArg.szPathFileName);
                    }
                    if (strFileFSOArg.iModeOuvertureFile == FileAccess.Write)
                    {
                        // FileMode.Append creates a missing file and positions the stream at its
                        // end for writing only.
                        strFileFSOArg.objFilePSDestination = new FileStream(strFileFSOArg.szPathFileName, FileMode.Append);
                        strFileFSOArg.bOpenFile = true;
                    }
                    else if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strFileFSOArg.szPathFileName, EnumAffDialogException.No) == true)
                    {
                        // A file that is missing in read mode leaves bOpenFile false, so the
                        // method returns false without raising an error.
                        strFileFSOArg.objFilePSDestination = new FileStream(strFileFSOArg.szPathFileName, FileMode.Open, FileAccess.Read);
                        strFileFSOArg.bOpenFile = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bOpenFileFSO", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                strFileFSOArg.bOpenFile = false;
            }
            return strFileFSOArg.bOpenFile;
        }
    }
}
