using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace BillingDAO.LibrariesBdd
{
    /// <summary>
    /// One instance holds at most one open recordset; opening another discards the previous DataSet
    /// along with any changes that were never pushed with an Update method.
    /// </summary>
    public class GererBaseDonneeSqlADODB
    {
        // ----------
        private bool abRecordsetOuvertSqlConnection;
        private SqlDataAdapter adapter;
        /// <summary>
        /// Never read directly, but binding it to the adapter lets adapter.Update obtain generated
        /// INSERT/UPDATE/DELETE commands from the SELECT. This needs the SELECT to return a key or
        /// unique column.
        /// </summary>
        private SqlCommandBuilder builder;
        private DataSet setDataSet;
        private String aszTableNameForDataSet;
        /// <summary>
        /// Row the accessors work on. After AddNew it is a detached row that is not yet in the
        /// table, and at the -1 marker it may still point at the last row visited.
        /// </summary>
        private DataRow aRow;
        /// <summary>
        /// Cursor index: null means never positioned or no rows, -1 means past either end or a
        /// pending insert, and 0..n-1 is a real row of the filled table.
        /// </summary>
        private int? vlNoEnregCurrent;
        /// <summary>
        /// Lets SetFieldValue write into the detached row created by AddNew even though the index
        /// is -1 there.
        /// </summary>
        private bool aRowInStateInsert;

        // ----------
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public ConnectionBddVALBEDOR ConnectionBddVALBEDOR { get; set; }

        // ----------
        public GererBaseDonneeSqlADODB(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // Each instance builds its own connection wrapper, which supplies the SqlConnection,
            // the transaction state and the QUOTED_IDENTIFIER flag used below.
            ConnectionBddVALBEDOR = new ConnectionBddVALBEDOR(ArgumentsDAO, ClassesDAO);

            abRecordsetOuvertSqlConnection = false;

            aRow = null;
            vlNoEnregCurrent = null;
            aRowInStateInsert = false;
        }

        // --------------------
        //SQL connection
        // --------------------
        public void CloseRecordsetSqlConnection()
        {
            // Closes only the recordset and leaves the SQL connection open.
            CloseRecordsetSqlConnection(false);
        }

        public void CloseRecordsetSqlConnection(bool closeConnectionSql)
        {
            String szLocErr = "";
            try
            {
                if (abRecordsetOuvertSqlConnection)
                {
                    /* Renvoie le code source du SELECT */
                    szLocErr = szRenvSqlSourceRecordsetSqlConnection();
                    adapter.Dispose();
                    setDataSet.Dispose();
                    adapter = null;
                    setDataSet = null;
                    abRecordsetOuvertSqlConnection = false;
                }

                // Applied even when no recordset was open, so this overload can also be used just
                // to close the connection.
                if (closeConnectionSql)
                {
                    ConnectionBddVALBEDOR.CloseDataBaseSqlConnection();
                }
            }
            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.logErreur(exp, szLocErr, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
            }
        }

        /// <summary>
        /// Gives the SELECT text as log context for the other methods; returns null when nothing is
        /// open.
        /// </summary>
        String szRenvSqlSourceRecordsetSqlConnection()
        {
            if (abRecordsetOuvertSqlConnection)
            {
                return adapter.SelectCommand.CommandText;
            }
            else
            {
                return null;
            }
        }

        public bool bOpenRecordsetSqlConnection(String szSelectArg, String szTableNameArg)
        {
            try
            {
                if (abRecordsetOuvertSqlConnection)
                {
                    // Replacing an open recordset disposes its DataSet, so unsaved edits to it are
                    // lost.
                    CloseRecordsetSqlConnection(false);
                }
                aszTableNameForDataSet = szTableNameArg;
                adapter = new SqlDataAdapter(szSelectArg, ConnectionBddVALBEDOR.GetSqlConnectionSql());
                // SqlClient refuses to run a command on a connection with a pending local
                // transaction unless the command carries that transaction.
                if (ConnectionBddVALBEDOR.GetIsBaseBeginTrans())
                {
                    adapter.SelectCommand.Transaction = ConnectionBddVALBEDOR.GetCurrentTransaction();
                }
                builder = new SqlCommandBuilder(adapter);
                setDataSet = new DataSet();
                // The table is stored under aszTableNameForDataSet, and every later row access and
                // Update call uses that same name.
                adapter.Fill(setDataSet, aszTableNameForDataSet);

                // Must come before MoveFirst, because the row count it relies on returns null
                // while this flag is false.
                abRecordsetOuvertSqlConnection = true;
                MoveFirstOnRecordSetSqlConnection();  /* Mise à jour du Data Row */

                // In this mode every opened SELECT is also written to the log.
                if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
                {
                    ClassesDAO.CopyLibraries.logErreur("bOpenRecordsetSqlConnection : " + szSelectArg, (String)null, (MethodBase)null, (Exception)null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
                }

                return true;
            }
            catch (Exception exp)
            {
                // Any failure, such as bad SQL or a connection problem, is logged with the SELECT
                // and reported as false rather than thrown.
                ClassesDAO.CopyLibraries.logErreur(exp, szSelectArg, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
                return false;
            }
        }

        // ----------
        // Lecture
        // ----------
        public String GetFieldValueGuid(String szFieldNameArg, EnumForRowCnn enumForRowCnnArg)
        {
            // A Guid column, or having no row at all, takes the formatting branch; any other
            // column is cast straight to String. For example, a varchar column holding "ABC"
            // returns "ABC".
            if (aRow == null || aRow.Table.Columns[szFieldNameArg].DataType == typeof(Guid)) /* row */
            {
                String szMyChaine;
                szMyChaine = null;
                var objFromDb = GetFieldValueObject(szFieldNameArg, enumForRowCnnArg);
                // A missing row and a database NULL both come back as null here, whichever
                // EnumForRowCnn value is passed.
                if (objFromDb == null || objFromDb == DBNull.Value)
                {
                    szMyChaine = null;  /* Comme par exemple pour le champ CIE_idCie qui est false */
                }
                else
                {
                    var myGuid = (Guid)objFromDb; /* row */
                    szMyChaine = ClassesDAO.Library.szRenvoieStringFromGUID(myGuid);
                }

                return szMyChaine;
            }
            else
            {
                return (String)GetFieldValueObject(szFieldNameArg, enumForRowCnnArg); /* row */
            }
        }

        /// <summary>
        /// Same result as GetFieldValueGuid; it exists so callers can name columns that may be
        /// either type.
        /// </summary>
        public String GetFieldValueGuidOrString(String szFieldNameArg, EnumForRowCnn enumForRowCnnArg)
        {
            return GetFieldValueGuid(szFieldNameArg, enumForRowCnnArg);
        }

        public String GetFieldValueString(String szFieldNameArg, EnumForRowCnn enumForRowCnnArg)
        {
            // This is a direct cast, so the caller must not pass EnumForRowCnn.Yes for a field
            // that can be NULL, since DBNull.Value can't be cast to String.
            return (String)GetFieldValueObject(szFieldNameArg, enumForRowCnnArg); /* row */
        }

        public DateTime? GetFieldValueDateTime(String szFieldNameArg, EnumForRowCnn enumForRowCnnArg)
        {
            // Unboxing DBNull.Value to DateTime? throws, so the same precondition as the string
            // getter applies to EnumForRowCnn.Yes.
            return (DateTime?)GetFieldValueObject(szFieldNameArg, enumForRowCnnArg); /* row */
        }

        public int? GetFieldValueSmallIntOrInt(String szFieldNameArg, EnumForRowCnn enumForRowCnnArg)
        {
            int? nullValue = null;

            var objTmp = GetFieldValueObject(szFieldNameArg, enumForRowCnnArg);
            if (objTmp == null || objTmp == DBNull.Value)
            {
                nullValue = null;
            }
            else
            {
                // The column's declared type is checked, not the value's. A boxed Int16 can't be
                // unboxed to int directly, so a smallint 12 goes through Convert and returns 12.
                // Other integer types, such as bigint or tinyint, fall through and return null.
                if (aRow.Table.Columns[szFieldNameArg].DataType == typeof(Int16)) /* row */
                {
                    nullValue = Convert.ToInt32(objTmp);
                }
                else if (aRow.Table.Columns[szFieldNameArg].DataType == typeof(Int32)) /* row */
                {
                    nullValue = (int)objTmp; /* Conersion d'un object en Int32 est possible */ /* row */
                }
            }
            return nullValue;
        }

        public int? GetFieldValueSmallInt(String szFieldNameArg, EnumForRowCnn enumForRowCnnArg)
        {
            // Same conversion as the int getter, since both column types are widened to int?.
            return GetFieldValueSmallIntOrInt(szFieldNameArg, enumForRowCnnArg); /* row */
        }

        public int? GetFieldValueInt(String szFieldNameArg, EnumForRowCnn enumForRowCnnArg)
        {
            return GetFieldValueSmallIntOrInt(szFieldNameArg, enumForRowCnnArg); /* row */
        }

        public double? GetFieldValueDouble(String szFieldNameArg, EnumForRowCnn enumForRowCnnArg)
        {
            double? nullValue = null;

            var objTmp = GetFieldValueObject(szFieldNameArg, enumForRowCnnArg);
            if (objTmp == null || objTmp == DBNull.Value)
            {
                nullValue = null;
            }
            else
            {
                // A Single or Decimal is converted, so a decimal 12.50 returns 12.5, while a
                // Double is unboxed directly. Any other column type returns null.
                if (aRow.Table.Columns[szFieldNameArg].DataType == typeof(Single)) /* row */
                {
                    nullValue = Convert.ToDouble(objTmp);
                }
                else if (aRow.Table.Columns[szFieldNameArg].DataType == typeof(Decimal)) /* row */
                {
                    nullValue = Convert.ToDouble(objTmp);
                }
                else if (aRow.Table.Columns[szFieldNameArg].DataType == typeof(Double)) /* row */
                {
                    nullValue = (double)objTmp; /* Conersion d'un object en Double est possible */ /* row */
                }
            }
            return nullValue;
        }

        /* row */
        private bool IsNoEnregCurrentExists()
        {
            // A current record exists only when the index is set and not negative. The -1 marker
            // used for end of file and for a pending insert therefore counts as none.
            if (vlNoEnregCurrent == null || ClassesDAO.CopyLibrary.lNullZero(vlNoEnregCurrent) < 0)
            {
                return false;
            }
            return true;
        }

        public Object GetFieldValueObject(String szFieldNameArg, EnumForRowCnn enumForRowCnnArg)
        {
            // With no current record, including during an insert, reads return the empty value
            // even though aRow may hold data. EnumForRowCnn.Yes selects DBNull.Value and any other
            // value selects null.
            if (!IsNoEnregCurrentExists())  /* row */
            {
                if (enumForRowCnnArg == EnumForRowCnn.Yes)
                {
                    return DBNull.Value;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                // A database NULL is reported the same way as a missing record, so callers can't
                // tell the two apart from the return value.
                if (aRow.IsNull(szFieldNameArg))  /* row */
                {
                    if (enumForRowCnnArg == EnumForRowCnn.Yes)
                    {
                        return DBNull.Value;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return aRow[szFieldNameArg];  /* row */
                }
            }
        }

        public Object GetFieldValue(String szFieldNameArg, bool bForRowArg)
        {
            // Same logic as GetFieldValueObject, with a bool in place of the enum: true yields
            // DBNull.Value and false yields null.
            if (!IsNoEnregCurrentExists())  /* row */
            {
                if (bForRowArg)
                {
                    return DBNull.Value;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                if (aRow.IsNull(szFieldNameArg))  /* row */
                {
                    if (bForRowArg)
                    {
                        return DBNull.Value;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return aRow[szFieldNameArg];  /* row */
                }
            }
        }

        // ----------
        // Ecriture
        // ----------
        public void SetFieldValue(String szFieldNameArg, Object objValueArg)
        {
            // The write happens only in the DataSet. It is silently ignored when there is neither
            // a pending insert nor a current record, such as at end of file or before a recordset
            // has been opened.
            if (aRowInStateInsert || IsNoEnregCurrentExists())  /* row */
            {
                // A DataRow stores a database NULL as DBNull.Value, so a null argument is
                // translated to it.
                if (objValueArg == null)
                {
                    aRow[szFieldNameArg] = DBNull.Value;  /* row */
                }
                else
                {
                    aRow[szFieldNameArg] = objValueArg;  /* row */
                }
            }
        }

        // --------------------
        //SQL connection
        // --------------------
        public bool bExecuterCmdSqlConnection(
            String szQryArg,
            EnumAffDialogException enumAffDialogExceptionArg,
            EnumEndPrgException enumEndPrgExceptionArg,
            EnumQUOTED_IDENTIFIER enumQUOTED_IDENTIFIER = EnumQUOTED_IDENTIFIER.No
            )
        {
            SqlCommand objSqlCommand = null;
            // Kept outside the try block so the finally can dispose both commands whichever step
            // fails.
            SqlCommand objSqlCommandTmp = null;
            try
            {
                objSqlCommand = new SqlCommand(szQryArg, ConnectionBddVALBEDOR.GetSqlConnectionSql());
                if (ConnectionBddVALBEDOR.GetIsBaseBeginTrans())
                {
                    objSqlCommand.Transaction = ConnectionBddVALBEDOR.GetCurrentTransaction();
                }

                /* Test du QUOTED_IDENTIFIER ON */
                if ((enumQUOTED_IDENTIFIER == EnumQUOTED_IDENTIFIER.Yes) && ConnectionBddVALBEDOR.GetIsBaseQUOTED_IDENTIFIER() == false)
                {
                    objSqlCommandTmp = new SqlCommand("SET QUOTED_IDENTIFIER ON", ConnectionBddVALBEDOR.GetSqlConnectionSql());
                    if (ConnectionBddVALBEDOR.GetIsBaseBeginTrans())
                    {
                        objSqlCommandTmp.Transaction = ConnectionBddVALBEDOR.GetCurrentTransaction();
                    }
                    objSqlCommandTmp.ExecuteNonQuery();
                    ConnectionBddVALBEDOR.SetDataBaseQUOTED_IDENTIFIER();
                }

                // A timeout of 0 makes the command wait without any limit, so long batches are not
                // cut off.
                objSqlCommand.CommandTimeout = 0; /* pour eviter Time Out Expired */
                objSqlCommand.ExecuteNonQuery();

                // In this mode every executed statement is also logged.
                if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
                {
                    ClassesDAO.CopyLibraries.logErreur("C# - SQL : " + szQryArg, (String)null, (MethodBase)null, (Exception)null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
                }

                return true;
            }
            catch (Exception exp)
            {
                /* Affichage du message d'erreur : */
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    exp,
                    szQryArg,
                    "bExecuterCmdSqlConnection",
                    EnumWithArgLineCmde.Yes,
                    enumEndPrgExceptionArg,
                    enumAffDialogExceptionArg,
                    default(EnumFileNameLog)
                    );

                // Reached only if the error helper returns, depending on the end-program and
                // dialog options passed in.
                return false;
            }
            finally
            {
                if (objSqlCommand != null)
                {
                    objSqlCommand.Dispose();
                }
                if (objSqlCommandTmp != null)
                {
                    objSqlCommandTmp.Dispose();
                }
            }
        }
        public bool bExecuterCmdSqlConnection(String szQryArg)
        {
            // Passes Yes for both the dialog and end-program options and does not force
            // QUOTED_IDENTIFIER.
            return bExecuterCmdSqlConnection(szQryArg,
                EnumAffDialogException.Yes,
                EnumEndPrgException.Yes,
                EnumQUOTED_IDENTIFIER.No
                );
        }

        // ----------
        // MoveNewOnRecordSet
        // ----------
        public void AddNewOnRecordSetSqlConnection()
        {
            String szLocErr = "";
            try
            {
                // Creates a row with the table's schema that is not yet part of Rows. It is added
                // only by UpdateOnRecordSetAfterAddSqlConnection. If no recordset is open,
                // setDataSet is null and the exception is only logged.
                szLocErr = szRenvSqlSourceRecordsetSqlConnection();
                //---
                /* Ajout d'une ligne du DataTable : https://www.codeproject.com/Tips/425018/Understanding-and-adding-a-row-to-a-DataTable-the-ADD-NEW : */
                aRow = setDataSet.Tables[aszTableNameForDataSet].NewRow(); /* row */
                // -1 makes the reads return empty values and EOF report true, while the insert
                // flag below still lets SetFieldValue fill the row.
                vlNoEnregCurrent = -1;  /* row */
                aRowInStateInsert = true;  /* row */
                //---
            }
            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.logErreur(exp, szLocErr, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
            }
        }

        public void UpdateOnRecordSetAfterAddSqlConnection()
        {
            String szLocErr = "";
            try
            {
                szLocErr = szRenvSqlSourceRecordsetSqlConnection();
                //---
                setDataSet.Tables[aszTableNameForDataSet].Rows.Add(aRow);  /* row */
                // Attaching the row and then calling Update makes the generated INSERT send it.
                // The index stays at -1 afterwards, so a Move method is needed to land on a row
                // again. Calling this twice for the same row fails, because the row already
                // belongs to the table, and the error is only logged.
                adapter.Update(setDataSet, aszTableNameForDataSet);
                //---
            }
            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.logErreur(exp, szLocErr, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
            }
        }

        public void UpdateOnRecordSetForUpdateSqlConnection()
        {
            String szLocErr = "";
            try
            {
                szLocErr = szRenvSqlSourceRecordsetSqlConnection();
                //---
                adapter.Update(setDataSet, aszTableNameForDataSet);
                //---
            }
            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.logErreur(exp, szLocErr, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
            }
        }

        // ----------
        // MoveOnRecordSet
        // ----------
        /* row */
        void SetRow()
        {                                                                                     /* row */
            // Copies the indexed row into aRow when the index is valid. At -1 or null it leaves
            // aRow untouched, and the accessors ignore it because of the index check.
            if (IsNoEnregCurrentExists())
            {            /* row */
                aRow = setDataSet.Tables[aszTableNameForDataSet].Rows[ClassesDAO.CopyLibrary.lNullZero(vlNoEnregCurrent)]; /* row */
            }
        }

        public void MoveFirstOnRecordSetSqlConnection()
        {
            String szLocErr = "";
            try
            {
                szLocErr = szRenvSqlSourceRecordsetSqlConnection();
                // A closed recordset counts as no rows here. In that case, or for an empty result,
                // the row, index and insert flag are all cleared.
                if (ClassesDAO.CopyLibrary.lNullZero(vlRecordCountOnRecordsetSqlConnection()) > 0)
                {
                    vlNoEnregCurrent = 0;
                    aRowInStateInsert = false;
                    SetRow();
                }
                else
                {
                    aRow = null;  /* row */
                    vlNoEnregCurrent = null;
                    aRowInStateInsert = false;
                }
            }
            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.logErreur(exp, szLocErr, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
            }
        }

        public int? vlRecordCountOnRecordsetSqlConnection()
        {
            String szLocErr = "";
            try
            {
                if (abRecordsetOuvertSqlConnection)
                {
                    szLocErr = szRenvSqlSourceRecordsetSqlConnection();
                    // Counts the rows held in memory, which includes rows added by an insert.
                    return setDataSet.Tables[aszTableNameForDataSet].Rows.Count; /* row */
                }
                else
                {
                    return null;
                }
            }
            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.logErreur(exp, szLocErr, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
                // A failure is reported as zero rows, whereas a closed recordset gives null.
                return 0;
            }
        }

        void Initialise_bEndOfFile_bBeginOfFile()
        {
            // An empty table forces the -1 marker; otherwise the index is left as it is.
            if (ClassesDAO.CopyLibrary.lNullZero(vlRecordCountOnRecordsetSqlConnection()) == 0)
            {
                vlNoEnregCurrent = -1;  /* row */
            }
        }

        /// <summary>
        /// End and beginning share the -1 marker, so this answers both questions; a null index from
        /// never positioning reports false here.
        /// </summary>
        bool bEndOfFileOrBeginnigOfFile()
        {
            Initialise_bEndOfFile_bBeginOfFile();
            if (vlNoEnregCurrent == -1)  /* row */
            {
                return true;
            }
            return false;
        }

        public bool EOF()
        {
            String szLocErr = "";
            try
            {
                szLocErr = szRenvSqlSourceRecordsetSqlConnection();
                Initialise_bEndOfFile_bBeginOfFile();
                return bEndOfFileOrBeginnigOfFile();
            }
            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.logErreur(exp, szLocErr, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
            }
            // Recomputed after the catch so a logged failure still returns an answer.
            return bEndOfFileOrBeginnigOfFile();
        }

        public bool BOF()
        {
            String szLocErr = "";
            try
            {
                szLocErr = szRenvSqlSourceRecordsetSqlConnection();
                Initialise_bEndOfFile_bBeginOfFile();
            }
            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.logErreur(exp, szLocErr, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
            }
            // Gives the same answer as EOF, because both ends use the single -1 marker.
            return bEndOfFileOrBeginnigOfFile();
        }

        public void MoveLastOnRecordSetSqlConnection()
        {
            String szLocErr = "";
            try
            {
                szLocErr = szRenvSqlSourceRecordsetSqlConnection();
                Initialise_bEndOfFile_bBeginOfFile();
                // With 5 rows the index becomes 4. With none, the index is set to -1 and aRow is
                // left as it was.
                int vlNbLine = ClassesDAO.CopyLibrary.lNullZero(vlRecordCountOnRecordsetSqlConnection());
                if (vlNbLine > 0)
                {
                    vlNoEnregCurrent = vlNbLine - 1;
                    aRowInStateInsert = false;
                    SetRow();
                }
            }
            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.logErreur(exp, szLocErr, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
            }
        }

        public void MoveNextOnRecordSetSqlConnection()
        {
            String szLocErr = "";
            try
            {
                szLocErr = szRenvSqlSourceRecordsetSqlConnection();
                // Once at -1, neither MoveNext nor MovePrevious moves. With 3 rows at index 2,
                // MoveNext sets -1 and EOF turns true, and only MoveFirst or MoveLast can
                // reposition from there.
                if (!bEndOfFileOrBeginnigOfFile())
                {
                    // The index stays below count - 1 before the step, so index + 1 is always a
                    // valid row of the table.
                    if (vlNoEnregCurrent < (ClassesDAO.CopyLibrary.lNullZero(vlRecordCountOnRecordsetSqlConnection()) - 1)) /* row */
                    {
                        vlNoEnregCurrent += 1; /* row */
                        aRowInStateInsert = false;
                        SetRow();
                    }
                    else
                    {
                        /* EOF */
                        vlNoEnregCurrent = -1;  /* row */
                        aRowInStateInsert = false;
                    }
                }
            }
            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.logErreur(exp, szLocErr, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
            }
        }

        public void MovePreviousOnRecordSetSqlConnection()
        {
            String szLocErr = "";
            try
            {
                szLocErr = szRenvSqlSourceRecordsetSqlConnection();
                if (!bEndOfFileOrBeginnigOfFile())
                {
                    // Stepping back from row 0 sets the same -1 marker as going past the end, so
                    // BOF and EOF both turn true.
                    if (vlNoEnregCurrent > 0)  /* row */
                    {
                        vlNoEnregCurrent -= 1; /* row */
                        aRowInStateInsert = false;
                        SetRow();
                    }
                    else
                    {
                        /* EOF */
                        vlNoEnregCurrent = -1;  /* row */
                        aRowInStateInsert = false;
                    }
                }
            }
            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.logErreur(exp, szLocErr, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
            }
        }
    }
}
