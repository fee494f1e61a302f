/*
 * Inserts one row into a table of per-month figures through the adapter's insert command,
 * bypassing any DataTable. Insert copies its 53 arguments, in order, into the command's parameters
 * 0 to 52. Every argument except the first two goes to the database as DBNull when it is null or
 * has no value. It then opens the command's connection if needed, runs the command, and returns
 * its result. The connection is restored to closed only if it was closed before the call, so a
 * connection the caller opened stays open.
 */
namespace BillingDAO.DataSets.dsTempSyntheseTableAdapters
{
    #region USING(S)

    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Data;
    using System.Data.OleDb;
    using System.Diagnostics;

    #endregion

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigne" +
        "r, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class TempSyntheseTableAdapter : global::System.ComponentModel.Component
    {
        /// <summary>
        /// Builds the insert from arguments alone, with no DataRow involved. Only tsyNoPoste is
        /// required to be non-null, and tsyNoEnreg is a plain int, so it always carries a value.
        /// Every other argument is optional and becomes DBNull when absent. Parameters are
        /// addressed by index, not by name, so each argument's slot must match its position in the
        /// insert command's parameter collection. Reordering the argument list, or the collection,
        /// silently moves values into the wrong columns instead of raising an error.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string tsyNoPoste, int tsyNoEnreg, string tsyCodeEntite, string tsyCodeMission, string tsyCodeMillesime, string tsyLibelleMission, string tsyLibelleEntite, string tsyLibelleDetail, string tsyCodeDetail, global::System.Nullable<float> tsySomJanvier, global::System.Nullable<float> tsySomFevrier, global::System.Nullable<float> tsySomMars, global::System.Nullable<float> tsySomAvril, global::System.Nullable<float> tsySomMai, global::System.Nullable<float> tsySomJuin, global::System.Nullable<float> tsySomJuillet, global::System.Nullable<float> tsySomAout, global::System.Nullable<float> tsySomSeptembre, global::System.Nullable<float> tsySomOctobre, global::System.Nullable<float> tsySomNovembre, global::System.Nullable<float> tsySomDecembre, global::System.Nullable<float> tsySomTotalPerActuelle, global::System.Nullable<System.DateTime> tsyDateDebut, global::System.Nullable<System.DateTime> tsyDateFin, string tsyTypeInformation, string tsyNameJanvier, string tsyNameFevrier, string tsyNameMars, string tsyNameAvril, string tsyNameMai, string tsyNameJuin, string tsyNameJuillet, string tsyNameAout, string tsyNameSeptembre, string tsyNameOctobre, string tsyNameNovembre, string tsyNameDecembre, string tsyAnneeJanvier, string tsyAnneeFevrier, string tsyAnneeMars, string tsyAnneeAvril, string tsyAnneeMai, string tsyAnneeJuin, string tsyAnneeJuillet, string tsyAnneeAout, string tsyAnneeSeptembre, string tsyAnneeOctobre, string tsyAnneeNovembre, string tsyAnneeDecembre, global::System.Nullable<int> tsyNoEnregGrp, global::System.Nullable<int> tsyNoEnregMic, global::System.Nullable<int> tsyNoEnregMis, global::System.Nullable<int> tsyNoEnregPrd)
        {
            // A null first key is rejected here, before any parameter is assigned and before the
            // connection is touched. A failed call therefore leaves the connection state
            // unchanged. The parameters keep whatever values the previous call left in them.
            if ((tsyNoPoste == null)) 
            {
                // The exception names the argument so callers can tell which value was missing.
                // Unlike every other string argument, a null here is never turned into DBNull.
                throw new global::System.ArgumentNullException("tsyNoPoste");
            }
            else 
            {
                // Slot 0 is the only string slot that can never receive DBNull. An empty string is
                // not null, so it passes the check above and is bound as an empty value.
                this.Adapter.InsertCommand.Parameters[0].Value = ((string)(tsyNoPoste));
            }
            // No null test is possible or needed for a non-nullable int, so slot 1 always receives
            // a concrete number, including 0 or negative values. Those values are sent as given.
            this.Adapter.InsertCommand.Parameters[1].Value = ((int)(tsyNoEnreg));
            // From here on, each optional string follows the same rule: null becomes DBNull.Value,
            // and anything else, including an empty string, is bound unchanged. For example,
            // tsyCodeEntite = null gives DBNull in slot 2, while tsyCodeEntite = "" stores an
            // empty string.
            if ((tsyCodeEntite == null)) 
            {
                // DBNull.Value rather than null is assigned because database parameters represent
                // SQL NULL with DBNull. Slots 2 to 8 take the code and label strings in the order
                // they appear in the signature.
                this.Adapter.InsertCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[2].Value = ((string)(tsyCodeEntite));
            }
            if ((tsyCodeMission == null)) 
            {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[3].Value = ((string)(tsyCodeMission));
            }
            if ((tsyCodeMillesime == null)) 
            {
                this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[4].Value = ((string)(tsyCodeMillesime));
            }
            if ((tsyLibelleMission == null)) 
            {
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[5].Value = ((string)(tsyLibelleMission));
            }
            if ((tsyLibelleEntite == null)) 
            {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[6].Value = ((string)(tsyLibelleEntite));
            }
            if ((tsyLibelleDetail == null)) 
            {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[7].Value = ((string)(tsyLibelleDetail));
            }
            if ((tsyCodeDetail == null)) 
            {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[8].Value = ((string)(tsyCodeDetail));
            }
            // Monthly amounts are nullable floats and are tested with HasValue, so only a missing
            // value becomes DBNull. A real zero is kept. For example, tsySomJanvier = 0f stores 0
            // in slot 9, while tsySomJanvier = null stores DBNull. Slots 9 through 20 hold January
            // through December in calendar order.
            if ((tsySomJanvier.HasValue == true)) 
            {
                this.Adapter.InsertCommand.Parameters[9].Value = ((float)(tsySomJanvier.Value));
            }
            else 
            {
                // A missing month is stored as NULL rather than 0. Any later sum over these
                // columns must treat NULL differently from zero.
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((tsySomFevrier.HasValue == true)) 
            {
                this.Adapter.InsertCommand.Parameters[10].Value = ((float)(tsySomFevrier.Value));
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((tsySomMars.HasValue == true)) 
            {
                this.Adapter.InsertCommand.Parameters[11].Value = ((float)(tsySomMars.Value));
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            if ((tsySomAvril.HasValue == true)) 
            {
                this.Adapter.InsertCommand.Parameters[12].Value = ((float)(tsySomAvril.Value));
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((tsySomMai.HasValue == true)) 
            {
                this.Adapter.InsertCommand.Parameters[13].Value = ((float)(tsySomMai.Value));
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((tsySomJuin.HasValue == true)) 
            {
                this.Adapter.InsertCommand.Parameters[14].Value = ((float)(tsySomJuin.Value));
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((tsySomJuillet.HasValue == true)) 
            {
                this.Adapter.InsertCommand.Parameters[15].Value = ((float)(tsySomJuillet.Value));
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((tsySomAout.HasValue == true)) 
            {
                this.Adapter.InsertCommand.Parameters[16].Value = ((float)(tsySomAout.Value));
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((tsySomSeptembre.HasValue == true)) 
            {
                this.Adapter.InsertCommand.Parameters[17].Value = ((float)(tsySomSeptembre.Value));
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((tsySomOctobre.HasValue == true)) 
            {
                this.Adapter.InsertCommand.Parameters[18].Value = ((float)(tsySomOctobre.Value));
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((tsySomNovembre.HasValue == true)) 
            {
                this.Adapter.InsertCommand.Parameters[19].Value = ((float)(tsySomNovembre.Value));
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((tsySomDecembre.HasValue == true)) 
            {
                this.Adapter.InsertCommand.Parameters[20].Value = ((float)(tsySomDecembre.Value));
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            // The period total in slot 21 is taken as given. This method does not add up the
            // twelve monthly values, so the total and the months can disagree if the caller
            // computes them inconsistently.
            if ((tsySomTotalPerActuelle.HasValue == true)) 
            {
                this.Adapter.InsertCommand.Parameters[21].Value = ((float)(tsySomTotalPerActuelle.Value));
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            // The start and end dates in slots 22 and 23 are passed independently. Nothing here
            // checks that tsyDateDebut precedes tsyDateFin. Either date can be missing, and a
            // missing date is stored as NULL.
            if ((tsyDateDebut.HasValue == true)) 
            {
                this.Adapter.InsertCommand.Parameters[22].Value = ((System.DateTime)(tsyDateDebut.Value));
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((tsyDateFin.HasValue == true)) 
            {
                this.Adapter.InsertCommand.Parameters[23].Value = ((System.DateTime)(tsyDateFin.Value));
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            // Slot 24 holds the information-type string under the same null-to-DBNull rule as the
            // other strings.
            if ((tsyTypeInformation == null)) 
            {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[24].Value = ((string)(tsyTypeInformation));
            }
            // Slots 25 to 36 hold twelve name strings, January to December, one per consecutive
            // index. Keeping the calendar order of these arguments aligned with the indices is
            // what ties each name to its month.
            if ((tsyNameJanvier == null)) 
            {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[25].Value = ((string)(tsyNameJanvier));
            }
            if ((tsyNameFevrier == null)) 
            {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[26].Value = ((string)(tsyNameFevrier));
            }
            if ((tsyNameMars == null)) 
            {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[27].Value = ((string)(tsyNameMars));
            }
            if ((tsyNameAvril == null)) 
            {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[28].Value = ((string)(tsyNameAvril));
            }
            if ((tsyNameMai == null)) 
            {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[29].Value = ((string)(tsyNameMai));
            }
            if ((tsyNameJuin == null)) 
            {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[30].Value = ((string)(tsyNameJuin));
            }
            if ((tsyNameJuillet == null)) 
            {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[31].Value = ((string)(tsyNameJuillet));
            }
            if ((tsyNameAout == null)) 
            {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[32].Value = ((string)(tsyNameAout));
            }
            if ((tsyNameSeptembre == null)) 
            {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[33].Value = ((string)(tsyNameSeptembre));
            }
            if ((tsyNameOctobre == null)) 
            {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[34].Value = ((string)(tsyNameOctobre));
            }
            if ((tsyNameNovembre == null)) 
            {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[35].Value = ((string)(tsyNameNovembre));
            }
            if ((tsyNameDecembre == null)) 
            {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[36].Value = ((string)(tsyNameDecembre));
            }
            // Slots 37 to 48 hold twelve year strings in the same January-to-December order as the
            // names above. The year for a given month therefore sits exactly 12 slots after that
            // month's name. For example, the March name is at 27 and the March year at 39.
            if ((tsyAnneeJanvier == null)) 
            {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[37].Value = ((string)(tsyAnneeJanvier));
            }
            if ((tsyAnneeFevrier == null)) 
            {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[38].Value = ((string)(tsyAnneeFevrier));
            }
            if ((tsyAnneeMars == null)) 
            {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[39].Value = ((string)(tsyAnneeMars));
            }
            if ((tsyAnneeAvril == null)) 
            {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[40].Value = ((string)(tsyAnneeAvril));
            }
            if ((tsyAnneeMai == null)) 
            {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[41].Value = ((string)(tsyAnneeMai));
            }
            if ((tsyAnneeJuin == null)) 
            {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[42].Value = ((string)(tsyAnneeJuin));
            }
            if ((tsyAnneeJuillet == null)) 
            {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[43].Value = ((string)(tsyAnneeJuillet));
            }
            if ((tsyAnneeAout == null)) 
            {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[44].Value = ((string)(tsyAnneeAout));
            }
            if ((tsyAnneeSeptembre == null)) 
            {
                this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[45].Value = ((string)(tsyAnneeSeptembre));
            }
            if ((tsyAnneeOctobre == null)) 
            {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[46].Value = ((string)(tsyAnneeOctobre));
            }
            if ((tsyAnneeNovembre == null)) 
            {
                this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[47].Value = ((string)(tsyAnneeNovembre));
            }
            if ((tsyAnneeDecembre == null)) 
            {
                this.Adapter.InsertCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[48].Value = ((string)(tsyAnneeDecembre));
            }
            // The last four nullable ints fill slots 49 to 52. As with the floats, a missing value
            // becomes DBNull, but 0 is a real value and is stored as 0.
            if ((tsyNoEnregGrp.HasValue == true)) 
            {
                this.Adapter.InsertCommand.Parameters[49].Value = ((int)(tsyNoEnregGrp.Value));
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            if ((tsyNoEnregMic.HasValue == true)) 
            {
                this.Adapter.InsertCommand.Parameters[50].Value = ((int)(tsyNoEnregMic.Value));
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            if ((tsyNoEnregMis.HasValue == true)) 
            {
                this.Adapter.InsertCommand.Parameters[51].Value = ((int)(tsyNoEnregMis.Value));
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            if ((tsyNoEnregPrd.HasValue == true)) 
            {
                this.Adapter.InsertCommand.Parameters[52].Value = ((int)(tsyNoEnregPrd.Value));
            }
            else 
            {
                this.Adapter.InsertCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            // The state is captured before any Open so that the finally block knows whether this
            // method or the caller owns the open connection. Reading it after Open would always
            // show Open, and the connection would never be closed again.
            System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            // ConnectionState is a flags enum, so the test masks for the Open bit instead of
            // comparing for equality. A state such as Open combined with Executing still counts as
            // open, and Open is not called a second time.
            if (((this.Adapter.InsertCommand.Connection.State & System.Data.ConnectionState.Open) 
                        != System.Data.ConnectionState.Open)) 
            {
                // The connection is opened only when the Open bit is absent, as for a Closed
                // connection. This call sits outside the try block, so if opening throws, the
                // finally block does not run and the exception reaches the caller directly.
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            // The try/finally restores the connection even when the command fails. Any exception
            // from the database still propagates to the caller after the cleanup.
            try 
            {
                // ExecuteNonQuery runs the insert and reports the number of affected rows. No
                // result set is read, and no generated key is returned by this method.
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally 
            {
                // The connection is closed only if it was Closed before the call. A connection the
                // caller had opened, for instance to run several inserts in a row, is deliberately
                // left open for them to manage. Any other earlier state leaves the connection as
                // this method found it after opening.
                if ((previousConnectionState == System.Data.ConnectionState.Closed)) 
                {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            // The value returned is the row count reported by ExecuteNonQuery. For a successful
            // single-row insert this is normally 1, and callers can compare it against that to
            // confirm the row was written.
            return returnValue;
        }
    }
}
