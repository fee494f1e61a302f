/*
 * Supplies the shared event handlers and helpers that forms attach to CustomDataGridView grids in
 * this billing program. The cell-leave, formatting and parsing handlers each switch on the
 * column's DefaultCellStyle.Format string ("F0", "c", "0.0" to "0.00000", "HH:MM", "HH:MM:SS",
 * "d") and pass the cell text through the conversions in ClassesDAO.Library and
 * ClassesDAO.CopyLibrary. A value is therefore normalised when the user leaves the cell, converted
 * again when the grid parses the edit, and turned into display text whenever the cell is
 * formatted, so a new format must be added to all three switches to behave the same way. The other
 * members prepare a grid before its columns are built, move the current cell, report whether
 * keyboard actions are allowed, and load a user's grid colours from the collaborator table. The
 * state held is the ArgumentsDAO and ClassesDAO objects given to the constructor, plus a
 * RazStructTables instance that the constructor creates.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ADODB;
using BillingDAO;
using CalneLia.BillingCore.Database;
using Newtonsoft.Json;
using System.ComponentModel;

namespace BillingDAO.Libraries
{
    /// <summary>
    /// Holds no grid of its own. Each event handler works on the sender it receives, so one
    /// instance can serve several grids, provided each handler is attached to a grid of the type it
    /// casts to.
    /// </summary>
    public class DataGridView01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Entry point to every helper library used below (CopyLibrary, Library, LibraryBdd,
        /// RechEnregTables). Almost every method dereferences it, so it must be non-null before any
        /// handler runs.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private LibrariesBdd.RazStructTables RazStructTables { get; set; }

        /// <summary>
        /// Keeps the two objects it is given and builds a new RazStructTables for this instance.
        /// </summary>
        public DataGridView01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            //
            RazStructTables = new LibrariesBdd.RazStructTables();
        }

        /// <summary>
        /// Attach to the grid's PreviewKeyDown. Only the Delete key has an effect. The current cell
        /// is set to null rather than to an empty string, so the later null tests in the formatting
        /// handler skip it and the grid shows it as empty.
        /// </summary>
        public void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // touche [Suppr] supprimer le contenu d'une cellule ou est le curseur si une ligne existe

            if (e.KeyCode == Keys.Delete)
            {
                // The sender must be a CustomDataGridView. A plain DataGridView here throws
                // InvalidCastException at the first Delete press.
                CustomDataGridView xdtgArg = (CustomDataGridView)sender;
                // With no rows there is no cell to clear, so the key is ignored.
                if (xdtgArg.Rows.Count > 0 == true)
                {
                    // The current cell itself is tested with bTesteIsNull before its properties
                    // are read, so a grid without a current cell is left alone.
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(xdtgArg.CurrentCell) == false)
                    {
                        // Read-only cells keep their value; only editable cells are emptied.
                        if (!xdtgArg.CurrentCell.ReadOnly)
                        {
                            xdtgArg.CurrentCell.Value = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites the value of the cell being left into the canonical text of its column format.
        /// For numbers, the text first passes through
        /// vszFormateNombreWithSeparateurDecimalWithObject, is then validated, and is finally
        /// replaced by the fixed-decimal string from vszFixWithInteger or vszFixWithDouble. Any
        /// text that fails a step empties the cell (null), so invalid input is discarded rather
        /// than kept.
        /// </summary>
        public void dtgDataGridViewFormatCellOnLeave(object sender, DataGridViewCellEventArgs e)
        {
            // tester le format pour le gardeLe format exemple "F0" , "c" " , " //'F1. 0"
            // appelé depuis CellLeave

            DateTime? Jour;
            string szTmp = "";
            CustomDataGridView xdtgArg = (CustomDataGridView)sender;

            // The new-row placeholder is skipped; only rows that already exist are rewritten.
            if (xdtgArg.Rows[e.RowIndex].IsNewRow == true)
            {
                return;
            }
            // Empty cells are left as they are; only a value that passes the null test is
            // reformatted.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(xdtgArg.CurrentCell.Value) == false)
            {
                // A Format missing from the cases below, including an empty one, leaves the value
                // untouched.
                switch (xdtgArg.Columns[e.ColumnIndex].DefaultCellStyle.Format)
                {
                    case "F0":
                        // An empty result from the separator normalisation goes to the else branch
                        // below and clears the cell.
                        szTmp = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(xdtgArg.CurrentCell.Value.ToString());
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp) == false)
                        {
                            // Two-stage test for "F0". Text valid as an integer is converted
                            // directly. Text valid only as a double goes through
                            // vlRenvoieIntegerWithStringWithTestDouble before vszFixWithInteger.
                            // Text that passes neither test clears the cell. Only this handler
                            // accepts decimal input for "F0"; the parsing and formatting handlers
                            // require the integer test.
                            if (ClassesDAO.CopyLibrary.bNumberIntegerValideWithStringForDataGridView((string)(szTmp)))
                            {
                                xdtgArg.CurrentCell.Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(szTmp)));
                            }
                            else
                            {
                                if (ClassesDAO.Library.bNumberDoubleValideWithStringForDataGridView((string)(szTmp)))
                                {
                                    // arrondir
                                    xdtgArg.CurrentCell.Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.Library.vlRenvoieIntegerWithStringWithTestDouble((string)(szTmp))));
                                }
                                else
                                {
                                    xdtgArg.CurrentCell.Value = null;
                                }
                            }
                        }
                        else
                        {
                            xdtgArg.CurrentCell.Value = null;
                        }
                        break;
                    // Currency columns use the monetary validity test. Their decimal count comes
                    // from lRenvNbreDecimalesForMonnaie, not from a fixed number.
                    case "c":
                        szTmp = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(xdtgArg.CurrentCell.Value.ToString());
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp) == false)
                        {
                            if (ClassesDAO.Library.bNumberDoubleMonetaireValideWithStringForDataGridView((string)(szTmp)))
                            {
                                xdtgArg.CurrentCell.Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szTmp), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                            }
                            else
                            {
                                xdtgArg.CurrentCell.Value = null;
                            }
                        }
                        else
                        {
                            xdtgArg.CurrentCell.Value = null;
                        }
                        break;
                    // For "0.0" through "0.00000", the decimal count passed to vszFixWithDouble
                    // equals the number of zeros after the point. "0.0" passes 1, "0.000" passes
                    // 3, "0.00000" passes 5. Each case validates with
                    // bNumberDoubleValideWithStringForDataGridView and clears the cell on failure.
                    case "0.0":
                        szTmp = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(xdtgArg.CurrentCell.Value.ToString());
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp) == false)
                        {
                            if (ClassesDAO.Library.bNumberDoubleValideWithStringForDataGridView((string)(szTmp)))
                            {
                                xdtgArg.CurrentCell.Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szTmp), 1, true));
                            }
                            else
                            {
                                xdtgArg.CurrentCell.Value = null;
                            }
                        }
                        else
                        {
                            xdtgArg.CurrentCell.Value = null;
                        }
                        break;
                    case "0.00":
                        szTmp = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(xdtgArg.CurrentCell.Value.ToString());
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp) == false)
                        {
                            if (ClassesDAO.Library.bNumberDoubleValideWithStringForDataGridView((string)(szTmp)))
                            {
                                xdtgArg.CurrentCell.Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szTmp), 2, true));
                            }
                            else
                            {
                                xdtgArg.CurrentCell.Value = null;
                            }
                        }
                        else
                        {
                            xdtgArg.CurrentCell.Value = null;
                        }
                        break;
                    case "0.000":
                        szTmp = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(xdtgArg.CurrentCell.Value.ToString());
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp) == false)
                        {
                            if (ClassesDAO.Library.bNumberDoubleValideWithStringForDataGridView((string)(szTmp)))
                            {
                                xdtgArg.CurrentCell.Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szTmp), 3, true));
                            }
                            else
                            {
                                xdtgArg.CurrentCell.Value = null;
                            }
                        }
                        else
                        {
                            xdtgArg.CurrentCell.Value = null;
                        }

                        break;
                    case "0.0000":
                        szTmp = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(xdtgArg.CurrentCell.Value.ToString());
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp) == false)
                        {
                            if (ClassesDAO.Library.bNumberDoubleValideWithStringForDataGridView((string)(szTmp)))
                            {
                                xdtgArg.CurrentCell.Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szTmp), 4, true));
                            }
                            else
                            {
                                xdtgArg.CurrentCell.Value = null;
                            }
                        }
                        else
                        {
                            xdtgArg.CurrentCell.Value = null;
                        }
                        break;
                    case "0.00000":
                        szTmp = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(xdtgArg.CurrentCell.Value.ToString());
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp) == false)
                        {
                            if (ClassesDAO.Library.bNumberDoubleValideWithStringForDataGridView((string)(szTmp)))
                            {
                                xdtgArg.CurrentCell.Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szTmp), 5, true));
                            }
                            else
                            {
                                xdtgArg.CurrentCell.Value = null;
                            }
                        }
                        else
                        {
                            xdtgArg.CurrentCell.Value = null;
                        }
                        break;
                    // Time columns skip the number normalisation. szRenvoieHeureHHMMWithString,
                    // called with false and true, returns the text to store, and an empty result
                    // clears the cell.
                    case "HH:MM":
                        szTmp = ClassesDAO.Library.szRenvoieHeureHHMMWithString(xdtgArg.CurrentCell.Value.ToString(), false, true);
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp) == false)
                        {
                            xdtgArg.CurrentCell.Value = szTmp;
                        }
                        else
                        {
                            xdtgArg.CurrentCell.Value = null;
                        }
                        break;
                    // Same rule with seconds: the text from szRenvoieHeureHHMMSSWithString is
                    // stored, or the cell is cleared when it is empty.
                    case "HH:MM:SS":
                        szTmp = ClassesDAO.Library.szRenvoieHeureHHMMSSWithString(xdtgArg.CurrentCell.Value.ToString(), false, true);
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp) == false)
                        {
                            xdtgArg.CurrentCell.Value = szTmp;
                        }
                        else
                        {
                            xdtgArg.CurrentCell.Value = null;
                        }
                        break;
                    // Date columns are parsed into a nullable DateTime. A null result clears the
                    // cell; otherwise the cell receives whatever szRenvoieDatePourExportCoala
                    // returns for that date.
                    case "d":
                        Jour = ClassesDAO.CopyLibrary.vRenvoieDateWithString(xdtgArg.CurrentCell.Value.ToString());
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(Jour) == false)
                        {
                            xdtgArg.CurrentCell.Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(Jour);
                        }
                        else
                        {
                            xdtgArg.CurrentCell.Value = null;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Attach to the grid's CellLeave event. It only forwards to
        /// dtgDataGridViewFormatCellOnLeave, which holds the rules.
        /// </summary>
        public void dtgDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            dtgDataGridViewFormatCellOnLeave(sender, e);
        }

        /// <summary>
        /// Draws a one-pixel red line along the bottom of every cell in a row flagged in
        /// tabForBottomBorderColorOnCell. Default painting is replaced for those cells only; every
        /// other cell is painted by the grid as usual.
        /// </summary>
        public void dtgDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Column header cells (row index -1) keep default painting. Row header cells of a
            // flagged row have column index -1, are not excluded, and get the line too.
            if (e.RowIndex < 0) return;
            CustomDataGridView xDataGridView = (CustomDataGridView)sender;

            // tabForBottomBorderColorOnCell is indexed by row: entry i flags row i. If the list is
            // missing, or the row is the new-row placeholder, the cell gets default painting.
            if (xDataGridView.Rows[e.RowIndex].IsNewRow == false && !ClassesDAO.CopyLibrary.bTesteIsNull(xDataGridView.tabForBottomBorderColorOnCell))
            {
                // Count guard: a list of 3 flags covers rows 0 to 2. Row 3 fails Count > RowIndex
                // and is painted normally instead of indexing past the end of the list.
                if (xDataGridView.tabForBottomBorderColorOnCell.Count > e.RowIndex && xDataGridView.tabForBottomBorderColorOnCell[e.RowIndex])
                {
                    Point ptRectTop = new Point(e.CellBounds.Left, e.CellBounds.Bottom);
                    Point ptRectBottom = new Point(e.CellBounds.Right, e.CellBounds.Bottom);

                    Color colorLigne = new Color();

                    // Rectangle.Bottom is Y + Height, one pixel below the cell. Subtracting 1 puts
                    // the line on the cell's last pixel row: Y 20 and Height 22 give Bottom 42, so
                    // the line is drawn at y 41.
                    ptRectTop.Y = ptRectTop.Y - 1;
                    ptRectBottom.Y = ptRectBottom.Y - 1;
                    colorLigne = Color.Red;

                    // Order matters. First the background is painted; passing true includes the
                    // selection highlight. Then the line is drawn over it, then the content.
                    // Handled = true stops the grid from painting the cell again over the line.
                    e.PaintBackground(e.CellBounds, true);
                    e.Graphics.DrawLine(new Pen(colorLigne), ptRectTop, ptRectBottom);
                    e.PaintContent(e.CellBounds);
                    e.Handled = true;
                }
            }            
        }

        /// <summary>
        /// Turns the stored value into display text for the column format without changing the
        /// cell's underlying value. FormattingApplied = true tells the grid the text is final.
        /// FormattingApplied = false hands the value back to the grid's own formatting with the
        /// Format string. Number normalisation here uses
        /// CopyLibrary.vszFormateNombreWithSeparateurDecimal, not the Library ...WithObject variant
        /// used on cell leave.
        /// </summary>
        public void dtgDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // tester le format pour le setter
            // returned e.CharacterCasing  : Converti la saisie au format " Upper, Lower..  lUpper

            string szTmp;

            DateTime? Jour;
            CustomDataGridView xdtgArg = (CustomDataGridView)sender;

            // Header cells and the new row's placeholder are displayed as the grid shows them.
            if (e.RowIndex < 0 || xdtgArg.Rows[e.RowIndex].IsNewRow == true)
            {
                return;
            }

            // Null or empty values reach the grid with no custom formatting.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(e.Value) == false)
            {
                switch (xdtgArg.Columns[e.ColumnIndex].DefaultCellStyle.Format)
                {
                    case "F0":
                        szTmp = ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(e.Value.ToString());
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp))
                        {
                            e.FormattingApplied = false;
                            return;
                        }

                        // Only values that pass the integer test are formatted here. A value that
                        // fails it sets FormattingApplied to false and is shown with the grid's
                        // default "F0" formatting.
                        if (ClassesDAO.CopyLibrary.bNumberIntegerValideWithStringForDataGridView(szTmp))
                        {
                            e.Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString((string)(szTmp))));
                            e.FormattingApplied = true;
                            return;
                        }

                        e.FormattingApplied = false;

                        break;

                    // Currency display uses the same monetary test and
                    // lRenvNbreDecimalesForMonnaie decimal count as the cell-leave and parsing
                    // handlers.
                    case "c":
                        szTmp = ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(e.Value.ToString());
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp))
                        {
                            e.FormattingApplied = false;
                            return;
                        }

                        if (ClassesDAO.Library.bNumberDoubleMonetaireValideWithStringForDataGridView(szTmp))
                        {
                            e.Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString((string)(szTmp)), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                            e.FormattingApplied = true;
                            return;
                        }
                        e.FormattingApplied = false;
                        break;

                    // "0.0" and "0.00" validate with bNumberDoubleValideWithStringForDataGridView
                    // before passing 1 or 2 decimals to vszFixWithDouble. A value that fails is
                    // left to the grid.
                    case "0.0":
                        szTmp = ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(e.Value.ToString());
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp))
                        {
                            e.FormattingApplied = false;
                            return;
                        }

                        if (ClassesDAO.Library.bNumberDoubleValideWithStringForDataGridView(szTmp))
                        {
                            e.Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString((string)(szTmp)), 1, true));
                            e.FormattingApplied = true;
                            return;
                        }
                        e.FormattingApplied = false;
                        break;

                    case "0.00":
                        szTmp = ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(e.Value.ToString());
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp))
                        {
                            e.FormattingApplied = false;
                            return;
                        }
                        if (ClassesDAO.Library.bNumberDoubleValideWithStringForDataGridView(szTmp))
                        {
                            e.Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString((string)(szTmp)), 2, true));
                            e.FormattingApplied = true;
                            return;
                        }
                        e.FormattingApplied = false;
                        break;

                    // "0.000", "0.0000" and "0.00000" convert without the double validity test
                    // applied to "0.0" and "0.00". Any non-empty normalised text goes straight to
                    // vlfRenvoieDoubleWithString and is marked as formatted, with 3, 4 or 5
                    // decimals.
                    case "0.000":
                        szTmp = ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(e.Value.ToString());
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp))
                        {
                            e.FormattingApplied = false;
                            return;
                        }

                        e.Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString((string)(szTmp)), 3, true));
                        e.FormattingApplied = true;
                        break;

                    case "0.0000":
                        szTmp = ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(e.Value.ToString());
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp))
                        {
                            e.FormattingApplied = false;
                            return;
                        }

                        e.Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString((string)(szTmp)), 4, true));
                        e.FormattingApplied = true;
                        break;

                    case "0.00000":
                        szTmp = ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(e.Value.ToString());
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp))
                        {
                            e.FormattingApplied = false;
                            return;
                        }

                        e.Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString((string)(szTmp)), 5, true));
                        e.FormattingApplied = true;
                        break;

                    // Time display uses the same conversions as on cell leave. An empty result
                    // leaves formatting to the grid.
                    case "HH:MM":
                        szTmp = ClassesDAO.Library.szRenvoieHeureHHMMWithString(e.Value.ToString(), false, true);
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp))
                        {
                            e.FormattingApplied = false;
                            return;
                        }

                        e.Value = szTmp;
                        e.FormattingApplied = true;
                        break;

                    case "HH:MM:SS":
                        szTmp = ClassesDAO.Library.szRenvoieHeureHHMMSSWithString(e.Value.ToString(), false, true);
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp))
                        {
                            e.FormattingApplied = false;
                            return;
                        }
                        e.Value = szTmp;
                        e.FormattingApplied = true;
                        break;

                    // An unparsable date sets FormattingApplied to false, so the grid's own "d"
                    // formatting handles the raw value.
                    case "d":
                        Jour = ClassesDAO.CopyLibrary.vRenvoieDateWithString(e.Value.ToString());
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(Jour))
                        {
                            e.FormattingApplied = false;
                            return;
                        }

                        e.Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(Jour);
                        e.FormattingApplied = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Shows grid data errors in message boxes. One general box names the context and column
        /// index, then one more box appears for each of four specific contexts. Context is a flags
        /// enum, so an error whose context combines several flags matches none of the == tests and
        /// shows only the general box.
        /// </summary>
        public void dtgDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // FormatException IndexOutOfRangeException ArgumentOutOfRangeException  
            // erreur parsing ERROR
            MessageBox.Show("Error happened " + e.Context.ToString() + " ColumnIndex " + Convert.ToString(e.ColumnIndex));

            if (e.Context == DataGridViewDataErrorContexts.Commit)
            {
                MessageBox.Show("Commit error");
            }
            if (e.Context == DataGridViewDataErrorContexts.CurrentCellChange)
            {
                MessageBox.Show("Cell change");
            }
            if (e.Context == DataGridViewDataErrorContexts.Parsing)
            {
                MessageBox.Show("parsing error");
            }
            if (e.Context == DataGridViewDataErrorContexts.LeaveControl)
            {
                MessageBox.Show("leave control error");
            }
            // Only a ConstraintException is marked on the row and on the cell with error text,
            // with ThrowException set to false so it is not rethrown. For any other exception,
            // ThrowException keeps the value the grid supplied.
            if ((e.Exception) is ConstraintException)
            {
                DataGridView xdtgArg = (DataGridView)sender;
                xdtgArg.Rows[e.RowIndex].ErrorText = "an error";
                xdtgArg.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = "an error";
                e.ThrowException = false;
            }
        }

        /// <summary>
        /// Converts the user's edit into the value the cell stores, using the same format switch as
        /// the other handlers. ParsingApplied = true makes the grid store e.Value exactly as set
        /// here. ParsingApplied = false lets the grid run its standard parsing to the cell's value
        /// type.
        /// </summary>
        public void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // on change le format oui

            CustomDataGridView xdtgArg = (CustomDataGridView)sender;

            // A null argument or an empty value returns with ParsingApplied untouched, so the
            // grid's default parsing handles that edit.
            if (e == null)
            {
                return;
            }
            if (ClassesDAO.CopyLibrary.bTesteIsNull(e.Value) == true)
            {
                return;
            }
            string szTmp;
            DateTime? Jour;

            switch (xdtgArg.Columns[e.ColumnIndex].DefaultCellStyle.Format)
            {
                // "F0" stores only text that passes the integer test, as fixed by
                // vszFixWithInteger. Decimal text is not rounded here, unlike on cell leave; it is
                // passed to the grid's parser.
                case "F0":
                    szTmp = ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(e.Value.ToString());
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp) == false)
                    {
                        if (ClassesDAO.CopyLibrary.bNumberIntegerValideWithStringForDataGridView(szTmp))
                        {
                            e.Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString((string)(szTmp))));
                            e.ParsingApplied = true;
                        }
                        else
                        {
                            e.ParsingApplied = false;
                        }
                    }
                    else
                    {
                        e.ParsingApplied = false;
                    }
                    break;

                // Currency edits are stored with lRenvNbreDecimalesForMonnaie decimals after the
                // monetary validity test. Text that fails, or is empty after normalisation, goes
                // to the grid's parser.
                case "c":
                    szTmp = ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(e.Value.ToString());
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp) == false)
                    {
                        if (ClassesDAO.Library.bNumberDoubleMonetaireValideWithStringForDataGridView(szTmp))
                        {
                            e.Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString((string)(szTmp)), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                            e.ParsingApplied = true;
                        }
                        else
                        {
                            e.ParsingApplied = false;
                        }
                    }
                    else
                    {
                        e.ParsingApplied = false;
                    }
                    break;

                // All five decimal formats validate before storing the fixed-decimal text. The
                // decimals are 1 to 5, following the zeros in the format string, as in the other
                // two handlers.
                case "0.0":
                    szTmp = ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(e.Value.ToString());
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp) == false)
                    {
                        if (ClassesDAO.Library.bNumberDoubleValideWithStringForDataGridView(szTmp))
                        {
                            e.Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString((string)(szTmp)), 1, true));
                            e.ParsingApplied = true;
                        }
                        else
                        {
                            e.ParsingApplied = false;
                        }
                    }
                    else
                    {
                        e.ParsingApplied = false;
                    }
                    break;

                case "0.00":
                    szTmp = ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(e.Value.ToString());
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp) == false)
                    {
                        if (ClassesDAO.Library.bNumberDoubleValideWithStringForDataGridView(szTmp))
                        {
                            e.Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString((string)(szTmp)), 2, true));
                            e.ParsingApplied = true;
                        }
                        else
                        {
                            e.ParsingApplied = false;
                        }
                    }
                    else
                    {
                        e.ParsingApplied = false;
                    }
                    break;

                case "0.000":
                    szTmp = ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(e.Value.ToString());
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp) == false)
                    {
                        if (ClassesDAO.Library.bNumberDoubleValideWithStringForDataGridView(szTmp))
                        {
                            e.Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString((string)(szTmp)), 3, true));
                            e.ParsingApplied = true;
                        }
                        else
                        {
                            e.ParsingApplied = false;
                        }
                    }
                    else
                    {
                        e.ParsingApplied = false;
                    }
                    break;

                case "0.0000":
                    szTmp = ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(e.Value.ToString());
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp) == false)
                    {
                        if (ClassesDAO.Library.bNumberDoubleValideWithStringForDataGridView(szTmp))
                        {
                            e.Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString((string)(szTmp)), 4, true));
                            e.ParsingApplied = true;
                        }
                        else
                        {
                            e.ParsingApplied = false;
                        }
                    }
                    else
                    {
                        e.ParsingApplied = false;
                    }
                    break;

                case "0.00000":
                    szTmp = ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(e.Value.ToString());
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp) == false)
                    {
                        if (ClassesDAO.Library.bNumberDoubleValideWithStringForDataGridView(szTmp))
                        {
                            e.Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString((string)(szTmp)), 5, true));
                            e.ParsingApplied = true;
                        }
                        else
                        {
                            e.ParsingApplied = false;
                        }
                    }
                    else
                    {
                        e.ParsingApplied = false;
                    }
                    break;

                // Time formats store the text from szRenvoieHeureHHMMSSWithString or
                // szRenvoieHeureHHMMWithString. An empty result leaves parsing to the grid.
                case "HH:MM:SS":
                    szTmp = ClassesDAO.Library.szRenvoieHeureHHMMSSWithString(e.Value.ToString(), false, true);
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp) == false)
                    {
                        e.Value = szTmp;
                        e.ParsingApplied = true;
                    }
                    else
                    {
                        e.ParsingApplied = false;
                    }
                    break;

                case "HH:MM":
                    // StringFormat = "HH:mm" format des heure ou minute avec un ":" entre les deux

                    szTmp = ClassesDAO.Library.szRenvoieHeureHHMMWithString(e.Value.ToString(), false, true);
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(szTmp) == false)
                    {
                        e.Value = szTmp;
                        e.ParsingApplied = true;
                    }
                    else
                    {
                        e.ParsingApplied = false;
                    }
                    break;

                // Dates are stored as the result of szRenvoieDatePourExportCoala for the parsed
                // day. An unparsable entry falls back to the grid's parser.
                case "d":
                    Jour = ClassesDAO.CopyLibrary.vRenvoieDateWithString(e.Value.ToString());
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(Jour) == false)
                    {
                        e.Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(Jour);
                        e.ParsingApplied = true;
                    }
                    else
                    {
                        e.ParsingApplied = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Tells whether a new row may be added. The answer is true for a grid with no rows;
        /// otherwise it is true only when the last row has at least one non-empty cell outside the
        /// ignored column. With three columns and a last row [null, "x", null], passing 1 as the
        /// ignored column skips the only filled cell and gives false. Passing null counts column 1
        /// and gives true.
        /// </summary>
        public bool bAjouterLigneOnTableauDataGridView(ref CustomDataGridView dtgArg, int? vlNoColNonPriseEnCompteArg)
        {
            bool bAjouterLigneOnTableauDataGridView = true;

            // The last row is Rows.Count - 1. When AllowUserToAddRows is true, that row is the
            // new-row placeholder, so the test reads the placeholder instead of the last real row.
            // AvantAjoutColonnesOnDataGridView turns that option off.
            int lCountRowDataGrid = dtgArg.Rows.Count;
            if (lCountRowDataGrid <= 0)
            {
                return bAjouterLigneOnTableauDataGridView;
            }

            // Starts at false, and any counted non-empty cell sets it to true. The loop keeps
            // scanning after a hit, which does not change the result.
            bAjouterLigneOnTableauDataGridView = false;
            for (int lNoColTestArg = 0; lNoColTestArg <= dtgArg.Columns.Count - 1; lNoColTestArg++)
            {
                // colonne pas pas prise en compte
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(vlNoColNonPriseEnCompteArg))
                {
                    // A null vlNoColNonPriseEnCompteArg excludes no column. An index outside 0 to
                    // Columns.Count - 1 matches no column and excludes nothing either.
                    if (vlNoColNonPriseEnCompteArg == lNoColTestArg)
                    {
                        continue;
                    }
                }

                if (ClassesDAO.CopyLibrary.bTesteIsNull(dtgArg[lNoColTestArg, lCountRowDataGrid - 1].Value) == false)
                {
                    //' Ajouter correspond a une ligne pleine
                    bAjouterLigneOnTableauDataGridView = true;
                }
            }
            return bAjouterLigneOnTableauDataGridView;
        }

        /// <summary>
        /// Resets a grid before its columns are added. It removes all rows and columns, and turns
        /// off multi-selection, the new-row placeholder, user deletion, column reordering and row
        /// resizing. Column widths are not auto-sized, the header height follows its content, and
        /// both scroll bars are enabled.
        /// </summary>
        public void AvantAjoutColonnesOnDataGridView(ref CustomDataGridView dtgArg)
        {
            dtgArg.Rows.Clear();
            dtgArg.Columns.Clear();
            dtgArg.MultiSelect = false;
            dtgArg.AllowUserToAddRows = false;
            dtgArg.AllowUserToDeleteRows = false;
            dtgArg.AllowUserToOrderColumns = false;
            dtgArg.AllowUserToResizeRows = false;
            dtgArg.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dtgArg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dtgArg.ScrollBars = ScrollBars.Both;
        }

        /// <summary>
        /// Gives the sender control a balloon tooltip for the save-the-grid action. The sender must
        /// be a Control. Each call builds a new ToolTip object and registers the text on it.
        /// </summary>
        public void infoBulleEnregistrerLignesTableau(object sender, EventArgs e)
        {
            // AutomaticDelay 150 also sets the related delays: InitialDelay 150 ms, AutoPopDelay
            // 1500 ms and ReshowDelay 30 ms.
            ToolTip VarTip = new ToolTip();

            // Set up the delays for the ToolTip
            VarTip.AutomaticDelay = 150;
            VarTip.IsBalloon = true;
            VarTip.ToolTipTitle = "Enregistrer le tableau";
            VarTip.SetToolTip((Control)sender, "Enregistrer toutes les lignes du tableau");
        }

        /// <summary>
        /// Same pattern as the save tooltip; only the title and text differ, here for adding a row.
        /// </summary>
        public void infoBulleAjouterUneLigneTableau(object sender, EventArgs e)
        {
            ToolTip VarTip = new ToolTip();

            // Set up the delays for the ToolTip
            VarTip.AutomaticDelay = 150;
            VarTip.IsBalloon = true;
            VarTip.ToolTipTitle = "Ajouter une ligne";
            VarTip.SetToolTip((Control)sender, "Ajouter une ligne dans le tableau");
        }

        /// <summary>
        /// Same pattern again, with the title and text for deleting a row.
        /// </summary>
        public void infoBulleSupprimerUneLigneTableau(object sender, EventArgs e)
        {
            ToolTip VarTip = new ToolTip();

            // Set up the delays for the ToolTip
            VarTip.AutomaticDelay = 150;
            VarTip.IsBalloon = true;
            VarTip.ToolTipTitle = "Supprimer une ligne";
            VarTip.SetToolTip((Control)sender, "Supprimer une ligne dans le tableau");
        }

        /// <summary>
        /// Same pattern, with the title and text for redisplaying and re-sorting the grid rows.
        /// </summary>
        public void infoBulleReafficherLignesTableau(object sender, EventArgs e)
        {
            ToolTip VarTip = new ToolTip();

            // Set up the delays for the ToolTip
            VarTip.AutomaticDelay = 150;
            VarTip.IsBalloon = true;
            VarTip.ToolTipTitle = "Réafficher le tableau";
            VarTip.SetToolTip((Control)sender, "Réaffiche et reclasse les lignes du tableau");
        }

        /// <summary>
        /// Builds the image list used by tree views. Images are added in the order listed, so
        /// ImageIndex 0 is Suivant and 13 is budgetDetail. Inserting or reordering an entry shifts
        /// the index of every image after it and changes the icon shown for nodes that refer to
        /// them.
        /// </summary>
        public ImageList ChargerListeImagesForTreeView()
        {
            ImageList imgList = new ImageList
            {
                Images = {
                            BillingDAO.EnumResources.Suivant,
                            BillingDAO.EnumResources.Paye2,
                            BillingDAO.EnumResources.Compta,
                            BillingDAO.EnumResources.actions,
                            BillingDAO.EnumResources.Planning,
                            BillingDAO.EnumResources.Cadena,
                            BillingDAO.EnumResources.Monnaie,
                            BillingDAO.EnumResources.Collabo,
                            BillingDAO.EnumResources.Dp,
                            BillingDAO.EnumResources.CamGeneOption,
                            BillingDAO.EnumResources.cam_NavBarSTDNavig,
                            BillingDAO.EnumResources.RectangleJaune,
                            BillingDAO.EnumResources.RectangleTirets,
                            BillingDAO.EnumResources.budgetDetail
                }
            };
            return imgList;
        }

        /// <summary>
        /// Commits the edit as soon as the current cell becomes dirty. A change such as ticking a
        /// check box then reaches the cell value, and raises the value-changed events, without the
        /// user leaving the cell.
        /// </summary>
        public void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView dtgArg = (DataGridView)sender;
            if (dtgArg.IsCurrentCellDirty == true)
            {
                dtgArg.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Sets the column's default background only for editable columns, so a read-only column
        /// keeps its default colour. The two overloads differ in column type and in the library
        /// whose bTesteIsNull they call: LibraryBdd here, CopyLibrary in the combo-box overload.
        /// </summary>
        public void SetBackColorToColumnGrid(ref DataGridViewColumn columnArg, Color colorArg, bool bReadOnlyArg)
        {
            // ne pas colorier les colonnes en lecture seule
            if (!ClassesDAO.LibraryBdd.bTesteIsNull(colorArg))
            {
                if (!bReadOnlyArg)
                {
                    columnArg.DefaultCellStyle.BackColor = colorArg;
                }
            }
        }

        /// <summary>
        /// Combo-box column overload with the same read-only rule.
        /// </summary>
        public void SetBackColorToColumnGrid(ref DataGridViewComboBoxColumn columnArg, Color colorArg, bool bReadOnlyArg)
        {
            // ne pas colorier les colonnes en lecture seule
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(colorArg))
            {
                if (!bReadOnlyArg)
                {
                    columnArg.DefaultCellStyle.BackColor = colorArg;
                }
            }
        }

        /// <summary>
        /// Fills strColorGridArg with the current user's grid colours. The collaborator row is
        /// looked up by the code returned from GetUserIdCoalaFrm. If the row is found and its flag
        /// viColColorsGridSetDefaultFromWindows reads false, the four stored integers are converted
        /// to colours. If the flag reads true, RazColors resets the structure. If no row is found,
        /// the structure is left as passed.
        /// </summary>
        public void RensStruColorGridWithTableCollaborateurs(ConstantsTypes.StruArg strArgArg, ref ConstantsTypes.StruColorGrid strColorGridArg, bool bOpenCloseDatabaseArg)
        {
            var tableCollaborateurs = new Tables.TableCollaborateurs();
            // pour avoir le nom des couleurs
            var dataGridViewColors = new DataGridViewColors();

            // Pass true to have this method open the base here and close it at the end. Pass false
            // when the caller already has it open; the connection is then left as the caller set
            // it.
            if (bOpenCloseDatabaseArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, ConstantsTypes.EnumOpenBaseRecherche.BaseAccountancyEtSage, ConstantsTypes.EnumBaseOpened.BaseGI, default(CalneLia.BillingCore.Database.EnumAffDialogException), default(CalneLia.BillingCore.Database.EnumEndPrgException));
            }
            tableCollaborateurs.vszColCodeCollabo = strArgArg.GetUserIdCoalaFrm();

            if (ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strArgArg, tableCollaborateurs))
            {
                // utiliser les valeurs de AT_Collaborateurs
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tableCollaborateurs.viColColorsGridSetDefaultFromWindows) == false)
                {
                    // Each conversion receives the stored integer together with the field's
                    // current colour as its second argument.
                    strColorGridArg.colorZoneEditableForListeWithClickDroit = ClassesDAO.Library.colorConvertIntegerToColorForDtg(tableCollaborateurs.vlColColorGridZoneEditableForListeWithClickDroit, strColorGridArg.colorZoneEditableForListeWithClickDroit);
                    strColorGridArg.colorZoneWithClickDroitSeul = ClassesDAO.Library.colorConvertIntegerToColorForDtg(tableCollaborateurs.vlColColorGridZoneWithClickDroitSeul, strColorGridArg.colorZoneWithClickDroitSeul);
                    strColorGridArg.colorZoneEditableWithClickDroit = ClassesDAO.Library.colorConvertIntegerToColorForDtg(tableCollaborateurs.vlColColorGridZoneEditableWithClickDroit, strColorGridArg.colorZoneEditableWithClickDroit);
                    strColorGridArg.colorZoneEditableSeule = ClassesDAO.Library.colorConvertIntegerToColorForDtg(tableCollaborateurs.vlColColorGridZoneEditableSeule, strColorGridArg.colorZoneEditableSeule);
                }
                else
                {
                    // utilser les valeurs du EXE
                    strColorGridArg.RazColors();
                }
            }

            // fermer la base BaseGI
            if (bOpenCloseDatabaseArg)
            {
                // Closes through strArgArg.strTbaSql, and only when this method did the opening.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
        }

        /// <summary>
        /// Ends editing only when a cell is in edit mode. The pending value is then committed, and
        /// goes through CellParsing, before the caller reads the grid.
        /// </summary>
        public void SetEndEditToDataGridView(ref CustomDataGridView dtgArg)
        {
            if (dtgArg.IsCurrentCellInEditMode == true)
            {
                dtgArg.EndEdit();
            }
        }

        /// <summary>
        /// Signature matching DoSelectCellDatagridView, so that the selection can be queued with
        /// BeginInvoke.
        /// </summary>
        private delegate void SetColumnIndex(int lNoRowArg, int lNoColumnArg, ref CustomDataGridView dtgArg);

        /// <summary>
        /// Moves the current cell only when the target cell is visible, because assigning an
        /// invisible cell to CurrentCell throws.
        /// </summary>
        private void DoSelectCellDatagridView(int lNoRowArg, int lNoColumnArg, ref CustomDataGridView dtgArg)
        {
            if (dtgArg[lNoColumnArg, lNoRowArg].Visible)
            {
                dtgArg.CurrentCell = dtgArg[lNoColumnArg, lNoRowArg];
            }
        }

        /// <summary>
        /// Selects the cell at lNoRowArg and lNoColumnArg, and focuses the grid unless
        /// bSetFocusOnDataGridArg is false. The selection is queued with BeginInvoke, so it runs
        /// later on the grid's thread, after the calling code returns. Any exception inside the try
        /// is swallowed, including one from a null CurrentCell, so the method does not throw,
        /// though focus may then not be set.
        /// </summary>
        public void SetCurrentRowAndCurrentCell(ref CustomDataGridView dtgArg, int lNoRowArg, int lNoColumnArg, bool bSetFocusOnDataGridArg = true)
        {
            try
            {
                // When the target is already current, no selection is queued, but focus is still
                // applied below.
                if (dtgArg.CurrentCell.ColumnIndex != lNoColumnArg || dtgArg.CurrentCell.RowIndex != lNoRowArg)
                {
                    // Row bound: with 5 rows, index 4 passes (5 >= 5) and index 5 fails; negative
                    // indexes also fail. Only the row index is bounded here.
                    if (dtgArg.Rows.Count >= lNoRowArg + 1 && lNoRowArg >= 0)
                    {

                        SetColumnIndex d = new SetColumnIndex(DoSelectCellDatagridView);
                        dtgArg.BeginInvoke(d, lNoRowArg, (int)(lNoColumnArg), dtgArg);
                    }
                }


                // CanFocus is false for a hidden or disabled grid, so Focus is not attempted
                // there.
                if (bSetFocusOnDataGridArg && dtgArg.CanFocus)
                {
                    dtgArg.Focus();
                }


            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the value of the same column from the row above into the current cell; on the
        /// first row nothing happens. bActionCopyCellWithPrecedentRowDataGridViewPlusPossible
        /// reports beforehand whether the action applies.
        /// </summary>
        public void CopyCellWithPrecedentRowDataGridViewPlus(ref CustomDataGridView dtgArg)
        {
            if (dtgArg.CurrentCell.RowIndex > 0)
            {
                dtgArg.CurrentCell.Value = dtgArg.Rows[dtgArg.CurrentCell.RowIndex - 1].Cells[dtgArg.CurrentCell.ColumnIndex].Value;
            }
        }

        /// <summary>
        /// Reports whether the copy-from-previous-row action may run. The grid must be focused,
        /// must not be editing a non-check-box cell, and the current row must be above 0. Examples:
        /// a check-box cell on row 2 in edit mode gives true; a text cell in edit mode gives false;
        /// any cell on row 0 gives false.
        /// </summary>
        public bool bActionCopyCellWithPrecedentRowDataGridViewPlusPossible(ref CustomDataGridView dtgArg)
        {
            // tester si Ctrl + " est possible
            // pas sur les colonnes CheckBox a cause des clicks + " inverse les cases a cocher
            bool enableToolStripMenuItemInterfaceActionToucheMoinsPlusGrid;
            // Once the grid is focused, CurrentCell is read without a null test, so a focused grid
            // must have a current cell.
            if (dtgArg.Focused == true)
            {
                enableToolStripMenuItemInterfaceActionToucheMoinsPlusGrid = true;
                // pas sur les colonnes CheckBox a cause des clicks + " inverse les cases a cocher
                if (!(dtgArg.CurrentCell.OwningColumn is DataGridViewCheckBoxColumn) && dtgArg.IsCurrentCellInEditMode == true)
                {
                    enableToolStripMenuItemInterfaceActionToucheMoinsPlusGrid = false;
                }

                if (enableToolStripMenuItemInterfaceActionToucheMoinsPlusGrid == true)
                {
                    // Row 0 is refused because it has no previous row to copy from, matching the
                    // RowIndex > 0 test in CopyCellWithPrecedentRowDataGridViewPlus.
                    if (dtgArg.CurrentCell.RowIndex <= 0)
                    {
                        enableToolStripMenuItemInterfaceActionToucheMoinsPlusGrid = false;
                    }
                }
            }
            else
            {
                enableToolStripMenuItemInterfaceActionToucheMoinsPlusGrid = false;
            }
            return enableToolStripMenuItemInterfaceActionToucheMoinsPlusGrid;
        }

        /// <summary>
        /// Enter is allowed when the grid is focused and the current row index is not negative.
        /// Edit mode and column type are not considered here.
        /// </summary>
        public bool bActionToucheEnterWithOnRowDataGridViewPossible(ref CustomDataGridView dtgArg)
        {
            // tester si Enter
            bool enableToolStripMenuItemInterfaceActionToucheEnterGrid;
            if (dtgArg.Focused == true)
            {
                if (dtgArg.CurrentCell.RowIndex < 0)
                {
                    enableToolStripMenuItemInterfaceActionToucheEnterGrid = false;
                }
                else
                {
                    enableToolStripMenuItemInterfaceActionToucheEnterGrid = true;
                }
            }
            else
            {
                enableToolStripMenuItemInterfaceActionToucheEnterGrid = false;
            }
            return enableToolStripMenuItemInterfaceActionToucheEnterGrid;
        }

        /// <summary>
        /// Same rules as the copy check, except the row test: row 0 is allowed and only a negative
        /// index is refused.
        /// </summary>
        public bool bActionToucheRightWithOnRowDataGridViewPossible(ref CustomDataGridView dtgArg)
        {
            // tester si gche
            bool enableToolStripMenuItemInterfaceActionToucheGaucheGrid;
            if (dtgArg.Focused == true)
            {
                enableToolStripMenuItemInterfaceActionToucheGaucheGrid = true;
                // pas sur les colonnes CheckBox a cause des clicks gche
                if (!(dtgArg.CurrentCell.OwningColumn is DataGridViewCheckBoxColumn) && dtgArg.IsCurrentCellInEditMode == true)
                {
                    // si on edite on peut quand meme faire " mais seulemnt si on modifie les datas
                    enableToolStripMenuItemInterfaceActionToucheGaucheGrid = false;
                }

                if (enableToolStripMenuItemInterfaceActionToucheGaucheGrid == true)
                {
                    if (dtgArg.CurrentCell.RowIndex < 0)
                    {
                        enableToolStripMenuItemInterfaceActionToucheGaucheGrid = false;
                    }
                }
            }
            else
            {
                enableToolStripMenuItemInterfaceActionToucheGaucheGrid = false;
            }

            return enableToolStripMenuItemInterfaceActionToucheGaucheGrid;
        }

        /// <summary>
        /// Returns true only when the grid, at least one row, and a current row are all present,
        /// each judged by bTesteIsNull or the row count. An empty grid, or one without a current
        /// row, gives false.
        /// </summary>
        public bool bIsDataGridCanBeTestedForDataModified(ref CustomDataGridView dtgArg)
        {
            // tester si les datas ont ete modifiees

            bool bIsDataGridCanBeTestedForDataModifiedRet = false;
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(dtgArg))
            {
                if (dtgArg.Rows.Count > 0)
                {
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(dtgArg.CurrentRow))
                    {
                        bIsDataGridCanBeTestedForDataModifiedRet = true;
                    }
                }
            }
            return bIsDataGridCanBeTestedForDataModifiedRet;
        }

        /// <summary>
        /// Chooses the string to validate according to the event that triggered validation. For
        /// ToucheEnter, an entry that szNullVide turns into "" is replaced by a new GUID from
        /// szCreateGUID(true); any other entry passes through. MouseClickDroit always gets a new
        /// GUID, whatever was typed. CellValidating and TouchePlus pass the entry through
        /// unchanged. Any other enum value leaves szValueForValidatingArg as the caller set it.
        /// </summary>
        public void SetValueStringSaisieOnCellValidatingGridForToucheEnter(ConstantsTypes.EnumEventOnCellDtg enumEventOnCellDtgArg, ref string szValueForValidatingArg, string szValueSaisieArg)
        {
            // dans tableau DataGridView : cas de ajout de ligne avec touche enter 

            switch (enumEventOnCellDtgArg)
            {
                case ConstantsTypes.EnumEventOnCellDtg.ToucheEnter:
                    if (ClassesDAO.CopyLibrary.szNullVide(szValueSaisieArg) == "")
                    {
                        szValueForValidatingArg = ClassesDAO.CopyLibrary.szCreateGUID(true);
                    }
                    else
                    {
                        szValueForValidatingArg = szValueSaisieArg;
                    }
                    break;

                case ConstantsTypes.EnumEventOnCellDtg.MouseClickDroit:
                    szValueForValidatingArg = ClassesDAO.CopyLibrary.szCreateGUID(true);
                    break;

                case ConstantsTypes.EnumEventOnCellDtg.CellValidating:
                    szValueForValidatingArg = szValueSaisieArg;
                    break;
                case ConstantsTypes.EnumEventOnCellDtg.TouchePlus:
                    szValueForValidatingArg = szValueSaisieArg;
                    break;
            }
        }
    }
}
