/*
 * Gathers the criteria and results for listing invoices: entity, dossier and group codes, a date
 * range, an invoice record number, print choices, and the ADODB recordset that holds the invoices
 * found. The DAO objects passed to the constructor are kept only to build strArg in Initialize.
 */
using System;
using ADODB;
using BillingDAO.Libraries;

namespace BillingDAO.ConstantsTypes
{
    public class StruEtatListeFacture
    {
        public StruArg strArg;

        public string vszCodeEntiteFrm;
        public string vszCodeDossier;
        public string vszCodeGroupeFacturation;

        public DateTime? vDateDebut;
        public DateTime? vDateFin;

        public int? vlNoEnregFac;
        public bool bImprimerFactureFrm;
        public bool bImprimerEcheancierFrm;

        public bool bExisteFactures;
        public Recordset rcdFacADO;//ADODB.Recordset

        public string szCodeAppliForTfaTfl;
        public Tables.TableFactures strFac;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public StruEtatListeFacture(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Initialize must run before strArg, strFac or rcdFacADO are used, because until then they
        /// are null. It builds a new unopened recordset and calls strArg.Initialize right after
        /// creating it. The codes, dates and print flags are not reset here.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFac = new Tables.TableFactures();
            rcdFacADO = new ADODB.RecordsetClass();
            strArg.Initialize();

            szCodeAppliForTfaTfl = "LSTFACT01";

            bExisteFactures = false;
        }
    }
}
