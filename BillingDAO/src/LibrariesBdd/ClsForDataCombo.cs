/*
 * Loads the result of a SQL query into a DataSet table, binds that table to a WinForms ComboBox,
 * and also offers a record-style cursor over the same rows. LoadDatas must run first. It fills
 * ObjetDataSetDbCombo, keeps the table and its name for ConnectDbComboToDatas, lRecordCount and
 * the value readers, and puts the cursor on row 0. The cursor lNoEnregCurrent is a zero-based row
 * index, and -1 means no row is current; EOF and BOF both report that same state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CalneLia.BillingCore.Database;

namespace BillingDAO.LibrariesBdd
{
    public class ClsForDataCombo
    {
        //ObjetDataSetDbCombo est public pour pouvoir y accéder en dehors de cette classe.
        public DataSet ObjetDataSetDbCombo = new DataSet();

        public SqlCommand ObjetCommandDbCombo;
        public SqlDataAdapter ObjetDataAdapterDbCombo;
        public DataTable ObjetDataTableDbCombo;

        /// <summary>
        /// Set by LoadDatas; ConnectDbComboToDatas uses it to find the filled table, so binding
        /// always uses the table from the most recent load.
        /// </summary>
        private string szTableName;
        private string szQry;
        /// <summary>
        /// Zero-based index of the current row in ObjetDataTableDbCombo, or -1 when no row is
        /// current. The Move methods otherwise keep it between 0 and Rows.Count - 1.
        /// </summary>
        private int lNoEnregCurrent;
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Both collaborators default to null. LoadDatas reads both, and ConnectDbComboToDatas and
        /// vlValueField read ClassesDAO, so callers of those methods must pass them.
        /// </summary>
        public ClsForDataCombo(Libraries.ArgumentsDAO myArgumentsDAO = null, Libraries.ClassesDAO myClassesDAO = null)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            return;
        }

        /// <summary>
        /// Only forces the cursor to -1 when the table has no rows. It never moves a -1 cursor back
        /// onto a row, so after running off an end only MoveFirst or MoveLast give a position
        /// again.
        /// </summary>
        private void Initialise_bEndOfFile_bBeginOfFile()
        {
            if (ObjetDataTableDbCombo.Rows.Count == 0)
            {
                lNoEnregCurrent = -1;
            }
            return;
        }

        /// <summary>
        /// Shared test behind EOF, BOF, MoveNext and MovePrevious: true whenever the cursor is -1,
        /// whichever end it ran past.
        /// </summary>
        private bool bEndOfFileOrBeginnigOfFile()
        {
            Initialise_bEndOfFile_bBeginOfFile();
            if (lNoEnregCurrent == -1)
            {
                return true;
            }
            return false;
        }

        //'/*************************/
        //'/*     LoadDatas         */
        //'/*************************/
        public void LoadDatas(SqlConnection objetConnectionArg, string szQryArg, string szTableNameArg)
        {
            try
            {
                this.szTableName = szTableNameArg;
                this.szQry = szQryArg;

                // Clear empties every table in the set, so a reload replaces the previous rows
                // instead of appending to them.
                ObjetDataSetDbCombo.Clear();
                // When this flag from ArgumentsDAO is true, the query text is written to the local
                // log before it runs.
                if (this.ArgumentsDAO.strArg.GetCoalaEnDevFrm() == true)
                {
                    this.ClassesDAO.CopyLibraries.logErreur("OleDbCommand", szQryArg, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
                }

                ObjetCommandDbCombo = new SqlCommand(szQryArg);
                ObjetDataAdapterDbCombo = new SqlDataAdapter(ObjetCommandDbCombo);

                ObjetCommandDbCombo.Connection = objetConnectionArg;
                // Fill opens the connection if it is closed and afterwards returns it to its
                // earlier state. It creates the table under szTableNameArg when that table does
                // not exist yet.
                ObjetDataAdapterDbCombo.Fill(ObjetDataSetDbCombo, szTableNameArg);

                ObjetDataTableDbCombo = ObjetDataSetDbCombo.Tables[szTableNameArg];

                // Starts on the first row. The next call turns this into -1 when the query
                // returned nothing, so with zero rows EOF() is true at once.
                this.lNoEnregCurrent = 0;
                this.Initialise_bEndOfFile_bBeginOfFile();
            }
            catch (Exception ex)
            {
                // Errors are shown in a dialog and not rethrown, so nothing returned to the caller
                // shows that the load failed.
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LoadDatas", szQryArg);
            }
        }

        //'/*************************/
        //'/*     ConnectDbComboToDatas         */
        //'/*************************/
        //'Lier un combo (DbCombo) aux données de l'objet ObjetDataSetDbCombo
        public void ConnectDbComboToDatas(ComboBox dbcComboArg, string szFieldNameAfficheArg, string szFieldNameCodeArg, string vszValueMemberArg = null)
        {
            // Binds to the table from the last LoadDatas. DisplayMember is the column shown, and
            // ValueMember is the column that SelectedValue returns.
            dbcComboArg.DataSource = ObjetDataSetDbCombo.Tables[szTableName];
            dbcComboArg.DisplayMember = szFieldNameAfficheArg;
            dbcComboArg.ValueMember = szFieldNameCodeArg;
            // With no initial value the displayed text is cleared. Otherwise SelectedValue selects
            // the row whose ValueMember column matches the string.
            if (this.ClassesDAO.CopyLibrary.bTesteIsNull(vszValueMemberArg))
            {
                dbcComboArg.Text = null;
            }
            else
            {
                dbcComboArg.SelectedValue = vszValueMemberArg;
            }

            // Typing in the combo suggests and completes entries from its own bound items.
            dbcComboArg.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            dbcComboArg.AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        //'/*************************/
        //'/*     lRecordCount      */
        //'/*************************/
        public int lRecordCount()
        {
            // Reads ObjetDataTableDbCombo, so LoadDatas must have completed first.
            this.Initialise_bEndOfFile_bBeginOfFile();
            int lRecordCountRenvoie = this.ObjetDataTableDbCombo.Rows.Count;
            return lRecordCountRenvoie;
        }

        //'/*************************/
        //'/*     EOF               */
        //'/*************************/
        public bool EOF()
        {
            // Gives the same answer as BOF, because the cursor has a single out-of-range value,
            // -1, for both ends.
            bool bEndOfFileRenvoie = false;
            this.Initialise_bEndOfFile_bBeginOfFile();
            bEndOfFileRenvoie = this.bEndOfFileOrBeginnigOfFile();
            return bEndOfFileRenvoie;
        }

        //'/*************************/
        //'/*     BOF               */
        //'/*************************/
        public bool BOF()
        {
            bool bBeginOfFileRenvoie = false;
            this.Initialise_bEndOfFile_bBeginOfFile();
            bBeginOfFileRenvoie = this.bEndOfFileOrBeginnigOfFile();
            return bBeginOfFileRenvoie;
        }

        //'/*************************/
        //'/*     MoveFirst         */
        //'/*************************/
        public void MoveFirst()
        {
            // On an empty table the cursor stays at -1.
            this.Initialise_bEndOfFile_bBeginOfFile();
            if (this.lRecordCount() > 0)
            {
                this.lNoEnregCurrent = 0;
            }
        }

        //'/*************************/
        //'/*     MoveLast          */
        //'/*************************/
        public void MoveLast()
        {
            Initialise_bEndOfFile_bBeginOfFile();
            if (this.lRecordCount() > 0)
            {
                // For a table of 3 rows this puts the cursor on index 2.
                this.lNoEnregCurrent = (this.lRecordCount() - 1);
            }
        }

        //'/*************************/
        //'/*     MoveNext          */
        //'/*************************/
        public void MoveNext()
        {
            if (!this.bEndOfFileOrBeginnigOfFile())
            {
                // Trace for 3 rows: 0 goes to 1, and 1 goes to 2. From 2 the cursor becomes -1 and
                // EOF() turns true. Once at -1, further calls change nothing.
                if (this.lNoEnregCurrent < (this.lRecordCount() - 1))
                {
                    this.lNoEnregCurrent += 1;
                }
                else
                {
                    this.lNoEnregCurrent = -1;
                }
            }
        }

        //'/*************************/
        //'/*     MovePrevious      */
        //'/*************************/
        public void MovePrevious()
        {
            if (!this.bEndOfFileOrBeginnigOfFile())
            {
                // From row 0 the cursor becomes -1, so BOF() turns true after stepping back past
                // the first row.
                if (this.lNoEnregCurrent > 0)
                {
                    this.lNoEnregCurrent -= 1;
                }
                else
                {
                    this.lNoEnregCurrent = -1;
                }
            }
        }

        //'/*************************/
        //'/*     vszValueField     */
        //'/*************************/
        public string vszValueField(string szFieldName)
        {
            // Returns the column of the current row as text; a DBNull value gives an empty string.
            // A current row is required, because DataRowCollection throws for index -1.
            string szValueFieldRenvoie = this.ObjetDataTableDbCombo.Rows[this.lNoEnregCurrent][szFieldName].ToString();
            return szValueFieldRenvoie;
        }

        //'/*************************/
        //'/*     vlValueField      */
        //'/*************************/
        public int? vlValueField(string szFieldName)
        {
            // Passes the column text of the current row to the CopyLibrary converter, which
            // decides what empty or non-numeric text becomes. The same current-row requirement
            // applies.
            int? lValueFieldRenvoie = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ObjetDataTableDbCombo.Rows[this.lNoEnregCurrent][szFieldName].ToString(), true, true);
            return lValueFieldRenvoie;
        }
    }
}
