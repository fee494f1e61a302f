/*
 * Changes the billing status of production lines in two ways.
 * LancerModifStatusLigneProductionWithArg loads one Production row by its record number and shows
 * a modal form filled with its four status flags and deferred billing date. It writes the form's
 * answers back only when the user validates. LancerModifStatutProductionWithStruRemplirTmi selects
 * matching rows from viewProduction501 and sends up to two UPDATE statements per row: one for the
 * billing flags and one for proNonRevalorisable, each chosen by a code from the caller. Both
 * methods open the GI database in bulk mode at the start and close it at the end.
 */
using BillingDAO.ConstantsTypes.Enums;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;

using RenvQrySelectCtrl01 = BillingDAO.LibrariesBdd.RenvQrySelectCtrl01;

namespace BillingDAO.Others
{
    /// <summary>
	/// Base Db : Coala.Mdb. Module : Production, PRIBEREL>Liste des factures>Modifier statut des lignes de production
    /// </summary>
    public class Production01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        public Production01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            // Helper that rewrites a Production row, built from the same dependencies as this
            // instance.
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Procedure permettant de lancer le formulaire de modification du statut des lignes de production
        /// ,mais uniquement sur la ligne selectionnee.
        /// </summary>
        /// <param name="strArgArg">Structure d'argument sql.</param>
        public void LancerModifStatusLigneProductionWithArg(StruArg strArgArg)
        {
            // The filter structure, the form and the table record are created on each call, so
            // nothing carries over between two runs.
            StruMissionBudget strFiltrePrcp01 = new StruMissionBudget(this.ArgumentsDAO, this.ClassesDAO);
            FrmPriberelLettMiss03 frmPriberelLettMiss03 = new FrmPriberelLettMiss03(this.ArgumentsDAO, this.ClassesDAO);
            TableProduction tblProRec1 = new TableProduction();

            strFiltrePrcp01.Initialize();

            strFiltrePrcp01.RensStruFiltrePrcp01(strArgArg);
            strFiltrePrcp01.SetCodePaysAndDecimalesForMonnaie();

            // From here on strFiltrePrcp01.strArg, not strArgArg, is the argument structure used
            // to open, look up, update and close the database.
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strFiltrePrcp01.strArg, (int)EnumModeTrans.EnumOptModeBulk,
                EnumBaseOpened.BaseGI);

            strFiltrePrcp01.bFactActPrevActivation = this.ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(
                ConstantsTypes.Enums.EnumJalterioCodeParametre.RefacturationActivitesNonPrevues, EnumCloseDatabase.Yes);
            strFiltrePrcp01.bReglesACRABULIActivation = this.ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(
                ConstantsTypes.Enums.EnumJalterioCodeParametre.GestionAcomptesOnDatasBULI, EnumCloseDatabase.Yes);

            // The line to edit is identified only by the record number stored in the filter's
            // strFiltreAutre.
            tblProRec1.vlProNoEnreg = strFiltrePrcp01.strFiltrePrcp01.strFiltreAutre.vlNoEnregProductionFrm;

            // If the row cannot be read, an error message is shown and the form is not opened; the
            // database is still closed at the end.
            if (this.ClassesDAO.RechEnregTables.bRechEnregTableProductionWithNoEnreg(
                strFiltrePrcp01.strArg, tblProRec1) == false)
            {
                string szMsgErreurTmp = "Erreur : impossible de rechercher " +
                "l'élément de facturation dans la base SQL.";

                this.ClassesDAO.CopyLibrary.DialogMess(true, szMsgErreurTmp, "Sage Gestion Cabinet Experts");
            }
            else
            {
                // The table stores the flags as integers. bRenvBooleanWithInteger turns them into
                // booleans for the form's input fields, and iRenvIntegerWithBoolean turns the
                // form's result fields back into integers below.
                frmPriberelLettMiss03.gbLigneDejaFactureeVpdFrm = this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                    tblProRec1.viProLigneFacturee);
                frmPriberelLettMiss03.gbLigneAFacturerVpdFrm = this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                    tblProRec1.viProLigneAFacturerAnp);
                frmPriberelLettMiss03.gbLigneNonFacturableVpdFrm = this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                    tblProRec1.viProLigneNonFacturable);
                frmPriberelLettMiss03.gbLigneNonRevalorisableVpdFrm = this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                    tblProRec1.viProNonRevalorisable);
                frmPriberelLettMiss03.gvDateFacturationUlterieureVpdFrm = tblProRec1.vProDateFacturationUlterieure;
                frmPriberelLettMiss03.gbFactActPrevActivationFrm = strFiltrePrcp01.bFactActPrevActivation;

                // ShowDialog blocks until the form closes; gbValiderResFrm then tells whether the
                // user confirmed.
                frmPriberelLettMiss03.ShowDialog();
                // On cancel nothing is written, so the row keeps its stored values.
                if (frmPriberelLettMiss03.gbValiderResFrm)
                {
                    tblProRec1.viProLigneFacturee = this.ClassesDAO.Library.iRenvIntegerWithBoolean(
                        frmPriberelLettMiss03.gbLigneDejaFactureeResFrm);
                    tblProRec1.viProLigneAFacturerAnp = this.ClassesDAO.Library.iRenvIntegerWithBoolean(
                        frmPriberelLettMiss03.gbLigneAFacturerResFrm);
                    tblProRec1.viProLigneNonFacturable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(
                        frmPriberelLettMiss03.gbLigneNonFacturableResFrm);
                    tblProRec1.viProNonRevalorisable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(
                        frmPriberelLettMiss03.gbLigneNonRevalorisableResFrm);
                    tblProRec1.vProDateFacturationUlterieure = frmPriberelLettMiss03.gvDateFacturationUlterieureResFrm;

                    // Only the five edited fields were changed; the rest of tblProRec1 still holds
                    // what the lookup read, and the whole record is passed to
                    // bUpdateEnregTableProduction.
                    this.ReecritAjoutEnreg01.bUpdateEnregTableProduction(strFiltrePrcp01.strArg, ref tblProRec1);
                }
            }

            // Reached on both the error path and the validated or cancelled path.
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strFiltrePrcp01.strArg.strTbaSql);
        }

        /// <summary>
        /// Fonction permettant de changer le statut de façon massive pour la production.
        /// </summary>
        /// <param name="strRemplirTmiArg">La structure d'argument necessaire pour le traitement lance
        /// avec la fonction "LancerModifStatutProductionWithStruRemplirTmi()".</param>
        public void LancerModifStatutProductionWithStruRemplirTmi(ref StruRemplirTmi strRemplirTmiArg)
        {
            string szQrySelectModifStatutProd;
            string szQryUpdateModifStatutProd;
            string szQryWhereModifStatutProd;
            ADODB.Recordset adoRstModifStatutProd = new ADODB.Recordset();

            // The connection is opened on strRemplirTmiArg.strArg, which is then used for the
            // select, every UPDATE and the close.
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRemplirTmiArg.strArg, (int)EnumModeTrans.EnumOptModeBulk,
                EnumBaseOpened.BaseGI);

            // The caller's WHERE text is extended with two extra conditions, each joined by
            // AjoutAndSqlWhereFrm. As a result, only rows whose proNoEnregLfa and proRepriseAN are
            // null or zero are changed.
            szQryWhereModifStatutProd = strRemplirTmiArg.szQryWhereForStatutProd;
            this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereModifStatutProd);
            szQryWhereModifStatutProd += "IsNull(proNoEnregLfa, 0) = 0";
            this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereModifStatutProd);
            szQryWhereModifStatutProd += "IsNull(proRepriseAN, 0) = 0";

            szQryUpdateModifStatutProd = "Update Production Set ";

            szQrySelectModifStatutProd = "Select proNoEnreg From viewProduction501 ";
            // After the two appends the clause is never empty, so the WHERE keyword is always
            // added.
            if (szQryWhereModifStatutProd.Length > 0)
            {
                szQrySelectModifStatutProd = szQrySelectModifStatutProd + " " + "Where" + " " +
                                             szQryWhereModifStatutProd;
            }

            // Only the record numbers are read; every change below is a separate UPDATE that
            // targets one row.
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(adoRstModifStatutProd, szQrySelectModifStatutProd,
                strRemplirTmiArg.strArg);

            // An empty result skips the loop; the recordset and the database are still closed.
            if (adoRstModifStatutProd.RecordCount > 0)
            {
                // Positions on the first row before the loop reads its record number.
                adoRstModifStatutProd.MoveFirst();

                bool bEndOfQry = false;

                // The loop ends once EOF is reached; the MoveNext at the end of the EOF-false
                // branch is what advances it.
                while (!bEndOfQry)
                {
                    if (!adoRstModifStatutProd.EOF)
                    {
                        string szQry0121026;
                        string szQry0121027;

                        // szQry0121026 holds the WHERE part for the current row, e.g. " Where
                        // proNoEnreg = 42" for record 42, and is shared by both UPDATE statements
                        // of that row.
                        szQry0121026 = " " + "Where" + " ";
                        szQry0121026 = szQry0121026 + "proNoEnreg = " + this.ClassesDAO.Library.
                            szRenvNbreSQLInteger(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(
                                adoRstModifStatutProd, "proNoEnreg"), false);

                        bool bExitCase10106 = false;
                        // Each statement starts again from "Update Production Set ", so the two
                        // updates of a row are built independently.
                        szQry0121027 = szQryUpdateModifStatutProd;
                        // lChoixStatutProd01 picks a fixed combination of proLigneFacturee,
                        // proLigneAFacturerAnp and proLigneNonFacturable; for example,
                        // EnumValNumRadioSttPrdFacturee writes 1, 0, 0. Three options clear
                        // proDateFacturationUlterieure, while EnumValNumRadioSttPrdNon writes the
                        // caller's vDateFacturationUlterieure instead.
                        switch (strRemplirTmiArg.lChoixStatutProd01)
                        {
                            case (int)EnumNumRadio.EnumValNumRadioSttPrdAFacturer:
                                szQry0121027 = szQry0121027 +
                                               "proLigneFacturee = " + this.ClassesDAO.Library.
                                                   szRenvNbreSQLInteger(this.ClassesDAO.Library.
                                                       iRenvIntegerWithBoolean(false), false);
                                szQry0121027 = szQry0121027 +
                                               ", proLigneAFacturerAnp = " + this.ClassesDAO.Library.
                                                   szRenvNbreSQLInteger(this.ClassesDAO.Library.
                                                       iRenvIntegerWithBoolean(false), false);
                                szQry0121027 = szQry0121027 +
                                               ", proLigneNonFacturable = " + this.ClassesDAO.Library.
                                                   szRenvNbreSQLInteger(this.ClassesDAO.Library.
                                                       iRenvIntegerWithBoolean(true), false);
                                szQry0121027 = szQry0121027 + ", proDateFacturationUlterieure = NULL";

                                bExitCase10106 = false;
                                break;
                            case (int)EnumNumRadio.EnumValNumRadioSttPrdAFacturerAnp:
                                szQry0121027 = szQry0121027 +
                                               "proLigneFacturee = " + this.ClassesDAO.Library.
                                                   szRenvNbreSQLInteger(this.ClassesDAO.Library.
                                                       iRenvIntegerWithBoolean(false), false);
                                szQry0121027 = szQry0121027 +
                                               ", proLigneAFacturerAnp = " + this.ClassesDAO.Library.
                                                   szRenvNbreSQLInteger(this.ClassesDAO.Library.
                                                       iRenvIntegerWithBoolean(true), false);
                                szQry0121027 = szQry0121027 +
                                               ", proLigneNonFacturable = " + this.ClassesDAO.Library.
                                                   szRenvNbreSQLInteger(this.ClassesDAO.Library.
                                                       iRenvIntegerWithBoolean(false), false);
                                szQry0121027 = szQry0121027 + ", proDateFacturationUlterieure = NULL";

                                bExitCase10106 = false;
                                break;
                            case (int)EnumNumRadio.EnumValNumRadioSttPrdFacturee:
                                szQry0121027 = szQry0121027 +
                                               "proLigneFacturee = " + this.ClassesDAO.Library.
                                                   szRenvNbreSQLInteger(this.ClassesDAO.Library.
                                                       iRenvIntegerWithBoolean(true), false);
                                szQry0121027 = szQry0121027 +
                                               ", proLigneAFacturerAnp = " + this.ClassesDAO.Library.
                                                   szRenvNbreSQLInteger(this.ClassesDAO.Library.
                                                       iRenvIntegerWithBoolean(false), false);
                                szQry0121027 = szQry0121027 +
                                               ", proLigneNonFacturable = " + this.ClassesDAO.Library.
                                                   szRenvNbreSQLInteger(this.ClassesDAO.Library.
                                                       iRenvIntegerWithBoolean(false), false);
                                szQry0121027 = szQry0121027 + ", proDateFacturationUlterieure = NULL";

                                bExitCase10106 = false;
                                break;
                            case (int)EnumNumRadio.EnumValNumRadioSttPrdNon:
                                szQry0121027 = szQry0121027 +
                                               "proLigneFacturee = " + this.ClassesDAO.Library.
                                                   szRenvNbreSQLInteger(this.ClassesDAO.Library.
                                                       iRenvIntegerWithBoolean(false), false);
                                szQry0121027 = szQry0121027 +
                                               ", proLigneAFacturerAnp = " + this.ClassesDAO.Library.
                                                   szRenvNbreSQLInteger(this.ClassesDAO.Library.
                                                       iRenvIntegerWithBoolean(false), false);
                                szQry0121027 = szQry0121027 +
                                               ", proLigneNonFacturable = " + this.ClassesDAO.Library.
                                                   szRenvNbreSQLInteger(this.ClassesDAO.Library.
                                                       iRenvIntegerWithBoolean(false), false);
                                szQry0121027 = szQry0121027 +
                                               ", proDateFacturationUlterieure = " + this.ClassesDAO.Library.
                                                   szRenvDateSQLSqlSrvr(strRemplirTmiArg.vDateFacturationUlterieure, false);

                                bExitCase10106 = false;
                                break;
                            // A choice value of 5 sets the skip flag, so no billing-status UPDATE
                            // is sent for the row.
                            case 5:
                                bExitCase10106 = true;
                                break;
                        }

                        if (bExitCase10106 == false)
                        {
                            // The row's WHERE part is appended last, turning the SET list into a
                            // single-row UPDATE.
                            szQry0121027 = szQry0121027 + szQry0121026;

                            this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry0121027,
                                strRemplirTmiArg.strArg.strTbaSql);
                        }

                        bool bExitCase7027 = false;
                        szQry0121027 = szQryUpdateModifStatutProd;
                        // lChoixStatutProd02 works the same way for proNonRevalorisable alone:
                        // EnumValNumRadioSttPrdNonRevalorisable writes 1 and
                        // EnumValNumRadioSttPrdRevalorisable writes 0.
                        switch (strRemplirTmiArg.lChoixStatutProd02)
                        {
                            case (int)EnumNumRadio.EnumValNumRadioSttPrdNonRevalorisable:
                                szQry0121027 = szQry0121027 +
                                               "proNonRevalorisable = " + this.ClassesDAO.Library.
                                                   szRenvNbreSQLInteger(this.ClassesDAO.Library.
                                                       iRenvIntegerWithBoolean(true), false);

                                bExitCase7027 = false;
                                break;
                            case (int)EnumNumRadio.EnumValNumRadioSttPrdRevalorisable:
                                szQry0121027 = szQry0121027 +
                                               "proNonRevalorisable = " + this.ClassesDAO.Library.
                                                   szRenvNbreSQLInteger(this.ClassesDAO.Library.
                                                       iRenvIntegerWithBoolean(false), false);

                                bExitCase7027 = false;
                                break;
                            // A value of 8 sets the skip flag, so proNonRevalorisable is left
                            // unchanged for the row.
                            case 8:
                                bExitCase7027 = true;
                                break;
                        }

                        if (bExitCase7027 == false)
                        {
                            szQry0121027 = szQry0121027 + szQry0121026;

                            this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry0121027,
                                strRemplirTmiArg.strArg.strTbaSql);
                        }

                        adoRstModifStatutProd.MoveNext();
                    }
                    else
                    {
                        bEndOfQry = true;
                    }
                }
            }

            // The recordset is closed before the database connection it was opened on.
            this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(adoRstModifStatutProd);
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRemplirTmiArg.strArg.strTbaSql);
        }
    }
}
