/*
 * Computes, for the rows of TempCompCA selected by the portfolio's filter, the percentage change
 * of two invoiced-amount totals against their previous-period totals and writes each result back
 * to those rows. One aggregate query reads the four sums into the argument's shared recordset
 * JeuCmaOrig, which is then closed. Two separate UPDATE statements follow, each built from literal
 * numbers and reusing the same WHERE clause, so the rows summed and the rows updated are the same
 * set.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.Database;


namespace BillingDAO.TgiEtats
{
    /// <summary>
    /// Commentaires: Etats
    /// </summary>
    public partial class Tgi02
    {
        #region "RensTccPourcVarEntite"
        /// <summary>
        /// JeuCmaOrig from the argument serves as the working recordset and is left closed when the
        /// method returns.
        /// </summary>
        private void RensTccPourcVarEntite(ref StruPortefClient strPortefClientArg)
        {
            string szReq;
            double? dblSomFact1 = null;
            double? dblSomFactPerPcdte1 = null;
            double? dblSomFact2 = null;
            double? dblSomFactPerPcdte2 = null;

            szReq = "Select Sum(tccMontantFactureEnt1) As somFact1, ";
            szReq += "sum(tccMontantFactureEnt1PerPcdte) as somFactPerPcdte1, ";
            szReq += "Sum(tccMontantFactureEnt2) As somFact2, ";
            szReq += "sum(tccMontantFactureEnt2PerPcdte) as somFactPerPcdte2 ";
            szReq += " From TempCompCA";
            // The same filter is appended here and to both UPDATEs, keeping the sums and the
            // updated rows aligned.
            szReq += this.ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempCompCA(strPortefClientArg.strArg, "TempCompCA");
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPortefClientArg.JeuCmaOrig, szReq, strPortefClientArg.strArg);

            // With no row returned, all four sums keep their null start value.
            if (strPortefClientArg.JeuCmaOrig.RecordCount > 0)
            {
                strPortefClientArg.JeuCmaOrig.MoveFirst();
                dblSomFact1 = this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "somFact1"));
                dblSomFactPerPcdte1 = this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "somFactPerPcdte1"));
                dblSomFact2 = this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "somFact2"));
                dblSomFactPerPcdte2 = this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "somFactPerPcdte2"));
            }
            // The recordset is closed whether or not a row was read, before any UPDATE runs.
            strPortefClientArg.JeuCmaOrig.Close();

            double? dblVarEnt1;
            double? dblVarEnt2;
            // The guard keeps a zero divisor out of the generated SQL. For example, sums 1200 and
            // 1000 give a variation of 200, and every filtered row receives
            // dbo.lfGIRenv100Pourcent() * (200/1000), one total-level value rather than a per-row
            // one.
            if (this.ClassesDAO.CopyLibrary.lfNullZero(dblSomFactPerPcdte1) != 0)
            {
                dblVarEnt1 = dblSomFact1 - dblSomFactPerPcdte1;
                szReq = "Update TempCompCA Set tccPourcVarEntite1 = dbo.lfGIRenv100Pourcent() * (";
                // Both amounts are written as SQL numeric literals rounded to the currency's
                // number of decimals.
                szReq += this.ClassesDAO.Library.szRenvNbreSQLDouble(dblVarEnt1, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true) + "/";
                szReq += this.ClassesDAO.Library.szRenvNbreSQLDouble(dblSomFactPerPcdte1, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true) + ")";
                szReq += this.ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempCompCA(strPortefClientArg.strArg, "TempCompCA");
                this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReq, strPortefClientArg.strArg.strTbaSql,
                    EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
            }

            // The second total follows the same rule, independently of the first, so either column
            // may stay unset.
            if (this.ClassesDAO.CopyLibrary.lfNullZero(dblSomFactPerPcdte2) != 0)
            {
                dblVarEnt2 = dblSomFact2 - dblSomFactPerPcdte2;
                szReq = "Update TempCompCA Set tccPourcVarEntite2 = dbo.lfGIRenv100Pourcent() * (";
                szReq += this.ClassesDAO.Library.szRenvNbreSQLDouble(dblVarEnt2, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true) + "/";
                szReq += this.ClassesDAO.Library.szRenvNbreSQLDouble(dblSomFactPerPcdte2, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true) + ")";
                szReq += this.ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempCompCA(strPortefClientArg.strArg, "TempCompCA");
                this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReq, strPortefClientArg.strArg.strTbaSql,
                    EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
            }
        }
        #endregion

    }
}
