/*
 * Converts one column of the current row of an ADO recordset into text. It works on the recordset
 * object the caller passes to Initialize, so the caller positions the cursor and this class only
 * reads from it. Initialize must run first: it binds the recordset, sets the decimal count and
 * resets the error settings, which the caller may then override. Each bReadValueField call clears
 * every result field and tests for a database null. It then dispatches on the field's ADO type,
 * handling the integer and date types inline and sending the remaining known types to three
 * private readers. Results stay in public fields for the caller to read after the call, and the
 * next call overwrites them.
 */
using System;
using ADODB;

namespace BillingDAO.LibrariesBdd
{
    using ConstantsEnumerations = CalneLia.BillingCore.Database;

    /// <summary>
    /// Reads one field of the recordset's current row by its ADO type. It fills szDataLoc with
    /// display text and szDataSqlLoc with an SQL literal. A null field gives "" and "Null". An
    /// unhandled type sets bFieldInconnu.
    /// </summary>
    public class ClsReadFieldADODB
    {
        //-------------------------------------------------------------------------
        //-- PRIVÉS
        //-------------------------------------------------------------------------
        private BillingDAO.ConstantsTypes.StruArg strArg;
        /// <summary>
        /// Assigned in Initialize from the caller's reference, so every read uses whatever row the
        /// caller's cursor is on.
        /// </summary>
        private ADODB.Recordset rcdADOSql;
        //
        public DateTime? vRep;
        /// <summary>
        /// Holds the value as a double for adNumeric, adDecimal, adDouble and adSingle fields,
        /// whatever the database's own numeric type is.
        /// </summary>
        public double? vlfRep;
        public int? vlRep;
        public short? viRep;
        public byte? vbyteVar;
        public string vszRep;
        /// <summary>
        /// Display text of the last field read, left null only if an exception stops
        /// bReadValueField after the reset.
        /// </summary>
        public string szDataLoc;
        /// <summary>
        /// SQL literal of the last field read; "Null" marks a database null, while "" marks an
        /// unknown type.
        /// </summary>
        public string szDataSqlLoc;
        /// <summary>
        /// Set only by the unknown-type branch; an exception leaves it false, because
        /// bReadValueField clears it before any read.
        /// </summary>
        public bool bFieldInconnu;
        //
        public int NbreDecimales;
        //
        //
        public string szArgSuppl01;
        /// <summary>
        /// These two strings are passed as context to the error handler in the catch of
        /// bReadValueField.
        /// </summary>
        public string szArgSuppl02;
        public ConstantsEnumerations.EnumWithArgLineCmde enumWithArgLineCmde;
        /// <summary>
        /// This field and the next two decide what the catch does with an exception: whether the
        /// program ends, whether a dialog shows, and which log is written.
        /// </summary>
        public ConstantsEnumerations.EnumEndPrgException EnumEndPrgException;
        public ConstantsEnumerations.EnumAffDialogException _EnumAffDialogException;
        public ConstantsEnumerations.EnumFileNameLog enumFileNameLog;

        //---------------------------------------
        //  PROPERTY
        //---------------------------------------
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Only stores the shared dependencies; the recordset and settings are unset until
        /// Initialize runs.
        /// </summary>
        public ClsReadFieldADODB(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        //--------------------------------------------------
        //-- Initialize
        //--------------------------------------------------
        public void Initialize(BillingDAO.ConstantsTypes.StruArg strArgArg, ref ADODB.Recordset rcdADOSqlArg, int nbreDecimales)
        {
            // The recordset is the caller's own object, so reads follow the caller's cursor. Error
            // handling is reset here to dialog, end of program and application log. Callers
            // wanting other behaviour set those fields after Initialize.
            strArg = new BillingDAO.ConstantsTypes.StruArg(this.ArgumentsDAO, this.ClassesDAO);
            rcdADOSql = rcdADOSqlArg;
            // The number of decimals used for every numeric SQL literal.
            NbreDecimales = nbreDecimales;
            // The StruArg built and initialized here is replaced on the next step by the caller's
            // strArgArg.
            strArg.Initialize();
            //
            strArg = strArgArg;
            // Cleared so that context from an earlier use does not appear in a later error report.
            szArgSuppl01 = "";
            szArgSuppl02 = "";
            enumWithArgLineCmde = ConstantsEnumerations.EnumWithArgLineCmde.Yes;
            EnumEndPrgException = ConstantsEnumerations.EnumEndPrgException.Yes;
            _EnumAffDialogException = ConstantsEnumerations.EnumAffDialogException.Yes;
            enumFileNameLog = ConstantsEnumerations.EnumFileNameLog.LocalBaseErreursLog;
        }

        //--------------------------------------------------
        //-- 
        //--------------------------------------------------
        private void ReadDBTime(string szNameFieldArg)
        {
            // Database nulls are caught in bReadValueField before this runs. Timestamp and time
            // fields both come here and keep their time part.
            vRep = (DateTime?)rcdADOSql.Fields[szNameFieldArg].Value;
            // A database null never reaches here, since bReadValueField tests it first.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vRep) == true)
            {
                szDataLoc = "";
                szDataSqlLoc = "Null";
            }
            else
            {
                // The display text keeps both the date and the time of day.
                szDataLoc = ClassesDAO.Library.szRenvoieDateHeureSqlServer(vRep, false);
                // The same helper serves the adDate branch, so date fields and timestamp fields
                // give literals of the same form.
                szDataSqlLoc = ClassesDAO.Library.szRenvDateHeureSQL(vRep, true, false);
            }
        }

        //--------------------------------------------------
        //-- 
        //--------------------------------------------------
        private void ReadDBNumeric(string szNameFieldArg)
        {
            // Read as object and converted rather than unboxed, since a float or decimal boxed
            // value would throw if unboxed straight to double?.
            object vlfRepTmp = rcdADOSql.Fields[szNameFieldArg].Value;
            vlfRep = vlfRepTmp == null ? (double?)null : System.Convert.ToDouble(vlfRepTmp);
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vlfRep) == true)
            {
                szDataLoc = "";
                szDataSqlLoc = "Null";
            }
            else
            {
                // Double.ToString uses the current culture, so under a French culture 2.5 displays
                // as "2,5"; the SQL literal comes separately from the helper below.
                szDataLoc = vlfRep.ToString();
                // NbreDecimales from Initialize is passed as the decimal count, so the export's
                // value of 5 applies to every numeric column.
                szDataSqlLoc = ClassesDAO.Library.szRenvNbreSQLDouble(vlfRep, NbreDecimales, false, false);
            }
        }

        //--------------------------------------------------
        //-- 
        //--------------------------------------------------
        private void ReadDBVarChar(string szNameFieldArg)
        {
            // Kept as object so the null test runs on the raw value before any conversion.
            object szDataLocTmp = rcdADOSql.Fields[szNameFieldArg].Value;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(szDataLocTmp) == true)
            {
                szDataLoc = "";
                szDataSqlLoc = "Null";
            }
            else
            {
                // Every character type and GUID fields come here, so each one is stored as its
                // string form.
                szDataLoc = System.Convert.ToString(szDataLocTmp);
                // The SQL literal is built from the display text, not from the raw field value.
                szDataSqlLoc = ClassesDAO.Library.szRenvChaineSQL(szDataLoc, false);
            }
        }

        //--------------------------------------------------
        //-- bReadValueField
        //-- Argument : szName - Nom du champ de la table
        //-- Valeur de retour : Valeur du champ interrogé
        //-- Description : Test le type de ma table et renvoie
        //--    La valeur party boolean
        //--------------------------------------------------
        public bool bReadValueField(string szNameFieldArg)
        {
            // Ends true unless the type is unknown or an exception is caught.
            bool bReadValueField;
            //
            try
            {
                // Every output is reset so that a value from the previously read field cannot
                // remain after this one.
                bReadValueField = true;
                bFieldInconnu = false;
                //
                //-- Variables
                vRep = null;
                vlfRep = null;
                vlRep = null;
                viRep = null;
                vbyteVar = null;
                vszRep = null;
                //
                szDataLoc = null;
                szDataSqlLoc = null;
                //
                //ReadDBNull
                if (ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(rcdADOSql, szNameFieldArg) == true)
                {
                    // Null is tested before the type, so the casts below never see DBNull;
                    // unboxing DBNull to a nullable type would throw InvalidCastException.
                    szDataLoc = "";
                    szDataSqlLoc = "Null";
                }
                //metadSmallInt
                else if (rcdADOSql.Fields[szNameFieldArg].Type == ADODB.DataTypeEnum.adSmallInt)
                {
                    // adSmallInt values arrive boxed as short, which matches this nullable cast.
                    viRep = (short?)rcdADOSql.Fields[szNameFieldArg].Value;
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(viRep) == true)
                    {
                        szDataLoc = "";
                        szDataSqlLoc = "Null";
                    }
                    else
                    {
                        // A value of -12 gives "-12" both as display text and as literal.
                        szDataLoc = viRep.ToString();
                        // For whole numbers the SQL literal is the same text as the display value.
                        szDataSqlLoc = szDataLoc;
                    }
                }
                //metadInteger
                else if (rcdADOSql.Fields[szNameFieldArg].Type == ADODB.DataTypeEnum.adInteger)
                {
                    // adInteger is a 32-bit integer, so it unboxes as int.
                    vlRep = (int?)rcdADOSql.Fields[szNameFieldArg].Value;
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(vlRep) == true)
                    {
                        szDataLoc = "";
                        szDataSqlLoc = "Null";
                    }
                    else
                    {
                        szDataLoc = vlRep.ToString();
                        szDataSqlLoc = szDataLoc;
                    }
                }
                //metadUnsignedTinyInt
                else if (rcdADOSql.Fields[szNameFieldArg].Type == ADODB.DataTypeEnum.adUnsignedTinyInt)
                {
                    // adUnsignedTinyInt arrives as a byte, in the range 0 to 255.
                    vbyteVar = (byte?)rcdADOSql.Fields[szNameFieldArg].Value;
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(vbyteVar) == true)
                    {
                        szDataLoc = "";
                        szDataSqlLoc = "Null";
                    }
                    else
                    {
                        szDataLoc = vbyteVar.ToString();
                        szDataSqlLoc = szDataLoc;
                    }
                }
                //metadDate
                else if (rcdADOSql.Fields[szNameFieldArg].Type == ADODB.DataTypeEnum.adDate)
                {
                    vRep = (DateTime?)rcdADOSql.Fields[szNameFieldArg].Value;
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(vRep) == true)
                    {
                        szDataLoc = "";
                        szDataSqlLoc = "Null";
                    }
                    else
                    {
                        // A date field shows the date only, while its SQL literal comes from the
                        // date-time helper.
                        szDataLoc = ClassesDAO.Library.szRenvoieDateSqlServer(vRep, false);
                        // The literal therefore carries a time part even though the display text
                        // shows the date only.
                        szDataSqlLoc = ClassesDAO.Library.szRenvDateHeureSQL(vRep, true, false);
                    }
                }
                else if ((int)rcdADOSql.Fields[szNameFieldArg].Type == (int)ADODB.DataTypeEnum.adDBTimeStamp)
                {
                    //-- Timestamp
                    ReadDBTime(szNameFieldArg);
                }
                else if ((int)rcdADOSql.Fields[szNameFieldArg].Type == (int)ADODB.DataTypeEnum.adDBTime)
                {
                    // Time fields share the timestamp reader, so their display text and literal
                    // are built by the same date-time helpers.
                    ReadDBTime(szNameFieldArg);
                }
                else if ((int)rcdADOSql.Fields[szNameFieldArg].Type == (int)ADODB.DataTypeEnum.adNumeric)
                {
                    // This branch and the next three send every floating or fixed-point type to
                    // the same reader, so all of them share one decimal count.
                    ReadDBNumeric(szNameFieldArg);
                }
                //metadDecimal,
                else if (rcdADOSql.Fields[szNameFieldArg].Type == ADODB.DataTypeEnum.adDecimal)
                {
                    ReadDBNumeric(szNameFieldArg);
                }
                //metadDouble
                else if (rcdADOSql.Fields[szNameFieldArg].Type == ADODB.DataTypeEnum.adDouble)
                {
                    ReadDBNumeric(szNameFieldArg);
                }
                //metadSingle
                else if (rcdADOSql.Fields[szNameFieldArg].Type == ADODB.DataTypeEnum.adSingle)
                {
                    ReadDBNumeric(szNameFieldArg);
                }
                else if ((int)rcdADOSql.Fields[szNameFieldArg].Type == (int)ADODB.DataTypeEnum.adChar)
                {
                    // This and the following six branches all use ReadDBVarChar, so GUID fields
                    // are written out as strings, like text fields.
                    ReadDBVarChar(szNameFieldArg);
                }
                //metadGUID
                else if (rcdADOSql.Fields[szNameFieldArg].Type == ADODB.DataTypeEnum.adGUID)
                {
                    ReadDBVarChar(szNameFieldArg);
                }
                else if ((int)rcdADOSql.Fields[szNameFieldArg].Type == (int)ADODB.DataTypeEnum.adLongVarChar)
                {
                    ReadDBVarChar(szNameFieldArg);
                }
                else if ((int)rcdADOSql.Fields[szNameFieldArg].Type == (int)ADODB.DataTypeEnum.adLongVarWChar)
                {
                    ReadDBVarChar(szNameFieldArg);
                }
                else if ((int)rcdADOSql.Fields[szNameFieldArg].Type == (int)ADODB.DataTypeEnum.adVarChar)
                {
                    ReadDBVarChar(szNameFieldArg);
                }
                else if ((int)rcdADOSql.Fields[szNameFieldArg].Type == (int)ADODB.DataTypeEnum.adVarWChar)
                {
                    ReadDBVarChar(szNameFieldArg);
                }
                else if ((int)rcdADOSql.Fields[szNameFieldArg].Type == (int)ADODB.DataTypeEnum.adWChar)
                {
                    ReadDBVarChar(szNameFieldArg);
                }
                else
                {
                    // Both outputs are empty rather than "Null". Callers should test bFieldInconnu
                    // or the return value, not szDataSqlLoc.
                    szDataLoc = "";
                    szDataSqlLoc = "";
                    bReadValueField = false;
                    // ClsExportSQL01 copies this flag and stops its row loop once it is set.
                    bFieldInconnu = true;
                }
            }

            //-- Exception
            catch (System.Exception e)
            {
                // A failed cast or conversion lands here and returns false with bFieldInconnu
                // still false.
                bReadValueField = false;
                // On an exception the method returns false. Whether the program ends or a dialog
                // appears depends on the fields set by the caller.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, szArgSuppl01, szArgSuppl02, ConstantsEnumerations.EnumWithArgLineCmde.Yes, EnumEndPrgException, _EnumAffDialogException, enumFileNameLog);
            }
            // False has two causes, an unknown type or a caught exception; only bFieldInconnu
            // tells them apart.
            return bReadValueField;
        }
    }
}
