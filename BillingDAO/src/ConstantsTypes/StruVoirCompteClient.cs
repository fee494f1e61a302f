/*
 * Holds the state of a client account consultation form: the entity, dossier and client account
 * codes from the form, the consultation date and the current exercise dates, a piece number and
 * date, and an all-entries flag. It also holds table records for the exercise, the entity, the
 * dossier and the account exercise. The constructor stores the DAO objects and Initialize builds
 * the records. RensStruFiltrePrcp01 then replaces strArg and the filter.
 */
using System;
using System.Windows.Forms;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    public class StruVoirCompteClient
    {
        public StruArg strArg;
        public StruFiltrePrcp01 strFiltrePrcp01;

        public ContextMenuStrip contextMenu;
        public CustomDataGridView grdDataGrid;

        public string szCodeEntiteFrm;
        public string szCodeDossierFrm;
        public string szCompteClientFrm;

        public DateTime? vDateConsultationFrm;
        public DateTime? vDateDebutExoCurrent;
        public DateTime? vDateFinExoCurrent;

        public bool bAfficherAllEcritures;

        public string szNoPiece;
        public DateTime? vDatePiece;

        public TableExercices strExe;
        public TableDossiers strDosEntite;
        public TableDossiers strDosDossier;
        public TableCompteExercice strCpx;
        
        public bool bOkRechExe;
        public bool bEnvoiParMailRelRel;
        
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        
        public StruVoirCompteClient(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        
        // ****************************************************************************************
        // fonction RensStruFiltrePrcp01()
        // But : renseigner le type StruFiltrePrcp01
        // ****************************************************************************************
        public void RensStruFiltrePrcp01(StruArg strArgArg)
        {
            // Call this after Initialize, which would otherwise reset strArg and strFiltrePrcp01
            // to new objects.
            this.strArg = strArgArg;
           AppliFiltrePrcp01 objFiltreAppli = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // ArgumentsDAO.strFiltrePrcp01 is passed by ref, so the library can reassign the
            // shared filter. This object keeps the filter that comes back.
            this.strFiltrePrcp01 = objFiltreAppli.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
        }
        
        // ****************************************************************************************
        // fonction Initialize()
        // But : initialiser les membres
        // ****************************************************************************************        
        public void Initialize()
        {
            // Only the argument block, the filter and the record objects are recreated here. The
            // form codes, dates, piece fields and bAfficherAllEcritures keep their earlier values
            // on a repeated call.
            this.strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            this.strFiltrePrcp01 = new StruFiltrePrcp01();
            
            this.strExe = new TableExercices();
            this.strDosEntite = new TableDossiers();
            this.strDosDossier = new TableDossiers();
            this.strCpx = new TableCompteExercice();
            
            // Both search flags start false on every call.
            this.bOkRechExe = false;
            this.bEnvoiParMailRelRel = false;
        }
    }
}
