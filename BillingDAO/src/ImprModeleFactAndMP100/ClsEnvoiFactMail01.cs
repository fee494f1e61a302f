/*
 * Builds the temporary XML file that drives sending or showing an invoice e-mail, from the public
 * fields the caller fills beforehand. bGenererFileXmlForEnvoiMail creates the temporary folder,
 * opens the XML through ImprFact08 and writes one attribute per mail setting. It then closes the
 * XML and deletes any existing files at the two error paths. Those two error paths and the XML
 * path are stored back into fields for the caller. Every field must be set before the call, since
 * the method only reads them; on any exception it reports through a dialog and returns false.
 */
using System;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.ImprModeleFactAndMP100
{
    public  class ClsEnvoiFactMail01
    {
         /// <summary>
         /// Full path of the generated XML, set by bGenererFileXmlForEnvoiMail; it also names the
         /// file in the error message when generation fails.
         /// </summary>
         public string gszPathFileNameXml;
        public string  gszCorps;
        public string  gszObjet;
        public string  gszAdresseMail;
        public string  gszPathFileNamePdf;
        public string  gvszPoliceCaracteresCorpsMailFacture;
        public Nullable<double> gvlfTailleCaracteresCorpsMailFacture;
        /// <summary>
        /// True writes method="show", false writes method="send".
        /// </summary>
        public bool gbMethodIsToShow;
        /// <summary>
        /// The four nullable flags are written as integer text through lNullZero and
        /// Convert.ToString, for example 1 becomes "1".
        /// </summary>
        public Nullable<int> gviPrioriteHauteMailFacture;
        public Nullable<int> gviCheckedRecipientsEmailFacture;
        public Nullable<int> gviAccuseReceptionMailFacture;
        public Nullable<int> gviAccuseLectureMailFacture;
        public string gvszPathFileNameSignatureMailFacture;
        /// <summary>
        /// Both error paths are outputs: they are rebuilt on each call in the temporary folder and
        /// written into the XML as ErreursLog and ErreursTxt.
        /// </summary>
        public string gvszPathFileNameErreursLog;
        public string gvszPathFileNameErreursTxt;
        public string UserIDCoala;
        public string ServeurName;
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public ClsEnvoiFactMail01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Returns true when the XML was written completely and false after any exception, which is
        /// shown through AfficherDialogBoxErrorWithException with enumEndPrgExceptionArg deciding
        /// the end-of-program behaviour.
        /// </summary>
        public bool bGenererFileXmlForEnvoiMail(EnumEndPrgException enumEndPrgExceptionArg)
        {
            bool bResult = true;
            try
            {
                StruClasseForXml strStruImprArg = new StruClasseForXml();
                strStruImprArg.Initialize();
                // The folder is created before any path inside it is used, so the XML and the
                // error files can be written there.
                ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
                // szRajouteAntiBarre is applied before appending the file name, so folder and name
                // are joined by a backslash.
                strStruImprArg.szPathFileNameXml = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
                strStruImprArg.szPathFileNameXml = strStruImprArg.szPathFileNameXml + ClassesDAO.CopyLibraries.szRenvFileTempoXml("EnvoiFactMail");
                gszPathFileNameXml=strStruImprArg.szPathFileNameXml;
                // Every WriteAttributeString below must come between this opening call and
                // WriteEndOfConfigXmlModelisation, because both calls receive the same structure
                // whose txtWriterXml is used here.
                ClassesDAO.ImprFact08.WriteDebutConfigXmlModelisation(ref strStruImprArg);
                strStruImprArg.txtWriterXml.WriteAttributeString(null, "to", null, gszAdresseMail);
                strStruImprArg.txtWriterXml.WriteAttributeString(null, "subject", null, gszObjet);
                strStruImprArg.txtWriterXml.WriteAttributeString(null, "body", null, gszCorps);
                strStruImprArg.txtWriterXml.WriteAttributeString(null, "attachment", null, gszPathFileNamePdf);
                // Font name and font size are optional: each is written only when its value is
                // non-empty or above zero after the null conversion.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(gvszPoliceCaracteresCorpsMailFacture)) > 0)
                    strStruImprArg.txtWriterXml.WriteAttributeString(null, "fonttype", null, gvszPoliceCaracteresCorpsMailFacture);
                if (ClassesDAO.CopyLibrary.lfNullZero(gvlfTailleCaracteresCorpsMailFacture) > 0)
                    strStruImprArg.txtWriterXml.WriteAttributeString(null, "fontsize", null, ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDoubleAndDecimalSeparator(gvlfTailleCaracteresCorpsMailFacture, 1, ".", true)));
                string szMethodIsToShow;
                if(gbMethodIsToShow==true)
                    szMethodIsToShow = "show";
                else 
                    szMethodIsToShow= "send";
                strStruImprArg.txtWriterXml.WriteAttributeString(null, "method", null, szMethodIsToShow);
                strStruImprArg.txtWriterXml.WriteAttributeString(null, "withreadrequest", null, Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(gviAccuseLectureMailFacture)));
                strStruImprArg.txtWriterXml.WriteAttributeString(null, "withdeliveryrequest", null, Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(gviAccuseReceptionMailFacture)));
                strStruImprArg.txtWriterXml.WriteAttributeString(null, "withimportancehigh", null, Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(gviPrioriteHauteMailFacture)));
                strStruImprArg.txtWriterXml.WriteAttributeString(null, "withCheckRecipientsEmail", null, Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(gviCheckedRecipientsEmailFacture)));
                string szFileNameLog = ClassesDAO.CopyLibraries.szRenvFileTempoLog("EnvoiMailLog");
                string szFileNameTxt = ClassesDAO.CopyLibraries.szRenvFileTempoTxt("EnvoiMailTxt");
                // The same temporary folder holds the XML, the log and the text error files.
                gvszPathFileNameErreursLog = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()) + szFileNameLog;
                gvszPathFileNameErreursTxt = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()) + szFileNameTxt;
                // The signature attribute is left out entirely when no signature path is set,
                // rather than written empty.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(gvszPathFileNameSignatureMailFacture)) > 0)
                    strStruImprArg.txtWriterXml.WriteAttributeString(null, "signaturefile", null, gvszPathFileNameSignatureMailFacture);
                strStruImprArg.txtWriterXml.WriteAttributeString(null, "ErreursLog", null, gvszPathFileNameErreursLog);
                strStruImprArg.txtWriterXml.WriteAttributeString(null, "ErreursTxt", null, gvszPathFileNameErreursTxt);
                strStruImprArg.txtWriterXml.WriteAttributeString(null, "UserIDCoala", null, UserIDCoala);
                strStruImprArg.txtWriterXml.WriteAttributeString(null, "ServeurName", null, ServeurName);
                ClassesDAO.ImprFact08.WriteEndOfConfigXmlModelisation(ref strStruImprArg);
                // Any existing file at the two error paths is deleted after the XML is complete,
                // so a file found there later was not left by an earlier run at the same path.
                ClassesDAO.CopyLibraries.DetruireFichierWithTest(gvszPathFileNameErreursLog);
                ClassesDAO.CopyLibraries.DetruireFichierWithTest(gvszPathFileNameErreursTxt);
            }
            catch (Exception ex)
            {
                bResult = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bGenererFileXmlForEnvoiMail", "Erreur " + gszPathFileNameXml, EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return bResult;
        }
    }
}
