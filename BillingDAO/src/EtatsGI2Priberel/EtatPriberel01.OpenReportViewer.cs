/*
 * Opens the RDLC report viewer for Priberel statements when the filter asks for it, after looking
 * up invoices or totals, the selection description and the report type. The second method runs
 * that same sequence between opening and closing the GI SQL Server database.
 */
using CalneLia.BillingCore.Database;
using BillingDAO.Libraries;

using BillingDAO.ConstantsTypes;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;

using System.Drawing.Imaging;

namespace BillingDAO.EtatsGI2Priberel
{
    public partial class EtatPriberel01
    {
        //-----------------------------------------------------------------------------------------//
        public void OpenReportViewerForTbqEtatsPriberel(ref StruTbaTbq strTbaTbqArg)
        {
            // Unless the filter's RDLC flag is set, the method does nothing.
            if (strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bOpenEtatWithRDLC == true)
            {
                RechFactureOrTotaux(ref strTbaTbqArg);

                szRenvFiltreSelectionPourRptWithArg(ref strTbaTbqArg.strArg, ref strTbaTbqArg.strFiltrePrcp01, false);

                RensClsReportViewer01(ref strTbaTbqArg);
                RechTypeEtat(ref strTbaTbqArg);

                strTbaTbqArg.clsReportViewer01.gszDescrSelectionFiltreEtat = strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.szFiltreSelectionPourRpt;

                // Ecran pour exporter les états récap. globaux en fichier pdf (.pdf)
                strTbaTbqArg.clsReportViewer01.gbQuestionForOpenFilePDF = true;

                // Called last, once the viewer has its filter description and PDF question flag.
                strTbaTbqArg.clsReportViewer01.OpenReportViewer();
            }
        }

        public void OpenReportViewerForTbqEtatsPriberelOpenCloseDatabase(ref StruTbaTbq strTbaTbqArg)
        {
            // On failure, an exception dialog is shown but the program is not ended.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTbaTbqArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            OpenReportViewerForTbqEtatsPriberel(ref strTbaTbqArg);

            // Uses the connection held in strArg, the same struct passed when opening.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTbaTbqArg.strArg.strTbaSql);
        }


    }
}
