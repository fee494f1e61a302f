/*
 * Loads the result of an OLE DB query into a named DataTable, binds it to a ComboBox, and offers a
 * recordset-style cursor over the same rows. LoadDatas must run first: it fills
 * ObjetDataSetDbCombo, sets ObjetDataTableDbCombo, and puts the cursor lNoEnregCurrent on row 0.
 * The Move methods, EOF, BOF and the two value readers all share that cursor. A cursor of -1
 * stands for both beginning and end of file, and it is forced whenever the table is empty.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace BillingDAO.LibrariesBdd
{
    using ConstantsEnumerations = CalneLia.BillingCore.Database;

    public class ClsForDataComboXls
    {
        //--------------------------------------------------
        //-- PUBLICS
        //--------------------------------------------------
        //
        public OleDbCommand ObjetCommandDbCombo;
        public OleDbDataAdapter ObjetDataAdapterDbCombo;
        /// <summary>
        /// Created once per object. Each LoadDatas clears its rows rather than replacing it.
        /// </summary>
        public DataSet ObjetDataSetDbCombo = new DataSet();
        /// <summary>
        /// Null until a LoadDatas call succeeds; every cursor method reads it.
        /// </summary>
        public DataTable ObjetDataTableDbCombo;
        //

        //--------------------------------------------------
        //-- PRIVÉS
        //--------------------------------------------------
        //
        private string szTableName;
        private string szQry;
        /// <summary>
        /// Current row index, from 0 to Rows.Count - 1. It is -1 before the first row, past the
        /// last, or when the table is empty.
        /// </summary>
        private int lNoEnregCurrent;
        //

        //--------------------------------------------------
        //-- PROPERTY
        //--------------------------------------------------
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        public ClsForDataComboXls(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        //--------------------------------------------------
        //-- 
        //--------------------------------------------------
        private void Initialise_bEndOfFile_bBeginOfFile()
        {
            // Forces -1 only on an empty table; with rows present, the cursor is left where it is.
            if (ObjetDataTableDbCombo.Rows.Count == 0)
            {
                lNoEnregCurrent = -1;
            }
        }

        //--------------------------------------------------
        //-- 
        //--------------------------------------------------
        private bool bEndOfFileOrBeginnigOfFile()
        {
            Initialise_bEndOfFile_bBeginOfFile();
            // -1 answers true for both BOF and EOF, so the two cannot be told apart.
            if (lNoEnregCurrent == -1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        //--------------------------------------------------
        //-- Fonction LoadDatas
        //-- Arguments : objetConnectionArg-objet connexion
        //-- szQry - Requete
        //-- szTableName-Nom de table
        //-- Pas de valeur de retour
        //-- Description :
        //--------------------------------------------------
        public void LoadDatas(OleDbConnection objetConnectionArg, string szQryArg, string szTableNameArg)
        {
            try
            {
                szTableName = szTableNameArg;
                szQry = szQryArg;
                // Clear empties the rows before the new fill, so rows from an earlier load do not
                // pile up with the new ones.
                ObjetDataSetDbCombo.Clear();

                // When GetCoalaEnDevFrm returns true, the query text is logged as information
                // before it runs.
                if (ArgumentsDAO.strArg.GetCoalaEnDevFrm()==true)
                {
                    ClassesDAO.CopyLibraries.logErreur("OleDbCommand", szQryArg, null, null,
                    ConstantsEnumerations.EnumFileNameLog.LocalBaseErreursLog,
                    ConstantsEnumerations.EnumLevelFileNameLog.Information);
                }

                ObjetCommandDbCombo = new OleDbCommand(szQryArg);
                ObjetDataAdapterDbCombo = new OleDbDataAdapter(ObjetCommandDbCombo);
                // The adapter uses this command as its select, so the connection can be set after
                // the adapter is built.
                ObjetCommandDbCombo.Connection = objetConnectionArg;
                ObjetDataAdapterDbCombo.Fill(ObjetDataSetDbCombo, szTableNameArg);
                // The table is looked up under the same name that was given to Fill.
                ObjetDataTableDbCombo = ObjetDataSetDbCombo.Tables[szTableNameArg];
                // The cursor starts at row 0, then drops to -1 if the fill returned no rows.
                lNoEnregCurrent = 0;
                Initialise_bEndOfFile_bBeginOfFile();
            }
            catch (System.Exception e)
            {
                // By the time of a failure the data set has already been cleared. The table
                // reference and the cursor keep their earlier values.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "LoadDatas", szQryArg,
                    ConstantsEnumerations.EnumWithArgLineCmde.No,
                    ConstantsEnumerations.EnumEndPrgException.No,
                    ConstantsEnumerations.EnumAffDialogException.No,
                    ConstantsEnumerations.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        //------------------------------------------
        //-- Lier le combo aux données
        //------------------------------------------
        public void ConnectDbComboToDatas(ComboBox dbcComboArg, string szFieldNameAfficheArg, string szFieldNameCodeArg, string vszValueMemberArg)
        {
            //--------------------------------------------------
            //-- Affecter la source à la combo
            //--------------------------------------------------
            dbcComboArg.DataSource = ObjetDataSetDbCombo.Tables[szTableName];
            // Binds to the table of the last LoadDatas. DisplayMember names the column shown, and
            // ValueMember names the column that SelectedValue is matched against.
            dbcComboArg.DisplayMember = szFieldNameAfficheArg;
            dbcComboArg.ValueMember = szFieldNameCodeArg;
            // When bTesteIsNull reports the value as null, the text is cleared so nothing looks
            // selected. Otherwise the row whose ValueMember equals the given string is selected.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vszValueMemberArg) == true)
            {
                dbcComboArg.Text = null;
            }
            else
            {
                dbcComboArg.SelectedValue = vszValueMemberArg;
            }
            // Typing suggests and completes entries from the combo's own items.
            dbcComboArg.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            dbcComboArg.AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        //--------------------------------------------------
        //-- lRecordCount
        //--------------------------------------------------
        public int lRecordCount()
        {
            // Besides counting rows, this resets the cursor to -1 if the table is empty.
            Initialise_bEndOfFile_bBeginOfFile();
            return ObjetDataTableDbCombo.Rows.Count;
        }

        //--------------------------------------------------
        //-- bEOF
        //--------------------------------------------------
        public bool EOF()
        {
            // EOF and BOF always give the same answer: true only when the cursor is -1.
            Initialise_bEndOfFile_bBeginOfFile();
            return bEndOfFileOrBeginnigOfFile();
        }

        //--------------------------------------------------
        //-- bBOF
        //--------------------------------------------------
        public bool BOF()
        {
            Initialise_bEndOfFile_bBeginOfFile();
            return bEndOfFileOrBeginnigOfFile();
        }

        public void MoveFirst()
        {
            Initialise_bEndOfFile_bBeginOfFile();
            // On an empty table the cursor stays at -1.
            if (lRecordCount() > 0)
            {
                lNoEnregCurrent = 0;
            }
        }

        public void MoveLast()
        {
            Initialise_bEndOfFile_bBeginOfFile();
            if (lRecordCount() > 0)
            {
                // With 3 rows, this sets the cursor to 2.
                lNoEnregCurrent = lRecordCount() - 1;
            }
        }

        public void MoveNext()
        {
            // Once the cursor is -1, moving does nothing. Only MoveFirst, MoveLast or LoadDatas
            // bring it back.
            if (bEndOfFileOrBeginnigOfFile() == false)
            {
                if (lNoEnregCurrent < lRecordCount() - 1)
                {
                    lNoEnregCurrent++;
                }
                else
                {
                    // Stepping past the last row sets -1. With 3 rows and the cursor at index 2, a
                    // MoveNext makes EOF true.
                    lNoEnregCurrent = -1;
                }
            }
        }

        public void MovePrevious()
        {
            if (bEndOfFileOrBeginnigOfFile() == false)
            {
                if (lNoEnregCurrent > 0)
                {
                    lNoEnregCurrent--;
                }
                else
                {
                    // Stepping before row 0 also gives -1, the same value EOF reports.
                    lNoEnregCurrent = -1;
                }
            }
        }

        public string vszValueField(string szFieldName)
        {
            // Reads the current row's field as text. Call it only while EOF is false, since -1 is
            // not a valid row index.
            return ObjetDataTableDbCombo.Rows[lNoEnregCurrent][szFieldName].ToString();
        }

        public int? vlValueField(string szFieldName)
        {
            // The field text is turned into a nullable int by vlRenvoieIntegerWithString.
            return ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ObjetDataTableDbCombo.Rows[lNoEnregCurrent][szFieldName].ToString(), true, true);
        }
    }
}
