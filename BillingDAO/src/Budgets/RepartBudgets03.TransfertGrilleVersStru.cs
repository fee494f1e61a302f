/*
 * Copies one row of the grid in strGridGenerFormArg into the strOneLineRepartPriberelGlob member
 * of strRecondPriberelArg. Each cell's Value object becomes a double, string, integer, minute
 * count or date through ClassesDAO helper calls. The row is chosen by lRowIndexArg and the columns
 * by fixed indices 0 to 119, so the grid must follow that layout: new monthly cells, new summary
 * cells, old monthly cells, then code and old-summary cells. The grid is only read, and only the
 * caller's structure changes, through the ref parameter. No assignment reads a field written
 * before it, so statement order has no effect on the result.
 */
using System;
using System.Data.Common;
using System.Data.Odbc;

using System.Windows.Forms;

using LanvaFen.Tools;

using BillingDAO.Libraries;

namespace BillingDAO.Budgets
{
//Renamed from Module: RepartBudgets03
public partial class RepartBudgets03
{

//========================================================================================================================
// TransfertOneLineOnStruOneLineRepartPriberelGlobDataGrid
//========================================================================================================================
private void TransfertOneLineOnStruOneLineRepartPriberelGlobDataGrid(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg, int lRowIndexArg)
{

//========================================================================================================================
//Date            : 01/05/2019 - 07/05/2019 - 08/05/2019
//Objet           : Procédure transférant le contenu d'une ligne d'un "DataGrid" dans "struOneLineRepartPriberelGlob"
//Paramètres      : strGridGenerFormArg : paramètres caractéristiques de la grille lue à l'écran (avec les données de la grille)
//                : strRecondPriberelArg     : paramètres caractéristiques du reconditionnement du Budget
//                : lRowIndexArg        : Index de la Ligne de la grille à lire
//Valeur renvoyée : Néant    
//========================================================================================================================

  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew01 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[1].Value, true), true, false);
  // Each monthly percentage goes through the same two steps. The cell's raw Value object is turned
  // into a string by vszRenvoieVariantChaineWithObject with flag true, and that string is parsed
  // by vlfRenvoieDoubleWithString with flags true and false. Month N of the new block comes from
  // column N, so New02 reads column 2. Column 0 is skipped here because it holds the name, which
  // is assigned further down. Changing the helper or its flags on one line only would make months
  // of the same row convert differently.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew02 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[2].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew03 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[3].Value, true), true, false);
  // In this block the column index equals the month number. Inserting or removing a grid column
  // anywhere before column 48 would shift every later index, and each line below, including the
  // old block and the code cells, would have to shift with it.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew04 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[4].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew05 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[5].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew06 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[6].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew07 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[7].Value, true), true, false);
  // Worked example: vlfPourcentMoisNew08 is read from Cells[8] of the row selected by
  // lRowIndexArg. Every line uses the same row index, so all fields written here come from one
  // grid row.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew08 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[8].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew09 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[9].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew10 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[10].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew11 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[11].Value, true), true, false);
  // If the row or column indexer rejects an index, the line that fails stops the method there.
  // Fields assigned on earlier lines keep their new values and later fields keep their previous
  // ones.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew12 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[12].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew13 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[13].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew14 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[14].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew15 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[15].Value, true), true, false);
  // The new block is 48 cells wide, columns 1 through 48, with one matching vlfPourcentMoisNewNN
  // field per slot. A grid with a different number of monthly columns would need the grid and
  // these lines changed together.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew16 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[16].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew17 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[17].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew18 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[18].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew19 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[19].Value, true), true, false);
  // New20 comes from Cells[20]. Nothing here compares the 48 monthly values with the total read
  // from column 49; each cell is converted on its own.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew20 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[20].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew21 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[21].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew22 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[22].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew23 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[23].Value, true), true, false);
  // The write goes straight through strRecondPriberelArg.strOneLineRepartPriberelGlob. Because the
  // parameter is ref, the change lands in the caller's own variable even when these types are
  // value types, instead of in a copy discarded on return.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew24 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[24].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew25 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[25].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew26 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[26].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew27 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[27].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew28 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[28].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew29 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[29].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew30 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[30].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew31 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[31].Value, true), true, false);
  // Cells are addressed only by numeric position, never by column name. The meaning of each value
  // therefore depends entirely on the order in which the grid's columns were defined.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew32 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[32].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew33 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[33].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew34 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[34].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew35 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[35].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew36 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[36].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew37 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[37].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew38 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[38].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew39 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[39].Value, true), true, false);
  // The conversion helpers receive the cell object whatever its runtime type. No check precedes
  // the call, so what a null, empty or non-numeric cell yields is decided inside
  // vszRenvoieVariantChaineWithObject and vlfRenvoieDoubleWithString, not here.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew40 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[40].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew41 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[41].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew42 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[42].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew43 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[43].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew44 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[44].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew45 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[45].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew46 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[46].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew47 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[47].Value, true), true, false);
  // This is the last new monthly slot, column 48. Column 49, just after it, holds the new total
  // and is read with the summary cells further down.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew48 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[48].Value, true), true, false);

  // The old monthly block starts at column 54, after the new summary cells 49 to 53, so OldN is
  // read from column N + 53: Old01 from 54, Old02 from 55. The conversion chain and flags match
  // the new block, so the old and new values of one month are parsed the same way.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld01 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[54].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld02 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[55].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld03 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[56].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld04 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[57].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld05 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[58].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld06 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[59].Value, true), true, false);
  // Worked example: Old07 reads Cells[60], which is 7 + 53. Its new counterpart New07 reads
  // Cells[7], so the two values of one month sit 53 columns apart in the same row.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld07 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[60].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld08 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[61].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld09 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[62].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld10 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[63].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld11 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[64].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld12 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[65].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld13 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[66].Value, true), true, false);
  // Old14 maps to column 67 (14 + 53). Every cell in this range goes through the same numeric
  // conversion, so an offset changed by one would pair each old month with a neighbouring cell
  // without raising any error.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld14 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[67].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld15 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[68].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld16 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[69].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld17 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[70].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld18 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[71].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld19 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[72].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld20 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[73].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld21 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[74].Value, true), true, false);
  // Old22 is read from column 75. Both monthly blocks are written in full on every call, so all 48
  // old fields are overwritten with whatever the conversion gives for their cells.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld22 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[75].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld23 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[76].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld24 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[77].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld25 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[78].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld26 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[79].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld27 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[80].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld28 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[81].Value, true), true, false);
  // Old29 reads column 82 (29 + 53). Like the new block, each line here writes a distinct field,
  // so swapping the order of these lines leaves the result unchanged.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld29 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[82].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld30 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[83].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld31 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[84].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld32 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[85].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld33 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[86].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld34 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[87].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld35 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[88].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld36 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[89].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld37 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[90].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld38 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[91].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld39 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[92].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld40 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[93].Value, true), true, false);
  // Old41 reads column 94. The old block spans columns 54 to 101, exactly 48 cells, mirroring
  // columns 1 to 48.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld41 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[94].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld42 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[95].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld43 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[96].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld44 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[97].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld45 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[98].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld46 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[99].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld47 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[100].Value, true), true, false);
  // Last old slot: Old48 from column 101 (48 + 53). The next column, 102, holds the dossier or
  // model code, so the old summary values are further right, in columns 112 to 115.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld48 = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[101].Value, true), true, false);

  // Column 0, skipped by the monthly block, holds the new collaborator name. It is stored as the
  // string returned by the conversion helper, with no numeric parsing.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.szNomCollaboNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[0].Value, true);
  // The new summary cells follow the last new month. Column 49 fills vlfPourcentageTotMoisNew
  // through the same string-then-double chain and flags as the monthly percentages.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentageTotMoisNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[49].Value, true), true, false);
  // Column 50 is kept as text. The new periodicity code is read separately from column 105, and
  // the method does not check that code and label agree.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.szLibellePeriodiciteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[50].Value, true);
  // Column 51 is a second percentage total, parsed with the same helpers and flags as column 49.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentHeuresTotNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[51].Value, true), true, false);
  // The cumulative minutes use a different pair of helpers. szRenvoieHeureHHMMWithObject turns the
  // cell object into a string with flags false and true, and vlRenvMinutesWithStringFormateeHHMM
  // turns that string into the integer stored in vlNbreMinutesCumulNew. This column never passes
  // through the double conversion used for percentages, and the same pair is used for the old
  // value in column 114.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNbreMinutesCumulNew = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[52].Value, false, true));
  // Integer cells take a third path. The raw Value goes straight to
  // vszFormateNombreWithSeparateurDecimalWithObject, skipping the general string conversion, and
  // its result is parsed by vlRenvoieVariantIntegerWithString with flag true. Every integer field
  // in this method, columns 53, 103, 107 to 109, 115 and 118, uses this chain.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlQuantiemeNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[53].Value), true);

  // Columns 102 to 109 are code and number cells placed right after the old monthly block. Adding
  // a month to either monthly block would move all of them. Column 102 is stored as plain text.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.szCodeDossierOrModele = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[102].Value, true);
  // vlNoEnregMbuNew and vlNoEnregMbuOld, from column 118, come from separate cells, so the two can
  // differ within one row; nothing here compares them.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregMbuNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[103].Value), true);
  // The reference text is stored exactly as the string helper returns it. No format check is made,
  // so whatever that helper produces from the cell reaches the structure.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.szRefGuidMbuNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[104].Value, true);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.szCodePeriodiciteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[105].Value, true);
  // Column 106 gives the new collaborator code, while column 0 gives the name. The old code comes
  // from column 110.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.szCodeCollaboNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[106].Value, true);
  // Columns 107, 108 and 109 fill vlNoEnregMis, vlNoEnregBua and vlNoEnregTbe. None of the three
  // has an Old counterpart assigned in this method, so one value per row is kept for each.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregMis = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[107].Value), true);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregBua = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[108].Value), true);
  // Column 109 is the last cell on the new side; the old summary cells start at 110.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregTbe = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[109].Value), true);

  // The old collaborator and periodicity codes come from columns 110 and 111. Unlike the new side,
  // no old name or periodicity label is read, only the codes.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.szCodeCollaboOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[110].Value, true);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.szCodePeriodiciteOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[111].Value, true);
  // The old totals at 112 and 113 use the same string-then-double chain as the new ones at 49 and
  // 51. They are not at a fixed offset from them (112 - 49 is 63, but 113 - 51 is 62), so each
  // index has to be maintained on its own.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentageTotMoisOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[112].Value, true), true, false);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentHeuresTotOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[113].Value, true), true, false);
  // Column 114 goes through the same two helpers and flags as column 52, so the new and old
  // cumulative minutes are converted the same way.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNbreMinutesCumulOld = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[114].Value, false, true));
  // Column 115 uses the integer chain, like column 53 for the new value.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlQuantiemeOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[115].Value), true);
  // The start and end dates are converted by vRenvoieDateWithStringWithObject directly from the
  // raw Value, with no prior string step. Columns 116 and 117 are read independently, and no check
  // is made that the start comes before the end.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vDateDebut = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[116].Value);
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vDateFin = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[117].Value);

  // Columns 118 and 119, after the dates, hold the old Mbu record number and reference. They are
  // the highest indices read, so the grid needs at least 120 columns for this line and the next to
  // succeed.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregMbuOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[118].Value), true);
  // This is the final write; once it completes, the caller's structure holds the whole row. Any
  // field of strOneLineRepartPriberelGlob not assigned in this method keeps the value it had
  // before the call.
  strRecondPriberelArg.strOneLineRepartPriberelGlob.szRefGuidMbuOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[119].Value, true);

}
}
}
