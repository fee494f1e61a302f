/*
 * Builds a billing journal that spreads the pre-tax amount of each invoice line across category
 * columns. The result is either a PostScript listing or rows in a temporary table. Both public
 * entry points build a StruTempsDuSite state, load the filter, count the columns, open the
 * database and run one query, then walk the recordset in a control-break loop keyed on invoice and
 * billing group. For each record the VAT, TTC and category are worked out first and the previous
 * keys are compared with the current row. Finished subtotals are then printed or stored, and only
 * after that is the record added to the invoice, group and general totals. Every method passes the
 * same state by reference, so flags, keys and totals set in one step are read by the next.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using CalneLia.Billing;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.FileCopier;
using System;
using ADODB;

namespace BillingDAO.EtatsGI2Priberel
{
    //*******************************************************************************
    public class TempsDuSite08
    //*******************************************************************************
    {

        //*******************************************************************************
        private ArgumentsDAO ArgumentsDAO { get; set; }
        //*******************************************************************************
        private ClassesDAO ClassesDAO { get; set; }
        //*******************************************************************************
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        //*******************************************************************************


        //*******************************************************************************
        public TempsDuSite08(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        //*******************************************************************************
        {
            //___________________________________________________________________________
            ArgumentsDAO = myArgumentsDAO;
            // Both holders are kept for the whole life of the object. Every database, print and
            // lookup helper below is reached through ClassesDAO, and the status line and stored
            // filter through ArgumentsDAO, so both must be ready before any public method is
            // called.
            ClassesDAO = myClassesDAO;
            // The query helper is built from the same argument and class holders as this object,
            // so both work on the same context.
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            //___________________________________________________________________________
        }


        //*************************************************************************************
        public void CalcNbreElementsTableau(ref StruTempsDuSite strTempsDuSiteArg)
        //*************************************************************************************
        {
            //_____________________________________________________________________________________
            int lCpteur = 0;
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaFOFrm)
            { lCpteur = lCpteur + 1; }
            // The order of these flags is the column order of the listing.
            // szEnteteTableauToutesColonnes, szContenuLigneFactureImpr and
            // AjouterOneEnregTempJournalFacturation must keep the same sequence, or headers and
            // amounts go out of line.
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaACFrm)
            { lCpteur = lCpteur + 1; }
            // Each test adds one column for one selected category. The flags are independent, so
            // any mix of the twenty categories can be chosen, and the count grows by one per
            // selected flag wherever it sits in the list.
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRAFrm)
            { lCpteur = lCpteur + 1; }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaTPFrm)
            { lCpteur = lCpteur + 1; }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaLIFrm)
            { lCpteur = lCpteur + 1; }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaBUFrm)
            { lCpteur = lCpteur + 1; }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaFDFrm)
            { lCpteur = lCpteur + 1; }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaFMFrm)
            { lCpteur = lCpteur + 1; }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaCOFrm)
            { lCpteur = lCpteur + 1; }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRCFrm)
            { lCpteur = lCpteur + 1; }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRFFrm)
            { lCpteur = lCpteur + 1; }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaPRFrm)
            { lCpteur = lCpteur + 1; }
            // The combined codes such as ACFO and RAFO are columns of their own. Each has its own
            // flag, header label lookup and total field, so adding a category means adding it to
            // every parallel list in the same position.
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaACFOFrm)
            { lCpteur = lCpteur + 1; }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRAFOFrm)
            { lCpteur = lCpteur + 1; }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaANFrm)
            { lCpteur = lCpteur + 1; }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaFOACFrm)
            { lCpteur = lCpteur + 1; }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaACBUFrm)
            { lCpteur = lCpteur + 1; }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaACLIFrm)
            { lCpteur = lCpteur + 1; }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRABUFrm)
            { lCpteur = lCpteur + 1; }
            // Twenty flags are tested, so the final count runs from 1 to 21. For example, FO, AC
            // and RA selected alone give 3 here, then 4 once the Autres column is added below.
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRALIFrm)
            { lCpteur = lCpteur + 1; }
            //_____________________________________________________________________________________
            strTempsDuSiteArg.strRuptTempsDuSite.lNbElementsJoDeFac = lCpteur + 1; //+ 1 for Autre

            //_____________________________________________________________________________________
        }

        //*************************************************************************************
        private string szEnteteTableauUneColonne(ref StruTempsDuSite strTempsDuSiteArg,
                                                 string szCatArg)
        //*************************************************************************************
        {
            //_____________________________________________________________________________________
            string szLibelleCategorieTmp;
            // A new table object is built on each call, so nothing found for one category code
            // carries over into the lookup of the next code.
            TableCategorieFamille tbeCategorieFamilleTmp = new TableCategorieFamille();
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            tbeCategorieFamilleTmp.vszCafCodeCategorie = szCatArg;
            // The return value is ignored. If the code is not found, the label is whatever the
            // lookup leaves in the table object, shown through szNullVide, so a null label shows
            // as "()".
            ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strTempsDuSiteArg.strArg,
                                                                               tbeCategorieFamilleTmp);
            // Each label is wrapped in parentheses because the header is sent as a sequence of
            // PostScript string literals, one per column.
            szLibelleCategorieTmp = "(" + ClassesDAO.CopyLibrary.szNullVide(tbeCategorieFamilleTmp.vszCafLibelleCategorie) + ")";
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            return szLibelleCategorieTmp;
            //_____________________________________________________________________________________
        }

        //*************************************************************************************
        private string szEnteteTableauToutesColonnes(ref StruTempsDuSite strTempsDuSiteArg)
        //*************************************************************************************
        {
            //_____________________________________________________________________________________
            string szLibelleCategorieTmp = "";
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaFOFrm)
            { szLibelleCategorieTmp = szLibelleCategorieTmp + szEnteteTableauUneColonne(ref strTempsDuSiteArg, "FO"); }
            // The codes passed here must be the same codes that AddCpteursOneSousTotalListeJoDeFac
            // matches on. Otherwise a header label would sit above the total of a different
            // category.
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaACFrm)
            { szLibelleCategorieTmp = szLibelleCategorieTmp + szEnteteTableauUneColonne(ref strTempsDuSiteArg, "AC"); }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRAFrm)
            { szLibelleCategorieTmp = szLibelleCategorieTmp + szEnteteTableauUneColonne(ref strTempsDuSiteArg, "RA"); }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaTPFrm)
            { szLibelleCategorieTmp = szLibelleCategorieTmp + szEnteteTableauUneColonne(ref strTempsDuSiteArg, "TP"); }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaLIFrm)
            { szLibelleCategorieTmp = szLibelleCategorieTmp + szEnteteTableauUneColonne(ref strTempsDuSiteArg, "LI"); }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaBUFrm)
            { szLibelleCategorieTmp = szLibelleCategorieTmp + szEnteteTableauUneColonne(ref strTempsDuSiteArg, "BU"); }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaFDFrm)
            { szLibelleCategorieTmp = szLibelleCategorieTmp + szEnteteTableauUneColonne(ref strTempsDuSiteArg, "FD"); }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaFMFrm)
            { szLibelleCategorieTmp = szLibelleCategorieTmp + szEnteteTableauUneColonne(ref strTempsDuSiteArg, "FM"); }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaCOFrm)
            { szLibelleCategorieTmp = szLibelleCategorieTmp + szEnteteTableauUneColonne(ref strTempsDuSiteArg, "CO"); }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRCFrm)
            { szLibelleCategorieTmp = szLibelleCategorieTmp + szEnteteTableauUneColonne(ref strTempsDuSiteArg, "RC"); }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRFFrm)
            { szLibelleCategorieTmp = szLibelleCategorieTmp + szEnteteTableauUneColonne(ref strTempsDuSiteArg, "RF"); }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaPRFrm)
            { szLibelleCategorieTmp = szLibelleCategorieTmp + szEnteteTableauUneColonne(ref strTempsDuSiteArg, "PR"); }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaACFOFrm)
            { szLibelleCategorieTmp = szLibelleCategorieTmp + szEnteteTableauUneColonne(ref strTempsDuSiteArg, "ACFO"); }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRAFOFrm)
            { szLibelleCategorieTmp = szLibelleCategorieTmp + szEnteteTableauUneColonne(ref strTempsDuSiteArg, "RAFO"); }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaANFrm)
            { szLibelleCategorieTmp = szLibelleCategorieTmp + szEnteteTableauUneColonne(ref strTempsDuSiteArg, "AN"); }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaFOACFrm)
            { szLibelleCategorieTmp = szLibelleCategorieTmp + szEnteteTableauUneColonne(ref strTempsDuSiteArg, "FOAC"); }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaACBUFrm)
            { szLibelleCategorieTmp = szLibelleCategorieTmp + szEnteteTableauUneColonne(ref strTempsDuSiteArg, "ACBU"); }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaACLIFrm)
            { szLibelleCategorieTmp = szLibelleCategorieTmp + szEnteteTableauUneColonne(ref strTempsDuSiteArg, "ACLI"); }
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRABUFrm)
            { szLibelleCategorieTmp = szLibelleCategorieTmp + szEnteteTableauUneColonne(ref strTempsDuSiteArg, "RABU"); }
            // The result is the selected labels joined with no separator, for example two
            // bracketed labels when FO and AC are selected. With no category selected it is empty,
            // and the header then holds only the Autres label and the table suffix added by the
            // caller.
            if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRALIFrm)
            { szLibelleCategorieTmp = szLibelleCategorieTmp + szEnteteTableauUneColonne(ref strTempsDuSiteArg, "RALI"); }
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            return szLibelleCategorieTmp; ;
            //_____________________________________________________________________________________
        }

        //*************************************************************************************
        private string szLibelleFactureClient(ref StruTempsDuSite strTempsDuSiteArg)
        //*************************************************************************************
        {
            //_____________________________________________________________________________________
            string szLibelleFactureClientTmp = "";
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            if (ClassesDAO.CopyLibrary.szNullVide(
                                    ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                                                        strTempsDuSiteArg.rcdTempsADO, "facEtat")) == "H")
            {
                // For state H, the fixed text PHF takes the place of the piece number. The same
                // state letter makes CalcMontantTVAListeJoDeFac file the line under PR with no
                // VAT, and the query drops such invoices unless they are asked for.
                szLibelleFactureClientTmp += "PHF";
            }
            else
            {
                // A null piece number becomes an empty string through szNullVide, so the label
                // then starts directly with the lock mark or the client names.
                szLibelleFactureClientTmp += ClassesDAO.CopyLibrary.szNullVide(
                                         ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                                                     strTempsDuSiteArg.rcdTempsADO, "facNumeroPiece"));
            }
            // The client part joins the file name, company name and file code through
            // szRenvChaineWith3Chaines. InitCpteursFromListeJoDeFac builds vszLibelleDossier from
            // the same three columns, so the printed label and the stored file label carry the
            // same text.
            string Tmp = ClassesDAO.Library.szRenvChaineWith3Chaines(
                            ClassesDAO.CopyLibrary.szNullVide(
                                ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosNomDossier")),
                            ClassesDAO.CopyLibrary.szNullVide(
                                     ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosRaisonSociale")),
                            ClassesDAO.CopyLibrary.szNullVide(
                                     ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosCodeDossier")));
            // The lock column is read as an integer and turned into a boolean by
            // bRenvBooleanWithInteger, the same conversion that is used for facAcompte when the
            // category is chosen.
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                          ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "facVerrouillee")))
            {
                // Trim removes the leading spaces. The "(Ver)" mark and the client names are
                // therefore joined straight after the piece number, for example "F12(Ver) name".
                szLibelleFactureClientTmp += Strings.Trim(" (Ver) " + Tmp);
            }
            else
            {
                // Here the two added spaces are trimmed away along with any outer spaces of the
                // names. The names therefore follow the piece number with no separator: for piece
                // F12 the label starts F12 and the names come right after it.
                szLibelleFactureClientTmp += Strings.Trim("  " + Tmp);
            }
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            return szLibelleFactureClientTmp;
            //_____________________________________________________________________________________
        }

        //*************************************************************************************
        private string szUnEltLigneFactureImpr(ref StruTempsDuSite strTempsDuSiteArg,
                                               bool bCatArg,
                                               ref double lfVarArg,
                                               ref string szChaineArg)
        //*************************************************************************************
        {
            //_____________________________________________________________________________________
            string szChaineTmp;
            // When the column is not selected, szChaineTmp stays empty and the caller's string
            // comes back unchanged. The column is then absent from the line rather than printed as
            // an empty cell.
            szChaineTmp = "";
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            if (bCatArg)
            {
                // A zero amount gives an empty cell " () " so the column count of the line stays
                // fixed. A non-zero amount is formatted with the currency's decimals.
                if (lfVarArg != 0)
                {
                    // The amount is only read here. The ref passes a field of the caller's total
                    // structure directly. The cell is the amount formatted by szMoneyRounded with
                    // the currency's decimal count, wrapped in parentheses with a space on each
                    // side so neighbouring cells stay apart.
                    szChaineTmp = szChaineTmp + " (" + ClassesDAO.Library.szMoneyRounded(lfVarArg, true, true,
                                                       strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null) + ") ";
                }
                else
                { szChaineTmp = " () "; }
            }
            //_____________________________________________________________________________________
            return szChaineArg + szChaineTmp;
            //_____________________________________________________________________________________
        }

        //***********************************************************************************************
        private string szContenuLigneFactureImpr(ref StruTempsDuSite strTempsDuSiteArg,
                                                 ref StruTotauxTempsDuSite strTotalArg,
                                                 string szNomPsArg,
                                                 string szDebutLigneArg)
        //***********************************************************************************************
        {
            //_____________________________________________________________________________________
            string szChaineTmp;
            // The line starts with szDebutLigneArg. It is empty for invoice and group lines and
            // holds a bracketed totals label for the general total. Each call below appends at
            // most one cell.
            szChaineTmp = szDebutLigneArg;
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                                                  strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaFOFrm,
                                                  ref strTotalArg.lfTotHTFO,
                                                  ref szChaineTmp);
            // Cells are appended in the same order as the header and the column count, one call
            // per category. Each call returns the string so far plus its cell, or the string
            // unchanged when that category is not selected.
            szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                                                  strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaACFrm,
                                                  ref strTotalArg.lfTotHTAC,
                                                  ref szChaineTmp);
            szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                                                  strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRAFrm,
                                                  ref strTotalArg.lfTotHTRA,
                                                  ref szChaineTmp);
            szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                                                  strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaTPFrm,
                                                  ref strTotalArg.lfTotHTTP,
                                                  ref szChaineTmp);
            szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                                                  strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaLIFrm,
                                                  ref strTotalArg.lfTotHTLI,
                                                  ref szChaineTmp);
            szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                                                  strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaBUFrm,
                                                  ref strTotalArg.lfTotHTBU,
                                                  ref szChaineTmp);
            szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                                                  strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaFDFrm,
                                                  ref strTotalArg.lfTotHTFD,
                                                  ref szChaineTmp);
            szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                                                  strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaFMFrm,
                                                  ref strTotalArg.lfTotHTFM,
                                                  ref szChaineTmp);
            szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                                                  strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaCOFrm,
                                                  ref strTotalArg.lfTotHTCO,
                                                  ref szChaineTmp);
            szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                                                  strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRCFrm,
                                                  ref strTotalArg.lfTotHTRC,
                                                  ref szChaineTmp);
            szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                                                  strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRFFrm,
                                                  ref strTotalArg.lfTotHTRF,
                                                  ref szChaineTmp);
            szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                                                  strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaPRFrm,
                                                  ref strTotalArg.lfTotHTPR,
                                                  ref szChaineTmp);
            szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                                                  strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaACFOFrm,
                                                  ref strTotalArg.lfTotHTACFO,
                                                  ref szChaineTmp);
            szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                                                  strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRAFOFrm,
                                                  ref strTotalArg.lfTotHTRAFO,
                                                  ref szChaineTmp);
            szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                                                  strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaANFrm,
                                                  ref strTotalArg.lfTotHTAN,
                                                  ref szChaineTmp);
            szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                                                  strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaFOACFrm,
                                                  ref strTotalArg.lfTotHTFOAC,
                                                  ref szChaineTmp);
            szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                                                  strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaACBUFrm,
                                                  ref strTotalArg.lfTotHTACBU,
                                                  ref szChaineTmp);
            szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                                                  strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaACLIFrm,
                                                  ref strTotalArg.lfTotHTACLI,
                                                  ref szChaineTmp);
            szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                                                  strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRABUFrm,
                                                  ref strTotalArg.lfTotHTRABU,
                                                  ref szChaineTmp);
            // Trace with FO and AC selected, so lNbElementsJoDeFac is 3. The line gets two
            // category cells, then Autres and HT below, then VAT and TTC because 3 is at most 4.
            // That makes six cells, followed by the procedure name with suffix 3.
            szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                                                  strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRALIFrm,
                                                  ref strTotalArg.lfTotHTRALI,
                                                  ref szChaineTmp);
            // Autres and the HT total are always printed, whatever filters are chosen. That is why
            // CalcNbreElementsTableau counts one column on top of the selected ones.
            szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                                                  true,
                                                  ref strTotalArg.lfTotHTAutres,
                                                  ref szChaineTmp);

            // The HT cell is added whatever the selection. With no category selected, the line
            // holds Autres, HT, VAT and TTC, which is four cells, and the suffix is 1.
            szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                                                  true,
                                                  ref strTotalArg.lfLfaMontantHTTot,
                                                  ref szChaineTmp);
            // VAT and TTC fit only in narrow tables. With five or more data columns (four selected
            // categories plus Autres) they are left out, and the PostScript procedure for that
            // width must expect that many strings.
            if (strTempsDuSiteArg.strRuptTempsDuSite.lNbElementsJoDeFac <= 4)
            {
                // The VAT cell shows the level's summed VAT. Each line's VAT is rounded before it
                // is summed, so this total can differ by a few units of the last decimal from VAT
                // worked out once on the HT total.
                szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                          true,
                          ref strTotalArg.lfLfaMontantTVATot,
                          ref szChaineTmp);
                // TTC is summed from each line's HT plus its rounded VAT, so at every level the
                // TTC shown equals HT plus the VAT shown.
                szChaineTmp = szUnEltLigneFactureImpr(ref strTempsDuSiteArg,
                          true,
                          ref strTotalArg.lfLfaMontantTTCTot,
                          ref szChaineTmp);
            }
            // The PostScript procedure name takes the column count as a suffix and closes the
            // line, so one line of listing is one procedure call with its string arguments before
            // it.
            szChaineTmp = szChaineTmp + szNomPsArg
                                          + Convert.ToString(strTempsDuSiteArg.strRuptTempsDuSite.lNbElementsJoDeFac)
                                          + "\r\n";
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            return szChaineTmp;
            //_____________________________________________________________________________________
        }

        //*************************************************************************************
        private string szRenvQryWhereListeJoDeFac(ref StruTempsDuSite strTempsDuSiteArg)
        //*************************************************************************************
        {
            //_____________________________________________________________________________________
            string szQryWhereTmp = "";
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            szQryWhereTmp = ClassesDAO.Library.szAjoutFieldDateClauseWhere(
                       szQryWhereTmp,
                       "Dos01.dosDateCloture",
                       strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vDateCloture002,
                       "=", true, true);
            // Each helper receives the clause built so far and returns it with one more term. The
            // order of these calls is therefore the order of the terms in the WHERE text.
            szQryWhereTmp = ClassesDAO.Library.szAjoutFieldStringClauseWhere(
                       szQryWhereTmp,
                       "Dos01.dosResponsableDossier",
                       strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosResponsableDossier01,
                       "=", true, true);
            // This term matches the mission of each invoice line, not the invoice itself. An
            // invoice whose lines belong to several missions can therefore appear with only part
            // of its lines and part of its amount.
            szQryWhereTmp = ClassesDAO.Library.szAjoutFieldStringClauseWhere(
                       szQryWhereTmp,
                       "Mis01.misResponsableMission",
                       strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeResponsableMission01,
                       "=", true, true);
            // The filter's entity code is compared with the billing group's entity code.
            // ImprimerDebutDocumentListeJoDeFac looks up the same filter value to put the entity
            // name in the document header.
            szQryWhereTmp = ClassesDAO.Library.szAjoutFieldStringClauseWhere(
                       szQryWhereTmp,
                       "Grp01.grpCodeEntite",
                       strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm,
                       "=", true, true);
            // Value 2 filters on one billing group and 3 on a range of groups. Any other value
            // applies no group filter. Inside the range, each bound is optional, so a range with
            // only a start is open at the end.
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact)
            {
                case 2:

                    // When bTesteIsNull reports the code as missing, case 2 adds no term, and the
                    // listing then covers every group.
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation))
                    {
                        // AND is inserted only when a term is really added, so an unused bound
                        // leaves no dangling AND.
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereTmp);
                        // The code is made into an SQL literal by szRenvChaineSQL and compared for
                        // equality with the group code of each row.
                        szQryWhereTmp = szQryWhereTmp + "Grp01.grpCodeGroupe = "
                                      + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation, false);
                    }
                    break;
                // For example, a start code alone yields only the >= term and an end code alone
                // only the <= term. Both together yield two terms joined by AND, which makes a
                // closed range.
                case 3:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(
                               strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereTmp);
                        szQryWhereTmp = szQryWhereTmp + "Grp01.grpCodeGroupe >="
                                      + Strings.Space(1)
                                      + ClassesDAO.Library.szRenvChaineSQL(
                                                   strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb, false);
                    }
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(
                               strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereTmp);
                        szQryWhereTmp = szQryWhereTmp + "Grp01.grpCodeGroupe <="
                                      + Strings.Space(1)
                                      + ClassesDAO.Library.szRenvChaineSQL(
                                                   strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin, false);
                    }
                    break;
            }

            // Same choices as for groups: 2 means one client file, 3 means a range with optional
            // bounds, anything else means no filter.
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier)
            {
                // The file filter applies to Dos01, the invoice's own file. It does not apply to
                // Dos02, the entity that owns the billing group.
                case 2:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(
                               strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereTmp);
                        szQryWhereTmp = szQryWhereTmp + "Dos01.dosCodeDossier = "
                                      + ClassesDAO.Library.szRenvChaineSQL(
                                                   strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier, false);
                    }
                    break;
                case 3:
                    // The range bounds are tested one by one, as for groups, so either side of the
                    // range may be left open.
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(
                               strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereTmp);
                        szQryWhereTmp = szQryWhereTmp + "Dos01.dosCodeDossier >="
                                      + Strings.Space(1)
                                      + ClassesDAO.Library.szRenvChaineSQL(
                                                   strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb, false);
                    }
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(
                               strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereTmp);
                        szQryWhereTmp = szQryWhereTmp + "Dos01.dosCodeDossier <="
                                      + Strings.Space(1)
                                      + ClassesDAO.Library.szRenvChaineSQL(
                                                    strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin, false);
                    }
                    break;
            }

            // Both dates are inclusive. An empty bound adds no condition, which leaves the period
            // open on that side.
            szQryWhereTmp = ClassesDAO.Library.szAjoutFieldDateClauseWhere(
                                szQryWhereTmp,
                                "Fac01.facDate",
                                strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut,
                                ">=", true, true);

            szQryWhereTmp = ClassesDAO.Library.szAjoutFieldDateClauseWhere(
                                szQryWhereTmp,
                                "Fac01.facDate",
                                strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin,
                                "<=", true, true);
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            if (strTempsDuSiteArg.strFiltrePrcp01.strSelEleFact.bAvecFacturesPHFFrm == false)
            {
                // State H marks PHF invoices. When the option is on, this term is left out and
                // those invoices pass through. They are then labelled PHF and totalled under PR.
                szQryWhereTmp = ClassesDAO.Library.szAjoutFieldStringClauseWhere(
                              szQryWhereTmp,
                              "Fac01.facEtat",
                              "H",
                              "<>", true, true);
            }

            // Deposit invoices are left out unless asked for. When they are included,
            // CalcMontantTVAListeJoDeFac files them under AC with no VAT.
            if (strTempsDuSiteArg.strFiltrePrcp01.strSelEleFact.bAvecFacturesAcompteFrm == false)
            {
                // Deposits that pass the filter share the lfTotHTAC total with real lines of
                // category AC, because both arrive in AddCpteursOneSousTotalListeJoDeFac with the
                // code AC.
                szQryWhereTmp = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(
                              szQryWhereTmp,
                              "Fac01.facAcompte",
                              false,
                              "=", true);
            }

            // Value 1 keeps only files that are not archived and 2 keeps only archived files. Any
            // other value keeps both.
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive)
            {
                // The archive filter reads Dos01, the invoice's own file. The entity file Dos02
                // has no archive test.
                case 1:
                    //Non archive
                    szQryWhereTmp = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(
                                  szQryWhereTmp,
                                  "Dos01.dosArchive",
                                  false,
                                  "=", true);
                    break;
                case 2:
                    //archive
                    szQryWhereTmp = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(
                                  szQryWhereTmp,
                                  "Dos01.dosArchive",
                                  true,
                                  "=", true);
                    break;
            }
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            return szQryWhereTmp;
            //_____________________________________________________________________________________
        }

        //*************************************************************************************
        private string szRenvOrderByListeJoDeFac(ref StruTempsDuSite strTempsDuSiteArg)
        //*************************************************************************************
        {
            //_____________________________________________________________________________________
            return " " + "Order By Grp01.grpCodeGroupe, Lfa01.lfaNoEnregFac";
            //_____________________________________________________________________________________
        }



        //*******************************************************************************
        public void OpenRecordSetListeJoDeFac(ref StruTempsDuSite strTempsDuSiteArg)
        //*******************************************************************************
        {
            //_____________________________________________________________________________________
            string szQryFromTmp;
            string szQryWhereRechTmp;
            string szQryOrderByRechTmp;
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            szQryFromTmp = "Select Grp01.grpCodeGroupe, Grp01.grpLibelle, Dos01.dosCodeDossier, Caf01.cafCodeCategorie, ";
            // Every field name that this class later reads from rcdTempsADO is in this select
            // list. Reading a new column elsewhere means adding it here as well.
            szQryFromTmp = szQryFromTmp + "Lfa01.lfaMontant, Lfa01.lfaTauxTVA, Dos01.dosNomDossier, Dos01.dosRaisonSociale, ";
            szQryFromTmp = szQryFromTmp + "Fac01.facNumeroPiece, Fac01.facVerrouillee, Fac01.facEtat, Fac01.facDate, ";
            szQryFromTmp = szQryFromTmp + "Lfa01.lfaNoEnregFac, Fac01.facNoEnreg, Fac01.facAcompte, ";
            // The three entity aliases are what InitCpteursFromListeJoDeFac reads to fill
            // vszCodeEntite and vszLibelleEntite.
            szQryFromTmp = szQryFromTmp + "Dos02.dosNomDossier As dosNomDossierEntite, ";
            szQryFromTmp = szQryFromTmp + "Dos02.dosRaisonSociale As dosRaisonSocialeEntite, ";
            szQryFromTmp = szQryFromTmp + "Dos02.dosCodeDossier As dosCodeDossierEntite";
            // LignesFactures drives the query, so each row is one invoice line. An invoice appears
            // as many times as it has lines.
            szQryFromTmp = szQryFromTmp + " FROM LignesFactures As Lfa01 ";
            // Left join, so lines with no category row are still kept. Their cafCodeCategorie is
            // null, which becomes an empty code and is counted under Autres.
            szQryFromTmp = szQryFromTmp
                           + " Left Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Lfa01.lfaNoEnregCaf) ";
            // Inner joins drop any line whose mission, invoice, group or file row is missing, so
            // such a line reaches no total.
            szQryFromTmp = szQryFromTmp
                           + " INNER JOIN Missions As Mis01 ON (Mis01.misNoEnreg = Lfa01.lfaNoEnregMis) ";
            szQryFromTmp = szQryFromTmp
                           + " Inner Join Factures As Fac01 On (Fac01.facNoEnreg = Lfa01.lfaNoEnregFac) ";
            // The billing group comes from the viewGroupes01 view, joined on the group record
            // number stored on the invoice.
            szQryFromTmp = szQryFromTmp
                           + " INNER JOIN viewGroupes01 As Grp01 ON (Grp01.grpNoEnreg = Fac01.facNoEnregGrp) ";
            szQryFromTmp = szQryFromTmp
                           + " INNER JOIN Dossiers As Dos01 On (Dos01.dosNoEnreg = Fac01.facNoEnregDos) ";
            // Dos02 is the file that owns the billing group (the entity). It is read under aliased
            // column names so it does not clash with the invoice's own Dos01 columns.
            szQryFromTmp = szQryFromTmp
                           + " INNER JOIN Dossiers As Dos02 On (Dos02.dosNoEnreg = Grp01.grpNoEnregDos) ";
            // The WHERE text comes back without its keyword. An empty result means there is no
            // condition at all.
            szQryWhereRechTmp = szRenvQryWhereListeJoDeFac(ref strTempsDuSiteArg);
            // Without conditions the WHERE keyword is left out entirely, so the ORDER BY follows
            // the joins directly.
            if (Strings.Len(szQryWhereRechTmp) > 0)
            {
                szQryFromTmp = szQryFromTmp + Strings.Space(1) + "Where" + Strings.Space(1) + szQryWhereRechTmp;
            }
            // Rows are ordered by group code, then by invoice record number. This keeps the lines
            // of one invoice together and the invoices of one group together. The break tests
            // depend on that, since they compare each row only with the row before it.
            szQryOrderByRechTmp = szRenvOrderByListeJoDeFac(ref strTempsDuSiteArg);
            szQryFromTmp = szQryFromTmp + szQryOrderByRechTmp;
            // The recordset is kept in rcdTempsADO of the shared state, where both walking loops
            // read it.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTempsDuSiteArg.rcdTempsADO, szQryFromTmp, strTempsDuSiteArg.strArg);
            //_____________________________________________________________________________________
        }

        //*******************************************************************************
        private void CalcMontantTVAListeJoDeFac(ref StruTempsDuSite strTempsDuSiteArg)
        //*******************************************************************************
        {
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            if (ClassesDAO.CopyLibrary.szNullVide(
                                    ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                                                        strTempsDuSiteArg.rcdTempsADO, "facEtat")) == "H")
            {
                // A line of a PHF invoice is filed under PR with no VAT, whatever its own category
                // row says.
                strTempsDuSiteArg.strRuptTempsDuSite.szCatLigJoDeFac = "PR";
                strTempsDuSiteArg.strRuptTempsDuSite.lfMontantTVA = 0;
            }
            else
            {
                // Deposit status is tested only when the invoice is not PHF, so a PHF deposit
                // invoice is filed under PR and not AC.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                                    ClassesDAO.LibraryBdd.vlNullValueDbADODB(
                                                        strTempsDuSiteArg.rcdTempsADO, "facAcompte")))
                {
                    // A deposit line is filed under AC with no VAT, whatever its own category is.
                    strTempsDuSiteArg.strRuptTempsDuSite.szCatLigJoDeFac = "AC";
                    strTempsDuSiteArg.strRuptTempsDuSite.lfMontantTVA = 0;
                }
                else
                {
                    // VAT is the line's pre-tax amount times the rate, over 100, rounded to the
                    // currency's decimals. For example, 125.50 at a rate of 20 gives 25.10. A null
                    // amount or rate counts as zero.
                    strTempsDuSiteArg.strRuptTempsDuSite.lfMontantTVA = ClassesDAO.Library.lfMoneyRounded(
                                      ClassesDAO.CopyLibrary.lfNullZero(
                                        ClassesDAO.LibraryBdd.vlfNullValueDbADODB(
                                                        strTempsDuSiteArg.rcdTempsADO, "lfaMontant"))
                                      * ClassesDAO.CopyLibrary.lfNullZero(
                                          ClassesDAO.LibraryBdd.vlfNullValueDbADODB(
                                                        strTempsDuSiteArg.rcdTempsADO, "lfaTauxTVA")) / 100,
                                      strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie);
                    // A real line of category PR is mapped to an empty code, so it is totalled
                    // under Autres and never mixed with the PR column, which here holds PHF
                    // invoices.
                    if (ClassesDAO.CopyLibrary.szNullVide(
                                    ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                                                        strTempsDuSiteArg.rcdTempsADO, "cafCodeCategorie")) == "PR")
                    {
                        // Example: a real PR line of 50 is added to Autres, while a line of 50 on
                        // a PHF invoice is added to PR.
                        strTempsDuSiteArg.strRuptTempsDuSite.szCatLigJoDeFac = "";
                    }
                    else
                    {
                        // Any code outside the twenty handled in
                        // AddCpteursOneSousTotalListeJoDeFac, and the empty code of a line with no
                        // category row, end in its default branch and so in Autres.
                        strTempsDuSiteArg.strRuptTempsDuSite.szCatLigJoDeFac = ClassesDAO.CopyLibrary.szNullVide(
                                    ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                                                        strTempsDuSiteArg.rcdTempsADO, "cafCodeCategorie"));
                    }
                }
            }

            // TTC is worked out after each branch, so for PHF and deposit invoices it equals the
            // pre-tax amount. For example, 300 HT with 0 VAT gives 300 TTC.
            strTempsDuSiteArg.strRuptTempsDuSite.lfMontantTTC = strTempsDuSiteArg.strRuptTempsDuSite.lfMontantTVA
                                                              + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(
                                                                                                  strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
            //_____________________________________________________________________________________
        }

        //*******************************************************************************
        private void AddCpteursOneSousTotalListeJoDeFac(ref StruTotauxTempsDuSite strTotauxTempsDuSiteArg,
                                                        ref StruTempsDuSite strTempsDuSiteArg)
        //*******************************************************************************
        {
            // Autre starts true. A selected known category clears it, and the default branch
            // clears it after adding to Autres itself. The test after the switch therefore adds to
            // Autres only for a known category whose column is hidden.
            bool Autre = true;

            //_____________________________________________________________________________________
            switch (strTempsDuSiteArg.strRuptTempsDuSite.szCatLigJoDeFac)
            {
                // For every known category the per-category total always grows, even when its
                // column is not selected. Autre stays true in that case, so the same amount also
                // goes to Autres. A category that is not printed therefore still adds up inside
                // the Autres column.
                case "FO":
                    // Example with FO not selected and a line of 80: lfTotHTFO and lfTotHTAutres
                    // each grow by 80, and HT grows by 80. The printed line shows those 80 under
                    // Autres.
                    if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaFOFrm)
                    {
                        Autre = false;
                    }
                    strTotauxTempsDuSiteArg.lfTotHTFO = strTotauxTempsDuSiteArg.lfTotHTFO
                                                      + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
                    break;
                case "AC":
                    if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaACFrm)
                    {
                        Autre = false;
                    }
                    strTotauxTempsDuSiteArg.lfTotHTAC = strTotauxTempsDuSiteArg.lfTotHTAC
                                                     + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
                    break;
                case "RA":
                    if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRAFrm)
                    {
                        Autre = false;
                    }
                    strTotauxTempsDuSiteArg.lfTotHTRA = strTotauxTempsDuSiteArg.lfTotHTRA
                                                      + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
                    break;
                case "TP":
                    if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaTPFrm)
                    {
                        Autre = false;
                    }
                    strTotauxTempsDuSiteArg.lfTotHTTP = strTotauxTempsDuSiteArg.lfTotHTTP
                                                      + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
                    break;
                case "LI":
                    if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaLIFrm)
                    {
                        Autre = false;
                    }
                    strTotauxTempsDuSiteArg.lfTotHTLI = strTotauxTempsDuSiteArg.lfTotHTLI
                                                      + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
                    break;
                case "BU":
                    if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaBUFrm)
                    {
                        Autre = false;
                    }
                    strTotauxTempsDuSiteArg.lfTotHTBU = strTotauxTempsDuSiteArg.lfTotHTBU
                                                      + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
                    break;
                case "FD":
                    if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaFDFrm)
                    {
                        Autre = false;
                    }
                    strTotauxTempsDuSiteArg.lfTotHTFD = strTotauxTempsDuSiteArg.lfTotHTFD
                                                      + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
                    break;
                case "FM":
                    if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaFMFrm)
                    {
                        Autre = false;
                    }
                    strTotauxTempsDuSiteArg.lfTotHTFM = strTotauxTempsDuSiteArg.lfTotHTFM
                                                      + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
                    break;
                case "CO":
                    if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaCOFrm)
                    {
                        Autre = false;
                    }
                    strTotauxTempsDuSiteArg.lfTotHTCO = strTotauxTempsDuSiteArg.lfTotHTCO
                                                     + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
                    break;
                case "RC":
                    if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRCFrm)
                    {
                        Autre = false;
                    }
                    strTotauxTempsDuSiteArg.lfTotHTRC = strTotauxTempsDuSiteArg.lfTotHTRC
                                                     + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
                    break;
                case "RF":
                    if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRFFrm)
                    {
                        Autre = false;
                    }
                    strTotauxTempsDuSiteArg.lfTotHTRF = strTotauxTempsDuSiteArg.lfTotHTRF
                                                     + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
                    break;
                // Only lines of PHF invoices reach this case, because real PR lines were given an
                // empty code in CalcMontantTVAListeJoDeFac.
                case "PR":
                    if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaPRFrm)
                    {
                        Autre = false;
                    }
                    strTotauxTempsDuSiteArg.lfTotHTPR = strTotauxTempsDuSiteArg.lfTotHTPR
                                                       + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
                    break;
                case "ACFO":
                    if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaACFOFrm)
                    {
                        Autre = false;
                    }
                    strTotauxTempsDuSiteArg.lfTotHTACFO = strTotauxTempsDuSiteArg.lfTotHTACFO
                                                      + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
                    break;
                case "RAFO":
                    if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRAFOFrm)
                    {
                        Autre = false;
                    }
                    strTotauxTempsDuSiteArg.lfTotHTRAFO = strTotauxTempsDuSiteArg.lfTotHTRAFO
                                                      + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
                    break;
                case "AN":
                    if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaANFrm)
                    {
                        Autre = false;
                    }
                    strTotauxTempsDuSiteArg.lfTotHTAN = strTotauxTempsDuSiteArg.lfTotHTAN
                                                      + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
                    break;
                case "FOAC":
                    if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaFOACFrm)
                    {
                        Autre = false;
                    }
                    strTotauxTempsDuSiteArg.lfTotHTFOAC = strTotauxTempsDuSiteArg.lfTotHTFOAC
                                                      + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
                    break;
                case "ACBU":
                    if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaACBUFrm)
                    {
                        Autre = false;
                    }
                    strTotauxTempsDuSiteArg.lfTotHTACBU = strTotauxTempsDuSiteArg.lfTotHTACBU
                                                      + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
                    break;
                case "ACLI":
                    if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaACLIFrm)
                    {
                        Autre = false;
                    }
                    strTotauxTempsDuSiteArg.lfTotHTACLI = strTotauxTempsDuSiteArg.lfTotHTACLI
                                                      + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
                    break;
                case "RABU":
                    if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRABUFrm)
                    {
                        Autre = false;
                    }
                    strTotauxTempsDuSiteArg.lfTotHTRABU = strTotauxTempsDuSiteArg.lfTotHTRABU
                                                      + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
                    break;
                case "RALI":
                    if (strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRALIFrm)
                    {
                        Autre = false;
                    }
                    strTotauxTempsDuSiteArg.lfTotHTRALI = strTotauxTempsDuSiteArg.lfTotHTRALI
                                                      + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
                    break;
                // Unknown codes, empty codes and real lines of category PR (mapped to an empty
                // string upstream) land here. Autre is set to false so the amount is not added to
                // Autres a second time below.
                default:
                    Autre = false;
                    strTotauxTempsDuSiteArg.lfTotHTAutres = strTotauxTempsDuSiteArg.lfTotHTAutres
                                                      + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
                    break;
            }

            //_____________________________________________________________________________________
            if (Autre)
            {
                // This is reached only for one of the twenty known categories whose column is not
                // selected.
                strTotauxTempsDuSiteArg.lfTotHTAutres = strTotauxTempsDuSiteArg.lfTotHTAutres
                                                     + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
            }

            // The HT, TTC and TVA totals grow for every record whatever its category, so the sum
            // of all printed category columns plus Autres equals the HT total.
            strTotauxTempsDuSiteArg.lfLfaMontantHTTot = strTotauxTempsDuSiteArg.lfLfaMontantHTTot
                                                      + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "lfaMontant"));
            // TTC and VAT are taken from the values that CalcMontantTVAListeJoDeFac left in the
            // state, so that method must run for the same record before this one.
            strTotauxTempsDuSiteArg.lfLfaMontantTTCTot = strTotauxTempsDuSiteArg.lfLfaMontantTTCTot
                                                       + strTempsDuSiteArg.strRuptTempsDuSite.lfMontantTTC;
            strTotauxTempsDuSiteArg.lfLfaMontantTVATot = strTotauxTempsDuSiteArg.lfLfaMontantTVATot
                                                       + strTempsDuSiteArg.strRuptTempsDuSite.lfMontantTVA;
            //_____________________________________________________________________________________
        }

        //*******************************************************************************
        private void InitCpteursFromListeJoDeFacGroupeFact(ref StruTempsDuSite strTempsDuSiteArg)
        //*******************************************************************************
        {
            //_____________________________________________________________________________________
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeGroupe
                        = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "grpCodeGroupe");
            // The code and the label are read from the same row, so the stored group label matches
            // the stored group code.
            strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleGroupe
                        = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "grpLibelle");
            //_____________________________________________________________________________________
        }

        //*******************************************************************************
        private void InitCpteursFromListeJoDeFac(ref StruTempsDuSite strTempsDuSiteArg)
        //*******************************************************************************
        {
            //_____________________________________________________________________________________
            strTempsDuSiteArg.strRuptTempsDuSite.vlNoEnregFac
                        = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "facNoEnreg");
            // The invoice fields are kept in the state so that, in the table-fill path, the row of
            // a finished invoice can be written after the next record has already been read.
            strTempsDuSiteArg.strRuptTempsDuSite.vszTjfFacNumeroPiece
                        = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "facNumeroPiece");
            strTempsDuSiteArg.strRuptTempsDuSite.viTjfFacVerrouillee
                        = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "facVerrouillee");
            strTempsDuSiteArg.strRuptTempsDuSite.vszTjfFacEtat
                        = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "facEtat");
            // These keys are overwritten for every record. Between two records they describe the
            // last record that was handled.
            strTempsDuSiteArg.strRuptTempsDuSite.vDateTjfFacDate
                        = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "facDate");
            // The group keys are loaded by a separate method so that the print loop can reload
            // them on their own, just before printing a new group's header.
            InitCpteursFromListeJoDeFacGroupeFact(ref strTempsDuSiteArg);
            //_____________________________________________________________________________________
            strTempsDuSiteArg.strRuptTempsDuSite.szLibelleJoDeFac = szLibelleFactureClient(ref strTempsDuSiteArg);
            // szLibelleJoDeFac was built just above from the same record, so the label and the
            // file code stay paired.
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeDossier
                                 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosCodeDossier");
            strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleDossier = ClassesDAO.Library.szRenvChaineWith3Chaines(
                                                                     ClassesDAO.CopyLibrary.szNullVide(
                                                                       ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosNomDossier")),
                                                                     ClassesDAO.CopyLibrary.szNullVide(
                                                                       ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosRaisonSociale")),
                                                                     ClassesDAO.CopyLibrary.szNullVide(
                                                                       ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosCodeDossier")));
            // The entity is the file that owns the billing group, read from the aliased Dos02
            // columns.
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeEntite
                                = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosCodeDossierEntite");
            strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleEntite = ClassesDAO.Library.szRenvChaineWith3Chaines(
                                                                    ClassesDAO.CopyLibrary.szNullVide(
                                                                      ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosNomDossierEntite")),
                                                                    ClassesDAO.CopyLibrary.szNullVide(
                                                                      ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosRaisonSocialeEntite")),
                                                                    ClassesDAO.CopyLibrary.szNullVide(
                                                                      ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosCodeDossierEntite")));
            //_____________________________________________________________________________________
            if (strTempsDuSiteArg.strRuptTempsDuSite.bDeb)
            {
                // The first record only loads the keys. Its amounts are added on the next pass,
                // when the same record is handled again in the loop.
                strTempsDuSiteArg.strRuptTempsDuSite.bDeb = false; return;
            }

            //_____________________________________________________________________________________
            if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptFacture)
            {
                // Each level is reset and started with the current record in a single step. The
                // record that triggered the break thus opens the new subtotal instead of closing
                // the old one.
                ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(
                                    ref strTempsDuSiteArg.strTotalFacture);
                // This is the same reset helper from TempsDuSite01 that
                // RazElementsGroupByListeJoDeFac uses. A new field in the totals structure is
                // cleared in both places only if that helper clears it.
                AddCpteursOneSousTotalListeJoDeFac(
                                    ref strTempsDuSiteArg.strTotalFacture, ref strTempsDuSiteArg);
                // Once the flag is cleared, CumulNbrHeuresFromListeJoDeFac adds the following
                // lines of the same invoice to this total.
                strTempsDuSiteArg.strRuptTempsDuSite.bRuptFacture = false;
            }
            //_____________________________________________________________________________________
            if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite)
            {
                ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(
                                    ref strTempsDuSiteArg.strTotalGroupeEntite);
                // The group total restarts with the current record, which is the first line of the
                // new group.
                AddCpteursOneSousTotalListeJoDeFac(
                                    ref strTempsDuSiteArg.strTotalGroupeEntite, ref strTempsDuSiteArg);
                strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite = false;
            }
            //_____________________________________________________________________________________
            if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral)
            {
                // The general flag is true only before the first counted record and at end of
                // file. The general total is therefore reset once and then grows across the whole
                // recordset.
                ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(
                                    ref strTempsDuSiteArg.strTotalGeneral);
                AddCpteursOneSousTotalListeJoDeFac(
                                    ref strTempsDuSiteArg.strTotalGeneral, ref strTempsDuSiteArg);
                strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral = false;
            }
            //_____________________________________________________________________________________
        }

        //*******************************************************************************
        private void SetTrueAllFlagsRuptListeJoDeFac(ref StruTempsDuSite strTempsDuSiteArg)
        //*******************************************************************************
        {
            //_____________________________________________________________________________________
            strTempsDuSiteArg.strRuptTempsDuSite.bDeb = true;
            // Each level starts with a pending break, so the first counted record resets and fills
            // every total instead of adding to earlier values.
            strTempsDuSiteArg.strRuptTempsDuSite.bRuptFacture = true;
            strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite = true;
            strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral = true;
            // The header flag is set as well, so the first group gets its table header.
            strTempsDuSiteArg.strRuptTempsDuSite.bEnteteGroupeFacturation = true;
            //_____________________________________________________________________________________
        }

        //*******************************************************************************
        private void RazElementsGroupByListeJoDeFac(ref StruTempsDuSite strTempsDuSiteArg)
        //*******************************************************************************
        {
            //_____________________________________________________________________________________
            ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(
                                ref strTempsDuSiteArg.strTotalFacture);
            ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(
                                ref strTempsDuSiteArg.strTotalGeneral);
            ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(
                                ref strTempsDuSiteArg.strTotalGroupeEntite);
            // All four subtotal structures are cleared, including strTotalColAct, which the group
            // branch of ImprimerTotalListeJoDeFac passes to the line builder.
            ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(
                                ref strTempsDuSiteArg.strTotalColAct);
            //_____________________________________________________________________________________
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeGroupe = null;
            // The keys are cleared so that nothing from an earlier run of the same state remains
            // in them.
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeEntite = null;
            strTempsDuSiteArg.strRuptTempsDuSite.vlNoEnregFac = null;
            strTempsDuSiteArg.strRuptTempsDuSite.vlNoEnregMis = null;
            strTempsDuSiteArg.strRuptTempsDuSite.szLibelleJoDeFac = "";
            //_____________________________________________________________________________________
            SetTrueAllFlagsRuptListeJoDeFac(ref strTempsDuSiteArg);
            //_____________________________________________________________________________________
        }

        //*******************************************************************************
        private bool bTestAjoutHeureDebFinFromListeJoDeFac(ref StruTempsDuSite strTempsDuSiteArg)
        //*******************************************************************************
        {
            //_____________________________________________________________________________________
            bool bReturnOk = false;
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            if (ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strRuptTempsDuSite.vlNoEnregFac)
                  != ClassesDAO.CopyLibrary.lNullZero(
                                      ClassesDAO.LibraryBdd.vlNullValueDbADODB(
                                                  strTempsDuSiteArg.rcdTempsADO, "facNoEnreg")))
            {
                // The previous invoice record number, kept as a key, is compared with the current
                // row's number, each read with a null turned into zero. For example, key 1520
                // against row 1521 sets the invoice break, while 1521 against 1521 leaves it
                // unset.
                strTempsDuSiteArg.strRuptTempsDuSite.bRuptFacture = true;
                bReturnOk = true;
            }

            //_____________________________________________________________________________________
            if (ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeGroupe) !=
                                                      ClassesDAO.CopyLibrary.szNullVide(
                                                                  ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                                                                            strTempsDuSiteArg.rcdTempsADO, "grpCodeGroupe")))
            {
                // A group change also forces an invoice break, because the last invoice of the old
                // group must be closed before the group total is printed.
                strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite = true;
                strTempsDuSiteArg.strRuptTempsDuSite.bRuptFacture = true;
                // The return value only tells the loop that some break is pending. The flags
                // themselves carry which levels broke.
                bReturnOk = true;
            }
            //_____________________________________________________________________________________
            return bReturnOk;
            //_____________________________________________________________________________________
        }

        //*******************************************************************************
        private void ImprimerOneEnregListeJoDeFac(ref StruTempsDuSite strTempsDuSiteArg)
        //*******************************************************************************
        {
        }

        //*******************************************************************************
        private void CumulNbrHeuresFromListeJoDeFac(ref StruTempsDuSite strTempsDuSiteArg)
        //*******************************************************************************
        {
            //_____________________________________________________________________________________
            if (!strTempsDuSiteArg.strRuptTempsDuSite.bRuptFacture)
            { AddCpteursOneSousTotalListeJoDeFac(ref strTempsDuSiteArg.strTotalFacture, ref strTempsDuSiteArg); }
            if (!strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite)
            { AddCpteursOneSousTotalListeJoDeFac(ref strTempsDuSiteArg.strTotalGroupeEntite, ref strTempsDuSiteArg); }
            if (!strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral)
            { AddCpteursOneSousTotalListeJoDeFac(ref strTempsDuSiteArg.strTotalGeneral, ref strTempsDuSiteArg); }
            //_____________________________________________________________________________________
        }


        //*******************************************************************************
        private void ImprimerDebutDocumentListeJoDeFac(ref StruTempsDuSite strTempsDuSiteArg)
        //*******************************************************************************
        {
            //_____________________________________________________________________________________
            TableDossiers tbeDossiersTmp = new TableDossiers();
            //_____________________________________________________________________________________
            string szEtatTmp;
            string szCommentaireTmp;
            string szNomDosTmp;
            //_____________________________________________________________________________________
            int lCpteurTabTmp;
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            szEtatTmp = "Facturation Répartie par Catégorie";
            // The header comment text is built from the billing-group filter by
            // szRenvCommentaireForGroupeFacturationEtatPS.
            szCommentaireTmp = ClassesDAO.ElementsFacturation01.szRenvCommentaireForGroupeFacturationEtatPS(
                         ref strTempsDuSiteArg.strFiltrePrcp01);
            tbeDossiersTmp.vszDosCodeDossier = strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
            // The lookup's result is not tested. If no file is found, the name parts are whatever
            // the lookup leaves in the table object, and the entity code from the filter still
            // fills the third part.
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strTempsDuSiteArg.strArg, tbeDossiersTmp);
            szNomDosTmp = ClassesDAO.Library.szRenvChaineWith3Chaines(
                         ClassesDAO.CopyLibrary.szNullVide(tbeDossiersTmp.vszDosNomDossier),
                         ClassesDAO.CopyLibrary.szNullVide(tbeDossiersTmp.vszDosRaisonSociale),
                         ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm));
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            // entete.ps comes from the root print folder. The listing templates that follow come
            // from its gestion2 subfolder.
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS();
            // Three templates are written in turn: entete.ps with no substitutions, then
            // listing.ps with the document variables, then jour_fonction with none.
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "entete.ps";
            // EcrireFichierPSTransforme writes into the destination that
            // LancerImpressionEtatJournalDeFacturation set in szPathFileNamePSDestination, so this
            // header is the first thing in the output.
            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);

            // The tables are cleared between templates so that values meant for one template are
            // not applied to the next.
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            lCpteurTabTmp = 0;
            // The counter is advanced inside the index of the name line. The content line on the
            // next line reuses that same slot, so each pair must stay together and in this order.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabTmp)].szNameVariable = "commentaire";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabTmp].szContenuVariable = szCommentaireTmp;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabTmp)].szNameVariable = "etat";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabTmp].szContenuVariable = szEtatTmp;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabTmp)].szNameVariable = "dossier";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabTmp].szContenuVariable = szNomDosTmp;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabTmp)].szNameVariable = "auteur";
            // The entity name fills dossier, auteur and dosRs alike.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabTmp].szContenuVariable = szNomDosTmp;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabTmp)].szNameVariable = "dosRs";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabTmp].szContenuVariable
                                                   = szNomDosTmp;
            // The three date variables all get today's date through the same formatter.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabTmp)].szNameVariable = "dateDuJour";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabTmp].szContenuVariable
                                                   = ClassesDAO.Library.szRenvoieDatePourExportCoala(
                                                                              ClassesDAO.CopyLibrary.vDateJour());
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabTmp)].szNameVariable = "editeLe";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabTmp].szContenuVariable
                                                   = ClassesDAO.Library.szRenvoieDatePourExportCoala(
                                                                              ClassesDAO.CopyLibrary.vDateJour());
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabTmp)].szNameVariable = "dateEdition";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabTmp].szContenuVariable
                                                   = ClassesDAO.Library.szRenvoieDatePourExportCoala(
                                                                              ClassesDAO.CopyLibrary.vDateJour());
            // The period bounds are the filter dates, the same ones that bound facDate in the
            // query.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabTmp)].szNameVariable = "dateDebut";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabTmp].szContenuVariable
                                                   = ClassesDAO.Library.szRenvoieDatePourExportCoala(
                                                                               strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabTmp)].szNameVariable = "dateFin";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabTmp].szContenuVariable
                                                   = ClassesDAO.Library.szRenvoieDatePourExportCoala(
                                                                                strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabTmp)].szNameVariable = "devise";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabTmp].szContenuVariable =
                                                                    ClassesDAO.Library.szRenvLibelleMonnaieForEtats();
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabTmp)].szNameVariable = "deviseVALBEDOR";
            // The currency label is made plural with a trailing s and placed in parentheses after
            // a leading space.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabTmp].szContenuVariable = Strings.Space(1) + "(en "
                                                   + ClassesDAO.Library.szRenvLibelleMonnaieForEtats()
                                                   + "s)";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabTmp)].szNameVariable = "nomApplication";
            // The application name is passed in parentheses with a leading space, like the
            // currency text above.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabTmp].szContenuVariable = " (Gestion cabinet)";
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(
                                                                    ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
            // listing.ps is taken from the gestion2 subfolder, unlike entete.ps.
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "listing.ps";
            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);

            // jour_fonction takes no substitutions, so the tables are cleared once more before it
            // is written.
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(
                                       ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "jour_fonction";
            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            //_____________________________________________________________________________________
        }

        //*******************************************************************************
        private void ImprimerTotalListeJoDeFac(ref StruTempsDuSite strTempsDuSiteArg)
        //*******************************************************************************
        {
            //_____________________________________________________________________________________
            int lCpteurTabTmp;
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptFacture)
            {
                // The invoice line is printed in two parts: jour_cat.deb gets the invoice label as
                // a plain argument, then jour_cat.tfa gets the amount line built from the invoice
                // totals.
                strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                // The counter restarts at 0 so that the first lRenvCpteurPlusUn call fills the
                // first argument slot.
                lCpteurTabTmp = 0;
                // The label comes from the break keys, which still describe the invoice that just
                // ended.
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabTmp)]
                                                   = strTempsDuSiteArg.strRuptTempsDuSite.szLibelleJoDeFac;
                strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(
                                         ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "jour_cat.deb";
                ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);

                strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                lCpteurTabTmp = 0;
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabTmp)].szNameVariable = "ligDos";
                // The amount line is built from strTotalFacture with an empty start and the
                // totalJTP procedure, so its cell count follows lNbElementsJoDeFac.
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabTmp].szContenuVariable
                                                   = szContenuLigneFactureImpr(ref strTempsDuSiteArg,
                                                                               ref strTempsDuSiteArg.strTotalFacture,
                                                                               "totalJTP",
                                                                               "");
                strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(
                                         ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "jour_cat.tfa";
                ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            }

            //_____________________________________________________________________________________
            if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite)
            {
                // The group part opens with jour_cat.deb given an empty label.
                lCpteurTabTmp = 0;
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabTmp)]
                                                   = "";
                strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(
                                         ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "jour_cat.deb";
                ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);

                strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                lCpteurTabTmp = 0;
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabTmp)].szNameVariable = "ligDos";
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabTmp].szContenuVariable =
                                                    szContenuLigneFactureImpr(ref strTempsDuSiteArg,
                                                                ref strTempsDuSiteArg.strTotalColAct,
                                                                "totalJTP",
                                                                "");
                strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(
                                         ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "jour_cat.tfa";
                ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);

                lCpteurTabTmp = 0;
                // The group's closing line is labelled with the group code kept from the group
                // that just ended. The next group's code is loaded only after this method returns.
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabTmp)]
                                                   = "Total groupe : " + ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeGroupe);
                strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(
                                         ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "jour_cat.deb";
                ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);

                strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                lCpteurTabTmp = 0;
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabTmp)].szNameVariable = "ligDos";
                // The group total line uses strTotalGroupeEntite and the same totalJTP procedure
                // as the invoice lines, so only the label printed before it sets it apart.
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabTmp].szContenuVariable
                                                   = szContenuLigneFactureImpr(ref strTempsDuSiteArg,
                                                                        ref strTempsDuSiteArg.strTotalGroupeEntite,
                                                                       "totalJTP",
                                                                       "");
                strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(
                                         ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "jour_cat.tfa";
                ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);

                strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(
                                       ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                // jour_cat.fin2 is written after the group total line, with no substitutions.
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "jour_cat.fin2";
                ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);

                // Setting this makes the next group open with a fresh table header.
                strTempsDuSiteArg.strRuptTempsDuSite.bEnteteGroupeFacturation = true;
            }

            //_____________________________________________________________________________________
            if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral)
            {
                strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                lCpteurTabTmp = 0;
                // The general total uses its own procedure name prefix and starts with a "(Totaux
                // : )" label column in place of an empty start.
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabTmp)].szNameVariable = "totalFacture";
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabTmp].szContenuVariable
                                                   = szContenuLigneFactureImpr(ref strTempsDuSiteArg,
                                                                      ref strTempsDuSiteArg.strTotalGeneral,
                                                                     "totalGJTP",
                                                                     "(Totaux : ) ");
                strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(
                                         ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                // jour_cat.fin is written only at end of file, because bRuptGeneral is false
                // whenever this method runs during the loop.
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "jour_cat.fin";
                ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            }
            //_____________________________________________________________________________________
        }

        //*******************************************************************************
        private void ImprimerEntetesListeJoDeFac(ref StruTempsDuSite strTempsDuSiteArg)
        //*******************************************************************************
        {
            //_____________________________________________________________________________________
            string szSousTitreTmp;
            string szEnteteGroupeTmp;
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            if (strTempsDuSiteArg.strRuptTempsDuSite.bEnteteGroupeFacturation)
            {
                // The flag is cleared first, so one header prints per group even though this
                // method runs on every invoice break.
                strTempsDuSiteArg.strRuptTempsDuSite.bEnteteGroupeFacturation = false;
                // Only when a single billing group is selected does the header carry its code as a
                // subtitle. For ranges or no filter the subtitle is empty.
                if (ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact) == 2)
                {
                    // vszCodeGroupe holds the new group's code here, because the loop reloads the
                    // group keys just before this call.
                    szSousTitreTmp = ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeGroupe);
                }
                else
                {
                    szSousTitreTmp = "";
                }
                szEnteteGroupeTmp = szEnteteTableauToutesColonnes(ref strTempsDuSiteArg);
                // Example: FO and AC selected give two bracketed labels, then (Tous les Autres),
                // then tablo3.
                szEnteteGroupeTmp = szEnteteGroupeTmp + "(Tous les Autres)";
                // "(Tous les Autres)" matches the Autres column that is always present. The suffix
                // follows the same column count as the line procedures.
                szEnteteGroupeTmp = szEnteteGroupeTmp + "tablo" + Convert.ToString(strTempsDuSiteArg.strRuptTempsDuSite.lNbElementsJoDeFac);

                strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                int lCpteurTabTmp = 0;
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabTmp)].szNameVariable = "libEntete";
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabTmp].szContenuVariable = szSousTitreTmp;
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabTmp)].szNameVariable = "tabloEntete";
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabTmp].szContenuVariable = szEnteteGroupeTmp;
                strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(
                                                                          ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "jour_cat";
                // jour_cat receives the subtitle as libEntete and the full header string as
                // tabloEntete.
                ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            }
            //_____________________________________________________________________________________
        }

        //*******************************************************************************
        private void ImpressionFinListeListeJoDeFac(ref StruTempsDuSite strTempsDuSiteArg)
        //*******************************************************************************
        {
            //_____________________________________________________________________________________
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            // The closing template comes from the root print folder, like entete.ps, and not from
            // gestion2.
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS();
            // fin_lst is the last template written in a run. The caller then closes the file with
            // FermerFichierPSTransforme.
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "fin_lst";
            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            //_____________________________________________________________________________________
        }

        //*******************************************************************************
        public void ImprimerListeJoDeFac(ref StruTempsDuSite strTempsDuSiteArg)
        //*******************************************************************************
        {
            //_____________________________________________________________________________________
            bool bFinOkTmp;
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            if (strTempsDuSiteArg.rcdTempsADO.RecordCount > 0)
            {
                // The cursor is placed on the first row before any field is read. RecordCount is
                // tested first, so this step is skipped on an empty set.
                strTempsDuSiteArg.rcdTempsADO.MoveFirst();
                bFinOkTmp = false;
                // The reset must come before the first record is read, because it sets bDeb and
                // the break flags that InitCpteursFromListeJoDeFac tests.
                RazElementsGroupByListeJoDeFac(ref strTempsDuSiteArg);
                // The document header is written before any group header or line.
                ImprimerDebutDocumentListeJoDeFac(ref strTempsDuSiteArg);
                // The first record is read here, before the loop, so that the break keys (invoice
                // number and billing group) hold real values before the first comparison. Because
                // bDeb is still true, InitCpteursFromListeJoDeFac only loads the keys and returns.
                // No amount is added yet; the loop adds this same record on its first pass.
                CalcMontantTVAListeJoDeFac(ref strTempsDuSiteArg);
                InitCpteursFromListeJoDeFac(ref strTempsDuSiteArg);
                // The first group header prints here, with the first record's group code.
                ImprimerEntetesListeJoDeFac(ref strTempsDuSiteArg);
                //_____________________________________________________________________________________
                while (bFinOkTmp == false)
                {
                    // EOF turns true only after MoveNext passes the last row, so the else branch
                    // runs once, after every record has been handled.
                    if (strTempsDuSiteArg.rcdTempsADO.EOF == false)
                    {
                        // On the loop's first pass this is the same record as before the loop, so
                        // bTestAjoutHeureDebFinFromListeJoDeFac finds no change. The record is
                        // then counted once, through the reset-and-add branch of
                        // InitCpteursFromListeJoDeFac, because every break flag is still true from
                        // RazElementsGroupByListeJoDeFac.
                        CalcMontantTVAListeJoDeFac(ref strTempsDuSiteArg);
                        // The keys compared here are those of the previous record. A change prints
                        // the finished subtotals before the current record is added anywhere.
                        // Swapping the order would put the first line of the new invoice into the
                        // old invoice's total.
                        if (bTestAjoutHeureDebFinFromListeJoDeFac(ref strTempsDuSiteArg))
                        {
                            // This prints the totals of the invoice and group that just ended. The
                            // break flags stay true, so CumulNbrHeuresFromListeJoDeFac skips those
                            // levels, and InitCpteursFromListeJoDeFac then resets them and
                            // restarts them with the current record.
                            ImprimerTotalListeJoDeFac(ref strTempsDuSiteArg);
                            // The group code and label are reloaded before the header prints, so
                            // the new group's header shows the new code and not the one that just
                            // closed.
                            InitCpteursFromListeJoDeFacGroupeFact(ref strTempsDuSiteArg);
                            ImprimerEntetesListeJoDeFac(ref strTempsDuSiteArg);
                        }

                        ImprimerOneEnregListeJoDeFac(ref strTempsDuSiteArg);
                        // Only levels without a pending break accumulate here. A level with a
                        // break is filled by InitCpteursFromListeJoDeFac on the next line, so each
                        // record reaches each total exactly once.
                        CumulNbrHeuresFromListeJoDeFac(ref strTempsDuSiteArg);
                        // This reloads the break keys from the current record, so the next
                        // comparison runs against it. It also clears the break flags after
                        // restarting their totals.
                        InitCpteursFromListeJoDeFac(ref strTempsDuSiteArg);
                        // lCpteur counts the records handled over the run and feeds the status
                        // message below.
                        strTempsDuSiteArg.lCpteur = strTempsDuSiteArg.lCpteur + 1;
                        // The status line is refreshed once every 99 records. For example, with
                        // lCpteurBis at 0 the message first shows at record 99, then at 198.
                        if (strTempsDuSiteArg.lCpteur > strTempsDuSiteArg.lCpteurBis + 98)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données " + Convert.ToString(strTempsDuSiteArg.lCpteur));
                            // lCpteurBis keeps the count at the last message, so the next message
                            // is due 99 records later.
                            strTempsDuSiteArg.lCpteurBis = strTempsDuSiteArg.lCpteur;
                        }
                        // MoveNext is the last step, so every step of this pass reads the same
                        // current row.
                        strTempsDuSiteArg.rcdTempsADO.MoveNext();
                    }
                    else
                    {
                        // At end of file all flags are forced true, so the closing pass prints the
                        // last invoice, the last group and the general total in that order. bDeb
                        // also becomes true again, which matters only if the state is reused.
                        SetTrueAllFlagsRuptListeJoDeFac(ref strTempsDuSiteArg);
                        // The totals are printed with the keys of the last record, which
                        // InitCpteursFromListeJoDeFac loaded on the last pass. The last invoice
                        // label and group code are therefore correct.
                        ImprimerTotalListeJoDeFac(ref strTempsDuSiteArg);
                        // Setting the end flag stops the loop after this single closing pass.
                        bFinOkTmp = true;
                    }
                }
                // This line is reached only when the recordset has rows. With an empty result
                // nothing is written, not even the document header, and the caller then finds no
                // data in the file.
                ImpressionFinListeListeJoDeFac(ref strTempsDuSiteArg);
            }
            //_____________________________________________________________________________________


        }

        //*******************************************************************************
        public void LancerImpressionEtatJournalDeFacturation(StruArg strArgArg)
        //*******************************************************************************
        {
            //_____________________________________________________________________________________
            StruTempsDuSite strTempsDuSiteTmp = new StruTempsDuSite(ArgumentsDAO, ClassesDAO);
            //_____________________________________________________________________________________
            string szPathTmp;
            bool bExisteDonneeTmp;
            string szMessTmp;
            string szNewNomFichierPdfTmp;
            string szDestinationPdfTmp;
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            strTempsDuSiteTmp.Initialize();
            // State setup comes first, so strArg and lNbreDecimalesForMonnaie are ready before any
            // query or amount formatting reads them.
            strTempsDuSiteTmp.SetCodeAppliEleFactAndStruArg(strArgArg);
            strTempsDuSiteTmp.SetCodePaysAndDecimalesForMonnaie();
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            szPathTmp = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
            // The PostScript output goes to the temporary folder under the file name passed in the
            // arguments. That folder is created first, since writing fails if it does not exist.
            szPathTmp = szPathTmp + strTempsDuSiteTmp.strArg.strArgTrait.vszFileNamePSFrm;
            ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
            // Every PostScript write in this run goes to this single destination.
            strTempsDuSiteTmp.strImprPS.szPathFileNamePSDestination = szPathTmp;
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            AppliFiltrePrcp01 AppliFiltrePrcp01Tmp = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // The filter is read into the state from the one stored in ArgumentsDAO, through
            // GetStruFiltrePrcp01.
            strTempsDuSiteTmp.strFiltrePrcp01 = AppliFiltrePrcp01Tmp.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
            // The column count must be computed after the filter is loaded and before anything
            // prints, since headers, lines and the VAT/TTC choice all read it.
            CalcNbreElementsTableau(ref strTempsDuSiteTmp);
            // The database must be open before OpenRecordSetListeJoDeFac runs the query.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTempsDuSiteTmp.strArg,
                                                   3,
                                                   EnumBaseOpened.BaseGI,
                                                   EnumAffDialogException.Yes,
                                                   EnumEndPrgException.Yes);
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            OpenRecordSetListeJoDeFac(ref strTempsDuSiteTmp);
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            ImprimerListeJoDeFac(ref strTempsDuSiteTmp);
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strTempsDuSiteTmp.rcdTempsADO);
            // The recordset and the PostScript file are both closed before the size test, so the
            // test sees the finished file.
            ClassesDAO.ImprFact01.FermerFichierPSTransforme(ref strTempsDuSiteTmp.strImprPS);
            // The existence and size of the output file are the only test for whether there was
            // anything to print. An empty result writes nothing at all.
            bExisteDonneeTmp = ClassesDAO.Library.bTesteExisteFichierTaille(strTempsDuSiteTmp.strImprPS.szPathFileNamePSDestination,
                                                                     EnumAffDialogException.No,
                                                                     EnumFileNameLog.LocalBaseErreursLog);
            // In a normal run only a "no data" message is given. At final closing, nothing is
            // shown to the user; a PDF is archived when there is data, and nothing happens
            // otherwise.
            if (strTempsDuSiteTmp.strFiltrePrcp01.strImprListeFact.bImprFactClotureDefinitiveFrm == false)
            {
                // bExisteDonneeTmp is false when the file is absent or fails the size test of
                // bTesteExisteFichierTaille.
                if (bExisteDonneeTmp == false)
                {
                    szMessTmp = "Aucune donnée à afficher.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessTmp, "Impression journal de facturation");
                }
            }
            else
            {
                // At final closing, an empty result produces neither a PDF nor a message.
                if (bExisteDonneeTmp)
                {
                    string szPathPdfTmp;
                    // The archive folder is worked out from the entity code and the end date of
                    // the period.
                    szPathPdfTmp = ClassesDAO.EtatsPdf01.szRenvPathArchivageLegalEtatsPdf(ref strTempsDuSiteTmp.strArg,
                                                                                       ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteTmp.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm),
                                                                                       strTempsDuSiteTmp.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);

                    // The archive name is built from the first day of the end date's month, then
                    // the end date, then the billing group code (empty when none is set), then a
                    // fixed suffix. This gives Cloture_<month
                    // start>_<end>_<group>_JournalDeFacturation.pdf.
                    szNewNomFichierPdfTmp = "Cloture_" + ClassesDAO.Library.szRenvAAAAMMJJWithPoint(
                                                                    ClassesDAO.CopyLibrary.vRechDateDebMois(
                                                                          strTempsDuSiteTmp.strFiltrePrcp01.strFiltreDatasEntete.vDateFin)) + "_";
                    szNewNomFichierPdfTmp = szNewNomFichierPdfTmp
                                   + ClassesDAO.Library.szRenvAAAAMMJJWithPoint(strTempsDuSiteTmp.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) + "_";
                    // With no group code set, szNullVide gives an empty part, so the name holds
                    // two underscores in a row before JournalDeFacturation.
                    szNewNomFichierPdfTmp = szNewNomFichierPdfTmp + ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteTmp.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation) + "_";
                    szNewNomFichierPdfTmp = szNewNomFichierPdfTmp + "JournalDeFacturation";
                    szNewNomFichierPdfTmp = szNewNomFichierPdfTmp + ".pdf";
                    
                    szDestinationPdfTmp = szNewNomFichierPdfTmp;

                    // The finished PostScript file is the source, and szPathPdfTmp together with
                    // the built name give the target of the PDF.
                    ClassesDAO.EtatsPdf01.GenerationPDFGI2WithFilePS(ref strTempsDuSiteTmp.strArg,
                                                                       szPathPdfTmp,
                                                                       szDestinationPdfTmp,
                                                                       strTempsDuSiteTmp.strImprPS.szPathFileNamePSDestination,
                                                                       false,
                                                                       false,
                                                                       true);
                }
            }
            // The database is closed on every path, including when nothing was printed.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTempsDuSiteTmp.strArg.strTbaSql);
            //_____________________________________________________________________________________
        }


        //*******************************************************************************
        private void AlimenterOneEnregListeJoDeFac(ref StruTempsDuSite strTempsDuSiteArg)
        //*******************************************************************************
        {
        }

        //*******************************************************************************
        private void AlimenterEntetesListeJoDeFac(ref StruTempsDuSite strTempsDuSiteArg)
        //*******************************************************************************
        {
            //_____________________________________________________________________________________
            if (strTempsDuSiteArg.strRuptTempsDuSite.bEnteteGroupeFacturation)
            {
                // In table-fill mode the header flag is only cleared. Its setting and clearing
                // follow the print flow, but nothing is written here.
                strTempsDuSiteArg.strRuptTempsDuSite.bEnteteGroupeFacturation = false;
            }
        }

        //*****************************************************************************************
        private void AlimenterOneFieldTjfMontantCol(ref StruTempsDuSite strTempsDuSiteArg,
                                                    bool bCatArg,
                                                    ref double lfVarArg,
                                                    string szCatArg)
        //*****************************************************************************************
        {
            //_____________________________________________________________________________________
            TableCategorieFamille tbeCategorieFamilleTmp = new TableCategorieFamille();
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            if (bCatArg)
            {
                // The category code is set on the lookup object only when the column is selected,
                // so a hidden category costs no lookup.
                tbeCategorieFamilleTmp.vszCafCodeCategorie = szCatArg;
                // The return value is ignored. The label written is whatever the lookup leaves in
                // the table object.
                ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strTempsDuSiteArg.strArg,
                                                                                   tbeCategorieFamilleTmp);

                // Columns are numbered in the order the selected categories are visited, and the
                // numbering restarts for each row. Only the first five selected categories have
                // fields in the table; a sixth or later selected category raises the counter
                // without writing anything.
                strTempsDuSiteArg.lNoFieldColTjf = strTempsDuSiteArg.lNoFieldColTjf + 1;
                // Example: with AC, CO and RALI selected, AC fills the 01 fields, CO the 02 fields
                // and RALI the 03 fields of each row.
                switch (strTempsDuSiteArg.lNoFieldColTjf)
                {
                    case 1:
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                                    "tjfMontantCol01", lfVarArg);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                                    "tjfCodeCategorieCol01", szCatArg);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                                    "tjfLibelleCategorieCol01",
                                                                     tbeCategorieFamilleTmp.vszCafLibelleCategorie);
                        break;
                    case 2:
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                                    "tjfMontantCol02", lfVarArg);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                                    "tjfCodeCategorieCol02", szCatArg);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                                    "tjfLibelleCategorieCol02",
                                                                     tbeCategorieFamilleTmp.vszCafLibelleCategorie);
                        break;
                    case 3:
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                                    "tjfMontantCol03", lfVarArg);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                                    "tjfCodeCategorieCol03", szCatArg);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                                    "tjfLibelleCategorieCol03",
                                                                     tbeCategorieFamilleTmp.vszCafLibelleCategorie);
                        break;
                    case 4:
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                                    "tjfMontantCol04", lfVarArg);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                                    "tjfCodeCategorieCol04", szCatArg);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                                    "tjfLibelleCategorieCol04",
                                                                     tbeCategorieFamilleTmp.vszCafLibelleCategorie);
                        break;
                    case 5:
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                                    "tjfMontantCol05", lfVarArg);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                                    "tjfCodeCategorieCol05", szCatArg);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                                    "tjfLibelleCategorieCol05",
                                                                     tbeCategorieFamilleTmp.vszCafLibelleCategorie);
                        break;
                }
            }
            //_____________________________________________________________________________________
        }

        //*******************************************************************************
        private void AjouterOneEnregTempJournalFacturation(ref StruTempsDuSite strTempsDuSiteArg,
                                                           ref StruTotauxTempsDuSite strTotalArg)
        //*******************************************************************************
        {
            //_____________________________________________________________________________________
            strTempsDuSiteArg.lNoFieldColTjf = 0;
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            strTempsDuSiteArg.lNoEnregTjf = strTempsDuSiteArg.lNoEnregTjf + 1;
            // A new row is started in the destination recordset. The fields below are set on it
            // and saved together at the end.
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTjf, strTempsDuSiteArg.strArg);
            // Each row carries the user id and the application code taken from strArg.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                               "tjfNoPoste", strTempsDuSiteArg.strArg.GetUserIdCoalaFrm());
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                               "tjfCodeApplication", strTempsDuSiteArg.strArg.strArgConst.vszCodeApplicationTjfFrm);
            // tjfNoEnreg takes lNoEnregTjf, which grows by one for each row written here.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                                "tjfNoEnreg", strTempsDuSiteArg.lNoEnregTjf);
            // The period bounds of the filter are copied onto every row.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                                "tjfDateDebFrm",
                                                               strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                                "tjfDateFinFrm",
                                                               strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
            // These fields come from the break keys, which still describe the invoice that just
            // ended.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                               "tjfLibelleOneLigne",
                                                               strTempsDuSiteArg.strRuptTempsDuSite.szLibelleJoDeFac);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                               "tjfCodeEntite",
                                                               strTempsDuSiteArg.strRuptTempsDuSite.vszCodeEntite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                               "tjfCodeGroupe",
                                                               strTempsDuSiteArg.strRuptTempsDuSite.vszCodeGroupe);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                               "tjfCodeDossier",
                                                               strTempsDuSiteArg.strRuptTempsDuSite.vszCodeDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                               "tjfLibelleEntite",
                                                               strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleEntite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                               "tjfLibelleGroupe",
                                                               strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleGroupe);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                               "tjfLibelleDossier",
                                                               strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                               "tjfFacNumeroPiece",
                                                               strTempsDuSiteArg.strRuptTempsDuSite.vszTjfFacNumeroPiece);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                                "tjfFacVerrouillee",
                                                               strTempsDuSiteArg.strRuptTempsDuSite.viTjfFacVerrouillee);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                               "tjfFacEtat",
                                                               strTempsDuSiteArg.strRuptTempsDuSite.vszTjfFacEtat);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                                "tjfFacDate",
                                                               strTempsDuSiteArg.strRuptTempsDuSite.vDateTjfFacDate);
            // The invoice record number is stored too; it is the same key that the break test
            // compares.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                                "tjfNoEnregFac",
                                                               strTempsDuSiteArg.strRuptTempsDuSite.vlNoEnregFac);

            // Selected categories fill numbered columns in this fixed order, the same order as the
            // printed header. Column 01 is therefore the first selected category in this list.
            AlimenterOneFieldTjfMontantCol(ref strTempsDuSiteArg, strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaFOFrm,
                                           ref strTotalArg.lfTotHTFO, "FO");
            AlimenterOneFieldTjfMontantCol(ref strTempsDuSiteArg, strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaACFrm,
                                           ref strTotalArg.lfTotHTAC, "AC");
            AlimenterOneFieldTjfMontantCol(ref strTempsDuSiteArg, strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRAFrm,
                                           ref strTotalArg.lfTotHTRA, "RA");
            AlimenterOneFieldTjfMontantCol(ref strTempsDuSiteArg, strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaTPFrm,
                                           ref strTotalArg.lfTotHTTP, "TP");
            AlimenterOneFieldTjfMontantCol(ref strTempsDuSiteArg, strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaLIFrm,
                                           ref strTotalArg.lfTotHTLI, "LI");
            AlimenterOneFieldTjfMontantCol(ref strTempsDuSiteArg, strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaBUFrm,
                                           ref strTotalArg.lfTotHTBU, "BU");
            AlimenterOneFieldTjfMontantCol(ref strTempsDuSiteArg, strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaFDFrm,
                                           ref strTotalArg.lfTotHTFD, "FD");
            AlimenterOneFieldTjfMontantCol(ref strTempsDuSiteArg, strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaFMFrm,
                                           ref strTotalArg.lfTotHTFM, "FM");
            AlimenterOneFieldTjfMontantCol(ref strTempsDuSiteArg, strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaCOFrm,
                                           ref strTotalArg.lfTotHTCO, "CO");
            AlimenterOneFieldTjfMontantCol(ref strTempsDuSiteArg, strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRCFrm,
                                           ref strTotalArg.lfTotHTRC, "RC");
            AlimenterOneFieldTjfMontantCol(ref strTempsDuSiteArg, strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRFFrm,
                                           ref strTotalArg.lfTotHTRF, "RF");
            AlimenterOneFieldTjfMontantCol(ref strTempsDuSiteArg, strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaPRFrm,
                                           ref strTotalArg.lfTotHTPR, "PR");
            AlimenterOneFieldTjfMontantCol(ref strTempsDuSiteArg, strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaACFOFrm,
                                           ref strTotalArg.lfTotHTACFO, "ACFO");
            AlimenterOneFieldTjfMontantCol(ref strTempsDuSiteArg, strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRAFOFrm,
                                           ref strTotalArg.lfTotHTRAFO, "RAFO");
            AlimenterOneFieldTjfMontantCol(ref strTempsDuSiteArg, strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaANFrm,
                                           ref strTotalArg.lfTotHTAN, "AN");
            AlimenterOneFieldTjfMontantCol(ref strTempsDuSiteArg, strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaFOACFrm,
                                           ref strTotalArg.lfTotHTFOAC, "FOAC");
            AlimenterOneFieldTjfMontantCol(ref strTempsDuSiteArg, strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaACBUFrm,
                                           ref strTotalArg.lfTotHTACBU, "ACBU");
            AlimenterOneFieldTjfMontantCol(ref strTempsDuSiteArg, strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaACLIFrm,
                                           ref strTotalArg.lfTotHTACLI, "ACLI");
            AlimenterOneFieldTjfMontantCol(ref strTempsDuSiteArg, strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRABUFrm,
                                           ref strTotalArg.lfTotHTRABU, "RABU");
            AlimenterOneFieldTjfMontantCol(ref strTempsDuSiteArg, strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bJoDeFaRALIFrm,
                                           ref strTotalArg.lfTotHTRALI, "RALI");
            // Autres and the totals are written for every row, whatever categories are selected,
            // as in the printed listing.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                               "tjfMontantColAutres", strTotalArg.lfTotHTAutres);
            // The HT total is the invoice's full pre-tax sum, equal to the selected category
            // totals plus Autres, as in the printed line.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                               "tjfMontantTotalHT", strTotalArg.lfLfaMontantHTTot);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                               "tjfMontantTotalTVA", strTotalArg.lfLfaMontantTVATot);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest,
                                                               "tjfMontantTotalTTC", strTotalArg.lfLfaMontantTTCTot);
            // The row is saved only here. If any earlier field set fails, the new row is not
            // stored.
            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTjf, strTempsDuSiteArg.strArg);
            //_____________________________________________________________________________________
        }

        //*******************************************************************************
        private void AlimenterTotalListeJoDeFac(ref StruTempsDuSite strTempsDuSiteArg)
        //*******************************************************************************
        {
            //_____________________________________________________________________________________
            if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptFacture)
            {
                // The row takes its labels from the break keys, which still hold the invoice that
                // just ended. InitCpteursFromListeJoDeFac moves them to the new record only after
                // this call.
                AjouterOneEnregTempJournalFacturation(ref strTempsDuSiteArg, ref strTempsDuSiteArg.strTotalFacture);
            }

            // No group subtotal row is written. A group break only sets the header flag again,
            // which AlimenterEntetesListeJoDeFac then clears.
            if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite)
            {
                strTempsDuSiteArg.strRuptTempsDuSite.bEnteteGroupeFacturation = true;
            }
            //_____________________________________________________________________________________
        }

        //*******************************************************************************
        private void AlimenterTempJournalFacturation(ref StruTempsDuSite strTempsDuSiteArg)
        //*******************************************************************************
        {
            //_____________________________________________________________________________________
            bool bFinOkTmp;
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            if (strTempsDuSiteArg.rcdTempsADO.RecordCount > 0)
            {
                strTempsDuSiteArg.rcdTempsADO.MoveFirst();
                bFinOkTmp = false;
                // This is the same reset and first-record preload as in the printing loop, without
                // a document header.
                RazElementsGroupByListeJoDeFac(ref strTempsDuSiteArg);
                CalcMontantTVAListeJoDeFac(ref strTempsDuSiteArg);
                // With bDeb true, this only loads the keys of the first record. Its amounts are
                // added on the first pass of the loop.
                InitCpteursFromListeJoDeFac(ref strTempsDuSiteArg);
                AlimenterEntetesListeJoDeFac(ref strTempsDuSiteArg);
                //_____________________________________________________________________________________
                while (bFinOkTmp == false)
                {
                    if (strTempsDuSiteArg.rcdTempsADO.EOF == false)
                    {
                        CalcMontantTVAListeJoDeFac(ref strTempsDuSiteArg);
                        // A break writes the finished invoice's row before the current record is
                        // added anywhere, in the same order as the printing loop.
                        if (bTestAjoutHeureDebFinFromListeJoDeFac(ref strTempsDuSiteArg))
                        {
                            AlimenterTotalListeJoDeFac(ref strTempsDuSiteArg);
                            AlimenterEntetesListeJoDeFac(ref strTempsDuSiteArg);
                        }

                        AlimenterOneEnregListeJoDeFac(ref strTempsDuSiteArg);
                        // Levels without a pending break accumulate here. Levels with one are
                        // restarted by the next call.
                        CumulNbrHeuresFromListeJoDeFac(ref strTempsDuSiteArg);
                        InitCpteursFromListeJoDeFac(ref strTempsDuSiteArg);
                        // This loop shows no status message, unlike the printing loop.
                        strTempsDuSiteArg.rcdTempsADO.MoveNext();
                    }
                    else
                    {
                        // Forcing all flags at end of file writes the row for the last invoice,
                        // which no later record would trigger.
                        SetTrueAllFlagsRuptListeJoDeFac(ref strTempsDuSiteArg);
                        // Only the invoice branch writes a row. The last invoice gets its row, and
                        // no row is added for groups or for the whole run.
                        AlimenterTotalListeJoDeFac(ref strTempsDuSiteArg);
                        bFinOkTmp = true;
                    }
                }
            }
            //_____________________________________________________________________________________
        }

        //*******************************************************************************
        public void LancerAlimenterTempJournalFacturation(StruArg strArgArg)
        //*******************************************************************************
        {
            //_____________________________________________________________________________________
            StruTempsDuSite strTempsDuSiteTmp = new StruTempsDuSite(ArgumentsDAO, ClassesDAO);
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            strTempsDuSiteTmp.Initialize();
            // The arguments and currency decimals are set before the filter is read, as in the
            // printing entry point.
            strTempsDuSiteTmp.SetCodeAppliEleFactAndStruArg(strArgArg);
            strTempsDuSiteTmp.SetCodePaysAndDecimalesForMonnaie();
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            AppliFiltrePrcp01 AppliFiltrePrcp01Tmp = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // This is the same filter load and column count as the printing entry point, so the
            // stored rows follow the same category choice.
            strTempsDuSiteTmp.strFiltrePrcp01 = AppliFiltrePrcp01Tmp.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
            CalcNbreElementsTableau(ref strTempsDuSiteTmp);
            // The database is opened with the same settings as for printing.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTempsDuSiteTmp.strArg,
                                                   3,
                                                   EnumBaseOpened.BaseGI,
                                                   EnumAffDialogException.Yes,
                                                   EnumEndPrgException.Yes);
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            OpenRecordSetListeJoDeFac(ref strTempsDuSiteTmp);
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            ClassesDAO.SupprTablesTemp01.SupprTempJournalFacturation(strTempsDuSiteTmp.strArg);
            // The destination recordset must be open before filling, since each row is added to
            // it.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTempsDuSiteTmp.strRcdDestTjf, strTempsDuSiteTmp.strArg);
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            AlimenterTempJournalFacturation(ref strTempsDuSiteTmp);
            //_____________________________________________________________________________________

            //_____________________________________________________________________________________
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTempsDuSiteTmp.strRcdDestTjf, strTempsDuSiteTmp.strArg);
            // The destination recordset is closed before the source recordset and the base, the
            // reverse of the order in which they were opened.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strTempsDuSiteTmp.rcdTempsADO);
            // Unlike the printing path, no file is produced here, so no data test or message
            // follows the fill.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTempsDuSiteTmp.strArg.strTbaSql);
            //_____________________________________________________________________________________
        }

    }
}
