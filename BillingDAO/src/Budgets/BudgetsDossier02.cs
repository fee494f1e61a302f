/*
 * Manages an editable grid of budget activity lines for one mission. Each line ties a product, a
 * collaborator and a periodicity to a per-period minute count, a cumulative total, a quantième and
 * a start and end date. Lines are read from SQL Server through an ADO recordset and move between
 * the grid and one shared StruOneLineMissBudgDet held in StruMissionBudget. That struct keeps New
 * values next to Old ones, and hidden grid columns carry the Old values, so a row can be compared,
 * reverted or marked as saved. Choice dialogs and cell validation update the struct and the row.
 * bTesterOneLineForMissBudgPriberelDet01 validates a changed or new line and saves it through
 * stored procedures.
 */
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using BillingDAO.Forms;
using System.Windows.Forms;
using BillingDAO.Libraries;
using System;
using Microsoft.VisualBasic;   // A cause de Len(...) et Space(...)

namespace BillingDAO.Budgets
{
  /// <summary>
  /// Besides its helper objects, the class keeps no working data of its own. Each method receives
  /// StruMissionBudget and StruGestionMissDossPriberel by ref, and one method leaves the current
  /// line in the shared struct for the next. Callers must therefore pass the same pair of structs
  /// for a given grid on every call.
  /// </summary>
  public class BudgetsDossier02
  {
    /// <summary>
    /// ClassesDAO supplies every library, database and lookup call made in this class. Both context
    /// objects are handed on to each dialog form and helper class created here.
    /// </summary>
    BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
    BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
    RazStructTables RazStructTables { get; set; }
    RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
    ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
    /// <summary>
    /// Besides colouring columns in CreeColonnesTableauGeneriqueForMissBudgPriberelDet, this helper
    /// also places the current cell on a newly added row in
    /// bAddOneLineInDataGridPriberelWithStruOneLineMissBudgDet.
    /// </summary>
    DataGridView01 DataGridView01 { get; set; }   // Pour colorier les colonnes

    /// <summary>
    /// Keeps the caller's context objects and builds the helpers from them. Nothing touches the
    /// database or the grid until a method is called.
    /// </summary>
    public BudgetsDossier02(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
    {
      ArgumentsDAO = myArgumentsDAO;
      ClassesDAO = myClassesDAO;
      RazStructTables = new RazStructTables();
      RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
      ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
      DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
    }

    /// <summary>
    /// Rebuilds the grid from scratch. It clears rows and columns, then adds 25 text columns at
    /// fixed indices 0 to 24: 0–7 are visible, and 8–24 are hidden holders for keys, codes and the
    /// Old copies of edited values. Each column is fetched back by index right after Add. Inserting
    /// a column anywhere shifts every later index used by the two transfer methods, by the switch
    /// statements on iColumnIndexArg and by lNoZoneInError.
    /// </summary>
    void CreeColonnesTableauGeneriqueForMissBudgPriberelDet(ref StruMissionBudget strMissionBudgetArg)
    {
      var pchePriberelActivGlob = new DataGridViewCheckBoxColumn();
      DataGridViewColumn pcoloColonneEnCours;
      StruColorGrid pstrColorGrid = new StruColorGrid();

      pstrColorGrid.Initialize();
      // The colour set is filled once per rebuild from the collaborator settings for the current
      // arguments, then applied per column. Read-only columns chosen through dialogs get the
      // right-click colour, typed columns get the editable colour, and the quantième column, which
      // can be both typed and chosen, gets the colour for both.
      DataGridView01.RensStruColorGridWithTableCollaborateurs(strMissionBudgetArg.strArg, ref pstrColorGrid, true);

      // Clearing rows as well as columns leaves the grid empty.
      // ChargerTableauGeneriqueForMissBudgPriberelDetForForm relies on this, because it counts its
      // own row index from 0 and expects it to match the index of each row it adds.
      strMissionBudgetArg.grdDataGridPriberelDet.Rows.Clear();
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Clear();
      // Users can't add, delete or reorder anything directly. In this class, rows are added by the
      // load method and by bAddOneLineInDataGridPriberelWithStruOneLineMissBudgDet and removed by
      // SuppressionLigForMissBudgPriberelDetWithStruOneLineMissBudgDet, and each of these also
      // runs the matching load, creation or deletion logic.
      strMissionBudgetArg.grdDataGridPriberelDet.MultiSelect = false;
      strMissionBudgetArg.grdDataGridPriberelDet.AllowUserToAddRows = false;
      strMissionBudgetArg.grdDataGridPriberelDet.AllowUserToDeleteRows = false;
      strMissionBudgetArg.grdDataGridPriberelDet.AllowUserToOrderColumns = false;       // Empêcher l'utilisateur de réordonner les colonnes
      strMissionBudgetArg.grdDataGridPriberelDet.AllowUserToResizeRows = false;         // Empêcher l'utilisateur de redimensionner les lignes
      strMissionBudgetArg.grdDataGridPriberelDet.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;    // Sauter une ligne si le texte est trop long.

      // Ajouter explicitement les colonnes
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloActivite", "Activité");
      // Column 0 shows the product label. It is read-only and is changed through the product
      // chooser that AppelFenetresChoixForMissBudgPriberelDet01 opens for column index 0.
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[0];
      pcoloColonneEnCours.Visible = true;
      pcoloColonneEnCours.ReadOnly = true;
      DataGridView01.SetBackColorToColumnGrid(ref pcoloColonneEnCours, pstrColorGrid.colorZoneWithClickDroitSeul, false);
      pcoloColonneEnCours.Width = 150;
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloNomCollabo", "Collaborateur");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[1];
      pcoloColonneEnCours.Visible = true;
      pcoloColonneEnCours.ReadOnly = true;
      DataGridView01.SetBackColorToColumnGrid(ref pcoloColonneEnCours, pstrColorGrid.colorZoneWithClickDroitSeul, false);
      pcoloColonneEnCours.Width = 150;
      // Columns 2 and 3 receive dates as strings from szRenvoieDatePourExportCoala and are read
      // back with vRenvoieDateWithStringWithObject. A format string such as "d" only applies to
      // cell values that are themselves formattable.
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloPriberelDateDebutBudgetNew", "Début budget");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[2];
      pcoloColonneEnCours.Visible = true;
      pcoloColonneEnCours.ReadOnly = false;
      pcoloColonneEnCours.DefaultCellStyle.Format = "d";
      DataGridView01.SetBackColorToColumnGrid(ref pcoloColonneEnCours, pstrColorGrid.colorZoneEditableSeule, false);
      pcoloColonneEnCours.Width = 80;
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloPriberelDateFinBudgetNew", "Fin budget");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[3];
      pcoloColonneEnCours.Visible = true;
      pcoloColonneEnCours.ReadOnly = false;
      pcoloColonneEnCours.DefaultCellStyle.Format = "d";
      DataGridView01.SetBackColorToColumnGrid(ref pcoloColonneEnCours, pstrColorGrid.colorZoneEditableSeule, false);
      pcoloColonneEnCours.Width = 80;
      // Column 4 holds the per-period duration as text written by szCalcTotMinuteInStringHeureMin.
      // Cell validation undoes an entry that reads back as zero minutes, and a newly added row
      // gets the focus here.
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloNbreHeures", "Nbre heures");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[4];
      pcoloColonneEnCours.Visible = true;
      pcoloColonneEnCours.ReadOnly = false;
      DataGridView01.SetBackColorToColumnGrid(ref pcoloColonneEnCours, pstrColorGrid.colorZoneEditableSeule, false);
      pcoloColonneEnCours.DefaultCellStyle.Format = "HH:MM";
      pcoloColonneEnCours.Width = 55;
      // Column 5 is read-only. The periodicity is chosen through the dialog in
      // AppelFenetresChoixForMissBudgPriberelDet01, which also fills the hidden periodicity
      // number, GUID and code columns 9 to 11.
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloLibellePeriodicite", "Périodicité");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[5];
      pcoloColonneEnCours.Visible = true;
      pcoloColonneEnCours.ReadOnly = true;
      DataGridView01.SetBackColorToColumnGrid(ref pcoloColonneEnCours, pstrColorGrid.colorZoneWithClickDroitSeul, false);
      pcoloColonneEnCours.Width = 100;
      // Column 6 is the cumulative duration. Editing it doesn't save the row; it calls
      // bApresModifNbreHeuresCumulMissBudgDet, which may overwrite column 4 with the cumulative
      // minutes divided by the number of periods listed by the stored procedure.
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloNbreHeuresCumul", "Nbre heures cumul");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[6];
      pcoloColonneEnCours.Visible = true;
      pcoloColonneEnCours.ReadOnly = false;
      DataGridView01.SetBackColorToColumnGrid(ref pcoloColonneEnCours, pstrColorGrid.colorZoneEditableSeule, false);
      pcoloColonneEnCours.DefaultCellStyle.Format = "HH:MM";
      pcoloColonneEnCours.Width = 55;
      // Column 7, the quantième, can be typed or set through a right-click dialog. Typed values
      // above 31 are clamped to 31 on validation. bTesterDatasActivitesMissBudgDet rejects
      // anything outside 0–31, and any non-zero value combined with a weekly periodicity.
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloQuantieme", "Quantième");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[7];
      pcoloColonneEnCours.Visible = true;
      pcoloColonneEnCours.ReadOnly = false;
      pcoloColonneEnCours.DefaultCellStyle.Format = "F0";
      DataGridView01.SetBackColorToColumnGrid(ref pcoloColonneEnCours, pstrColorGrid.colorZoneEditableWithClickDroit, false);
      pcoloColonneEnCours.Width = 70;
      // From here on, columns are hidden, read-only and uncoloured. Columns 8–12 hold the New
      // codes and keys, 13–14 the BUA record number and GUID, and 15–24 the Old copies that
      // bLigneModifieeForMissBudgPriberelDetDataGrid compares against.
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloCodeProduit", "CodeProduit");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[8];
      pcoloColonneEnCours.Visible = false;
      pcoloColonneEnCours.ReadOnly = true;
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloNoEnregMbuNew", "NoEnregMbuNew");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[9];
      pcoloColonneEnCours.Visible = false;
      pcoloColonneEnCours.ReadOnly = true;
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloRefGuidMbuNew", "RefGuidMbuNew");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[10];
      pcoloColonneEnCours.Visible = false;
      pcoloColonneEnCours.ReadOnly = true;
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloCodePeriodicite", "CodePeriodicite");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[11];
      pcoloColonneEnCours.Visible = false;
      pcoloColonneEnCours.ReadOnly = true;
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloCodeCollabo", "CodeCollabo");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[12];
      pcoloColonneEnCours.Visible = false;
      pcoloColonneEnCours.ReadOnly = true;
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloNoEnregBua", "NoEnregBua");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[13];
      pcoloColonneEnCours.Visible = false;
      pcoloColonneEnCours.ReadOnly = true;
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloGuidBua", "GuidBua");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[14];
      pcoloColonneEnCours.Visible = false;
      pcoloColonneEnCours.ReadOnly = true;
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloCodeCollaboOld", "CodeCollaboOld");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[15];
      pcoloColonneEnCours.Visible = false;
      pcoloColonneEnCours.ReadOnly = true;
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloCodeProduitOld", "CodeProduitOld");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[16];
      pcoloColonneEnCours.Visible = false;
      pcoloColonneEnCours.ReadOnly = true;
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloNbreMinutesOld", "NbreMinutesOld");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[17];
      pcoloColonneEnCours.Visible = false;
      pcoloColonneEnCours.ReadOnly = true;
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloNbreMinutesCumulOld", "NbreMinutesCumulOld");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[18];
      pcoloColonneEnCours.Visible = false;
      pcoloColonneEnCours.ReadOnly = true;
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloCodePeriodiciteOld", "CodePeriodiciteOld");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[19];
      pcoloColonneEnCours.Visible = false;
      pcoloColonneEnCours.ReadOnly = true;
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloQuantiemeOld", "QuantiemeOld");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[20];
      pcoloColonneEnCours.Visible = false;
      pcoloColonneEnCours.ReadOnly = true;
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloNoEnregMbuOld", "NoEnregMbuOld");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[21];
      pcoloColonneEnCours.Visible = false;
      pcoloColonneEnCours.ReadOnly = true;
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloRefGuidMbuOld", "RefGuidMbuOld");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[22];
      pcoloColonneEnCours.Visible = false;
      pcoloColonneEnCours.ReadOnly = true;
      // The Old dates sit at 23 and 24, after the other Old columns, rather than next to their New
      // counterparts at 2 and 3. Both transfer methods address them by these numbers.
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloDateDebutBudgetOld", "DateDebutBudgetOld");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[23];
      pcoloColonneEnCours.Visible = false;
      pcoloColonneEnCours.ReadOnly = true;
      strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloDateFinBudgetOld", "DateFinBudgetOld");
      pcoloColonneEnCours = strMissionBudgetArg.grdDataGridPriberelDet.Columns[24];
      pcoloColonneEnCours.Visible = false;
      pcoloColonneEnCours.ReadOnly = true;
    }

    /// <summary>
    /// Builds, without running it, the SELECT that the load method opens into rcdMiss. Each BUA row
    /// of the mission is joined to its periodicity (alias Mbu01), its product and its collaborator,
    /// and gets SumBagCumul001, the total of bagNombreMinutes for that BUA. The inner joins drop
    /// BUA rows whose periodicity or product has no match. The left join keeps rows without a
    /// collaborator, whose col fields then come back as database nulls.
    /// </summary>
    string szRenvQryForTableauGeneriqueForMissBudgPriberelDet(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
    {
      string ReturnValue = null;
      string pszQryLFO;

      // Initialisation
      pszQryLFO = "Select Bua01.*, Mbu01.*, Col01.*, Prd01.*, ";
      // Over no rows, SQL Sum returns NULL rather than 0. A BUA with no BudgetsActivitesGlobal
      // rows therefore yields a null cumulative total, which the recordset transfer reads through
      // vlNullValueDbADODB.
      pszQryLFO = pszQryLFO + " (Select Sum(bagNombreMinutes) From BudgetsActivitesGlobal Where bagNoEnregBua = Bua01.buaNoEnreg) As SumBagCumul001";
      pszQryLFO = pszQryLFO + " From BudgetsActivites As Bua01";
      pszQryLFO = pszQryLFO + " Inner Join Periodicite As Mbu01 On (Bua01.buaNoEnregMbu = Mbu01.mbuNoEnreg) ";
      pszQryLFO = pszQryLFO + " Left Join Collaborateurs As Col01 On (Bua01.buaNoEnregCol = Col01.colNoEnreg) ";
      pszQryLFO = pszQryLFO + " Inner Join Produits As Prd01 On (Bua01.buaNoEnregPrd = Prd01.prdNoEnreg) ";      // Pour code activite
      // Only lines whose buaNoEnregMis equals the mission number in strMis.vlMisNoEnreg are
      // loaded.
      pszQryLFO = pszQryLFO + " Where Bua01.buaNoEnregMis = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false); // Restriction sur la mission
      // Sorting by product code, then by BUA number, keeps the lines of one activity together. A
      // row added later is appended at the bottom and is only re-sorted when the grid is reloaded.
      pszQryLFO = pszQryLFO + " Order By Prd01.prdCodeProduit, Bua01.buaNoEnreg";

      // Renvoi valeur
      ReturnValue = pszQryLFO;

      // Renvoi
      return ReturnValue;

    }

    /// <summary>
    /// Undoes an edit in the struct by copying each of the ten Old values back over its New
    /// counterpart. These are exactly the fields bLigneModifieeForMissBudgPriberelDetDataGrid
    /// compares, so right after this call the line reports no change. The BUA number, the GUID and
    /// the display labels have no Old copy and are left as they are. Callers follow with
    /// TransfertStruOneLineMissBudgPriberelDetOnOneLineDataGrid to show the restored values.
    /// </summary>
    void RemettreOldValuesOnStruOneLineMissBudgPriberelDet(ref StruOneLineMissBudgDet strOneLineMissBudgDetArg)
    {

      strOneLineMissBudgDetArg.szCodeCollaboNew = strOneLineMissBudgDetArg.szCodeCollaboOld;
      strOneLineMissBudgDetArg.szCodeProduitNew = strOneLineMissBudgDetArg.szCodeProduitOld;
      strOneLineMissBudgDetArg.vlNbreMinutesNew = strOneLineMissBudgDetArg.vlNbreMinutesOld;
      strOneLineMissBudgDetArg.vlNbreMinutesCumulNew = strOneLineMissBudgDetArg.vlNbreMinutesCumulOld;
      strOneLineMissBudgDetArg.szCodePeriodiciteNew = strOneLineMissBudgDetArg.szCodePeriodiciteOld;
      strOneLineMissBudgDetArg.vlQuantiemeNew = strOneLineMissBudgDetArg.vlQuantiemeOld;
      strOneLineMissBudgDetArg.vlNoEnregMbuNew = strOneLineMissBudgDetArg.vlNoEnregMbuOld;
      strOneLineMissBudgDetArg.szRefGuidMbuNew = strOneLineMissBudgDetArg.szRefGuidMbuOld;
      strOneLineMissBudgDetArg.vDateDebutBudgetNew = strOneLineMissBudgDetArg.vDateDebutBudgetOld;
      strOneLineMissBudgDetArg.vDateFinBudgetNew = strOneLineMissBudgDetArg.vDateFinBudgetOld;
    }

    /// <summary>
    /// The inverse copy, New over Old, runs after a line is saved or created so that the saved
    /// state becomes the reference for the next comparison. Once the row is redrawn, the hidden Old
    /// columns hold these values, and the next read of the row finds it unchanged.
    /// </summary>
    void SetNewValuesToOldValuesOnStruOneLineMissBudgPriberelDet(ref StruOneLineMissBudgDet strOneLineMissBudgDetArg)
    {

      strOneLineMissBudgDetArg.szCodeCollaboOld = strOneLineMissBudgDetArg.szCodeCollaboNew;
      strOneLineMissBudgDetArg.szCodeProduitOld = strOneLineMissBudgDetArg.szCodeProduitNew;
      strOneLineMissBudgDetArg.vlNbreMinutesOld = strOneLineMissBudgDetArg.vlNbreMinutesNew;
      strOneLineMissBudgDetArg.vlNbreMinutesCumulOld = strOneLineMissBudgDetArg.vlNbreMinutesCumulNew;
      strOneLineMissBudgDetArg.szCodePeriodiciteOld = strOneLineMissBudgDetArg.szCodePeriodiciteNew;
      strOneLineMissBudgDetArg.vlQuantiemeOld = strOneLineMissBudgDetArg.vlQuantiemeNew;
      strOneLineMissBudgDetArg.vlNoEnregMbuOld = strOneLineMissBudgDetArg.vlNoEnregMbuNew;
      strOneLineMissBudgDetArg.szRefGuidMbuOld = strOneLineMissBudgDetArg.szRefGuidMbuNew;
      strOneLineMissBudgDetArg.vDateDebutBudgetOld = strOneLineMissBudgDetArg.vDateDebutBudgetNew;
      strOneLineMissBudgDetArg.vDateFinBudgetOld = strOneLineMissBudgDetArg.vDateFinBudgetNew;
    }

    /// <summary>
    /// Reads one grid row into strOneLineMissBudgDet, cell by cell, at the fixed indices set by
    /// CreeColonnesTableauGeneriqueForMissBudgPriberelDet, converting text back into typed values.
    /// The struct holds a single line and keeps the previously handled line until it is
    /// overwritten. For that reason, the row-checking and row-saving paths in this class start with
    /// this call.
    /// </summary>
    void TransfertOneLineOnStruOneLineMissBudgPriberelDetDataGrid(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg)
    {

      strMissionBudgetArg.strOneLineMissBudgDet.szLibelleActiviteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[0].Value, true);
      strMissionBudgetArg.strOneLineMissBudgDet.szNomCollaboNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[1].Value, true);
      strMissionBudgetArg.strOneLineMissBudgDet.szLibellePeriodiciteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[5].Value, true);
      // Durations are parsed from the displayed text through szRenvoieHeureHHMMWithObject and then
      // vlRenvMinutesWithStringFormateeHHMM. The Old durations in cells 17 and 18 go through the
      // same two helpers, so both sides of the minute comparison have passed through the same text
      // round trip.
      strMissionBudgetArg.strOneLineMissBudgDet.vlNbreMinutesNew = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[4].Value, false, true));
      strMissionBudgetArg.strOneLineMissBudgDet.vlNbreMinutesCumulNew = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[6].Value, false, true));
      strMissionBudgetArg.strOneLineMissBudgDet.vlQuantiemeNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[7].Value), true);
      strMissionBudgetArg.strOneLineMissBudgDet.vDateDebutBudgetNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[2].Value);
      strMissionBudgetArg.strOneLineMissBudgDet.vDateFinBudgetNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[3].Value);
      // The Old dates come from hidden cells 23 and 24 and are read the same way as the New ones,
      // so the date comparison sees both sides after the same string-to-date conversion.
      strMissionBudgetArg.strOneLineMissBudgDet.vDateDebutBudgetOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[23].Value);
      strMissionBudgetArg.strOneLineMissBudgDet.vDateFinBudgetOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[24].Value);
      strMissionBudgetArg.strOneLineMissBudgDet.szCodeProduitNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[8].Value, true);
      strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregMbuNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[9].Value), true);
      strMissionBudgetArg.strOneLineMissBudgDet.szRefGuidMbuNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[10].Value, true);
      strMissionBudgetArg.strOneLineMissBudgDet.szCodePeriodiciteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[11].Value, true);
      strMissionBudgetArg.strOneLineMissBudgDet.szCodeCollaboNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[12].Value, true);
      // Cells 13 and 14 carry the BUA record number and GUID. A number that lNullZero turns into 0
      // marks a row not yet stored, which bTesterOneLineForMissBudgPriberelDet01 and
      // EnregOneLineForMissBudgPriberelDet01 treat as a creation.
      strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregBua = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[13].Value), true);
      strMissionBudgetArg.strOneLineMissBudgDet.szGuidBua = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[14].Value, true);
      strMissionBudgetArg.strOneLineMissBudgDet.szCodeProduitOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[16].Value, true);
      strMissionBudgetArg.strOneLineMissBudgDet.szCodeCollaboOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[15].Value, true);
      strMissionBudgetArg.strOneLineMissBudgDet.szCodePeriodiciteOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[19].Value, true);
      strMissionBudgetArg.strOneLineMissBudgDet.vlNbreMinutesOld = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[17].Value, false, true));
      strMissionBudgetArg.strOneLineMissBudgDet.vlNbreMinutesCumulOld = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[18].Value, false, true));
      strMissionBudgetArg.strOneLineMissBudgDet.vlQuantiemeOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[20].Value), true);
      strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregMbuOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[21].Value), true);
      strMissionBudgetArg.strOneLineMissBudgDet.szRefGuidMbuOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[22].Value, true);
    }

    /// <summary>
    /// Copies the current record of rcdMiss into strOneLineMissBudgDet. Each New field and its Old
    /// twin are filled from the same column, which is why a freshly loaded line compares as
    /// unchanged. The record cursor is not moved here; the load loop advances it after the row has
    /// been written to the grid.
    /// </summary>
    void TransfertOneEnregRcdOnStruOneLineMissBudgPriberelDet(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
    {

      // Database nulls are read through the vlNullValueDbADODB, vszNullValueDbADODB and
      // vDateNullValueDbADODB helpers. A line without a collaborator, kept by the left join,
      // therefore gets the same value on its New and Old sides and still compares as unchanged.
      strMissionBudgetArg.strOneLineMissBudgDet.vlNbreMinutesNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "buaNombreMinutes");
      strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregBua = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "buaNoEnreg");
      strMissionBudgetArg.strOneLineMissBudgDet.szGuidBua = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "buaGuid");
      strMissionBudgetArg.strOneLineMissBudgDet.vlNbreMinutesOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "buaNombreMinutes");
      strMissionBudgetArg.strOneLineMissBudgDet.vlQuantiemeOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "buaQuantieme");
      strMissionBudgetArg.strOneLineMissBudgDet.vlQuantiemeNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "buaQuantieme");
      strMissionBudgetArg.strOneLineMissBudgDet.vDateDebutBudgetNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strMissionBudgetArg.rcdMiss, "buaDateDebut");
      strMissionBudgetArg.strOneLineMissBudgDet.vDateDebutBudgetOld = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strMissionBudgetArg.rcdMiss, "buaDateDebut");
      strMissionBudgetArg.strOneLineMissBudgDet.vDateFinBudgetNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strMissionBudgetArg.rcdMiss, "buaDateFin");
      strMissionBudgetArg.strOneLineMissBudgDet.vDateFinBudgetOld = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strMissionBudgetArg.rcdMiss, "buaDateFin");
      strMissionBudgetArg.strOneLineMissBudgDet.szLibelleActiviteNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "prdLibelleProduit");
      strMissionBudgetArg.strOneLineMissBudgDet.szNomCollaboNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "colNomCollabo");
      strMissionBudgetArg.strOneLineMissBudgDet.szLibellePeriodiciteNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mbuLibellePeriodicite");
      // The cumulative minutes come from the SumBagCumul001 alias computed in the query, not from
      // a BUA column. Renaming that alias in the query builder breaks this read.
      strMissionBudgetArg.strOneLineMissBudgDet.vlNbreMinutesCumulNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "SumBagCumul001");

      strMissionBudgetArg.strOneLineMissBudgDet.szCodeProduitNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "prdCodeProduit");
      strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregMbuNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mbuNoEnreg");
      strMissionBudgetArg.strOneLineMissBudgDet.szRefGuidMbuNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mbuGuid");
      strMissionBudgetArg.strOneLineMissBudgDet.szCodePeriodiciteNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mbuCodePeriodicite");
      strMissionBudgetArg.strOneLineMissBudgDet.szCodeCollaboNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "colCodeCollabo");
      strMissionBudgetArg.strOneLineMissBudgDet.szCodeProduitOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "prdCodeProduit");
      strMissionBudgetArg.strOneLineMissBudgDet.szCodeCollaboOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "colCodeCollabo");
      strMissionBudgetArg.strOneLineMissBudgDet.szCodePeriodiciteOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mbuCodePeriodicite");
      strMissionBudgetArg.strOneLineMissBudgDet.vlNbreMinutesCumulOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "SumBagCumul001");
      strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregMbuOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mbuNoEnreg");
      strMissionBudgetArg.strOneLineMissBudgDet.szRefGuidMbuOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mbuGuid");
    }

    /// <summary>
    /// Writes the struct back to the row at lRowIndexArg, the reverse of the grid-to-struct
    /// transfer. The row must already exist, which is why callers add an empty row first. Durations
    /// are written as text through szCalcTotMinuteInStringHeureMin, dates as text through
    /// szRenvoieDatePourExportCoala, and codes, numbers and GUIDs unchanged. In this class, this is
    /// the only place where Old values reach the hidden columns.
    /// </summary>
    void TransfertStruOneLineMissBudgPriberelDetOnOneLineDataGrid(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg)
    {

      // ****** Colonnes visibles ******
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[0].Value = strMissionBudgetArg.strOneLineMissBudgDet.szLibelleActiviteNew;
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[1].Value = strMissionBudgetArg.strOneLineMissBudgDet.szNomCollaboNew;
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[5].Value = strMissionBudgetArg.strOneLineMissBudgDet.szLibellePeriodiciteNew;
      // lNullZero is applied before formatting, so a missing minute count is displayed the same
      // way as a zero duration instead of failing inside the formatter.
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[4].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgDet.vlNbreMinutesNew));
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[6].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgDet.vlNbreMinutesCumulNew));
      // The quantième is written as its raw nullable value. After the periodicity chooser clears
      // it for a weekly periodicity, the cell becomes empty.
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[7].Value = strMissionBudgetArg.strOneLineMissBudgDet.vlQuantiemeNew;
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[2].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strMissionBudgetArg.strOneLineMissBudgDet.vDateDebutBudgetNew);
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[3].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strMissionBudgetArg.strOneLineMissBudgDet.vDateFinBudgetNew);

      // ****** Colonnes cachées ******
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[23].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strMissionBudgetArg.strOneLineMissBudgDet.vDateDebutBudgetOld);
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[24].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strMissionBudgetArg.strOneLineMissBudgDet.vDateFinBudgetOld);
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[8].Value = strMissionBudgetArg.strOneLineMissBudgDet.szCodeProduitNew;
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[9].Value = strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregMbuNew;
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[10].Value = strMissionBudgetArg.strOneLineMissBudgDet.szRefGuidMbuNew;
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[11].Value = strMissionBudgetArg.strOneLineMissBudgDet.szCodePeriodiciteNew;
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[12].Value = strMissionBudgetArg.strOneLineMissBudgDet.szCodeCollaboNew;
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[13].Value = strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregBua;
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[14].Value = strMissionBudgetArg.strOneLineMissBudgDet.szGuidBua;

      // The Old values in columns 15–22 are formatted the same way as their New counterparts, so
      // reading them back applies identical conversions to both sides of the comparison.
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[15].Value = strMissionBudgetArg.strOneLineMissBudgDet.szCodeCollaboOld;
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[16].Value = strMissionBudgetArg.strOneLineMissBudgDet.szCodeProduitOld;
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[17].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgDet.vlNbreMinutesOld));
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[18].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgDet.vlNbreMinutesCumulOld));
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[19].Value = strMissionBudgetArg.strOneLineMissBudgDet.szCodePeriodiciteOld;
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[20].Value = strMissionBudgetArg.strOneLineMissBudgDet.vlQuantiemeOld;
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[21].Value = strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregMbuOld;
      strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[22].Value = strMissionBudgetArg.strOneLineMissBudgDet.szRefGuidMbuOld;
    }

    /// <summary>
    /// Decides whether a line differs from its saved state by comparing ten New/Old pairs in a
    /// fixed order: collaborator code, product code, minutes, cumulative minutes, periodicity code,
    /// quantième, periodicity number, periodicity GUID, start date and end date. Strings are
    /// compared after szNullVide, numbers after lNullZero, and dates with iCompDate. Labels and
    /// names are not compared, so a changed label with an unchanged code counts as no change.
    /// </summary>
    bool bLigneModifieeForMissBudgPriberelDetDataGrid(ref StruOneLineMissBudgDet strOneLineMissBudgDetArg)
    {
      // Starting at false and guarding each test with !ReturnValue stops the chain at the first
      // difference. Adding a field means adding one more guarded block here and one more copy line
      // in both the revert and the New-to-Old methods.
      bool ReturnValue = false;

      if ((!(ReturnValue)))
      {
        if ((ClassesDAO.CopyLibrary.szNullVide(strOneLineMissBudgDetArg.szCodeCollaboOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineMissBudgDetArg.szCodeCollaboNew)))
        {
          ReturnValue = true;
        }
      }
      if ((!(ReturnValue)))
      {
        if ((ClassesDAO.CopyLibrary.szNullVide(strOneLineMissBudgDetArg.szCodeProduitOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineMissBudgDetArg.szCodeProduitNew)))
        {
          ReturnValue = true;
        }
      }
      if ((!(ReturnValue)))
      {
        // Example: a row loaded with 120 minutes whose column 4 is retyped to a value read as 90
        // minutes has 120 on the Old side and 90 on the New side, so the line counts as changed
        // and will be saved.
        if ((ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgDetArg.vlNbreMinutesOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgDetArg.vlNbreMinutesNew)))
        {
          ReturnValue = true;
        }
      }
      if ((!(ReturnValue)))
      {
        if ((ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgDetArg.vlNbreMinutesCumulOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgDetArg.vlNbreMinutesCumulNew)))
        {
          ReturnValue = true;
        }
      }
      if ((!(ReturnValue)))
      {
        if ((ClassesDAO.CopyLibrary.szNullVide(strOneLineMissBudgDetArg.szCodePeriodiciteOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineMissBudgDetArg.szCodePeriodiciteNew)))
        {
          ReturnValue = true;
        }
      }
      if ((!(ReturnValue)))
      {
        if ((ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgDetArg.vlQuantiemeOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgDetArg.vlQuantiemeNew)))
        {
          ReturnValue = true;
        }
      }
      if ((!(ReturnValue)))
      {
        if ((ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgDetArg.vlNoEnregMbuOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgDetArg.vlNoEnregMbuNew)))
        {
          ReturnValue = true;
        }
      }
      if ((!(ReturnValue)))
      {
        if ((ClassesDAO.CopyLibrary.szNullVide(strOneLineMissBudgDetArg.szRefGuidMbuOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineMissBudgDetArg.szRefGuidMbuNew)))
        {
          ReturnValue = true;
        }
      }
      if ((!(ReturnValue)))
      {
        if ((ClassesDAO.CopyLibrary.iCompDate(strOneLineMissBudgDetArg.vDateDebutBudgetNew, strOneLineMissBudgDetArg.vDateDebutBudgetOld) != 0))
        {
          ReturnValue = true;
        }
      }
      if ((!(ReturnValue)))
      {
        if ((ClassesDAO.CopyLibrary.iCompDate(strOneLineMissBudgDetArg.vDateFinBudgetNew, strOneLineMissBudgDetArg.vDateFinBudgetOld) != 0))
        {
          ReturnValue = true;
        }
      }
      return ReturnValue;
    }

    /// <summary>
    /// Fills the grid for the mission in strGestionMissDossPriberelArg. The columns are rebuilt,
    /// which empties the grid. The base is opened, the query is opened into rcdMiss, and each
    /// record becomes one row. The recordset and the base are closed at the end, whether or not any
    /// record was found.
    /// </summary>
    public void ChargerTableauGeneriqueForMissBudgPriberelDetForForm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
    {
      string pszQueryLFO;
      // Affichage des données dans le tableau

      // ****** PREMIER TEMPS : On recrée les colonnes ******
      CreeColonnesTableauGeneriqueForMissBudgPriberelDet(ref strMissionBudgetArg);

      // ****** DEUXIEME TEMPS : On charge les datas de la table ******
      ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
      pszQueryLFO = szRenvQryForTableauGeneriqueForMissBudgPriberelDet(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
      ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdMiss, pszQueryLFO, strMissionBudgetArg.strArg);
      // MoveFirst is only reached when the recordset reports records. Otherwise the grid keeps its
      // columns and has no rows.
      if ((strMissionBudgetArg.rcdMiss.RecordCount > 0))
      {
        strMissionBudgetArg.rcdMiss.MoveFirst();
        bool pbSortie = false;
        // lIndiceLigne counts from 0 and equals the index of the row added at the start of each
        // pass, because the grid was emptied beforehand. Example: with three records, rows 0, 1
        // and 2 are added and filled, and lIndiceLigne ends at 3.
        strMissionBudgetArg.lIndiceLigne = 0;
        while ((pbSortie == false))
        {
          if (strMissionBudgetArg.rcdMiss.EOF == false)
          {
            strMissionBudgetArg.grdDataGridPriberelDet.Rows.Add();   // D'abord ajouter une ligne vide
            TransfertOneEnregRcdOnStruOneLineMissBudgPriberelDet(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            TransfertStruOneLineMissBudgPriberelDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lIndiceLigne);
            // The cursor moves only after both transfers, because the record must stay current
            // while its fields are read into the struct.
            strMissionBudgetArg.rcdMiss.MoveNext();
            strMissionBudgetArg.lIndiceLigne = strMissionBudgetArg.lIndiceLigne + 1;
          }
          else
          {
            pbSortie = true;
          }
        }
      }

      // ****** DERNIER TEMPS : On referme bases et connexions ******
      strMissionBudgetArg.rcdMiss.Close();
      ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

    }

    /// <summary>
    /// Recomputes the per-period minutes of a row after its cumulative total or its periodicity has
    /// changed. It reads the row and requires a periodicity number, a non-zero cumulative total and
    /// both dates. It then has procGIAfterModifTotalHeuresBudget fill TempBudgAct01 for the current
    /// user and application code. The row's minutes become the total divided by the number of
    /// TempBudgAct01 rows found, and the row is redrawn. Nothing is written to BudgetsActivites
    /// here.
    /// </summary>
    bool bApresModifNbreHeuresCumulMissBudgDet(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg)
    {
      bool ReturnValue;
      string pszQryLFO;
      string pszCollection;
      int plCountCollection = 0;
      ReturnValue = true;

      // Mise-à-jour datagrid en fonction des modifs apportées
      TransfertOneLineOnStruOneLineMissBudgPriberelDetDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
      // Each guard runs only while ReturnValue is still true. The first missing precondition
      // therefore ends the method before the base is opened, and the row stays as it was read from
      // the grid.
      if (ReturnValue == true)
      {
        if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregMbuNew) == 0)
        {
          ReturnValue = false;
        }
      }
      if (ReturnValue == true)
      {
        if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgDet.vlNbreMinutesCumulNew) == 0)
        {
          ReturnValue = false;
        }
      }
      if (ReturnValue == true)
      {
        // Both budget dates must be present because they are sent to the stored procedure below.
        if (ClassesDAO.CopyLibrary.bTesteIsNull(strMissionBudgetArg.strOneLineMissBudgDet.vDateDebutBudgetNew) || ClassesDAO.CopyLibrary.bTesteIsNull(strMissionBudgetArg.strOneLineMissBudgDet.vDateFinBudgetNew))
        {
          ReturnValue = false;
        }
      }
      if (ReturnValue == true)
      {
        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
        // 23/11/2013 (4.5.059- 5.50) Creation procedure stockee SQL Server sur SQLEXPRESS
        // 10/11/2014 (6.00 DEVELOP) Ajout codeAppliBdg
        pszQryLFO = "EXECUTE procGIAfterModifTotalHeuresBudget ";
        // The arguments are appended in a fixed order: user id, this grid's application code,
        // collaborator code, mission number, periodicity number, quantième, start date, end date,
        // and a flag built from true. An EXECUTE with unnamed arguments binds them by position, so
        // this order must match the procedure's parameter list.
        pszQryLFO = pszQryLFO + ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm(), true);
        pszQryLFO = pszQryLFO + ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.szCodeAppliForPriberelDet, true);
        pszQryLFO = pszQryLFO + ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strOneLineMissBudgDet.szCodeCollaboNew, true);
        pszQryLFO = pszQryLFO + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, true);
        pszQryLFO = pszQryLFO + ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregMbuNew, true);
        pszQryLFO = pszQryLFO + ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgDet.vlQuantiemeNew, true);
        pszQryLFO = pszQryLFO + ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strMissionBudgetArg.strOneLineMissBudgDet.vDateDebutBudgetNew, true);
        pszQryLFO = pszQryLFO + ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strMissionBudgetArg.strOneLineMissBudgDet.vDateFinBudgetNew, true);
        pszQryLFO = pszQryLFO + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);      // D'abord le FullCalcul
        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(pszQryLFO, strMissionBudgetArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

        // Compter les lignes de la table temporaire pour le poste et l'application en cours
        pszCollection = "NbreTba001";
        // The count is restricted by tbaNoPoste and tbaCodeApplication to the same user id and
        // application code sent to the procedure, so rows written for another user or another grid
        // are not counted.
        pszQryLFO = "Select count(*) As " + pszCollection;
        pszQryLFO = pszQryLFO + " From TempBudgAct01 Where tbaNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm(), false);
        pszQryLFO = pszQryLFO + " And tbaCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.szCodeAppliForPriberelDet, false);
        // 26/04/2013 (4.5.038)
        ClassesDAO.RechEnregTables.bRechCountEnregInTable(strMissionBudgetArg.strArg, pszQryLFO, pszCollection, ref plCountCollection);

        if (plCountCollection > 0)
        {
          // The cast to double? makes the division fractional before vlNombreDoubleToInt turns the
          // result back into a minute count. Example: a cumulative total of 600 minutes with 4
          // rows in TempBudgAct01 gives 150 minutes per period, written to column 4. A count of 0
          // skips this update and leaves column 4 as it was.
          strMissionBudgetArg.strOneLineMissBudgDet.vlNbreMinutesNew = ClassesDAO.Library.vlNombreDoubleToInt((double?)strMissionBudgetArg.strOneLineMissBudgDet.vlNbreMinutesCumulNew / plCountCollection);
          TransfertStruOneLineMissBudgPriberelDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
        }

        // The base is closed here only on the path where all preconditions held; the early-false
        // path never opened it.
        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
      }
      return ReturnValue;
    }

    /// <summary>
    /// Validates a line's New values before a save and reports the first problem, to a dialog box
    /// or to the error table, depending on enumSortieMessArg. The checks run in a fixed order and
    /// stop at the first failure: edit permission for the BUA record, collaborator, activity,
    /// periodicity, non-zero minutes, both dates present, date order, quantième range, and, for a
    /// non-zero quantième, a non-weekly periodicity. Most failures also set lNoZoneInError to a
    /// grid column index: 0, 2, 4 or 5.
    /// </summary>
    bool bTesterDatasActivitesMissBudgDet(ref StruOneLineMissBudgDet strOneLineMissBudgDetArg, ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, ref string szCodeAppliForErrArg, EnumSortieMess enumSortieMessArg)
    {
      bool ReturnValue;
      string szMessErrColl;
      string szMessErrTot;
      TablePeriodicite pstrPeriodicite = new TablePeriodicite();

      ReturnValue = true;

      // Intro message d'erreur
      szMessErrColl = "";
      switch (enumSortieMessArg)
      {
        case BillingDAO.ConstantsTypes.EnumSortieMess.TableErreur:
          // Only the error-table mode gets a row prefix, numbered from 1 for the user: row index 0
          // gives "Ligne : 1." followed by one space. Other modes use the bare message.
          szMessErrColl = "Ligne : " + System.Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(lRowIndexArg) + 1) + "." + Strings.Space(1);
          break;

      }

      // Ne tester que la modifié de la ligne ... et que l'enregistrement n'est pas dans certains cabinets
      if (!ClassesDAO.BudgetsActivites00.bModifActiviteCollaboPeriodicitePossible(ref strMissionBudgetArg.strArg, szCodeAppliForErrArg, lRowIndexArg, strOneLineMissBudgDetArg.vlNoEnregBua, EnumModifEnregInBua.ModifGenerique, enumSortieMessArg, true))
      {
        strMissionBudgetArg.lNoZoneInError = 0;
        ReturnValue = false;
      }

      // Question : Collaborateur renseigné ?
      if (ReturnValue == true)
      {
        // A line needs both a code and a name. A code without a name, or a name without a code, is
        // rejected the same way.
        if (ClassesDAO.CopyLibrary.szNullVide(strOneLineMissBudgDetArg.szCodeCollaboNew) == "" || ClassesDAO.CopyLibrary.szNullVide(strOneLineMissBudgDetArg.szNomCollaboNew) == "")
        {
          szMessErrTot = szMessErrColl + "Le collaborateur n'est pas renseigné.";
          ClassesDAO.Library.SortieMessageDialogBoxOrTableErreur(ref strMissionBudgetArg.strArg, szCodeAppliForErrArg, szMessErrTot, "Atelier Budget Pro", enumSortieMessArg);
          ReturnValue = false;
          strMissionBudgetArg.lNoZoneInError = 0;
        }
      }

      // Question : Produit renseigné ?
      if (ReturnValue == true)
      {
        if (ClassesDAO.CopyLibrary.szNullVide(strOneLineMissBudgDetArg.szCodeProduitNew) == "" || ClassesDAO.CopyLibrary.szNullVide(strOneLineMissBudgDetArg.szLibelleActiviteNew) == "")
        {
          szMessErrTot = szMessErrColl + "L'activité n'est pas renseignée.";
          ClassesDAO.Library.SortieMessageDialogBoxOrTableErreur(ref strMissionBudgetArg.strArg, szCodeAppliForErrArg, szMessErrTot, "Atelier Budget Pro", enumSortieMessArg);
          ReturnValue = false;
          strMissionBudgetArg.lNoZoneInError = 0;
        }
      }

      // Question : Périodicité renseigné ?
      if (ReturnValue == true)
      {
        // Either a periodicity number that lNullZero turns into 0 or an empty periodicity label
        // fails this check.
        if (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgDetArg.vlNoEnregMbuNew) == 0 || ClassesDAO.CopyLibrary.szNullVide(strOneLineMissBudgDetArg.szLibellePeriodiciteNew) == "")
        {
          szMessErrTot = szMessErrColl + "La périodicité n'est pas renseignée.";
          ClassesDAO.Library.SortieMessageDialogBoxOrTableErreur(ref strMissionBudgetArg.strArg, szCodeAppliForErrArg, szMessErrTot, "Atelier Budget Pro", enumSortieMessArg);
          ReturnValue = false;
          strMissionBudgetArg.lNoZoneInError = 5;   // Mettre dans la zone qui contient la périodicité
        }
      }

      // Question : Nombre d'heures renseigné ?
      if (ReturnValue == true)
      {
        if (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgDetArg.vlNbreMinutesNew) == 0)
        {
          szMessErrTot = szMessErrColl + "Le nombre d'heures ne peut être nul.";
          ClassesDAO.Library.SortieMessageDialogBoxOrTableErreur(ref strMissionBudgetArg.strArg, szCodeAppliForErrArg, szMessErrTot, "Atelier Budget Pro", enumSortieMessArg);
          ReturnValue = false;
          strMissionBudgetArg.lNoZoneInError = 4;
        }
      }

      // Question : Date debut ou date fin ?
      if (ReturnValue == true)
      {
        // Presence of both dates is checked before their order, so the iCompDate comparison that
        // follows only sees two present dates.
        if (ClassesDAO.CopyLibrary.bTesteIsNull(strOneLineMissBudgDetArg.vDateDebutBudgetNew) || ClassesDAO.CopyLibrary.bTesteIsNull(strOneLineMissBudgDetArg.vDateFinBudgetNew))
        {
          szMessErrTot = szMessErrColl + "Les dates début et fin doivent être renseignées.";
          ClassesDAO.Library.SortieMessageDialogBoxOrTableErreur(ref strMissionBudgetArg.strArg, szCodeAppliForErrArg, szMessErrTot, "Atelier Budget Pro", enumSortieMessArg);
          ReturnValue = false;
          strMissionBudgetArg.lNoZoneInError = 2;
        }
      }
      if (ReturnValue == true)
      {
        if (ClassesDAO.CopyLibrary.iCompDate(strOneLineMissBudgDetArg.vDateDebutBudgetNew, strOneLineMissBudgDetArg.vDateFinBudgetNew) < 0)
        {
          szMessErrTot = szMessErrColl + "La date début doit être inférieure à la date fin de budget.";
          ClassesDAO.Library.SortieMessageDialogBoxOrTableErreur(ref strMissionBudgetArg.strArg, szCodeAppliForErrArg, szMessErrTot, "Atelier Budget Pro", enumSortieMessArg);
          ReturnValue = false;
          strMissionBudgetArg.lNoZoneInError = 2;
        }
      }

      // Quantiemes correctes
      if (ReturnValue == true)
      {
        // The accepted range is 0 to 31 inclusive, and 0 skips the periodicity check below. For
        // example, 15 passes here, while 32 or -1 is rejected with the message from
        // szRenvMessErrForQuantieme.
        if (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgDetArg.vlQuantiemeNew) < 0 || ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgDetArg.vlQuantiemeNew) > 31)
        {
          szMessErrTot = szMessErrColl + ClassesDAO.BudgetsActivites00.szRenvMessErrForQuantieme();
          ClassesDAO.Library.SortieMessageDialogBoxOrTableErreur(ref strMissionBudgetArg.strArg, szCodeAppliForErrArg, szMessErrTot, "Atelier Budget Pro", enumSortieMessArg);
          ReturnValue = false;
        }
      }
      if (ReturnValue == true)
      {
        // A non-zero quantième requires a lookup of the periodicity by its number, with the base
        // opened and closed around it. The line is rejected when viMbuPeriodiciteHebdomadaire
        // converts to true. Example: quantième 15 with a weekly periodicity passes the range check
        // but fails here.
        if (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgDetArg.vlQuantiemeNew) != 0)
        {
          ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
          pstrPeriodicite.vlMbuNoEnreg = strOneLineMissBudgDetArg.vlNoEnregMbuNew;
          ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strMissionBudgetArg.strArg, pstrPeriodicite);
          if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(pstrPeriodicite.viMbuPeriodiciteHebdomadaire))
          {
            szMessErrTot = szMessErrColl + "Le quantième ne peut être affecté avec une périodicité hebdomadaire.";
            ClassesDAO.Library.SortieMessageDialogBoxOrTableErreur(ref strMissionBudgetArg.strArg, szCodeAppliForErrArg, szMessErrTot, "Atelier Budget Pro", enumSortieMessArg);
            ReturnValue = false;
          }
          ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

        }

      }

      return ReturnValue;

    }

    /// <summary>
    /// Saves one line through procGIUpdateOneEnregBuaAndUpdateBag and then refreshes its cumulative
    /// total. It does not open the base itself; bTesterOneLineForMissBudgPriberelDet01 opens it
    /// before calling. Only the struct is updated here; copying New to Old and redrawing the row
    /// are left to the caller.
    /// </summary>
    void EnregOneLineForMissBudgPriberelDet01(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
    {
      string szOrderSQL;
      string szGuid;
      string szCollection;
      TableBudgetsActivites pstrTableBudgAct = new TableBudgetsActivites();
      int plCountCollection = 0;

      // 14/04/2013 (V4.5.035)
      // Recherche GUID si besoin
      if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregBua) == 0)
      {
        szGuid = ClassesDAO.CopyLibrary.szCreateGUID(true);
      }
      else
      {
        szGuid = null;    // 09/11/2013 (4.5.056)
      }

      // The arguments are positional: user id, application code, mission number, BUA number, a
      // true flag, product code, collaborator code, minutes, start date, end date, quantième,
      // periodicity number, GUID, and two more flags built from true and false. Reordering any of
      // them changes what the procedure receives.
      szOrderSQL = "EXECUTE procGIUpdateOneEnregBuaAndUpdateBag ";
      // 10/11/2014 (6.00 DEVELOP) Ajout codeAppliBdg
      szOrderSQL += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm(), true);
      szOrderSQL += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.szCodeAppliForPriberelDet, true);
      szOrderSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, true);
      szOrderSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregBua, true);
      szOrderSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);    // D'abord le FullCalcul
      szOrderSQL += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strOneLineMissBudgDet.szCodeProduitNew, true);
      szOrderSQL += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strOneLineMissBudgDet.szCodeCollaboNew, true);
      szOrderSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgDet.vlNbreMinutesNew, true);
      szOrderSQL += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strMissionBudgetArg.strOneLineMissBudgDet.vDateDebutBudgetNew, true);
      szOrderSQL += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strMissionBudgetArg.strOneLineMissBudgDet.vDateFinBudgetNew, true);
      szOrderSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgDet.vlQuantiemeNew, true);
      szOrderSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregMbuNew, true);
      szOrderSQL += ClassesDAO.Library.szRenvChaineSQL(szGuid, true);
      szOrderSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);      // RecalculerBag
      szOrderSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);      // NeParcourirActivitesMemeCollabo

      ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szOrderSQL, strMissionBudgetArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
      // Le guid a été proposé, il a du être créé en base ... on fait une recherche par guid pour ramener le no d'enreg
      // En cas de recréation, le no d'enreg est déjà connu
      if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregBua) == 0)
      {
        // After a creation, the new record number is fetched back through the GUID just sent and
        // stored in vlNoEnregBua. Once the row is redrawn into hidden column 13, later saves of
        // this line refer to the stored record instead of creating another.
        pstrTableBudgAct.vszBuaGuid = szGuid;
        ClassesDAO.RechEnregTables.bRechEnregTableBudgetsActivitesWithGuid(strMissionBudgetArg.strArg, pstrTableBudgAct);
        strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregBua = pstrTableBudgAct.vlBuaNoEnreg;     // On connait le nouveau no d'enreg
      }

      // Recherche du nouveau total de minute
      szCollection = "SumNombreMinutes001";
      // The cumulative total is re-read as the sum of bagNombreMinutes for this BUA, the same
      // figure as SumBagCumul001 in the load query. bRechCountEnregInTable returns it through its
      // ref int, and that value becomes vlNbreMinutesCumulNew.
      szOrderSQL = "SELECT Sum(Bag01.bagNombreMinutes) As " + szCollection;
      szOrderSQL += " FROM BudgetsActivitesGlobal As Bag01 ";
      szOrderSQL += " WHERE Bag01.bagNoEnregBua = " + ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregBua, false);
      ClassesDAO.RechEnregTables.bRechCountEnregInTable(strMissionBudgetArg.strArg, szOrderSQL, szCollection, ref plCountCollection);
      strMissionBudgetArg.strOneLineMissBudgDet.vlNbreMinutesCumulNew = plCountCollection;

      // Après ... on mettra à jour le StruOneLineMissBudgDet...SetNewValueToOldValue()
    }

    /// <summary>
    /// Checks and saves one grid row. It is used by cell validation, by the add-line method before
    /// a new row is offered, and by the collaborator assignment loop. The row is read into the
    /// struct and acted on only when a change is detected or its BUA number is 0. An unchanged,
    /// stored row returns true without any check or database access. Otherwise the line is
    /// validated, saved, marked as saved by copying New to Old, and redrawn. The result tells
    /// whether validation passed.
    /// </summary>
    public bool bTesterOneLineForMissBudgPriberelDet01(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, string szCodeAppliForErrArg, EnumSortieMess enumSortieMessArg)
    {
      bool ReturnValue;
      bool bProcGIUpdateOneEnregBuaEtSommeBag;
      ReturnValue = true;
      bProcGIUpdateOneEnregBuaEtSommeBag = false;

      // Charger les nouveaux datas dans struOneLine
      TransfertOneLineOnStruOneLineMissBudgPriberelDetDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);


      // Tester ligne modifiée
      if (bLigneModifieeForMissBudgPriberelDetDataGrid(ref strMissionBudgetArg.strOneLineMissBudgDet))
      {
        bProcGIUpdateOneEnregBuaEtSommeBag = true;
      }
      else
      {
        // A row that is unchanged but has BUA number 0 is still saved. This covers a freshly added
        // row, whose New and Old values were made equal when it was created.
        if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregBua) == 0)
        {
          // Ligne en création (elle n'est pas dans BudgetsActivites)
          bProcGIUpdateOneEnregBuaEtSommeBag = true;
        }
      }
      if (bProcGIUpdateOneEnregBuaEtSommeBag)
      {
        // Tester datas de la ligne reçu (ok pour collaborateur, produit, périodicité, nb d'heures, date debut, date fin)
        ReturnValue = bTesterDatasActivitesMissBudgDet(ref strMissionBudgetArg.strOneLineMissBudgDet, ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, ref szCodeAppliForErrArg, enumSortieMessArg);

        // Création ligne affectée à mission active
        if (ReturnValue == true)
        {
          // The base is opened around the save because EnregOneLineForMissBudgPriberelDet01
          // doesn't open it. The order save, then copy New to Old, then redraw matters: redrawing
          // before the copy would put the previous reference values back into the hidden Old
          // columns.
          ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
          EnregOneLineForMissBudgPriberelDet01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
          SetNewValuesToOldValuesOnStruOneLineMissBudgPriberelDet(ref strMissionBudgetArg.strOneLineMissBudgDet);        // Colone ok
          TransfertStruOneLineMissBudgPriberelDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);            // Affichage OK
          ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }
      }
      return ReturnValue;
    }

    /// <summary>
    /// Handles a mouse choice on one cell. After reading the row and checking that its BUA record
    /// may be modified, it opens the chooser for the column: 0 for the activity, 1 for the
    /// collaborator, 5 for the periodicity and 7 for the quantième dates. The choice is copied into
    /// the struct and the row redrawn; other columns do nothing. None of these choices is saved
    /// here. Within this class, the row is stored when bTesterOneLineForMissBudgPriberelDet01 next
    /// runs for it.
    /// </summary>
    public void AppelFenetresChoixForMissBudgPriberelDet01(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e)
    {

      // Lire actuel
      TransfertOneLineOnStruOneLineMissBudgPriberelDetDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);

      // The permission check runs with a null error key and dialog-box output. For a refused row,
      // no chooser opens.
      if (ClassesDAO.BudgetsActivites00.bModifActiviteCollaboPeriodicitePossible(ref strMissionBudgetArg.strArg, null, lRowIndexArg, strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregBua, EnumModifEnregInBua.ModifGenerique, ClassesDAO.Library.enumSortieMessWithDialogBoxArg(true)))
      {
        switch (iColumnIndexArg)
        {
          case 0:                   // Choix Activité
            // Of everything this chooser holds, only gbValiderResFrm and the selected product
            // number are read back after it closes.
            FrmChoixProduit02 pfrmChoixProduit02 = new FrmChoixProduit02(ArgumentsDAO, ClassesDAO);
            TableProduits pstrTableProduit01Prd = new TableProduits();
            TableProduitTer pstrTableProduitTer = new TableProduitTer();
            TableProduitAutre pstrTableProduitAutre = new TableProduitAutre();

            pfrmChoixProduit02.gEnumSaisieColumnCodeActiviteVpdFrm = BillingDAO.ConstantsTypes.EnumSaisieCodeActivite.BudgetMission;
            pfrmChoixProduit02.gEnumCodeProduitSaisie = EnumCodeProduitSaisie.NonDefini;   // Catégories TP+TA
            pfrmChoixProduit02.gszCodeCategorieVpdFrm = "TP";
            pfrmChoixProduit02.gviChoixVerrouProduitVpdFrm = 1;      // N'a que des travaux disponibles
            pfrmChoixProduit02.gviChoixLettMissTravMissVpdFrm = 3;  // Que des travaux tous
            pfrmChoixProduit02.gviChoixInterneExterneVpdFrm = 3;   // Les deux
            pfrmChoixProduit02.gbAvecProduitsVerrouillesVpdFrm = false;   // 3.09
            pfrmChoixProduit02.gbWithOnlyActivitesLettreMissionVpdFrm = false; // 3.02
            pfrmChoixProduit02.gbAvecProduitIndefiniVpdFrm = false;   // 3.09
            pfrmChoixProduit02.gbChoixProduitObligatoireVpdFrm = true;
            pfrmChoixProduit02.ShowDialog();
            // The product is applied only if the chooser was validated and returned a non-zero
            // product number. The full product record is then looked up to get its code and label.
            if (true == pfrmChoixProduit02.gbValiderResFrm && ClassesDAO.CopyLibrary.lNullZero(pfrmChoixProduit02.gvlNoEnregProduitSelectionneResFrm) != 0)
            {
              // Recherche du produit à partir de son no d'enreg
              // Recherche détail du produit
              ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
              pstrTableProduit01Prd.vlPrdNoEnreg = pfrmChoixProduit02.gvlNoEnregProduitSelectionneResFrm;
              ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strMissionBudgetArg.strArg, pstrTableProduit01Prd, pstrTableProduitTer, pstrTableProduitAutre);
              ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

              // Mettre à jour OneLine
              strMissionBudgetArg.strOneLineMissBudgDet.szLibelleActiviteNew = pstrTableProduit01Prd.vszPrdLibelleProduit;
              strMissionBudgetArg.strOneLineMissBudgDet.szCodeProduitNew = pstrTableProduit01Prd.vszPrdCodeProduit;

              // Mettre à jour le datagrid avec OneLine
              TransfertStruOneLineMissBudgPriberelDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            }
            break;
          case 5:                   // Choix Périodicité
            FrmChoixPeriodicitePRIBEREL01 pfrmChoixPeriodicitePRIBEREL01 = new FrmChoixPeriodicitePRIBEREL01(ArgumentsDAO, ClassesDAO);
            TablePeriodicite pstrPeriode = new TablePeriodicite();

            pfrmChoixPeriodicitePRIBEREL01.ShowDialog();
            // A periodicity number of 0 from the dialog means nothing was chosen, and the row is
            // left as it is.
            if ((ClassesDAO.CopyLibrary.lNullZero(pfrmChoixPeriodicitePRIBEREL01.gvlMbuNoEnregResFrm) != 0))
            {
              ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
              pstrPeriode.vlMbuNoEnreg = pfrmChoixPeriodicitePRIBEREL01.gvlMbuNoEnregResFrm;
              ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strMissionBudgetArg.strArg, pstrPeriode);
              ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
              // A weekly periodicity clears the quantième, in line with the rule in
              // bTesterDatasActivitesMissBudgDet that a non-zero quantième can't go with a weekly
              // periodicity. The base is already closed at this point; the per-period
              // recomputation below opens it again for its own queries.
              if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(pstrPeriode.viMbuPeriodiciteHebdomadaire))
              {
                strMissionBudgetArg.strOneLineMissBudgDet.vlQuantiemeNew = null;    // Remise à blanc système
              }
              strMissionBudgetArg.strOneLineMissBudgDet.szCodePeriodiciteNew = pstrPeriode.vszMbuCodePeriodicite;
              strMissionBudgetArg.strOneLineMissBudgDet.szLibellePeriodiciteNew = pstrPeriode.vszMbuLibellePeriodicite;
              strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregMbuNew = pstrPeriode.vlMbuNoEnreg;
              strMissionBudgetArg.strOneLineMissBudgDet.szRefGuidMbuNew = pstrPeriode.vszMbuGuid;

              // Mettre à jour le datagrid avec OneLine
              TransfertStruOneLineMissBudgPriberelDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
              // When a precondition of the recomputation fails, the row keeps its per-period
              // minutes and only the new periodicity is shown.
              bApresModifNbreHeuresCumulMissBudgDet(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            }
            break;
          case 1:                   // Choix Collaborateur
            FrmChoixCollabo01 pfrmChoixCollabo = new FrmChoixCollabo01(ArgumentsDAO, ClassesDAO);
            ClassesDAO.BudgetsActivites00.AppelFrmChoixCollabo01WithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, ref pfrmChoixCollabo);
            // An empty collaborator code after the dialog means no choice was made, and the row is
            // left unchanged.
            if ((Strings.Len(ClassesDAO.CopyLibrary.szNullVide(pfrmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo)) > 0))
            {
              // Mettre à jour OneLine
              strMissionBudgetArg.strOneLineMissBudgDet.szNomCollaboNew = pfrmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo;
              strMissionBudgetArg.strOneLineMissBudgDet.szCodeCollaboNew = pfrmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;

              // Mettre à jour le datagrid avec OneLine
              TransfertStruOneLineMissBudgPriberelDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);

            }
            break;
          case 7:

            // Testera si l'enregistrement est autorisé pour l'utilisateur en cours
            // Affiner si unique quantième
            StruClickDroitQuantieme pstrClickDroitQuantieme = new StruClickDroitQuantieme();
            // The dialog receives the current dates twice, as budget dates and as the dates to
            // modify, along with the periodicity number and the quantième. When bOkTrait is set,
            // only the two modified dates are copied back into the line.
            pstrClickDroitQuantieme.Initialize();
            // 6 Decembre 2013 (4.5.058 5.50)
            pstrClickDroitQuantieme.vlNoEnregMbuNewFrm = strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregMbuNew;
            pstrClickDroitQuantieme.vDateDebutPriberelNewModifFrm = strMissionBudgetArg.strOneLineMissBudgDet.vDateDebutBudgetNew;
            pstrClickDroitQuantieme.vDateDebutBudgetNewFrm = strMissionBudgetArg.strOneLineMissBudgDet.vDateDebutBudgetNew;
            pstrClickDroitQuantieme.vDateFinBudgetNewFrm = strMissionBudgetArg.strOneLineMissBudgDet.vDateFinBudgetNew;
            pstrClickDroitQuantieme.vDateFinPriberelNewModifFrm = strMissionBudgetArg.strOneLineMissBudgDet.vDateFinBudgetNew;
            pstrClickDroitQuantieme.vlQuantiemeNewFrm = strMissionBudgetArg.strOneLineMissBudgDet.vlQuantiemeNew;
            ClassesDAO.BudgetsActivites00.quantiemePriberelOnClickDroit(ref strMissionBudgetArg.strArg, ref pstrClickDroitQuantieme);
            if ((pstrClickDroitQuantieme.bOkTrait))
            {
              strMissionBudgetArg.strOneLineMissBudgDet.vDateDebutBudgetNew = pstrClickDroitQuantieme.vDateDebutPriberelNewModifFrm;
              strMissionBudgetArg.strOneLineMissBudgDet.vDateFinBudgetNew = pstrClickDroitQuantieme.vDateFinPriberelNewModifFrm;

              // Mettre à jour le datagrid avec OneLine
              TransfertStruOneLineMissBudgPriberelDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);

            }
            break;
        }
      }
    }

    // Sur leave cell validated, c'est-à-dire que le datagrid a bien perdu le focus, l'édition d'une ligne est terminée
    public void dtgViewForMissBudgPriberelDetCellValidated01(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, int iColumnIndexArg)
    {
      bool bLigneOk;
      bLigneOk = true;

      TransfertOneLineOnStruOneLineMissBudgPriberelDetDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);

      if ((bLigneOk))
      {
        // An unchanged row, for example when focus merely passes through a cell, ends the method
        // here with nothing written.
        if (!bLigneModifieeForMissBudgPriberelDetDataGrid(ref strMissionBudgetArg.strOneLineMissBudgDet))
        {
          bLigneOk = false;
        }
      }

      if ((bLigneOk))
      {
        // Here the permission check uses dialog output. On refusal, the whole line is reset to its
        // Old values in struct and grid, not just the edited cell.
        bLigneOk = ClassesDAO.BudgetsActivites00.bModifActiviteCollaboPeriodicitePossible(ref strMissionBudgetArg.strArg, null, lRowIndexArg, strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregBua, EnumModifEnregInBua.ModifGenerique, ClassesDAO.Library.enumSortieMessWithDialogBoxArg(true));
        if (bLigneOk == false)
        {
          RemettreOldValuesOnStruOneLineMissBudgPriberelDet(ref strMissionBudgetArg.strOneLineMissBudgDet);
          TransfertStruOneLineMissBudgPriberelDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
        }
      }

      if ((bLigneOk))
      {
        switch (iColumnIndexArg)
        {
          case 5:                   // Découverte hein que le fait de rester sur place relance le click

            break;
          // Example: clearing column 4 reads back as 0 minutes, so all ten New fields are reset
          // from Old and the row is redrawn, showing the last saved duration again. A non-zero
          // entry is first redrawn through the duration formatter, then validated and saved.
          case 4:
            // Controle nombre d'heures
            if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgDet.vlNbreMinutesNew) == 0)
            {
              RemettreOldValuesOnStruOneLineMissBudgPriberelDet(ref strMissionBudgetArg.strOneLineMissBudgDet);
              TransfertStruOneLineMissBudgPriberelDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            }
            else
            {
              TransfertStruOneLineMissBudgPriberelDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
              bLigneOk = bTesterOneLineForMissBudgPriberelDet01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, null, EnumSortieMess.None);
            }
            break;
          // The cumulative column is not saved from here. The recomputation replaces the
          // per-period minutes in the struct and the row, and those changes are stored when a
          // later bTesterOneLineForMissBudgPriberelDet01 run for this row finds them changed.
          case 6:
            // Controle nombre d'heures
            if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgDet.vlNbreMinutesCumulNew) == 0)
            {
              RemettreOldValuesOnStruOneLineMissBudgPriberelDet(ref strMissionBudgetArg.strOneLineMissBudgDet);
              TransfertStruOneLineMissBudgPriberelDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            }
            else
            {
              TransfertStruOneLineMissBudgPriberelDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
              bApresModifNbreHeuresCumulMissBudgDet(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            }
            break;
          // Start and end date edits follow the same pattern as column 4. A date that bTesteIsNull
          // reports as null brings back the Old values; otherwise the row is redrawn and then
          // checked and saved.
          case 2:
            // Controle date
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strMissionBudgetArg.strOneLineMissBudgDet.vDateDebutBudgetNew))
            {
              RemettreOldValuesOnStruOneLineMissBudgPriberelDet(ref strMissionBudgetArg.strOneLineMissBudgDet);
              TransfertStruOneLineMissBudgPriberelDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            }
            else
            {
              TransfertStruOneLineMissBudgPriberelDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
              bLigneOk = bTesterOneLineForMissBudgPriberelDet01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, null, EnumSortieMess.None);
            }
            break;
          case 3:
            // Controle date
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strMissionBudgetArg.strOneLineMissBudgDet.vDateFinBudgetNew))
            {
              RemettreOldValuesOnStruOneLineMissBudgPriberelDet(ref strMissionBudgetArg.strOneLineMissBudgDet);
              TransfertStruOneLineMissBudgPriberelDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            }
            else
            {
              TransfertStruOneLineMissBudgPriberelDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
              bLigneOk = bTesterOneLineForMissBudgPriberelDet01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, null, EnumSortieMess.None);
            }
            break;
          // Example: typing 45 in column 7 stores 31 before validation. A negative value is not
          // clamped here; it is rejected by the 0–31 range check and stays in the row as typed.
          case 7:
            // Quantième limité à 31
            if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgDet.vlQuantiemeNew) > 31)
            {
              strMissionBudgetArg.strOneLineMissBudgDet.vlQuantiemeNew = 31;
            }
            TransfertStruOneLineMissBudgPriberelDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            bLigneOk = bTesterOneLineForMissBudgPriberelDet01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, null, EnumSortieMess.None);
            break;
        }
      }
    }

    // Clic sur la grille des activités
    public bool bAddOneLineInDataGridPriberelWithStruOneLineMissBudgDet(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
    {
      bool ReturnValue;
      FrmRepartBudget02 pfrmRepartBudget02 = new FrmRepartBudget02(ArgumentsDAO, ClassesDAO);
      int plRowIndex = default(int);
      bool bLigneOk;

      // With no rows there is nothing to check. With rows, CurrentRow gives the row whose edits
      // must pass before another line is added.
      if (strMissionBudgetArg.grdDataGridPriberelDet.Rows.Count > 0)
      {
        bLigneOk = bTesterOneLineForMissBudgPriberelDet01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.grdDataGridPriberelDet.CurrentRow.Index, null, EnumSortieMess.DialogBox);
      }
      else
      {
        bLigneOk = true;
      }

      if ((bLigneOk))
      {

        pfrmRepartBudget02.gEnumSaisieColumnCodeActiviteVpdFrm = BillingDAO.ConstantsTypes.EnumSaisieCodeActivite.BudgetMission;
        pfrmRepartBudget02.gviChoixLettreMissionFrm = 3;    // Que des travaux tous... ou que lettre de mission par cohérence
        pfrmRepartBudget02.gviChoixVerrouProduitFrm = 1;      // N'a que des travaux disponibles
        pfrmRepartBudget02.gbCollaboObligatoireFrm = true;
        // Si je prend la seule archive, je risque d'avoir un Collaborateur en 2012 non pris aet alors perte archive
        pfrmRepartBudget02.gviGrpColArchive = 1;      // Collaborateurs non archivés
        pfrmRepartBudget02.clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm = EnumDroitsPriberelFacturation.BudgetTemps;   // 03/02/2011
        pfrmRepartBudget02.clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier;
        pfrmRepartBudget02.gvlNoEnregPrdVpdFrm = null;
        // Of the values remembered after the previous addition, only the collaborator code is
        // preset in the form; the product and periodicity presets are set to null.
        pfrmRepartBudget02.gvszCodeCollaboVpdFrm = strMissionBudgetArg.vszCodeCollaboVpdForActivitesPriberelAdd;
        pfrmRepartBudget02.gvlNoEnregMbuVpdFrm = null;

        pfrmRepartBudget02.ShowDialog();
        if (true != pfrmRepartBudget02.gbValider)
        {
          bLigneOk = false;
        }
        else
        {

          // Le StruOneLineMissBudgGlob contient maintenant les champs du curseur de retour
          // Ne faire que les controles propres à la saisie de détail d'activité

          // Ne rajouter la ligne que si l'engistrement est bon... et au dernier moment
          // 22/09/2009 (3.18) S'il y a un no enreg bua , c'est une modif d'enreg. On passe dans bTesterOneLineForMissBudgPriberelDet01 en cas de modification. On passe pas si c'est un nouvel enreg
          // S'il n'y a pas de no enreg bua c'est un nouvel enreg. 

          // Valeurs par défaut dans la nouvelle ligne en cours de saisie
          strMissionBudgetArg.strOneLineMissBudgDet.Initialize();
          // The struct is reset by Initialize before the new row is filled, so any field not set
          // below comes from that reset rather than from the last line handled.
          strMissionBudgetArg.grdDataGridPriberelDet.Rows.Add();
          // GetLastRow with DataGridViewElementStates.None returns the last row of any state. That
          // is the row just added, because AllowUserToAddRows is false and no new-row placeholder
          // follows it.
          plRowIndex = strMissionBudgetArg.grdDataGridPriberelDet.Rows.GetLastRow(DataGridViewElementStates.None);
          strMissionBudgetArg.strOneLineMissBudgDet.szCodeProduitNew = pfrmRepartBudget02.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdCodeProduit;
          strMissionBudgetArg.strOneLineMissBudgDet.szCodeCollaboNew = pfrmRepartBudget02.gszCodeCollaboResFrm;
          strMissionBudgetArg.strOneLineMissBudgDet.szCodePeriodiciteNew = pfrmRepartBudget02.gszCodePeriodiciteResFrm;
          strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregMbuNew = pfrmRepartBudget02.gvlMbuNoEnregResFrm;
          strMissionBudgetArg.strOneLineMissBudgDet.szRefGuidMbuNew = pfrmRepartBudget02.gszMbuGuidResFrm;
          strMissionBudgetArg.strOneLineMissBudgDet.szLibelleActiviteNew = pfrmRepartBudget02.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdLibelleProduit;
          strMissionBudgetArg.strOneLineMissBudgDet.szNomCollaboNew = pfrmRepartBudget02.gszNomCollaboResFrm;
          strMissionBudgetArg.strOneLineMissBudgDet.szLibellePeriodiciteNew = pfrmRepartBudget02.gszLibellePeriodiciteResFrm;
          // Start and end dates default to the mission's budget dates from strMia, not to values
          // chosen in the form.
          strMissionBudgetArg.strOneLineMissBudgDet.vDateDebutBudgetNew = strGestionMissDossPriberelArg.strTablesMission.strMia.vMiaDateDebutBudget;
          strMissionBudgetArg.strOneLineMissBudgDet.vDateFinBudgetNew = strGestionMissDossPriberelArg.strTablesMission.strMia.vMiaDateFinBudget;
          // Copying New to Old makes the new row compare as unchanged. It is still saved as a
          // creation because lNullZero of its BUA number is 0.
          SetNewValuesToOldValuesOnStruOneLineMissBudgPriberelDet(ref strMissionBudgetArg.strOneLineMissBudgDet);        // Colones ok
          TransfertStruOneLineMissBudgPriberelDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, plRowIndex); //  //Affichage OK
          DataGridView01.SetCurrentRowAndCurrentCell(ref strMissionBudgetArg.grdDataGridPriberelDet, plRowIndex, 4, true);     // En colonne 4... nombre d'heures

          // Mémorisation pour les prochains coups
          strMissionBudgetArg.vlNoEnregPrdVpdForActivitesPriberelAdd = pfrmRepartBudget02.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg;
          strMissionBudgetArg.vszCodeCollaboVpdForActivitesPriberelAdd = pfrmRepartBudget02.gszCodeCollaboResFrm;
          // These remembered values live in strMissionBudgetArg, so they last only as long as the
          // caller keeps passing the same struct.
          strMissionBudgetArg.vlNoEnregMbuVpdForActivitesPriberelAdd = pfrmRepartBudget02.gvlMbuNoEnregResFrm;
        }
      }
      ReturnValue = bLigneOk;   // Si ok pour ligne en cours... saisie activité, OK
      return ReturnValue;
    }

    /// <summary>
    /// Deletes all BUA and BAG data of the current mission through
    /// procGISupprimerAllDatasInBuaAndBagOneMission, after a Yes/No confirmation whose default
    /// button is No. The grid is not touched here; the displayed rows change only when the grid is
    /// reloaded, for instance with ChargerTableauGeneriqueForMissBudgPriberelDetForForm.
    /// </summary>
    public void SuppressionAllLinesMissionBudgetInBuaAndBag(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
    {
      string szQryLFO;
      bool bContinuer;

      bContinuer = true;

      // Message confirmation d'abord
      BillingDAO.Libraries.Forms01 pclsForms01 = new BillingDAO.Libraries.Forms01(ArgumentsDAO, ClassesDAO);
      szQryLFO = pclsForms01.szRenvMessRazAllDatasInGridFrm(true) + "\r\n";
      szQryLFO += "Les lignes affectées dans les plannings / alertes /...\r\n";
      szQryLFO += "ne seront pas supprimées. Le contenu du tableau peut donc rester\r\n";
      szQryLFO += "identique après ce traitement.";
      // A false result from bDialogMess means the deletion was not confirmed, so nothing is sent
      // to the database.
      if (ClassesDAO.Library.bDialogMess(true, szQryLFO, "Atelier Budget Pro", EnumDefaultButtonMsgBoxYesNo.No) == false)
      {
        bContinuer = false;
      }

      if (bContinuer)
      {
        // Execution proc stockée BUA & BAG
        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);
        szQryLFO = "EXECUTE procGISupprimerAllDatasInBuaAndBagOneMission ";
        szQryLFO += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false);
        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLFO, strMissionBudgetArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
      }

    }

    /// <summary>
    /// Deletes one BUA record and its BAG rows through procGISupprimerBuaAndBag, with the given
    /// record number and a flag built from true, and opens and closes the base around the call. The
    /// grid and the struct are left for the caller to update.
    /// </summary>
    public void SuppressionLigMissBudgWithStruOneLineMissBudgDet(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int? vlNoEnregBuaArg, bool bSupprInTbeArg)
    {
      string szQryLFO;
      ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
      szQryLFO = "EXECUTE procGISupprimerBuaAndBag ";
      szQryLFO += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregBuaArg, true);
      szQryLFO += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false); // RecalculerBag
      ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLFO, strMissionBudgetArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

      // 04/09/2013 (4.5.045- 5.50) Gestion de table temp plus nécessaire en mono-user
      if (bSupprInTbeArg)
      {
        szQryLFO = "Delete From TempBudgAct08 ";
        szQryLFO += ClassesDAO.RepartBudgets03.szRenvQryWhereForTbe(ref strMissionBudgetArg.strArg, strMissionBudgetArg.szCodeAppliForPriberelGlob, strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier, strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregTbe, false, false);
      }
      ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

    }

    /// <summary>
    /// Deletes the current grid row. It asks for confirmation, with Yes as the default button, and
    /// runs a permission check in Suppression mode. The row is read into the struct, its BUA record
    /// is deleted in the database, and then the row is removed from the grid. With no current row,
    /// nothing happens.
    /// </summary>
    public void SuppressionLigForMissBudgPriberelDetWithStruOneLineMissBudgDet(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
    {

      string szQryLFO;
      bool bContinuer;


      // Suppression uniquement dans détail activité
      bContinuer = true;
      // Checking CurrentRow first keeps a delete request on an empty grid or an unselected row
      // from reaching the index reads below.
      if (!ClassesDAO.CopyLibrary.bTesteIsNull(strMissionBudgetArg.grdDataGridPriberelDet.CurrentRow))
      {
        // Confirmation suppression
        szQryLFO = "Confirmez-vous la suppression de cette ligne ?";
        if (ClassesDAO.Library.bDialogMess(true, szQryLFO, "Atelier Budget Pro", EnumDefaultButtonMsgBoxYesNo.Yes) == false)
        {
          bContinuer = false;
        }

        // 12/10/2013 (4.5.053 & 5.50 ) Correction remise à zero du tableau si suppression tout la lignes puis tentative de suppression de nouveau
        if (bContinuer)
        {
          // Charger en premier lieu les anciennes données de la ligne dans le struct OneLine
          TransfertOneLineOnStruOneLineMissBudgPriberelDetDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.grdDataGridPriberelDet.CurrentRow.Index);

          // Tester ligne non affectée... plus d'une ligne pour représenter activité
          bContinuer = ClassesDAO.BudgetsActivites00.bModifActiviteCollaboPeriodicitePossible(ref strMissionBudgetArg.strArg, null, strMissionBudgetArg.grdDataGridPriberelDet.CurrentRow.Index, strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregBua, EnumModifEnregInBua.Suppression, ClassesDAO.Library.enumSortieMessWithDialogBoxArg(true));
        }

        // Supprimer
        if (bContinuer)
        {
          // Supprimer dans ligne correspondance dans BDA
          SuppressionLigMissBudgWithStruOneLineMissBudgDet(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregBua, false);

          // The grid row is removed last, after the database call, so a row refused at
          // confirmation or by the permission check stays visible.
          strMissionBudgetArg.grdDataGridPriberelDet.Rows.RemoveAt(strMissionBudgetArg.grdDataGridPriberelDet.CurrentRow.Index);
        }
      }

    }

    /// <summary>
    /// Assigns one chosen collaborator to the rows of the grid. First the current row must pass
    /// bTesterOneLineForMissBudgPriberelDet01 with dialog messages, and a collaborator must be
    /// picked. Then each row allowed in ModifCollabor mode gets the new code and name, is redrawn,
    /// and is checked and saved. Refusals and validation errors go to the error table under the key
    /// AFF_COLL_ACTDET. Rows that fail validation get their Old values back, and the collected
    /// errors are shown as a report at the end.
    /// </summary>
    public void AffecterCollaborToAllActDetOneMission(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
    {
      bool bLigneOk;

      FrmChoixCollabo01 pfrmChoixCollabo = new FrmChoixCollabo01(ArgumentsDAO, ClassesDAO);
      var pszAuthentification = "AFF_COLL_ACTDET";

      // An empty grid ends the method here, because bLigneOk is false and no chooser is shown.
      if (strMissionBudgetArg.grdDataGridPriberelDet.Rows.Count > 0)
      {
        bLigneOk = bTesterOneLineForMissBudgPriberelDet01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.grdDataGridPriberelDet.CurrentRow.Index, null, EnumSortieMess.DialogBox);
      }
      else
      {
        bLigneOk = false;
      }

      if (bLigneOk)
      {
        ClassesDAO.BudgetsActivites00.AppelFrmChoixCollabo01WithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, ref pfrmChoixCollabo);
        // An empty collaborator code means the chooser was left without a choice, and no row is
        // changed.
        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(pfrmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo)) == 0)
        {
          bLigneOk = false;
        }
      }

      if (bLigneOk)
      {

        // Créer les enregistrements d'erreur table temp
        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);
        // Cette ligne permet de purger la table des anciennes occurences
        // 31/07/2009 (3.17) Ajout codeAppli en ord. 2+ pour libérer table
        ClassesDAO.SupprTablesTemp01.SupprTableErreur(strMissionBudgetArg.strArg, pszAuthentification);

        // Rows are visited in index order from 0 to Count - 1, and nothing in the loop adds or
        // removes rows. lNoEnregLigne holds the current row index; it is used both to read and
        // write the row and as the row number shown in error messages.
        for (int plRowIndex = 0; plRowIndex <= strMissionBudgetArg.grdDataGridPriberelDet.Rows.Count - 1; plRowIndex++)
        {
          strMissionBudgetArg.lNoEnregLigne = plRowIndex;
          TransfertOneLineOnStruOneLineMissBudgPriberelDetDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lNoEnregLigne);

          // The permission check writes any refusal to the error table and skips that row without
          // changing it, so one refused row doesn't stop the others.
          if (ClassesDAO.BudgetsActivites00.bModifActiviteCollaboPeriodicitePossible(ref strMissionBudgetArg.strArg, pszAuthentification, strMissionBudgetArg.lNoEnregLigne, strMissionBudgetArg.strOneLineMissBudgDet.vlNoEnregBua, EnumModifEnregInBua.ModifCollabor, EnumSortieMess.TableErreur))
          {
            // Affectation du nouveau collaborateur
            strMissionBudgetArg.strOneLineMissBudgDet.szNomCollaboNew = pfrmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo;
            strMissionBudgetArg.strOneLineMissBudgDet.szCodeCollaboNew = pfrmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;

            TransfertStruOneLineMissBudgPriberelDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lNoEnregLigne);

            // A row whose new collaborator fails validation gets its Old values back, including
            // the collaborator code, and is redrawn. Since the struct was just read from this row,
            // nothing from another row is written into it.
            if ((bTesterOneLineForMissBudgPriberelDet01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lNoEnregLigne, pszAuthentification, EnumSortieMess.TableErreur)) == false)
            {
              RemettreOldValuesOnStruOneLineMissBudgPriberelDet(ref strMissionBudgetArg.strOneLineMissBudgDet);
              TransfertStruOneLineMissBudgPriberelDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lNoEnregLigne);
            }

          }
        }
        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

        // Afficher les diagnostics table temp
        BillingDAO.LibrariesBdd.TempJournal01 pclsTempJournal01 = new BillingDAO.LibrariesBdd.TempJournal01(ArgumentsDAO, ClassesDAO);
        // The same AFF_COLL_ACTDET key is used for the purge, for every check in the loop and for
        // this report, which links the report to the errors collected in this run.
        pclsTempJournal01.TransfertErrVersTjoAndAfficheReport(strMissionBudgetArg.strArg, pszAuthentification, true, true);

      }

    }

  }
}
