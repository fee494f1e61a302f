/*
 * Prints a listing of billing elements from the TempRptProdUser rows of the current user and
 * application, with subtotals at four nested break levels: mission-millesime, category, dossier
 * and grand total. LancerImpressionEltsFacturationTPFMFD opens the GI database and queries the
 * rows in break order. ImprimerEltFactTPFMFD then walks them once, printing a document header,
 * dossier headers, one line per row and the subtotals as keys change. Each printed block is built
 * in StruTempsDuSite.strImprPS and written with EcrireFichierPSTransforme from a named PostScript
 * template. All shared state (recordset, totals, break flags, print buffer) lives in the single
 * StruTempsDuSite passed by ref through every private method.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BillingDAO.EtatsGI2Priberel
{
    public class TempsDuSite03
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

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01
        {
            get;
            set;
        }

        /// <summary>
        /// Keeps both collaborators for later calls; every query, recordset access, number format
        /// and PostScript write in this class goes through ClassesDAO.
        /// </summary>
        public TempsDuSite03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Returns the highest truCodeEntite among the same user and application rows that the
        /// listing prints, so the document header can name one entity. The recordset is opened and
        /// closed here, independently of rcdTempsADO. If the recordset has no row, the initial
        /// empty string is returned.
        /// </summary>
        private string szRenvCodeEntiteInTru(ref StruTempsDuSite strTempsDuSiteArg)
        {
            string szRequeteSql;
            Recordset recordset = new Recordset();
            string szCodeEntite = "";
            // The MAX result is aliased so it can be read back by a fixed column name below.
            szRequeteSql = "Select Max(truCodeEntite) As MaxTruCodeEntite0001 From TempRptProdUser Where ";
            // Both filter values go through szRenvChaineSQL before being appended, and are the
            // same two columns that szRenvQryWhereEltFactTPFMFD filters on. This keeps the entity
            // code consistent with the printed rows.
            szRequeteSql = string.Concat(szRequeteSql, "truNoPoste = ", this.ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strArg.GetUserIdCoalaFrm(), false));
            szRequeteSql = string.Concat(szRequeteSql, " And truCodeApplication = ", this.ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.szCodeAppliEleFact, false));
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(recordset, szRequeteSql, strTempsDuSiteArg.strArg);
            if (((_Recordset)recordset).RecordCount > 0)
            {
                ((_Recordset)recordset).MoveFirst();
                // A NULL maximum, as from an aggregate over no matching rows, is passed through
                // szNullVide before being returned.
                szCodeEntite = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(recordset, "MaxTruCodeEntite0001"));
            }
            // The recordset is closed on every path before returning, including when no row was
            // read.
            this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(recordset);
            return szCodeEntite;
        }

        /// <summary>
        /// The sort order must match the break tests in bTestAjoutHeureDebFinFromEltFactTPFMFD:
        /// dossier, then category (truCatProductionFacture), then mission label and millesime. Each
        /// group is then contiguous, and a key change really ends that group. The dossier label
        /// comes before the dossier code, so dossiers print alphabetically by label. Changing this
        /// order without changing the break tests would split groups and print repeated partial
        /// subtotals.
        /// </summary>
        private string szRenvOrderByEltFactTPFMFD(ref StruTempsDuSite strTempsDuSiteArg)
        {
            return " Order by truLibelleDossier, truCodeDossier, truCatProductionFacture, truLibelleMission, truCodeMillesime";
        }

        /// <summary>
        /// Builds the WHERE clause for the main query from the user id and the application code,
        /// each added by szAjoutFieldStringClauseWhere with the "=" operator.
        /// </summary>
        private string szRenvQryWhereEltFactTPFMFD(ref StruTempsDuSite strTempsDuSiteArg)
        {
            string szWhere = "";
            szWhere = this.ClassesDAO.Library.szAjoutFieldStringClauseWhere(szWhere, "truNoPoste", strTempsDuSiteArg.strArg.GetUserIdCoalaFrm(), "=", true, true);
            szWhere = this.ClassesDAO.Library.szAjoutFieldStringClauseWhere(szWhere, "truCodeApplication", strTempsDuSiteArg.szCodeAppliEleFact, "=", true, true);
            // The keyword is prefixed only when at least one condition was added. If both values
            // produce nothing, the query has no WHERE at all and the ORDER BY follows the table
            // name directly.
            if (Strings.Len(szWhere) > 0)
            {
                // The leading space matters because the result is concatenated directly after the
                // table name and before the ORDER BY text.
                szWhere = string.Concat(Strings.Space(1), "Where", Strings.Space(1), szWhere);
            }
            return szWhere;
        }

        /// <summary>
        /// Opens the main recordset into strTempsDuSiteArg.rcdTempsADO, where every later read and
        /// cursor move takes place. It stays open until LancerImpressionEltsFacturationTPFMFD
        /// closes it after printing.
        /// </summary>
        private void OpenRecordSetEltFactTPFMFD(ref StruTempsDuSite strTempsDuSiteArg)
        {
            // Every column is selected because the line, header and subtotal code read many of
            // them by name: amounts, quantities, labels, date, account and piece number.
            string szRequeteSql = "Select * From TempRptProdUser ";
            string szWhereOrderBy = this.szRenvQryWhereEltFactTPFMFD(ref strTempsDuSiteArg);
            szWhereOrderBy = string.Concat(szWhereOrderBy, this.szRenvOrderByEltFactTPFMFD(ref strTempsDuSiteArg));
            szRequeteSql = string.Concat(szRequeteSql, szWhereOrderBy);
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTempsDuSiteArg.rcdTempsADO, szRequeteSql, strTempsDuSiteArg.strArg);
        }

        /// <summary>
        /// Computes one row's contribution to the gap between valued production and invoiced
        /// amount. An invoice row (truOrigDonnee "FACTURES") counts as the negative of
        /// truMtLigneFacture. Every other origin counts as truMtVProduction. Example: a production
        /// row valued 150 gives +150, and an invoice row of 100 gives -100, so the two together
        /// leave a gap of 50.
        /// </summary>
        private double lfCalculeEcartOneLineEltFactTPFMFD(ref StruTempsDuSite strTempsDuSiteArg)
        {
            double lfEcart = 0;
            string szOrigDonnee = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truOrigDonnee"));
            if (szOrigDonnee == "FACTURES")
            {
                // lfEcart starts at 0, so this subtraction yields exactly the negated invoice
                // amount.
                lfEcart -= this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truMtLigneFacture"));
            }
            else if (szOrigDonnee == "PRODUCTION")
            {
                // PRODUCTION rows and rows with any other or empty origin are handled the same
                // way.
                lfEcart = this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truMtVProduction"));
            }
            else
            {
                lfEcart = this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truMtVProduction"));
            }
            return lfEcart;
        }

        /// <summary>
        /// Adds the current row to one subtotal structure. It is called for each of the four break
        /// levels with a different target. Invoice rows feed only the invoiced amount. Production
        /// rows feed cost (truMtProduction), sale value (truMtVProduction) and a quantity. The
        /// quantity goes to lfNombreHeures for category "TP" and to lfQuantiteAutre otherwise.
        /// Every row, whatever its origin, also adds its gap from
        /// lfCalculeEcartOneLineEltFactTPFMFD. The split between hours and other quantity matches
        /// the separate hours and quantity columns of the subtotal lines.
        /// </summary>
        private void AddCpteursOneSousTotalEltFactTPFMFD(ref StruTotauxTempsDuSite strTotauxTempsDuSiteArg, ref StruTempsDuSite strTempsDuSiteArg)
        {
            string szOrigDonnee = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truOrigDonnee"));
            if (szOrigDonnee == "FACTURES")
            {
                strTotauxTempsDuSiteArg.lfMontantFacture = strTotauxTempsDuSiteArg.lfMontantFacture + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truMtLigneFacture"));
            }
            else if (szOrigDonnee == "PRODUCTION")
            {
                string szCatProduction = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truCatProduction"));
                // Only truCatProduction "TP" counts its quantity as hours. Any other category,
                // including an empty one, counts it as other quantity.
                if (szCatProduction != "TP")
                {
                    strTotauxTempsDuSiteArg.lfQuantiteAutre = strTotauxTempsDuSiteArg.lfQuantiteAutre + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truNbrProduction"));
                    strTotauxTempsDuSiteArg.lfPrixRevientTP = strTotauxTempsDuSiteArg.lfPrixRevientTP + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truMtProduction"));
                    strTotauxTempsDuSiteArg.lfPrixVenteTP = strTotauxTempsDuSiteArg.lfPrixVenteTP + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truMtVProduction"));
                }
                else
                {
                    strTotauxTempsDuSiteArg.lfNombreHeures = strTotauxTempsDuSiteArg.lfNombreHeures + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truNbrProduction"));
                    strTotauxTempsDuSiteArg.lfPrixRevientTP = strTotauxTempsDuSiteArg.lfPrixRevientTP + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truMtProduction"));
                    strTotauxTempsDuSiteArg.lfPrixVenteTP = strTotauxTempsDuSiteArg.lfPrixVenteTP + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truMtVProduction"));
                }
            }
            else
            {
                // Rows whose origin is neither FACTURES nor PRODUCTION are totalled like non-TP
                // production rows.
                strTotauxTempsDuSiteArg.lfQuantiteAutre = strTotauxTempsDuSiteArg.lfQuantiteAutre + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truNbrProduction"));
                strTotauxTempsDuSiteArg.lfPrixRevientTP = strTotauxTempsDuSiteArg.lfPrixRevientTP + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truMtProduction"));
                strTotauxTempsDuSiteArg.lfPrixVenteTP = strTotauxTempsDuSiteArg.lfPrixVenteTP + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truMtVProduction"));
            }
            // The gap is accumulated here for every origin, so a subtotal's last column is the sum
            // of the per-row gaps of its group.
            strTotauxTempsDuSiteArg.lfEcartReaFactPrixVente = strTotauxTempsDuSiteArg.lfEcartReaFactPrixVente + this.lfCalculeEcartOneLineEltFactTPFMFD(ref strTempsDuSiteArg);
        }

        /// <summary>
        /// Derives the average sale unit price of a subtotal: sale value divided by hours plus
        /// other quantity. Example: lfPrixVenteTP 1200 with 8 hours and 2 other units gives 1200 /
        /// 10 = 120. The result is formatted with the unit-price decimal count.
        /// </summary>
        private string szRenvPrixUnitaireVenteSousTotal(ref StruTotauxTempsDuSite strTotauxTempsDuSiteArg, ref StruTempsDuSite strTempsDuSiteArg)
        {
            string szPrixUnitaire;
            double lfNombreHeures = strTotauxTempsDuSiteArg.lfNombreHeures + strTotauxTempsDuSiteArg.lfQuantiteAutre;
            // A group with no quantity, for instance one holding only invoice rows, gets an empty
            // cell instead of a division by zero.
            if (lfNombreHeures != 0)
            {
                double lfPrixVenteTP = strTotauxTempsDuSiteArg.lfPrixVenteTP / lfNombreHeures;
                szPrixUnitaire = this.ClassesDAO.Library.szMoneyRounded(lfPrixVenteTP, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaiePrixUnitaire, null);
            }
            else
            {
                szPrixUnitaire = "";
            }
            return szPrixUnitaire;
        }

        /// <summary>
        /// Copies the current row's key and label columns into the break state. The next row's
        /// break test compares against them, and a later total line uses them as its caption. It
        /// also seeds each subtotal whose break flag is set. That total is zeroed and the current
        /// row is added to it, so the first row of a new group is counted here and not by
        /// CumulNbrHeuresFromEltFactTPFMFD. The row is never counted twice because the flag is
        /// cleared here.
        /// </summary>
        private void InitCpteursFromEltFactTPFMFD(ref StruTempsDuSite strTempsDuSiteArg)
        {
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeDossier = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truCodeDossier");
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeMission = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truCodeMission");
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeMillesime = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truCodeMillesime");
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeCatOrderBy = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truCatProductionFacture");
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeCollabo = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truCodeCollabo");
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeActivite = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truCodeProduit");
            strTempsDuSiteArg.strRuptTempsDuSite.vszNomCollabo = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truLibelleCollabo");
            strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleProduit = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truLibelleProduit");
            strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleMission = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truLibelleMission");
            strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleDossier = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truLibelleDossier");
            // On the very first call, made before any line is printed, only bDeb is cleared. The
            // other flags stay set, so the first row's call after printing seeds all four totals.
            if (strTempsDuSiteArg.strRuptTempsDuSite.bDeb)
            {
                strTempsDuSiteArg.strRuptTempsDuSite.bDeb = false;
            }
            else
            {
                // Seeding order does not matter here; each level is reset and fed independently
                // from the same current row.
                if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil)
                {
                    this.ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalMisMil);
                    this.AddCpteursOneSousTotalEltFactTPFMFD(ref strTempsDuSiteArg.strTotalMisMil, ref strTempsDuSiteArg);
                    strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil = false;
                }
                if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptFDAutre)
                {
                    this.ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalFD);
                    this.AddCpteursOneSousTotalEltFactTPFMFD(ref strTempsDuSiteArg.strTotalFD, ref strTempsDuSiteArg);
                    strTempsDuSiteArg.strRuptTempsDuSite.bRuptFDAutre = false;
                }
                if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier)
                {
                    this.ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalDossier);
                    this.AddCpteursOneSousTotalEltFactTPFMFD(ref strTempsDuSiteArg.strTotalDossier, ref strTempsDuSiteArg);
                    strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier = false;
                }
                // bRuptGeneral is set only by SetTrueAllFlagsRuptEltFactTPFMFD, so the grand total
                // is seeded once, from the first row. After that, CumulNbrHeuresFromEltFactTPFMFD
                // adds every later row to it.
                if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral)
                {
                    this.ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalGeneral);
                    this.AddCpteursOneSousTotalEltFactTPFMFD(ref strTempsDuSiteArg.strTotalGeneral, ref strTempsDuSiteArg);
                    strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral = false;
                }
            }
        }

        /// <summary>
        /// Marks every level as broken. It is used at start-up to force seeding of every total and
        /// at end of data to force printing of every total. bEnteteDossier is set too, so a dossier
        /// header is due.
        /// </summary>
        private void SetTrueAllFlagsRuptEltFactTPFMFD(ref StruTempsDuSite strTempsDuSiteArg)
        {
            strTempsDuSiteArg.strRuptTempsDuSite.bDeb = true;
            strTempsDuSiteArg.strRuptTempsDuSite.bRuptFDAutre = true;
            strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil = true;
            strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier = true;
            strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral = true;
            strTempsDuSiteArg.strRuptTempsDuSite.bEnteteDossier = true;
        }

        /// <summary>
        /// Prepares the break state before the first row: all four subtotals are zeroed, the stored
        /// keys are cleared and every flag is set. szFirstGroupe and bFirstDossier are reset as
        /// well, and bFirstDossier is what suppresses the page break before the first dossier
        /// header.
        /// </summary>
        private void RazElementsGroupByEltFactTPFMFD(ref StruTempsDuSite strTempsDuSiteArg)
        {
            this.ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalFD);
            this.ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalMisMil);
            this.ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalDossier);
            this.ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalGeneral);
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeEntite = null;
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeGroupe = null;
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeDossier = null;
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeMission = null;
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeMillesime = null;
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeCatOrderBy = null;
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeCollabo = null;
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeActivite = null;
            this.SetTrueAllFlagsRuptEltFactTPFMFD(ref strTempsDuSiteArg);
            strTempsDuSiteArg.strRuptTempsDuSite.szFirstGroupe = "0";
            strTempsDuSiteArg.strRuptTempsDuSite.bFirstDossier = true;
        }

        /// <summary>
        /// Compares the current row with the keys stored by InitCpteursFromEltFactTPFMFD and raises
        /// the flag of every level the change closes. A change at an outer level also closes the
        /// inner ones. A dossier change raises dossier, category and mission-millesime. A category
        /// change raises category and mission-millesime. A mission label or millesime change raises
        /// only mission-millesime. Returns true when any level broke, so that its totals are
        /// printed before the current row.
        /// </summary>
        private bool bTestAjoutHeureDebFinFromEltFactTPFMFD(ref StruTempsDuSite strTempsDuSiteArg)
        {
            bool bRupture = false;
            // Both sides pass through szNullVide before comparing, so the stored value and the
            // column value are compared in the same form.
            if (this.ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeDossier) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truCodeDossier")))
            {
                strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier = true;
                strTempsDuSiteArg.strRuptTempsDuSite.bRuptFDAutre = true;
                strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil = true;
                bRupture = true;
            }
            if (this.ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeCatOrderBy) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truCatProductionFacture")))
            {
                strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil = true;
                strTempsDuSiteArg.strRuptTempsDuSite.bRuptFDAutre = true;
                bRupture = true;
            }
            // The mission is compared by its label, as in the ORDER BY, not by the stored
            // vszCodeMission.
            if (this.ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleMission) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truLibelleMission")))
            {
                strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil = true;
                bRupture = true;
            }
            if (this.ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeMillesime) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truCodeMillesime")))
            {
                strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil = true;
                bRupture = true;
            }
            return bRupture;
        }

        /// <summary>
        /// Writes one detail line of eleven values to the EltFact.lig template. The values are
        /// date, collaborator, three columns chosen by origin (see below), unit price, sale value,
        /// two more columns, and the running gap. A TP production row puts its quantity in the
        /// fifth value (hours column). Other production rows put it in the sixth value (other
        /// quantity). An invoice row leaves both empty and puts its amount in the ninth value and
        /// its piece number in the tenth. These positions line up with the subtotal lines written
        /// by ImprimerTotalEltFactTPFMFD.
        /// </summary>
        private void ImprimerOneEnregEltFactTPFMFD(ref StruTempsDuSite strTempsDuSiteArg)
        {
            // The counter restarts at 0 for every line, and each lRenvCpteurPlusUn call gives the
            // next slot in order. Inserting or removing a write in any branch shifts every later
            // column of that line.
            int lCpteurTabArg = 0;
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            // The row date is read as a date and formatted with szRenvoieDatePourExportCoala for
            // the template.
            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truDateProduction"));
            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truCodeCollabo"));
            string szOrigDonnee = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truOrigDonnee"));
            if (szOrigDonnee != "FACTURES")
            {
                if (szOrigDonnee != "PRODUCTION")
                {
                    strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truLibelleProduit"));
                    strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truLibProduction"));
                    strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                    // Quantities are always shown with 2 decimals, while amounts use the decimal
                    // counts held in strDecimalisation.
                    strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truNbrProduction")), true, true, 2, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truPuVProduction")), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaiePrixUnitaire, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truMtVProduction")), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                    strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                }
                else
                {
                    string szCatProduction = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truCatProduction"));
                    // Apart from the order of the quantity and the empty cell, this branch writes
                    // the same values as the unknown-origin branch above.
                    if (szCatProduction != "TP")
                    {
                        strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truLibelleProduit"));
                        strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truLibProduction"));
                        strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                        strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truNbrProduction")), true, true, 2, null);
                        strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truPuVProduction")), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaiePrixUnitaire, null);
                        strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truMtVProduction")), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                        strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                        strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                    }
                    else
                    {
                        strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truLibelleProduit"));
                        strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truLibProduction"));
                        strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truNbrProduction")), true, true, 2, null);
                        strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                        strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truPuVProduction")), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaiePrixUnitaire, null);
                        strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truMtVProduction")), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                        strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                        strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                    }
                }
            }
            else
            {
                // Invoice rows print the fixed word "Facture" in place of product and production
                // labels, and no quantity or unit price.
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "Facture";
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truMtLigneFacture")), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truPieProduction"));
            }
            // The gap printed on each line is a running sum, not the row's own gap. It keeps
            // growing across lines and is set back to 0 only after a mission-millesime total is
            // printed. Example: rows with gaps +150, +80 and -100 print 150, 230 and 130.
            strTempsDuSiteArg.strRuptTempsDuSite.lfEcartOneLigne = strTempsDuSiteArg.strRuptTempsDuSite.lfEcartOneLigne + this.lfCalculeEcartOneLineEltFactTPFMFD(ref strTempsDuSiteArg);
            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strRuptTempsDuSite.lfEcartOneLigne, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
            // Detail, subtotal and dossier-header templates are read from the "gestion2" subfolder
            // of the global print path; szRajouteAntiBarre is applied to the path before the
            // folder name is appended.
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = string.Concat(this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()), "gestion2");
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "EltFact.lig";
            this.ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
        }

        /// <summary>
        /// Adds the current row to each subtotal whose level did not just break. A level whose flag
        /// is set is skipped because InitCpteursFromEltFactTPFMFD, called right after, will reset
        /// it and count this row as its first. This must run before InitCpteursFromEltFactTPFMFD
        /// clears the flags; reversing the two calls would count the first row of every new group
        /// twice.
        /// </summary>
        private void CumulNbrHeuresFromEltFactTPFMFD(ref StruTempsDuSite strTempsDuSiteArg)
        {
            if (!strTempsDuSiteArg.strRuptTempsDuSite.bRuptFDAutre)
            {
                this.AddCpteursOneSousTotalEltFactTPFMFD(ref strTempsDuSiteArg.strTotalFD, ref strTempsDuSiteArg);
            }
            if (!strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil)
            {
                this.AddCpteursOneSousTotalEltFactTPFMFD(ref strTempsDuSiteArg.strTotalMisMil, ref strTempsDuSiteArg);
            }
            if (!strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier)
            {
                this.AddCpteursOneSousTotalEltFactTPFMFD(ref strTempsDuSiteArg.strTotalDossier, ref strTempsDuSiteArg);
            }
            if (!strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral)
            {
                this.AddCpteursOneSousTotalEltFactTPFMFD(ref strTempsDuSiteArg.strTotalGeneral, ref strTempsDuSiteArg);
            }
        }

        /// <summary>
        /// Writes the three opening blocks of the document before any data line. The first is
        /// entete.ps from the global print folder, with only the IMP variable. The second is
        /// listing.ps from gestion2, with title, comment, dossier name, dates, period, currency and
        /// application label. The third is the EltFact column header from gestion2, with a shorter
        /// variable set. Each block clears the substitution table with RazTableauxImprPS first, so
        /// one block's variables do not leak into the next.
        /// </summary>
        private void ImprimerDebutDocumentEltFactTPFMFD(ref StruTempsDuSite strTempsDuSiteArg)
        {
            TableDossiers tableDossier = new TableDossiers();
            string szCommentaire;
            string szEtat;
            // The report title depends only on whether the filter asks for non-invoiced elements.
            if (!strTempsDuSiteArg.strFiltrePrcp01.strSelEleFact.bElementsNonFacturesFrm)
            {
                szEtat = "Eléments de facturation";
            }
            else
            {
                szEtat = "Eléments non facturés";
            }
            szCommentaire = "Rupture sur mission / catégorie / dossier";
            // The heading names a single dossier: the one whose code equals the highest entity
            // code in the selected rows. It is looked up in the dossiers table, and
            // szRenvChaineWith3Chaines combines its name, company name and that code.
            string szCodeEntite = this.szRenvCodeEntiteInTru(ref strTempsDuSiteArg);
            tableDossier.vszDosCodeDossier = szCodeEntite;
            this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strTempsDuSiteArg.strArg, tableDossier);
            string szNomDossier = this.ClassesDAO.Library.szRenvChaineWith3Chaines(this.ClassesDAO.CopyLibrary.szNullVide(tableDossier.vszDosNomDossier), this.ClassesDAO.CopyLibrary.szNullVide(tableDossier.vszDosRaisonSociale), szCodeEntite);
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            int lCpteurVarPS = 0;
            // IMP starts from iRenvIntegerWithBoolean(false) and switches to the true value
            // whenever the output choice is anything other than "E". The same value is passed to
            // all three templates.
            int i = Convert.ToInt32(Convert.ToString(this.ClassesDAO.Library.iRenvIntegerWithBoolean(false)));
            if (strTempsDuSiteArg.strArg.strArgTrait.vszCodeChoixSortieFrm != "E")
            {
                i = Convert.ToInt32(Convert.ToString(this.ClassesDAO.Library.iRenvIntegerWithBoolean(true)));
            }
            // Each variable takes two lines. The first advances the counter and sets the name, and
            // the second sets the content at the same index, so the pairs must stay together and
            // in this order.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurVarPS)].szNameVariable = "IMP";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurVarPS].szContenuVariable = Convert.ToString(i);
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = this.ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS();
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "entete.ps";
            this.ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            lCpteurVarPS = 0;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurVarPS)].szNameVariable = "IMP";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurVarPS].szContenuVariable = Convert.ToString(i);
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurVarPS)].szNameVariable = "commentaire";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurVarPS].szContenuVariable = szCommentaire;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurVarPS)].szNameVariable = "etat";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurVarPS].szContenuVariable = szEtat;
            // The dossier, auteur and dosRs variables all receive the same dossier name.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurVarPS)].szNameVariable = "dossier";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurVarPS].szContenuVariable = szNomDossier;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurVarPS)].szNameVariable = "auteur";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurVarPS].szContenuVariable = szNomDossier;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurVarPS)].szNameVariable = "dosRs";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurVarPS].szContenuVariable = szNomDossier;
            // dateDuJour, editeLe and dateEdition all receive the current date from vDateJour,
            // each formatted by szRenvoieDatePourExportCoala.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurVarPS)].szNameVariable = "dateDuJour";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurVarPS].szContenuVariable = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.CopyLibrary.vDateJour());
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurVarPS)].szNameVariable = "editeLe";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurVarPS].szContenuVariable = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.CopyLibrary.vDateJour());
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurVarPS)].szNameVariable = "dateEdition";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurVarPS].szContenuVariable = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.CopyLibrary.vDateJour());
            // The printed period comes from the header filter structure returned by
            // GetStruFiltrePrcp01 in LancerImpressionEltsFacturationTPFMFD.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurVarPS)].szNameVariable = "dateDebut";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurVarPS].szContenuVariable = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurVarPS)].szNameVariable = "dateFin";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurVarPS].szContenuVariable = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurVarPS)].szNameVariable = "devise";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurVarPS].szContenuVariable = this.ClassesDAO.Library.szRenvLibelleMonnaieForEtats();
            // Example: if szRenvLibelleMonnaieForEtats returns "euro", this variable becomes " (en
            // euros)"; the plural "s" is always appended.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurVarPS)].szNameVariable = "deviseVALBEDOR";
            string szLibelleMonnaieForEtats = this.ClassesDAO.Library.szRenvLibelleMonnaieForEtats();
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurVarPS].szContenuVariable = string.Concat(Strings.Space(1), "(en ", szLibelleMonnaieForEtats, "s)");
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurVarPS)].szNameVariable = "nomApplication";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurVarPS].szContenuVariable = " (Gestion cabinet)";
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = string.Concat(this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()), "gestion2");
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "listing.ps";
            this.ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            // lCpteurVarPS is not reset after listing.ps, unlike after entete.ps, so these variables
            // continue at the indices after the previous block.
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurVarPS)].szNameVariable = "IMP";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurVarPS].szContenuVariable = Convert.ToString(i);
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurVarPS)].szNameVariable = "commentaire";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurVarPS].szContenuVariable = szCommentaire;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurVarPS)].szNameVariable = "etat";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurVarPS].szContenuVariable = szEtat;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurVarPS)].szNameVariable = "dosRs";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurVarPS].szContenuVariable = szNomDossier;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurVarPS)].szNameVariable = "devise";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurVarPS].szContenuVariable = this.ClassesDAO.Library.szRenvLibelleMonnaieForEtats();
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurVarPS)].szNameVariable = "deviseVALBEDOR";
            string szLibelleMonnaieEltFact = this.ClassesDAO.Library.szRenvLibelleMonnaieForEtats();
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurVarPS].szContenuVariable = string.Concat(Strings.Space(1), "(en ", szLibelleMonnaieEltFact, "s)");
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurVarPS)].szNameVariable = "nomApplication";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurVarPS].szContenuVariable = " (Gestion cabinet)";
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = string.Concat(this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()), "gestion2");
            // The column header template is named "EltFact" without an extension. The detail,
            // subtotal and dossier-header templates share that base name with their own
            // extensions.
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "EltFact";
            this.ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
        }

        /// <summary>
        /// Prints the subtotal line of every level whose break flag is set, innermost first:
        /// mission-millesime (EltFact.tmi), category (EltFact.tca), dossier (EltFact.tdo), then
        /// grand total (EltFact.tge). It runs before InitCpteursFromEltFactTPFMFD, so the stored
        /// labels and totals still describe the group that has just ended. The flags are not
        /// cleared here; InitCpteursFromEltFactTPFMFD clears them when it seeds the new groups.
        /// Each line has eleven values: blank, "Total", caption, blank, hours, other quantity, unit
        /// price, sale value, invoiced amount, blank, gap.
        /// </summary>
        private void ImprimerTotalEltFactTPFMFD(ref StruTempsDuSite strTempsDuSiteArg)
        {
            int lCpteurTabArg;
            if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil)
            {
                lCpteurTabArg = 0;
                strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "Total";
                // The caption joins the stored mission label and millesime of the closing group.
                // Example: label "Audit" with millesime "2023" gives "Audit - 2023".
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = string.Concat(this.ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleMission), " - ", this.ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeMillesime));
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalMisMil.lfNombreHeures), true, true, 2, null);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalMisMil.lfQuantiteAutre), true, true, 2, null);
                // Example: a group with 6 hours, 0 other units and a sale value of 540 shows 90 as
                // unit price; a group without quantity shows an empty cell.
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.szRenvPrixUnitaireVenteSousTotal(ref strTempsDuSiteArg.strTotalMisMil, ref strTempsDuSiteArg);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalMisMil.lfPrixVenteTP), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalMisMil.lfMontantFacture), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalMisMil.lfEcartReaFactPrixVente, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szPathPSOrigine = string.Concat(this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()), "gestion2");
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "EltFact.tmi";
                this.ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
                // The running line gap starts again from 0 for the next mission-millesime group.
                // It is cleared only here, after the total line has been written.
                strTempsDuSiteArg.strRuptTempsDuSite.lfEcartOneLigne = 0;
            }
            if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptFDAutre)
            {
                lCpteurTabArg = 0;
                strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "Total";
                // The stored category code selects a fixed caption. A code not listed in the
                // switch writes nothing, and the following values then move one place to the left
                // on that line.
                string szCodeCatOrderBy = this.ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeCatOrderBy);
                if (szCodeCatOrderBy != null)
                {
                    switch (szCodeCatOrderBy)
                    {
                        case "01TP":
                        {
                            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "Temps passés";
                            break;
                        }
                        case "02FMKM":
                        {
                            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "Frais de mission";
                            break;
                        }
                        case "03FD":
                        {
                            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "Frais et débours";
                            break;
                        }
                        case "04BU":
                        {
                            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "Bulletins de salaires";
                            break;
                        }
                        case "05LI":
                        {
                            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "Lignes comptables";
                            break;
                        }
                        case "06ANFAE":
                        {
                            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "Autre (FAE/AN)";
                            break;
                        }
                        case "07FACTURES":
                        {
                            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "Factures";
                            break;
                        }
                        case "08DOSSIERS":
                        {
                            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "Sans élément de facturation";
                            break;
                        }
                    }
                }
                // From here the category line has the same layout as the mission-millesime line,
                // fed from strTotalFD.
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalFD.lfNombreHeures), true, true, 2, null);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalFD.lfQuantiteAutre), true, true, 2, null);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.szRenvPrixUnitaireVenteSousTotal(ref strTempsDuSiteArg.strTotalFD, ref strTempsDuSiteArg);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalFD.lfPrixVenteTP), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalFD.lfMontantFacture), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalFD.lfEcartReaFactPrixVente, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szPathPSOrigine = string.Concat(this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()), "gestion2");
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "EltFact.tca";
                this.ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            }
            // The dossier caption is the stored label of the dossier that just ended, not of the
            // current row.
            if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier)
            {
                lCpteurTabArg = 0;
                strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "Total";
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleDossier);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalDossier.lfNombreHeures), true, true, 2, null);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalDossier.lfQuantiteAutre), true, true, 2, null);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.szRenvPrixUnitaireVenteSousTotal(ref strTempsDuSiteArg.strTotalDossier, ref strTempsDuSiteArg);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalDossier.lfPrixVenteTP), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalDossier.lfMontantFacture), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalDossier.lfEcartReaFactPrixVente, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szPathPSOrigine = string.Concat(this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()), "gestion2");
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "EltFact.tdo";
                this.ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
                // After a dossier total, the next dossier's header is due. bFirstDossier becomes
                // false, which allows a page break before later dossier headers when that option
                // is set.
                strTempsDuSiteArg.strRuptTempsDuSite.bEnteteDossier = true;
                strTempsDuSiteArg.strRuptTempsDuSite.bFirstDossier = false;
            }
            // Only SetTrueAllFlagsRuptEltFactTPFMFD sets this flag, so the grand total is printed
            // once, at end of data.
            if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral)
            {
                lCpteurTabArg = 0;
                strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "Total";
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "général";
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalGeneral.lfNombreHeures), true, true, 2, null);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalGeneral.lfQuantiteAutre), true, true, 2, null);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.szRenvPrixUnitaireVenteSousTotal(ref strTempsDuSiteArg.strTotalGeneral, ref strTempsDuSiteArg);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalGeneral.lfPrixVenteTP), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalGeneral.lfMontantFacture), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "";
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = this.ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalGeneral.lfEcartReaFactPrixVente, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szPathPSOrigine = string.Concat(this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()), "gestion2");
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "EltFact.tge";
                this.ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            }
        }

        /// <summary>
        /// Prints the dossier header when bEnteteDossier is set, then clears it so the header is
        /// printed once per dossier. The values are read from the recordset's current row, so the
        /// header always shows the dossier that is about to start. That is why it is called after
        /// the totals and before the row's detail line.
        /// </summary>
        private void ImprimerEntetesEltFactTPFMFD(ref StruTempsDuSite strTempsDuSiteArg)
        {
            if (strTempsDuSiteArg.strRuptTempsDuSite.bEnteteDossier)
            {
                strTempsDuSiteArg.strRuptTempsDuSite.bEnteteDossier = false;
                // The page-break value is "1" only when the filter asks for a break between
                // dossiers and this is not the first dossier. Example: with the option on,
                // dossiers A, B and C get "0", "1" and "1".
                string szSautDePage = (!strTempsDuSiteArg.strFiltrePrcp01.strSelEleFact.bSautDePageEntreDossierFrm ? "0" : (!strTempsDuSiteArg.strRuptTempsDuSite.bFirstDossier ? "1" : "0"));
                strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                // Fixed slots 1 to 3 are used here rather than the counter, for dossier label,
                // client account and the page-break flag.
                strTempsDuSiteArg.strImprPS.szTabArg[1] = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truLibelleDossier"));
                strTempsDuSiteArg.strImprPS.szTabArg[2] = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "truCompteClient"));
                strTempsDuSiteArg.strImprPS.szTabArg[3] = szSautDePage;
                strTempsDuSiteArg.strImprPS.szPathPSOrigine = string.Concat(this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()), "gestion2");
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "EltFact.debdos";
                this.ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            }
        }

        /// <summary>
        /// Writes the closing fin_lst template from the global print folder, with an empty argument
        /// table, after all lines and totals.
        /// </summary>
        private void ImpressionFinListeEltFactTPFMFD(ref StruTempsDuSite strTempsDuSiteArg)
        {
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = this.ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS();
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "fin_lst";
            this.ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
        }

        /// <summary>
        /// Drives the control-break loop over rcdTempsADO. Nothing is printed when the recordset is
        /// empty, not even the headers or fin_lst. Before the loop, the break state is reset, the
        /// document header is printed, and the first row's keys are loaded before the first dossier
        /// header is printed. For each row: break test, totals and header if a level changed,
        /// detail line, accumulation into unbroken levels, then reloading keys and seeding new
        /// groups. At end of data every flag is raised so that all four totals are printed once.
        /// </summary>
        private void ImprimerEltFactTPFMFD(ref StruTempsDuSite strTempsDuSiteArg)
        {
            if (((_Recordset)strTempsDuSiteArg.rcdTempsADO).RecordCount > 0)
            {
                ((_Recordset)strTempsDuSiteArg.rcdTempsADO).MoveFirst();
                bool bFinDonnees = false;
                // These four calls must stay in this order. The keys need the reset state, and the
                // dossier header needs bEnteteDossier, which RazElementsGroupByEltFactTPFMFD sets.
                this.RazElementsGroupByEltFactTPFMFD(ref strTempsDuSiteArg);
                this.ImprimerDebutDocumentEltFactTPFMFD(ref strTempsDuSiteArg);
                this.InitCpteursFromEltFactTPFMFD(ref strTempsDuSiteArg);
                this.ImprimerEntetesEltFactTPFMFD(ref strTempsDuSiteArg);
                while (!bFinDonnees)
                {
                    if (!((_Recordset)strTempsDuSiteArg.rcdTempsADO).EOF)
                    {
                        // On the first row the keys were just loaded from that row, so no break is
                        // detected. Its flags are still set from the reset, so it is seeded into
                        // all four totals after printing.
                        if (this.bTestAjoutHeureDebFinFromEltFactTPFMFD(ref strTempsDuSiteArg))
                        {
                            this.ImprimerTotalEltFactTPFMFD(ref strTempsDuSiteArg);
                            this.ImprimerEntetesEltFactTPFMFD(ref strTempsDuSiteArg);
                        }
                        // The line is printed after the totals of the previous group, so its
                        // running gap has already been reset when it starts a new
                        // mission-millesime group.
                        this.ImprimerOneEnregEltFactTPFMFD(ref strTempsDuSiteArg);
                        // Accumulation comes before key reload on purpose; see
                        // CumulNbrHeuresFromEltFactTPFMFD for why this order prevents double
                        // counting.
                        this.CumulNbrHeuresFromEltFactTPFMFD(ref strTempsDuSiteArg);
                        this.InitCpteursFromEltFactTPFMFD(ref strTempsDuSiteArg);
                        ((_Recordset)strTempsDuSiteArg.rcdTempsADO).MoveNext();
                    }
                    else
                    {
                        // Raising every flag at EOF makes ImprimerTotalEltFactTPFMFD print the
                        // last mission-millesime, category and dossier totals and the grand total
                        // in one call.
                        this.SetTrueAllFlagsRuptEltFactTPFMFD(ref strTempsDuSiteArg);
                        this.ImprimerTotalEltFactTPFMFD(ref strTempsDuSiteArg);
                        bFinDonnees = true;
                    }
                }
                this.ImpressionFinListeEltFactTPFMFD(ref strTempsDuSiteArg);
            }
        }

        /// <summary>
        /// Entry point. It prepares the StruTempsDuSite, sets the PostScript destination under the
        /// temporary-files folder using the file name from the arguments, and loads the filter. It
        /// then opens the GI database, opens and prints the recordset, and closes the recordset,
        /// the database and the PostScript file in that order. If the check on the destination file
        /// then fails, a dialog reports that there is no data.
        /// </summary>
        public void LancerImpressionEltsFacturationTPFMFD(StruArg strArgArg)
        {
            // The structure is initialised before the application code, arguments and currency
            // decimals are set on it. The later query and formatting steps read these values.
            StruTempsDuSite struTempsDuSite = new StruTempsDuSite(this.ArgumentsDAO, this.ClassesDAO);
            struTempsDuSite.Initialize();
            struTempsDuSite.SetCodeAppliEleFactAndStruArg(strArgArg);
            struTempsDuSite.SetCodePaysAndDecimalesForMonnaie();
            // The destination is the temporary-files folder, given a trailing separator by
            // szRajouteAntiBarre, followed by vszFileNamePSFrm.
            string szPathFileNamePS = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
            szPathFileNamePS = string.Concat(szPathFileNamePS, struTempsDuSite.strArg.strArgTrait.vszFileNamePSFrm);
            // The folder is created before any template is written into it.
            this.ClassesDAO.CopyLibraries.CreerRepertoire(this.ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
            // The destination must be set before the first EcrireFichierPSTransforme call, because
            // every block is written to this path.
            struTempsDuSite.strImprPS.szPathFileNamePSDestination = szPathFileNamePS;
            AppliFiltrePrcp01 appliFiltrePrcp01 = new AppliFiltrePrcp01(this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // The filter supplies the report title choice, the page-break option and the printed
            // period.
            struTempsDuSite.strFiltrePrcp01 = appliFiltrePrcp01.GetStruFiltrePrcp01(ref this.ArgumentsDAO.strFiltrePrcp01);
            // The main query runs against the connection opened here, and that connection is
            // closed at the end of this method.
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(struTempsDuSite.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, default(EnumAffDialogException), default(EnumEndPrgException));
            this.OpenRecordSetEltFactTPFMFD(ref struTempsDuSite);
            this.ImprimerEltFactTPFMFD(ref struTempsDuSite);
            // The recordset is closed before the connection it was read from.
            this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(struTempsDuSite.rcdTempsADO);
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(struTempsDuSite.strArg.strTbaSql);
            // The PostScript output is closed only after everything has been written, so the file
            // check below sees the complete file.
            this.ClassesDAO.ImprFact01.FermerFichierPSTransforme(ref struTempsDuSite.strImprPS);
            // When bTesteExisteFichierTaille returns false for the destination file, as after an
            // empty recordset in which nothing was written, the user is told there is no data to
            // display.
            if (!this.ClassesDAO.Library.bTesteExisteFichierTaille(struTempsDuSite.strImprPS.szPathFileNamePSDestination, EnumAffDialogException.Yes, default(EnumFileNameLog)))
            {
                string szMessage = "Aucune donnée à afficher.";
                this.ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Impression Eléments de facturation");
            }
        }
    }
}
