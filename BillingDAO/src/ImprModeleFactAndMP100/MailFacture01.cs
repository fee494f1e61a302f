/*
 * Opens the invoice mailing form as a modal dialog for an entity taken from the command arguments.
 * It builds a StruPrlvtSepa, fills its main filter from the StruArg, gives the form the first
 * entity code from that filter, and then waits until the user closes the form.
 */
using Newtonsoft.Json.Bson;
using Newtonsoft.Json.Linq;
using CalneLia.BillingCore.Database;
using LanvaFen.Tools;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.VisualBasic; // Install-Package Microsoft.VisualBasic -Version 10.3.0
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using CalneLia.Core;

namespace BillingDAO.ImprModeleFactAndMP100
{
    public class MailFacture01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private ExportDossierCoala01 ExportDossierCoala01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private Devise01 Devise01 { get; set; }

        public MailFacture01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            //Autres objets.
            RazStructTables = new RazStructTables();
            ExportDossierCoala01 = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(ArgumentsDAO, ClassesDAO);
            Devise01 = new Devise01(ArgumentsDAO, ClassesDAO);
        }

        public void LancerOpenFormMailFacture(StruArg strArgArg)
        {
            const string TITLE_FUNCTION = "LancerOpenFormMailFacture";

            FrmMailFacture01 FrmMailFacture01 = new FrmMailFacture01(ArgumentsDAO, ClassesDAO);
            // The SEPA structure serves here only to derive the entity code. Initialize has to run
            // before RensStruFiltrePrcp01 fills strFiltrePrcp01 from strArgArg.
            StruPrlvtSepa strPrlvtSepaForZipGenerique = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);
            strPrlvtSepaForZipGenerique.Initialize();
            strPrlvtSepaForZipGenerique.RensStruFiltrePrcp01(strArgArg);
            FrmMailFacture01.gszCodeEntiteVpdFrm = strPrlvtSepaForZipGenerique.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
            // The entity code is set before ShowDialog, which blocks the caller until the form is
            // closed.
            FrmMailFacture01.ShowDialog();

        }
    }
}
