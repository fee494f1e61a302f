/*
 * Lets the user pick a deposit invoice line to apply against an invoice. The caller fills the
 * entity, dossier and invoice record numbers, and optionally a comma list of line numbers to leave
 * out, then calls LancerChoixAcompte. That opens the database, checks that the invoice still
 * exists, builds the candidate query into gszQry and counts its rows. Only when rows exist does it
 * open FrmChoixAcompte01 with the same query text and copy the chosen line back into the Res
 * fields, so gszQry must be built before both the count and the dialog.
 */
using ADODB;
using CalneLia.BillingCore.Database;
using System;
using System.Collections.Generic;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using System.Resources;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace BillingDAO.Factures
{
    public class ClsChoixAcompte
    {
        /// <summary>
        /// Copied from the form after it closes; left unchanged when no deposit is available, so a
        /// caller reusing this object still sees the previous value.
        /// </summary>
        public bool gbValiderResFrm;
        /// <summary>
        /// Inputs that must be set before LancerChoixAcompte; RenvQryForAcompte writes each into
        /// the query, and bIsAcompteDisponible also uses the invoice number to look the invoice up.
        /// </summary>
        public int? gvlNoEnregEntiteFrm;
        public int? gvlNoEnregDossierFrm;
        public int? gvlNoEnregFactureFrm;
        /// <summary>
        /// Comma-separated line record numbers to exclude from the candidates; null, empty or
        /// whitespace adds no filter.
        /// </summary>
        public string gszListeNoEnregLfaFrm;

        /// <summary>
        /// Outputs filled only when the user validated the form; after a cancel they keep their
        /// earlier values.
        /// </summary>
        public int? gvlNoEnregLfaResFrm;
        public string gszFacNumeroPieceResFrm;
        public string gszLibelleAcompteResFrm;
        public DateTime? gvDateFacResFrm;
        public double? gvlfTauxTVAResFrm;
        public double? gvlfMontantAcompteResFrm;
        public double? gvlfMontantAcompteDejaAffecteResFrm;

        /// <summary>
        /// Built by RenvQryForAcompte and handed unchanged to the form, so the dialog runs the same
        /// text whose row count decided it could open.
        /// </summary>
        public string gszQry;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }

        public ClsChoixAcompte(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Candidates are deposit lines of the same entity and dossier that are not yet linked to
        /// this invoice in LigFactAcompte, whose VAT rate occurs on at least one line of this
        /// invoice, that are not in gszListeNoEnregLfaFrm, and whose invoice date is strictly
        /// earlier than the date in strFacArg; rows are ordered by piece number, label, date and
        /// rate.
        /// </summary>
        private void RenvQryForAcompte(ref TableFactures strFacArg)
        {
            gszQry = "Select Fac02.facNumeroPiece, Lfa01.lfaLibelle, Fac02.facDate, Fac01.lfaNoEnreg";
            gszQry = gszQry + ", Fac01.lfaTauxTVA, Lfa01.lfaMontant, Fac01.SumLfcMontantAcompteDejaAffecte001";
            gszQry = gszQry + " From viewLigFactAcompte01 As Fac01";
            gszQry = gszQry + " Left Join LigFactAcompte As Lfc01 On (Fac01.lfaNoEnreg = Lfc01.lfcNoEnregLfa)";
            gszQry = gszQry + " Left Join LignesFactures As Lfa01 On (Fac01.lfaNoEnreg = Lfa01.lfaNoEnreg)";
            gszQry = gszQry + " Left Join Factures As Fac02 On (Fac02.facNoEnreg = Fac01.facNoEnreg)";
            gszQry = gszQry + " Where Fac01.grpNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(gvlNoEnregEntiteFrm, false);
            gszQry = gszQry + " And Fac01.facNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(gvlNoEnregDossierFrm, false);
            gszQry = gszQry + " And Fac01.lfaNoEnreg Not In (Select Lfc01.lfcNoEnregLfa From LigFactAcompte As Lfc01";
            gszQry = gszQry + " Where Lfc01.lfcNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(gvlNoEnregFactureFrm, false) + ")";
            gszQry = gszQry + " And Fac01.lfaTauxTVA In (Select Lfa01.lfaTauxTVA From LignesFactures As Lfa01 Where Lfa01.lfaNoEnregFac = ";
            gszQry = gszQry + ClassesDAO.Library.szRenvNbreSQLInteger(gvlNoEnregFactureFrm, false) + ")";
            if (!string.IsNullOrWhiteSpace(gszListeNoEnregLfaFrm))
            {
                List<string> lstNoEnregLfaLoc = new List<string>();
                foreach (string szItemLoc in gszListeNoEnregLfaFrm.Split(','))
                {
                    int lNoEnregLoc;
                    // Tokens are trimmed and re-rendered as invariant integers, so "12, abc, 7"
                    // yields Not In (12,7) and the non-numeric token is dropped; if no token
                    // parses, no clause is added, which also avoids an empty Not In ().
                    if (int.TryParse(szItemLoc.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out lNoEnregLoc))
                    {
                        lstNoEnregLfaLoc.Add(lNoEnregLoc.ToString(CultureInfo.InvariantCulture));
                    }
                }
                if (lstNoEnregLfaLoc.Count > 0)
                {
                    gszQry = gszQry + " And Fac01.lfaNoEnreg Not In (" + string.Join(",", lstNoEnregLfaLoc) + ")";
                }
            }
            // strFacArg is the record passed to the invoice lookup in bIsAcompteDisponible, and
            // its vFacDate is the cutoff here.
            gszQry = gszQry + " And Fac02.facDate < " + ClassesDAO.Library.szRenvDateSQL(strFacArg.vFacDate, true, false);
            gszQry = gszQry + " Order By Fac02.facNumeroPiece, Lfa01.lfaLibelle, Fac02.facDate, Fac01.lfaTauxTVA";            
        }

        /// <summary>
        /// Opens the connection first and closes it at the end on both paths. Returns false without
        /// querying when the invoice record is not found, otherwise true only if the candidate
        /// query returns at least one row.
        /// </summary>
        private bool bIsAcompteDisponible()
        {
            Recordset rs = new RecordsetClass();
            bool rtn;
            rtn = true;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            TableFactures strFac = new TableFactures
            {
                vlFacNoEnreg = this.gvlNoEnregFactureFrm
            };

            // When the invoice is missing, a message is shown and gszQry is not rebuilt.
            if (!ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(ArgumentsDAO.strArg, strFac))
            {
                string szChaineTmp = "Cette facture n'existe plus dans la base de données.";
                ClassesDAO.CopyLibrary.DialogMess(true, szChaineTmp, "Sage Gestion Cabinet Experts");
                rtn = false;
            }

            if (rtn)
            {
                RenvQryForAcompte(ref strFac);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rs, gszQry, ArgumentsDAO.strArg);
                if (rs.RecordCount > 0)
                {
                    rtn = true;
                }
                else
                {
                    rtn = false;
                }
                rs.Close();
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

            return rtn;

        }

        /// <summary>
        /// Opens the choice dialog only when candidates exist; otherwise it shows a message and
        /// leaves every result field untouched.
        /// </summary>
        public void LancerChoixAcompte()
        {
            if (bIsAcompteDisponible())
            {
                FrmChoixAcompte01 frmChoixAcompte01 = new FrmChoixAcompte01(ArgumentsDAO, ClassesDAO);
                frmChoixAcompte01.gszQry = gszQry;
                frmChoixAcompte01.ShowDialog();
                if (frmChoixAcompte01.gbValiderResFrm)
                {
                    gszFacNumeroPieceResFrm = frmChoixAcompte01.gszFacNumeroPieceResFrm;
                    gszLibelleAcompteResFrm = frmChoixAcompte01.gszLibelleAcompteResFrm;
                    gvDateFacResFrm = frmChoixAcompte01.gvDateFacResFrm;
                    gvlfTauxTVAResFrm = frmChoixAcompte01.gvlfTauxTVAResFrm;
                    gvlfMontantAcompteResFrm = frmChoixAcompte01.gvlfMontantAcompteResFrm;
                    gvlfMontantAcompteDejaAffecteResFrm = frmChoixAcompte01.gvlfMontantAcompteDejaAffecteResFrm;
                    gvlNoEnregLfaResFrm = frmChoixAcompte01.gvlNoEnregLfaResFrm;
                }
                // Copied whether or not the user validated, so after a cancel the flag holds the
                // form's value rather than a stale one from an earlier run.
                gbValiderResFrm = frmChoixAcompte01.gbValiderResFrm;
            } else
            {
                string szMessage = "Aucun acompte n'est disponible pour cette facture.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
            }


        }
    }
}
