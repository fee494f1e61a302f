/*
 * Moves invoice-line data between the database, a per-line structure and the invoice-lines grid,
 * and keeps the grid's totals and several invoice tables in step. The loader opens one connection
 * and reads the line records through a recordset. It copies each record into the shared
 * strOneLineLigFact structure, writes that structure into a new grid row, and then recomputes the
 * footer totals from the grid. The delete routine asks for up to three confirmations before it
 * removes the lines, annexe and down-payment rows of the current invoice and rewrites the invoice
 * record. The propagation routine writes one line's account and analytic section onto every line
 * of the invoice that shares the same lfaNoEnregCaf value. Each routine that changes data also
 * sets bRecharger flags on strModifyFacture, which mark the affected grids for reloading.
 */
using System;
using System.Data.SqlClient;

using Microsoft.VisualBasic;
using ADODB;

namespace BillingDAO.Factures
{
  public partial class Factures02 {

    //------------------------
    //Procédures Privées Fixes
    //------------------------
    //'------------------------------------------------------------------
    //'Procédure TransfertStruOneLineLigFactDataGridOnOneLineDataGrid
    //'------------------------------------------------------------------
    //'But           : Affiche les valeurs d'une structure STRU_ONE_LINE_LIGFACT strOneLineLigFactArg dans une ligne du datagrid strRecondMissionArg.strCabFactForm.grd_DataGridLigFact
    //'Remarques     :
    //'Récursivité   : Non
    //'-------------------------------
    //'Historique des modifications :
    //'-------------------------------
    //'Version       Date        Raison de la modification
    //'--------------------------------------------------------------------
    //'4.40.00.00    13/02/2009  Création, code repris de ModifFact02.TransfertStruOneLineLigFactDataGridOnOneLineDataGrid
    private void TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg, ref BillingDAO.ConstantsTypes.StruOneLineLigFact strOneLineLigFactArg, bool bOpenCloseDatabaseArg, int lRowIndexArg) {
      // Writes one structure into an existing grid row, so the row at lRowIndexArg must already be
      // there, and the grid needs at least 66 columns because cell 65 is written. Cells 0–15 take
      // the New values and cells 16–31 take the matching Old values in the same order. Later cells
      // take billing group, mission, record numbers, comments and dates. Each cell gets its own
      // value, so the order of these statements does not change the result.
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[0].Value = strOneLineLigFactArg.vszCodeCategorieNew;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[1].Value = strOneLineLigFactArg.vszCodeCommentaireNew;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[2].Value = strOneLineLigFactArg.vszLibelleMissionNew;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[3].Value = strOneLineLigFactArg.vszCodeMillesimeNew;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[4].Value = strOneLineLigFactArg.vszLibelleLigneNew;
      // Amounts become strings before they reach the grid. Quantity, unit price and VAT rate
      // always use two decimals. The line total uses the decimals from
      // lRenvNbreDecimalesForMonnaie, and the foreign-currency amount uses the invoice currency's
      // decimals.
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[5].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineLigFactArg.vlfNbreNew, 2, true));
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[6].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineLigFactArg.vlfPrixUnitaireNew, 2, true));
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[7].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineLigFactArg.vlfPrixTotalNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
      // The foreign-currency decimal lookup receives bOpenCloseDatabaseArg. The loader passes
      // false because it holds its own connection open around the whole loop. The totals routine
      // passes true because it runs after that connection has been closed.
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[8].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineLigFactArg.vlfMontantEnDeviseNew, this.GetNbreDecimalesDeviseEtrangereFromStruRecondMission(ref strRecondMissionArg, bOpenCloseDatabaseArg), true));
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[9].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineLigFactArg.vlfTauxTVANew, 2, true));
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[10].Value = strOneLineLigFactArg.vszCodeCompteNew;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[11].Value = strOneLineLigFactArg.vszCodeSectionAnalytiqueNew;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[12].Value = strOneLineLigFactArg.vszLibelleSectionAnalytiqueNew;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[13].Value = strOneLineLigFactArg.vlNumeroOrdreNew;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[14].Value = strOneLineLigFactArg.vszCodeStatistiqueNew;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[15].Value = strOneLineLigFactArg.vlRangNew;
      // The Old block mirrors the New block column for column. The Pcdt values for category,
      // account and analytic section sit apart from it, in cells 57–60.
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[16].Value = strOneLineLigFactArg.vszCodeCategorieOld;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[60].Value = strOneLineLigFactArg.vszCodeCategoriePcdt;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[17].Value = strOneLineLigFactArg.vszCodeCommentaireOld;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[18].Value = strOneLineLigFactArg.vszLibelleMissionOld;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[19].Value = strOneLineLigFactArg.vszCodeMillesimeOld;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[20].Value = strOneLineLigFactArg.vszLibelleLigneOld;
      // These Old amounts get the same formatting as their New counterparts in cells 5–9, so
      // paired columns show the same number of decimals.
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[21].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineLigFactArg.vlfNbreOld, 2, true));
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[22].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineLigFactArg.vlfPrixUnitaireOld, 2, true));
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[23].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineLigFactArg.vlfPrixTotalOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[24].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineLigFactArg.vlfMontantEnDeviseOld, this.GetNbreDecimalesDeviseEtrangereFromStruRecondMission(ref strRecondMissionArg, bOpenCloseDatabaseArg), true));
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[25].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineLigFactArg.vlfTauxTVAOld, 2, true));
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[26].Value = strOneLineLigFactArg.vszCodeCompteOld;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[57].Value = strOneLineLigFactArg.vszCodeComptePcdt;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[27].Value = strOneLineLigFactArg.vszCodeSectionAnalytiqueOld;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[58].Value = strOneLineLigFactArg.vszCodeSectionAnalytiquePcdt;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[28].Value = strOneLineLigFactArg.vszLibelleSectionAnalytiqueOld;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[59].Value = strOneLineLigFactArg.vszLibelleSectionAnalytiquePcdt;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[29].Value = strOneLineLigFactArg.vlNumeroOrdreOld;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[30].Value = strOneLineLigFactArg.vszCodeStatistiqueOld;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[31].Value = strOneLineLigFactArg.vlRangOld;
      // From this cell on, New/Old pairs sit side by side instead of in two separate blocks. Both
      // sides of a pair must be written together when one is changed.
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[32].Value = strOneLineLigFactArg.vszCodeGroupeFacturationNew;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[33].Value = strOneLineLigFactArg.vszCodeGroupeFacturationOld;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[34].Value = strOneLineLigFactArg.vszCodeMissionNew;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[35].Value = strOneLineLigFactArg.vszCodeMissionOld;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[36].Value = strOneLineLigFactArg.vlNoEnregLfa;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[37].Value = strOneLineLigFactArg.vszGuidLfa;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[38].Value = strOneLineLigFactArg.vlNoEnregMisNew;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[42].Value = strOneLineLigFactArg.vlNoEnregMisPcdt;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[39].Value = strOneLineLigFactArg.vlNoEnregMisOld;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[40].Value = strOneLineLigFactArg.vszLibelleMissionPcdt;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[41].Value = strOneLineLigFactArg.vszCodeMillesimePcdt;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[42].Value = strOneLineLigFactArg.vlNoEnregMisPcdt;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[43].Value = strOneLineLigFactArg.vlNoEnregGrpNew;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[44].Value = strOneLineLigFactArg.vlNoEnregGrpOld;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[45].Value = strOneLineLigFactArg.vlNoEnregMicNew;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[46].Value = strOneLineLigFactArg.vlNoEnregMicOld;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[47].Value = strOneLineLigFactArg.vlNoEnregMimNew;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[48].Value = strOneLineLigFactArg.vlNoEnregMimOld;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[49].Value = strOneLineLigFactArg.vlLfaNoEnregCofNew;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[50].Value = strOneLineLigFactArg.vszLfaRefGuidCofNew;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[51].Value = strOneLineLigFactArg.vlLfaNoEnregCofOld;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[52].Value = strOneLineLigFactArg.vszLfaRefGuidCofOld;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[53].Value = strOneLineLigFactArg.vszLibelleCommentaireNew;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[54].Value = strOneLineLigFactArg.vszLibelleCommentaireOld;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[55].Value = strOneLineLigFactArg.vlNoEnregCafNew;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[56].Value = strOneLineLigFactArg.vlNoEnregCafOld;

      // Cell 61 takes the viLfaGenerFactu value. Cells 62–65 take the due and payment dates, New
      // then Old, converted to text by szRenvoieDatePourExportCoala.
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[61].Value = strOneLineLigFactArg.viLfaGenerFactu;
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[62].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strOneLineLigFactArg.vDateEcheanceNew);
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[63].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strOneLineLigFactArg.vDateEcheanceOld);
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[64].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strOneLineLigFactArg.vDateReglementNew);
      strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[65].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strOneLineLigFactArg.vDateReglementOld);
    }

    //'------------------------------------------------------------------
    //'Procédure CalcAndAffMontantTotalInGridLstLigneFact
    //'------------------------------------------------------------------
    //'But           : Pour chaque ligne du datagrid on calcul le montant Total et le montant en devise
    //'                et on affiche
    //'Remarques     :
    //'Récursivité   : Non
    //'-------------------------------
    //'Historique des modifications :
    //'-------------------------------
    //'Version       Date        Raison de la modification
    //'--------------------------------------------------------------------
    //'5.00          28/10/2008  Création
    public void CalcAndAffMontantTotalInGridLstLigneFact(ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg) {
      // The totals start at 0.0, so an empty grid shows zero in all three labels. Each line's
      // value goes through lfNullZero before it is added.
      double? lfTotalMontantHT = 0.0;
      double? lfTotalMontantDevise = 0.0;
      double? lfTotalNbreHeures = 0.0;
      // Each row is read back from the grid instead of from the database, so the totals match what
      // the grid currently shows, including unsaved edits. For example, two rows with totals
      // 100.50 and 20.00 give 120.5 for the amount label.
      for (int lIndex = 0; lIndex <= strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows.Count - 1; lIndex++) {
        // The current index is stored in lNoEnregLigne before the read-back call. After the loop
        // it is left at Rows.Count - 1, and strOneLineLigFact holds the last row's values; callers
        // that use either afterwards see that last row.
        strRecondMissionArg.strModifyFacture.lNoEnregLigne = lIndex;
        this.TransfertOneLineOnStruOneLineLigFactDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, strRecondMissionArg.strModifyFacture.lNoEnregLigne);
        lfTotalNbreHeures = lfTotalNbreHeures + ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfNbreNew);
        lfTotalMontantHT = lfTotalMontantHT + ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfPrixTotalNew);
        lfTotalMontantDevise = lfTotalMontantDevise + ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfMontantEnDeviseNew);
      }
      // Each total is formatted the way its column is: currency decimals for the amount, the
      // foreign currency's decimals for the currency amount, and two decimals for the hours.
      strRecondMissionArg.strModifyFacture.lblLstLigneFactMontantHT.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(lfTotalMontantHT, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
      // true is passed here because no connection is open at this point, unlike the per-row call
      // made from the loader.
      strRecondMissionArg.strModifyFacture.lblLstLigneFactMontantEnDevise.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(lfTotalMontantDevise, this.GetNbreDecimalesDeviseEtrangereFromStruRecondMission(ref strRecondMissionArg, true), true));
      strRecondMissionArg.strModifyFacture.lblLstLigneFactNbreHeures.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(lfTotalNbreHeures, 2, true));
    }

    //'------------------------------------------------------------------
    //'Procédure ChargerTableauGeneriqueForLstLigneFact
    //'------------------------------------------------------------------
    //'But           : Charger le tableau générique dans l'onglet liste des lignes
    //'                de facture.
    //'Remarques     :
    //'Récursivité   : Non
    //'-------------------------------
    //'Historique des modifications :
    //'-------------------------------
    //'Version       Date        Raison de la modification
    //'--------------------------------------------------------------------
    //'5.00          28/10/2008  Création
    public void ChargerTableauGeneriqueForLstLigneFact(ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg) {
      // This loads the invoice data into strRecondMissionArg. Its boolean result is not checked
      // here, whereas the delete routine stops when the same call returns false.
      ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, false, false);
      // The columns must exist before Rows.Add and the indexed cell writes in the transfer
      // routine, which go up to cell 65.
      this.CreeColonnesTableauGeneriqueForLstLigneFact(ref strRecondMissionArg);
      // A single connection covers the query and the whole read loop, and it is closed only after
      // the recordset is closed.
      ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
      string vszOrdreSQL = this.szRenvQryForTableauGeneriqueMissionLstLigneFact(ref strRecondMissionArg);
      // The query text comes from szRenvQryForTableauGeneriqueMissionLstLigneFact, and the rows
      // are read into strModifyFacture.rcdLfa.
      ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRecondMissionArg.strModifyFacture.rcdLfa, vszOrdreSQL, strRecondMissionArg.strArg);
      // When no record is returned, the loop is skipped. The grid then keeps its columns without
      // rows, and the totals below show zero.
      if (strRecondMissionArg.strModifyFacture.rcdLfa.RecordCount > 0) {
        strRecondMissionArg.strModifyFacture.rcdLfa.MoveFirst();
        bool bExitDo = false;
        // lIndiceLigne starts at 0 and is used as the index of the row just added. Rows and
        // records therefore only line up when the grid starts with no rows.
        strRecondMissionArg.strModifyFacture.lIndiceLigne = 0;
        // The loop runs until the recordset reports EOF. Each pass adds a row, fills the structure
        // from the current record, copies it into that row and then advances both the recordset
        // and the row index.
        while (!bExitDo) {
          if (!strRecondMissionArg.strModifyFacture.rcdLfa.EOF) {
            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows.Add();
            // The structure is reset before each record, so a field the record does not fill
            // cannot keep a value from the previous record.
            strRecondMissionArg.strModifyFacture.strOneLineLigFact.Initialize();
            this.TransfertOneEnregRcdOnStruOneLineLigFact(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact);
            // false is passed because the connection opened above is still active during the loop.
            this.TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, false, strRecondMissionArg.strModifyFacture.lIndiceLigne);
            strRecondMissionArg.strModifyFacture.rcdLfa.MoveNext();
            strRecondMissionArg.strModifyFacture.lIndiceLigne = strRecondMissionArg.strModifyFacture.lIndiceLigne + 1;
          } else {
            bExitDo = true;
          }
        }
      }
      // The recordset is closed before its connection, and both are closed before the totals are
      // computed.
      strRecondMissionArg.strModifyFacture.rcdLfa.Close();
      ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
      // The totals are computed from the rows just written rather than from a separate query.
      this.CalcAndAffMontantTotalInGridLstLigneFact(ref strRecondMissionArg);
    }

    //'------------------------------------------------------------------
    //'Procédure SuppressionRazAllLinesLstLignesFactures
    //'------------------------------------------------------------------
    //'But           : Effacer les lignes de facture pour la facture courante
    //'Remarques     :
    //'Récursivité   : Non
    //'-------------------------------
    //'Historique des modifications :
    //'-------------------------------
    //'Version       Date        Raison de la modification
    //'--------------------------------------------------------------------
    //'5.00          28/01/2009  Création
    //'5.00          27/01/2011  Suppression aussi de l'annexe et des acomptes
    public void SuppressionRazAllLinesLstLignesFactures(ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg) {
      // vszOrdreSQL first holds the dialog messages and later the DELETE statements.
      string vszOrdreSQL = "";
      bool bOk = true;
      // The invoice data is loaded with both flags true. If this fails, no dialog is shown and
      // nothing is deleted.
      if (!ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, true, true)) {
        bOk = false;
      }
      if (bOk) {
        vszOrdreSQL = "Confirmez-vous la suppression de toutes les lignes de facture ?";
        // The dialog defaults to No, so only an explicit Yes lets the procedure go on. Any refusal
        // leaves bOk false, which skips every later step.
        if (!ClassesDAO.Library.bDialogMess(true, vszOrdreSQL, "Suite Facturation", BillingDAO.ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No)) {
          bOk = false;
        }
      }
      if (bOk) {
        // The extra confirmation appears only when the invoice has annexe rows. With both annexe
        // and down-payment rows, the user answers three dialogs.
        if (ClassesDAO.Factures01.bExisteEnregInFactureAnnexeWithStruRecondMission(ref strRecondMissionArg, true)) {
          vszOrdreSQL = "Cela effacera également l'annnexe de la facture.\r\n";
          vszOrdreSQL += "Confirmez-vous la suppression ?";
          if (!ClassesDAO.Library.bDialogMess(true, vszOrdreSQL, "Suite Facturation", BillingDAO.ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No)) {
            bOk = false;
          }
        }
      }
      if (bOk) {
        if (ClassesDAO.Factures01.bExisteEnregInLigFactAcompteWithStruRecondMission(ref strRecondMissionArg, true)) {
          vszOrdreSQL = "Cela effacera également les acomptes affectés à la facture.\r\n";
          vszOrdreSQL += "Confirmez-vous la suppression ?";
          if (!ClassesDAO.Library.bDialogMess(true, vszOrdreSQL, "Suite Facturation", BillingDAO.ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No)) {
            bOk = false;
          }
        }
      }
      // The deletes, schedule recalculation and invoice rewrite all run on one connection opened
      // here, and all use the invoice number vlNoEnregFacFrm.
      if (bOk) {
        //'OK. Supprimez...
        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
        //'Effacement des lignes de facturation
        vszOrdreSQL = "DELETE FROM LignesFactures ";
        // The invoice number is inserted as text into the statement through szRenvNbreSQLInteger
        // rather than passed as a parameter.
        vszOrdreSQL += " Where lfaNoEnregFac = ";
        vszOrdreSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, false);
        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszOrdreSQL, strRecondMissionArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        //'Effacement de l'annexe
        vszOrdreSQL = "DELETE FROM FactureAnnexe ";
        vszOrdreSQL += " Where faaNoEnregFac = ";
        vszOrdreSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, false);
        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszOrdreSQL, strRecondMissionArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        //'Effacement des acomptes sur facture
        vszOrdreSQL = "DELETE FROM LigFactAcompte ";
        vszOrdreSQL += " Where lfcNoEnregFac = ";
        vszOrdreSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, false);
        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszOrdreSQL, strRecondMissionArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        //'Recalcul des échéances
        ClassesDAO.Factures01.RecalculerEcheancierOneFacture(strRecondMissionArg.strArg, ref strRecondMissionArg.strModifyFacture.strFac);
        //'Effacement Imputation d'acompte
        strRecondMissionArg.strModifyFacture.strFac.vlfFacImputationAvoirPrlvt = default;
        // The invoice record is rewritten from strFac after its imputation field has been reset to
        // its default value.
        ReecritAjoutEnreg01.bUpdateEnregTableFactures(strRecondMissionArg.strArg, ref strRecondMissionArg.strModifyFacture.strFac);
        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
        // These four flags mark the lines, schedule, annexe and down-payment grids for reloading;
        // the grids themselves are not refreshed here.
        strRecondMissionArg.strModifyFacture.bRechargerTableauLignesFactures = true;
        strRecondMissionArg.strModifyFacture.bRechargerTableauEcheancier = true;
        strRecondMissionArg.strModifyFacture.bRechargerTableauAnnexes = true;
        strRecondMissionArg.strModifyFacture.bRechargerTableauAcomptes = true;
      }
    }

    //'------------------------------------------------------------------
    //'Procédure SetRensCodeCompteNewAndPcdt
    //'------------------------------------------------------------------
    //'But           : Affecte le code compte dans la structure
    //'Remarques     :
    //'Récursivité   : Non
    //'-------------------------------
    //'Historique des modifications :
    //'-------------------------------
    //'Version       Date        Raison de la modification
    //'--------------------------------------------------------------------
    //'5.01.001      02/02/2011  CRéation
    private void SetRensCodeCompteNewAndPcdt(ref BillingDAO.ConstantsTypes.StruOneLineLigFact strOneLineLigFactArg, string szCompteArg) {
      // The New and Pcdt account fields get the same value, so the two match after this call.
      strOneLineLigFactArg.vszCodeCompteNew = szCompteArg;
      strOneLineLigFactArg.vszCodeComptePcdt = szCompteArg;
    }

    //'Traitements génériques ====================================

    //'------------------------------------------------------------------
    //'Procédure SetRensCodeSectionAnalytiqueNewAndPcdt
    //'------------------------------------------------------------------
    //'But           :Affecte le code section analytique et le libellé dans la structure
    //'Remarques     :
    //'Récursivité   : Non
    //'-------------------------------
    //'Historique des modifications :
    //'-------------------------------
    //'Version       Date        Raison de la modification
    //'--------------------------------------------------------------------
    //'5.01.001      02/02/2011  Création
    private void SetRensCodeSectionAnalytiqueNewAndPcdt(ref BillingDAO.ConstantsTypes.StruOneLineLigFact strOneLineLigFactArg, string szCodeSectionAnalytiqueArg, string szLibelleSectionAnalytiqueArg) {
      // Code and label are both copied into their New and Pcdt fields, so all four values stay
      // consistent.
      strOneLineLigFactArg.vszCodeSectionAnalytiqueNew = szCodeSectionAnalytiqueArg;
      strOneLineLigFactArg.vszCodeSectionAnalytiquePcdt = szCodeSectionAnalytiqueArg;
      strOneLineLigFactArg.vszLibelleSectionAnalytiqueNew = szLibelleSectionAnalytiqueArg;
      strOneLineLigFactArg.vszLibelleSectionAnalytiquePcdt = szLibelleSectionAnalytiqueArg;
    }

    //'------------------------------------------------------------------
    //'Procédure PropagerCompteSectionAnalytiqueLigneFactureOnDataGrid
    //'------------------------------------------------------------------
    //'But           : Propage le compte et la section analytique pour une ligne de facture sur le datagrid
    //'Remarques     :
    //'Récursivité   : Non
    //'-------------------------------
    //'Historique des modifications :
    //'-------------------------------
    //'Version       Date        Raison de la modification
    //'--------------------------------------------------------------------
    //'5.01.001      02/02/2011  Création
    private void PropagerCompteSectionAnalytiqueLigneFactureOnDataGrid(ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg) {
      // Nothing happens when the New account code is null or empty: no connection is opened and no
      // reload flag is set.
      if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCompteNew)) > 0) {
        // The reload flag is set before the update runs, so the grid is marked for reloading as
        // soon as this branch is entered.
        strRecondMissionArg.strModifyFacture.bRechargerTableauLignesFactures = true;
        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
        // The WHERE clause matches on the invoice and on lfaNoEnregCaf, not on a single line.
        // Every line of the invoice with the same lfaNoEnregCaf value gets the account and
        // section; for example, three such lines are all updated together.
        string vszOrdreSQL = "Update LignesFactures Set lfaCompte = ";
        vszOrdreSQL += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCompteNew, true);
        vszOrdreSQL += "lfaCodeSectionAnalytique = ";
        vszOrdreSQL += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeSectionAnalytiqueNew, false);
        vszOrdreSQL += " Where lfaNoEnregFac = ";
        // The invoice number and the lfaNoEnregCaf value are inserted as text through
        // szRenvNbreSQLInteger, and the text values through szRenvChaineSQL.
        vszOrdreSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, false);
        vszOrdreSQL += " And lfaNoEnregCaf = ";
        vszOrdreSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregCafNew, false);
        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszOrdreSQL, strRecondMissionArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        // The connection opened at the start of this branch is closed once the single update has
        // run.
        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
      }
    }

  }
}
