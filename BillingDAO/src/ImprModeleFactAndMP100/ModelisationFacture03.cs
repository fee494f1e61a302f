/*
 * Produces invoice PDFs through the template tool. It places a temporary XML config file in the
 * local temporary folder, sets the PDF target to the PDF folder plus the report name, has
 * ImprFact08 write the config, and then opens the viewer or launcher through
 * ModelisationFacture01. The result is false when writing the config fails, when the launch fails,
 * or on any exception, which is first shown in a dialog using the caller's end-program choice.
 */
using System;
using CalneLia.BillingCore.Database;
using Microsoft.VisualBasic.CompilerServices;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
namespace BillingDAO.ImprModeleFactAndMP100
{
	public class ModelisationFacture03
	{
		private ArgumentsDAO ArgumentsDAO
		{
			get;
			set;
		}

		private ClassesDAO ClassesDAO
		{
			get;
			set;
		}

		public ModelisationFacture03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
		}

		public bool bGenererPDFFactureWithModelisation(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg, EnumAppelNumeroterFactures enumAppelNumeroterFacturesArg)
		{
			try
			{
				string szPathFileNameConfigXml = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
				szPathFileNameConfigXml += ClassesDAO.CopyLibraries.szRenvFileTempoXml("ConfigFactureXml");
				strImprFacturesArg.strFacGenerPDF.szPathFileNamePdfForModelisation = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strImprFacturesArg.strFacGenerPDF.szPathPdf) + strImprFacturesArg.strFacGenerPDF.szNomEtatPdf;
				strImprFacturesArg.strFacGenerPDF.szPathFileNameConfigXmlFrm = szPathFileNameConfigXml;
				if (!ClassesDAO.ImprFact08.LancerWriteConfigXmlModelisationFacture(ref strImprFacturesArg, enumEndPrgExceptionArg, enumAppelNumeroterFacturesArg))
				{
					return false;
				}
				// The viewer is launched only when the run is flagged OK and at least one invoice
				// was added to the config; otherwise the method returns true without launching.
				if (strImprFacturesArg.strFacGenerPDF.bLancerModelisationFactureOK && strImprFacturesArg.strFacGenerPDF.lNbreFacturesAddOneFactureInConfigXml > 0 && !new ModelisationFacture01(ArgumentsDAO, ClassesDAO).LancerOuvrirViewerOrLauncherModelisation(ref strImprFacturesArg, enumEndPrgExceptionArg))
				{
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bGenererPDFFactureWithModelisation", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
				return false;
			}
		}
	}
}
